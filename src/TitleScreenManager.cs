/*
 * Holds a start scene name field and four public handler methods whose bodies are empty, so
 * calling them changes nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleScreenManager : MonoBehaviour
{
    // adding variable for our starting level.
    public string startLevel;

    public void Start()
    {
    }

    public void Credits()
    {

    }

    public void Backbutton()
    {

    }

    public void Quit()
    {
    }
}
