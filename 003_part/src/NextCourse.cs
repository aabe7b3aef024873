using UnityEngine;
using UnityEngine.SceneManagement;

public class NextCourse : MonoBehaviour
{
    public int currentCourse;

    /// <summary>
    /// Runs on load, before Do can be called.
    /// </summary>
    public void Awake()
    {

    }

    public void Do()
    {
    }
}
