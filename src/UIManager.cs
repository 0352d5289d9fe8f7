/*
 * Gives UI buttons one public method per destination, each loading a scene by its fixed name or
 * quitting the application; startLevel is not read by any of them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour
{
    // adding variable for our starting level.
    public string startLevel;
// Load the new level.
    public void CommenceDating()
    {SceneManager.LoadScene("Gym");
    }

    public void RestartGame()
    {
      SceneManager.LoadScene("Title");
    }

    public void QuitGame()
    {
        Application.Quit();
    }
    /// <summary>
    /// Loads the Library scene fresh by name rather than returning to an earlier state.
    /// </summary>
    public void Resume()
    {
        SceneManager.LoadScene("Library");
    }
    public void MainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
    public void House()
    {
        SceneManager.LoadScene("House");
    }
    public void Town()
    {
        SceneManager.LoadScene("Town");
    }
}
