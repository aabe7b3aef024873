using UnityEngine;
using UnityEngine.SceneManagement;

public class NextCourse : MonoBehaviour
{
    /// <summary>
    /// Set per instance in the Inspector; it defaults to 0.
    /// </summary>
    public int currentCourse;
}
