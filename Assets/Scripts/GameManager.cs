using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    private LineLenderers _lineLenderers;

    private void Awake()
    {
        _lineLenderers = FindObjectOfType<LineLenderers>();
    }

    /// <summary>
    /// Begins play and shows this course's hole and goal hits on a fresh HUD.
    /// </summary>
    private void Start()
    {
        isPlay = true;
        MetricsController.Instance.SetHoleNo(holeNo).SetGoalHitCount(goalHit).ResetMetrics();
    }

    /// <summary>
    /// Handles the end of a course.
    /// </summary>
    public void GameClear()
    {
        isPlay = false;
        UIManager.Instance.EnableTextures();
    }

    /// <summary>
    /// Draws the path that the target has recorded so far.
    /// </summary>
    public void DrawLine(Transform target)
    {
        _lineLenderers.SetCurveLine(target.GetComponent<BallObject>().positions);
    }
}
