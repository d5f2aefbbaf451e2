using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChooser : MonoBehaviour
{
    // The menu is at build index 0, level i at i + 1.
    public int GetIndex()
    {
        return SceneManager.GetActiveScene().buildIndex - 1;
    }

    public void NextLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
