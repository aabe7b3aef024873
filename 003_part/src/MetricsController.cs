using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class MetricsController : MonoBehaviour
{
    public TextMeshProUGUI holeNameTextComponent;
    public TextMeshProUGUI goalHitTextComponent;
    public TextMeshProUGUI distanceTextComponent;
    public TextMeshProUGUI leftHitTextComponent;
    public GameObject youSuckPanelGameObject;
    public GameObject strokeSeriesGameObject;
    public GameObject distanceSeriesGameObject;
    public GameObject scoreSeriesGameObject;
    public GameObject wholeScoreGameObject;

    public int goalHitCount;
    public int scoreModify;
    public int failScroeNum;

    /// <summary>
    /// Backing field for Instance; Instance returns null until this field holds a
    /// MetricsController.
    /// </summary>
    private static MetricsController _instnace;
    public static MetricsController Instance
    {
        get { return _instnace; }
    }

    /// <summary>
    /// Returns this so setters chain, e.g. SetHoleNo(2).SetGoalHitCount(4).
    /// </summary>
    public MetricsController SetHoleNo(int holeNo)
    {
        return this;
    }

    public MetricsController SetGoalHitCount(int goalHit)
    {
        return this;
    }

    public void ResetMetrics()
    {
    }

    public void Hit()
    {
    }

    /// <summary>
    /// Takes the distance as a float, kept apart from the integer hit counts.
    /// </summary>
    public void Put(float distance)
    {
    }

    /// <summary>
    /// Takes the recorded ball path, such as BallObject.positions.
    /// </summary>
    public void RenderResult(List<Vector3> array)
    {
    }

    public void EnableWholeScore()
    {
    }

    public void DisableWholeScore()
    {
    }

    public void EnablePivot()
    {
    }

    public void DisablePivot()
    {

    }
}
