using UnityEngine;
using UnityEngine.SceneManagement;

public partial class NextCourse : MonoBehaviour
{
    /// <summary>
    /// Runs on load, before Do can be called.
    /// </summary>
    public void Awake()
    {
        currentCourse = FindObjectOfType<GameManager>().course;
    }

    /// <summary>
    /// Loads "PlayingCourse" + the next course number.
    /// </summary>
    public void Do()
    {
        SceneManager.LoadScene("PlayingCourse" + (currentCourse + 1));
    }
}
