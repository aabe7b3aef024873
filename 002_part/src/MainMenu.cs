using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Reference assigned in the Inspector; it is null until then.
    /// </summary>
    public GameObject layoutBlack;
}
