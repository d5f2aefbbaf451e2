/*
 * Returns to the Menu scene at normal game speed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackToMenu : MonoBehaviour
{
    public void ToMenu()
    {
        // Time.timeScale persists across scene loads, so it is reset first or a paused game would
        // open the menu frozen.
        ResumeGame();
        SceneManager.LoadScene("Menu");
    }

    public void ResumeGame()
    {
        Time.timeScale = 1f;
    }
}
