/*
 * A main menu. Once GameStart is called, it shows the black overlay and raises the overlay's alpha
 * by the unscaled frame time each Update until alpha reaches 1, then loads the PlayingCourse1
 * scene.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{

    public GameObject layoutBlack;

    private Image layoutBlackImage;
    private bool startFlag;
    private float fadeAlpha;
    private void Awake()
    {
        layoutBlackImage = layoutBlack.GetComponent<Image>();
    }

    void Update()
    {
        if (startFlag == false)
        {
            return;
        }
        else
        {
            if (FadeBlack() == false)
            {
                return;
            }
            SceneManager.LoadScene("PlayingCourse1");
        }
    }
    private bool FadeBlack()
    {
        if(fadeAlpha >=1)
        {
            return true;
        }
        else
        {
            // Unscaled time keeps the fade running even if Time.timeScale is 0, and the fade takes
            // about one second.
            fadeAlpha += Time.unscaledDeltaTime;
            layoutBlackImage.color = new Color(0f, 0f, 0f, fadeAlpha);
        }
        return false;
    }
    public void GameStart()
    {
        layoutBlack.SetActive(true);
        startFlag = true;
    }

    public void Exit()
    {
        Application.Quit();
    }
}
