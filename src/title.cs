/*
 * Switches the title screen between its main and credits panels, starting on main, and offers quit
 * and a play button that loads SampleScene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class title : MonoBehaviour
{


  public GameObject main;
    public GameObject credit;

    /// <summary>
    /// After either panel method exactly one of the two panels is active.
    /// </summary>
    public void main_m()
    {
    main.SetActive(true);
    credit.SetActive(false);
    }
    public void credit_m()
    {
    main.SetActive(false);
    credit.SetActive(true);
  }

    public void quit()
    {
        Application.Quit();
    }

    public void play()
    {
      SceneManager.LoadScene("SampleScene");
    }

  private void Start()
  {
    main_m();
  }
}
