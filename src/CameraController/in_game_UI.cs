/*
 * Writes a fixed clock reading, 7:30, into a serialized UI text once at start; nothing updates it
 * later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace CameraController
{
  enum MouseButtonDown
  {
    MBD_LEFT = 0x00,
    MBD_RIGHT = 0x01,
    MBD_MIDDLE = 0x02
  }
}
public class game_time : MonoBehaviour
{
  [SerializeField]
  private Text m_Text;

  private void Start()
  {
    int m_Time = 7;
    int m_time_min = 30;
    // Minutes are joined without padding, so a value of 5 would read 7:5.
    m_Text.text = m_Time + ":" + m_time_min;
  }

  private void Update()
  {
  }
}
