using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChooser : MonoBehaviour
{
    // Build index 0 is the menu, so level i is at build index i + 1.
    public int GetIndex()
    {
        return SceneManager.GetActiveScene().buildIndex - 1;
    }

    public void NextLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
