/*
 * Holds course, hole and hit counts, a play flag and a Goaler reference.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public partial class GameManager : MonoBehaviour
{
    public int course = 1;
    public int holeNo ;
    public int goalHit;
    public bool isPlay = false;
    public Goaler goaler;
}
