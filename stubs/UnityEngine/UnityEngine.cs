// A plain stand-in for the Unity engine, which hosts the game's scripts and does not run here.
// It holds only the members the scripts call, plus what example/ needs to play Unity's part:
// which object is active, the bools an Animator keeps, the key held this frame, whether Quit was
// asked for and the scene LoadScene asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public class MonoBehaviour { }

  [AttributeUsage(AttributeTargets.Field)]
  public class SerializeField : Attribute { }

  public class Sprite { }

  public class GameObject
  {
    public string name;
    public bool activeSelf { get; private set; } = true;
    public GameObject(string name) { this.name = name; }
    public void SetActive(bool value) { activeSelf = value; }
  }

  public class Animator
  {
    readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
    public bool GetBool(string name) => bools.TryGetValue(name, out var on) && on;
    public void SetBool(string name, bool value) { bools[name] = value; }
  }

  public static class Debug
  {
    public static void Log(object message) { Console.WriteLine(message); }
  }

  public enum KeyCode { Escape }

  public static class Input
  {
    // The keys the example holds down for the current frame.
    public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
    public static bool GetKey(KeyCode key) => held.Contains(key);
  }

  public static class Random
  {
    static readonly System.Random rng = new System.Random();
    // As in Unity, the integer form leaves out max.
    public static int Range(int min, int max) => rng.Next(min, max);
  }

  public static class Application
  {
    // Set by Quit; the example ends once the frame is over. Nothing here ends the process.
    public static bool quitRequested;
    public static void Quit() { quitRequested = true; }
  }
}

namespace UnityEngine.UI
{
  public class Text { public string text = ""; }

  public class Button { }

  public class Image
  {
    float fill;
    public Sprite sprite;
    public float fillAmount { get => fill; set => fill = Math.Clamp(value, 0f, 1f); }
  }
}

namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    // The scene asked for during this frame; the example loads it once the frame is over.
    public static string requested;
    public static void LoadScene(string sceneName) { requested = sceneName; }
  }
}
