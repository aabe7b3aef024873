/*
 * Copies points into a line renderer and parks a toggleable pivot object on the last one.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class LineLenderers : MonoBehaviour
{
    public void SetCurveLine(List<Vector3> positions)
    {
        curveLineRenderer.positionCount = positions.Count;
        for (int i = 0; i < positions.Count; i++)
        {
            curveLineRenderer.SetPosition(i, positions[i]);
        }
        // Needs at least one point, since it reads the last entry.
        pivotGameObject.transform.position = positions[positions.Count - 1];
    }

    public void EnablePivot()
    {
        pivotGameObject.SetActive(true);
    }

    public void DisablePivot()
    {
        pivotGameObject.SetActive(false);
    }
}
