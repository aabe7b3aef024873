using UnityEngine;
using UnityEngine.SceneManagement;

public partial class NextCourse : MonoBehaviour
{
    /// <summary>
    /// Taken from the scene's GameManager.course in Awake.
    /// </summary>
    public int currentCourse;
}
