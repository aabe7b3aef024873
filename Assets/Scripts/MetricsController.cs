/*
 * Runs the in-game HUD and the end-of-course summary through one static instance that Awake sets.
 * GameManager's Start sets the hole number and goal hits, then calls ResetMetrics. Each throw
 * calls Hit and later Put with the distance, and the goal calls RenderResult with the ball's path.
 * hitCount feeds both the live remaining-hits text and the final stroke and score figures.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public partial class MetricsController : MonoBehaviour
{
    /// <summary>
    /// Backing field for Instance; Instance returns null until this field holds a
    /// MetricsController.
    /// </summary>
    private static MetricsController _instance;
    public static MetricsController Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// 친 횟수
    /// </summary>
    private int hitCount;
    private LineLenderers _lineLenderers;

    private void Awake()
    {
        // Instance is null until this runs, and the last MetricsController to wake replaces any
        // earlier one.
        _instance = this;
        _lineLenderers = FindObjectOfType<LineLenderers>();
    }

    /// <summary>
    /// Returns this so setters chain, e.g. SetHoleNo(2).SetGoalHitCount(4).
    /// </summary>
    public MetricsController SetHoleNo(int holeNo)
    {
        holeNameTextComponent.text = holeNo.ToString();
        return this;
    }

    public MetricsController SetGoalHitCount(int goalHit)
    {
        goalHitCount = goalHit;
        goalHitTextComponent.text = goalHit.ToString();
        return this;
    }

    public void ResetMetrics()
    {
        hitCount = 0;
        // Remaining hits start at the full goalHitCount, so SetGoalHitCount must run first for a
        // new value to show here.
        leftHitTextComponent.text = goalHitCount.ToString();
        distanceTextComponent.text = "0";
        youSuckPanelGameObject.SetActive(false);
        DisableWholeScore();
    }

    public void Hit()
    {
        hitCount++;
        // The remaining count can go negative; with a goal of 4, a fifth hit shows -1. The panel
        // depends on failScroeNum alone, not on goalHitCount.
        leftHitTextComponent.text = (goalHitCount - hitCount).ToString();
        if (hitCount >= failScroeNum)
        {
            youSuckPanelGameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Takes the distance as a float, kept apart from the integer hit counts.
    /// </summary>
    public void Put(float distance)
    {
        distanceTextComponent.text = distance.ToString("F1");
    }

    /// <summary>
    /// Takes the recorded ball path, such as BallObject.positions.
    /// </summary>
    public void RenderResult(List<Vector3> positions)
    {
        float length = 0;
        // Sums the straight segments between consecutive points, so (0,0,0), (3,4,0), (3,4,0)
        // gives 5.0, and fewer than two points give 0.
        for (int i = 1; i < positions.Count; i++)
        {
            length += Vector3.Distance(positions[i - 1], positions[i]);
        }
        _lineLenderers.SetCurveLine(positions);
        EnablePivot();
        strokeSeriesGameObject.GetComponentInChildren<TextMeshProUGUI>(true).text = hitCount.ToString();
        distanceSeriesGameObject.GetComponentInChildren<TextMeshProUGUI>(true).text = length.ToString("F1");
        // Shows strokes over the goal; with a goal of 4, 5 hits and scoreModify 0, it shows 1.
        scoreSeriesGameObject.GetComponentInChildren<TextMeshProUGUI>(true).text = (hitCount - goalHitCount + scoreModify).ToString();
        EnableWholeScore();
    }

    public void EnableWholeScore()
    {
        wholeScoreGameObject.SetActive(true);
    }

    public void DisableWholeScore()
    {
        wholeScoreGameObject.SetActive(false);
    }

    public void EnablePivot()
    {
        _lineLenderers.EnablePivot();
    }

    public void DisablePivot()
    {
        _lineLenderers.DisablePivot();
    }
}
