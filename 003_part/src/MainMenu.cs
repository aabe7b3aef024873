using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{

    public GameObject layoutBlack;
    /// <summary>
    /// Public for a UI button.
    /// </summary>
    public void GameStart()
    {
    }

    public void Exit()
    {
    }
}
