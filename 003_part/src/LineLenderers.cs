using System.Collections.Generic;
using UnityEngine;

public class LineLenderers : MonoBehaviour
{
    public LineRenderer curveLineRenderer;
    public GameObject pivotGameObject;

    /// <summary>
    /// Takes a list of points such as the recorded ball path.
    /// </summary>
    public void SetCurveLine(List<Vector3> positions)
    {
    }

    public void EnablePivot()
    {
    }

    public void DisablePivot()
    {
    }
}
