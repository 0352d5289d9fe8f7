// Plays Unity's part for the game's scripts, on the engine stand-in in stubs/UnityEngine: builds
// each scene in code as the editor would have wired it, calls Awake then Start, and after each
// typed button click runs one frame (Update of each script), then loads the scene asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

var scene = Player.Load("title_Screen");
Console.WriteLine(Player.Show(scene));
for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null;)
{
  if (!Player.Click(scene, line))
  {
    Console.WriteLine($"No button '{line}' in {scene.name}.");
    continue;
  }
  Player.Frame(scene);
  Console.WriteLine(Player.Show(scene));
  var next = Player.Next(scene);
  if (next != scene) Console.WriteLine(Player.Show(scene = next));
}
if (Application.quitRequested) Console.WriteLine("Application.Quit: the game ends.");

/// <summary>What a loaded scene holds: its scripts and the objects the screen shows.</summary>
public class Scene
{
  public string name;
  public readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
  public GameObject main, credit;
  public Animator menu;
  public Text[] texts;
  public Text clock;
  public Image heart, display;
  public Sprite[] emotes;
  public GameObject[] rooms, persons;
}

public static class Player
{
  const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
  static readonly string[] TitleScenes = { "title_Screen", "Title", "MainMenu" };
  static readonly string[] DateScenes = { "SampleScene", "Gym", "Library", "House", "Town" };
  // What the scripts threw; Unity logs it and goes on.
  public static readonly List<Exception> errors = new List<Exception>();

  /// <summary>Builds the named scene and calls Awake then Start; null if it is not in the build.</summary>
  public static Scene Load(string name)
  {
    var s = new Scene { name = name };
    if (TitleScenes.Contains(name))
    {
      s.main = new GameObject("main");
      s.credit = new GameObject("credit");
      s.scripts.Add(new title { main = s.main, credit = s.credit });
    }
    else if (DateScenes.Contains(name))
    {
      s.menu = new Animator();
      s.texts = Enumerable.Range(0, 4).Select(i => new Text()).ToArray();
      s.clock = new Text();
      s.heart = new Image();
      s.display = new Image();
      s.emotes = new[] { new Sprite(), new Sprite() };
      s.rooms = Enumerable.Range(0, 14).Select(i => new GameObject("room " + i)).ToArray();
      s.persons = new[] { "Samantha", "Macy", "chad", "tmmy" }.Select(n => new GameObject(n)).ToArray();
      var date = new Menu_controll { heart = s.heart, display = s.display, skitty_emote = s.emotes };
      Set(date, "MA", s.menu);
      Set(date, "options_button", new[] { new Button(), new Button(), new Button() });
      Set(date, "options_text", s.texts);
      Set(date, "room", s.rooms);
      Set(date, "person", s.persons);
      var clock = new game_time();
      Set(clock, "m_Text", s.clock);
      s.scripts.AddRange(new MonoBehaviour[] { date, clock, new UIManager() });
    }
    else return null;
    foreach (var script in s.scripts) Call(script, "Awake");
    foreach (var script in s.scripts) Call(script, "Start");
    return s;
  }

  /// <summary>
  /// Clicks the button a typed line names: "Class.method" or "Class.method N" calls that public
  /// method of the scene's script; "esc" holds Escape for the next frame. False for no such button.
  /// </summary>
  public static bool Click(Scene s, string line)
  {
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 1 && words[0] == "esc")
    {
      Input.held.Add(KeyCode.Escape);
      return true;
    }
    var parts = words.FirstOrDefault()?.Split('.');
    if (words.Length > 2 || parts?.Length != 2) return false;
    var script = s.scripts.FirstOrDefault(b => b.GetType().Name == parts[0]);
    var method = script?.GetType().GetMethod(parts[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
    var args = method?.GetParameters().Select(p => p.ParameterType).ToArray();
    if (args == null) return false;
    if (args.Length == 0 && words.Length == 1) Call(script, parts[1]);
    else if (args.Length == 1 && args[0] == typeof(int) && words.Length == 2 && int.TryParse(words[1], out var n))
      Call(script, parts[1], n);
    else return false;
    return true;
  }

  /// <summary>One frame: Update of each script of the scene; then no key is held.</summary>
  public static void Frame(Scene s)
  {
    foreach (var script in s.scripts) Call(script, "Update");
    Input.held.Clear();
  }

  /// <summary>Loads the scene asked for during the frame; stays where it is for one not in the build.</summary>
  public static Scene Next(Scene s)
  {
    var name = SceneManager.requested;
    SceneManager.requested = null;
    if (name == null) return s;
    var next = Load(name);
    if (next == null) Console.WriteLine($"Scene '{name}' is not in the build; staying in {s.name}.");
    return next ?? s;
  }

  /// <summary>What the screen shows.</summary>
  public static string Show(Scene s)
  {
    if (s.main != null)
      return $"[{s.name}] panel: {(s.main.activeSelf ? "main" : s.credit.activeSelf ? "credits" : "none")}";
    return $"[{s.name}] {Shown(s.rooms)} | person: {Shown(s.persons)} | menu On: {s.menu.GetBool("On")}\n" +
      $"  chat: {s.texts[3].text}\n" +
      $"  answers: 1) {s.texts[0].text} | 2) {s.texts[1].text} | 3) {s.texts[2].text}\n" +
      $"  emote {Array.IndexOf(s.emotes, s.display.sprite)} | heart {s.heart.fillAmount} | clock {s.clock.text}";
  }

  /// <summary>The names of the objects shown, or "none".</summary>
  public static string Shown(GameObject[] all) =>
    string.Join(", ", all.Where(g => g.activeSelf).Select(g => g.name).DefaultIfEmpty("none"));

  // Sets a field as the editor's Inspector would, [SerializeField] private ones too.
  static void Set(object script, string field, object value) => script.GetType().GetField(field, Members).SetValue(script, value);

  static void Call(MonoBehaviour script, string method, params object[] args)
  {
    try { script.GetType().GetMethod(method, Members)?.Invoke(script, args); }
    catch (TargetInvocationException e)
    {
      errors.Add(e.InnerException);
      Console.WriteLine($"{e.InnerException.GetType().Name}: {e.InnerException.Message}");
    }
  }
}
