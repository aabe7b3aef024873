using UnityEngine;

public class GameManager : MonoBehaviour
{
    public int course;
    public int holeNo;
    public int goalHit;
    public bool isPlay;
    public Goaler goaler;

    /// <summary>
    /// Handles the end of a course.
    /// </summary>
    public void GameClear()
    {
    }

    public void DrawLine(Transform target)
    {
    }
}
