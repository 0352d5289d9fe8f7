/*
 * Drives the game's scripts through Player as a user would: each test loads a scene, presses
 * buttons by typed lines, runs the frame after each press and checks what the screen objects then
 * show. The constructor resets the static score and the engine classes' static state, so each test
 * starts from a fresh run. Helpers read Menu_controll's private Q_list by reflection to find which
 * question sits in the chat box (texts[3]) and which numbered button answers it rightly or
 * wrongly, so the tests need not know the random pick in advance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// L_score and the stand-in's state are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
  public GameTests()
  {
    // Every test expects a date to start at 410, which the checks below pair with a heart fill of
    // 0.41.
    Menu_controll.L_score = 410;
    // A scene request or Quit left by an earlier test would otherwise show up in Next or
    // quitRequested here.
    SceneManager.requested = null;
    Application.quitRequested = false;
    Input.held.Clear();
    Player.errors.Clear();
  }

  // A click as the example takes it from a typed line, then the frame that follows it.
  static void Press(Scene s, string line)
  {
    Assert.True(Player.Click(s, line), line);
    Player.Frame(s);
  }

  /// <summary>
  /// Load adds Menu_controll first, so scripts[0] of this scene is the script Questions reads.
  /// </summary>
  static Scene Date() => Player.Load("SampleScene");

  static Array Questions(Scene s) =>
    (Array)typeof(Menu_controll).GetField("Q_list", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s.scripts[0]);

  // The index in Q_list of the question in the chat box, or -1.
  static int Asked(Scene s)
  {
    var all = Questions(s);
    for (int i = 0; i < all.Length; i++)
      if (all.GetValue(i) is object q && (string)q.GetType().GetField("question").GetValue(q) == s.texts[3].text) return i;
    return -1;
  }

  static Menu_controll.Dission[] Choices(Scene s, int i)
  {
    var q = Questions(s).GetValue(i);
    return (Menu_controll.Dission[])q.GetType().GetField("c").GetValue(q);
  }

  // The button (1 to 3) of a right or a wrong answer to the question in the chat box.
  static int Answer(Scene s, bool right) => Array.FindIndex(Choices(s, Asked(s)), c => c.right == right) + 1;

  [Fact]
  public void TitleSwapsPanelsPlaysAndQuits()
  {
    var s = Player.Load("title_Screen");
    Assert.True(s.main.activeSelf);
    Assert.False(s.credit.activeSelf);
    Press(s, "title.credit_m");
    Assert.False(s.main.activeSelf);
    Assert.True(s.credit.activeSelf);
    Press(s, "title.main_m");
    Assert.True(s.main.activeSelf);
    Assert.False(s.credit.activeSelf);
    Press(s, "title.play");
    Assert.Equal("SampleScene", Player.Next(s).name);
    Press(s, "title.quit");
    Assert.True(Application.quitRequested);
  }

  [Fact]
  public void UIManagerButtonsLoadTheirScenesAndQuit()
  {
    var buttons = new Dictionary<string, string>
    {
      ["CommenceDating"] = "Gym", ["RestartGame"] = "Title", ["Resume"] = "Library",
      ["MainMenu"] = "MainMenu", ["House"] = "House", ["Town"] = "Town",
    };
    foreach (var (button, scene) in buttons)
    {
      var s = Date();
      Press(s, "UIManager." + button);
      // Each button gets a new scene; Next takes and clears the request, so every press is judged
      // alone.
      Assert.Equal(scene, Player.Next(s).name);
    }
    Assert.False(Application.quitRequested);
    Press(Date(), "UIManager.QuitGame");
    Assert.True(Application.quitRequested);
  }

  [Fact]
  public void DateOpensOnThePicker()
  {
    var s = Date();
    Player.Frame(s);
    Assert.Equal("Where are we going first?", s.texts[3].text);
    Assert.Equal("room 12", Player.Shown(s.rooms));
    Assert.Equal("none", Player.Shown(s.persons));
    Assert.Same(s.emotes[0], s.display.sprite);
    // Compared to four decimal places, so float rounding of 0.41 does not fail it.
    Assert.Equal(0.41f, s.heart.fillAmount, 4);
  }

  [Fact]
  public void PickingALocationShowsItsRoomPersonAndAQuestion()
  {
    var s = Date();
    Press(s, "Menu_controll.change_seen 2");
    Assert.Equal("room 1", Player.Shown(s.rooms));
    Assert.Equal("Macy", Player.Shown(s.persons));
    var asked = Asked(s);
    // Location 2 shows Macy, whose twelve questions the table below places at Q_list 12 to 23.
    Assert.InRange(asked, 12, 23);
    Assert.Equal(Choices(s, asked).Select(c => c.text), s.texts.Take(3).Select(t => t.text));
  }

  [Fact]
  public void AnswersScoreThenBusyThenPatienceRunsOut()
  {
    var s = Date();
    Press(s, "Menu_controll.change_seen 1");
    Press(s, "Menu_controll.reponse " + Answer(s, true));
    // A right answer takes 410 to 460, shown as 0.46; the wrong answer next brings it back to 410.
    Assert.Equal(460, Menu_controll.L_score);
    Assert.Equal(0.46f, s.heart.fillAmount, 4);
    Assert.InRange(Asked(s), 0, 11);
    Press(s, "Menu_controll.reponse " + Answer(s, false));
    Assert.Equal(410, Menu_controll.L_score);
    Assert.InRange(Asked(s), 0, 11);
    Press(s, "Menu_controll.reponse 1");
    Assert.Equal("I'm busy right now, we can talk later.", s.texts[3].text);
    // Kept so the last check shows the busy replies and the emote change left the score alone.
    var score = Menu_controll.L_score;
    for (int i = 0; i < 4; i++) Press(s, "Menu_controll.reponse 1");
    Assert.Same(s.emotes[0], s.display.sprite);
    Press(s, "Menu_controll.reponse 1");
    Assert.Same(s.emotes[1], s.display.sprite);
    Assert.Equal("Leave Samantha some time for herself. Who knows, maybe she'll program me a little sister.", s.texts[3].text);
    Assert.Equal(score, Menu_controll.L_score);
  }

  [Fact]
  public void MenuTogglesEscapeQuitsClockReadsHalfPastSeven()
  {
    var s = Date();
    Assert.Equal("7:30", s.clock.text);
    Press(s, "Menu_controll.Minu_toggle");
    Assert.True(s.menu.GetBool("On"));
    Press(s, "Menu_controll.Minu_toggle");
    Assert.False(s.menu.GetBool("On"));
    Player.Frame(s);
    Assert.False(Application.quitRequested);
    Press(s, "esc");
    Assert.True(Application.quitRequested);
  }

  [Fact]
  public void EachLocationAsksExactlyItsPersonsTwelveQuestions()
  {
    // Location button to the first Q_list index it draws from; each draws twelve in a row, so 1
    // and 8 share 0 to 11, and 4 and 6 share 48 to 59.
    var twelve = new Dictionary<int, int> { [1] = 0, [2] = 12, [3] = 24, [4] = 48, [5] = 24, [6] = 48, [7] = 12, [8] = 0 };
    var s = Date();
    foreach (var (location, first) in twelve)
    {
      var asked = new SortedSet<int>();
      // A hundred visits of three questions make it very likely each of the twelve is drawn; one
      // missed fails the equality.
      for (int visit = 0; visit < 100; visit++)
      {
        // Reset every visit so answers by button 1, right or wrong, cannot run the score down to
        // zero and end the date.
        Menu_controll.L_score = 410;
        Press(s, "Menu_controll.change_seen " + location);
        asked.Add(Asked(s));
        Press(s, "Menu_controll.reponse 1");
        asked.Add(Asked(s));
        Press(s, "Menu_controll.reponse 1");
        asked.Add(Asked(s));
      }
      // Pairing with the location makes a failure name the location.
      Assert.Equal((location, string.Join(",", Enumerable.Range(first, 12))), (location, string.Join(",", asked)));
    }
    Assert.Empty(Player.errors);
  }

  [Fact]
  public void ScoreAtZeroEndsTheGameAndTheNextDateStartsAt410()
  {
    var s = Date();
    Press(s, "Menu_controll.change_seen 1");
    // A wrong answer costs 50, so from 50 it reaches zero, which shows room 13 and the losing
    // line.
    Menu_controll.L_score = 50;
    Press(s, "Menu_controll.reponse " + Answer(s, false));
    Assert.True(s.rooms[13].activeSelf);
    Assert.Equal("you might suck at this.", s.texts[3].text);
    // Though L_score is static, the date reached again from the title starts back at 410.
    var title = Player.Next(s);
    Assert.Equal("title_Screen", title.name);
    Press(title, "title.play");
    var next = Player.Next(title);
    Player.Frame(next);
    Assert.Equal("room 12", Player.Shown(next.rooms));
    Assert.Equal(0.41f, next.heart.fillAmount, 4);
  }
}
