/*
 * Runs a dating quiz: Awake fills a table of three-choice questions, change_seen picks a room and
 * a person and asks a random question from that person's block of twelve, and reponse scores the
 * chosen answer and asks the next one. A shared static love score rises or falls by each
 * question's weight, and Update turns it into the fill of a heart image and ends the game when it
 * reaches zero. After three answers in a scene the person refuses to talk, and further presses
 * wear down a patience counter until the companion's emote and message change.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu_controll : MonoBehaviour
{
  /// <summary>
  /// One answer choice: its text, whether it is the right one, and num, the option slot from 0 to 2
  /// that set_option writes it into.
  /// </summary>
  public struct Dission
  {
    public string text;
    public bool right;
    public int num;
    public int score;
  }
  /// <summary>
  /// A question with exactly three choices and a point weight that answer_check adds to or takes
  /// from the shared score.
  /// </summary>
  private class Question
  {
    public Dission[] c;
    public string question;
    public bool asked;
    int Score;
    /// <summary>
    /// R is 1-based: 1, 2 or 3 marks the first, second or third choice as right, so R = 2 makes
    /// c[1] right. Any other R matches no case and leaves every choice false, since a new struct's
    /// bool starts false.
    /// </summary>
    public Question(int num, string Q, int R, string A1, string A2, string A3, int score)
    {
      Score = score;
      asked = false;
      question = Q;
      c = new Dission[3];
      c[0] = new Dission();
      c[0].num = 0;
      c[0].text = A1;
      c[1] = new Dission();
      c[1].num = 1;
      c[1].text = A2;
      c[2] = new Dission();
      c[2].num = 2;
      c[2].text = A3;
      switch (R)
      {
        case 1:
          c[0].right = true;
          c[1].right = false;
          c[2].right = false;
          break;
        case 2:
          c[0].right = false;
          c[1].right = true;
          c[2].right = false;
          break;
        case 3:
          c[0].right = false;
          c[1].right = false;
          c[2].right = true;
          break;
      }
    }
    /// <summary>
    /// x is a 0-based choice index from 0 to 2; anything else throws on c. With Score 50 and
    /// L_score 410, a right pick gives 460 and a wrong one 360.
    /// </summary>
    public void answer_check(int x)
    {
      if (c[x].right == true) L_score += Score;
      else L_score -= Score;
    }
  }
  [SerializeField] Animator MA;
  /// <summary>
  /// Read only to bound num in set_option; the labels themselves go to options_text.
  /// </summary>
  [SerializeField] Button[] options_button;
  /// <summary>
  /// Slots 0 to 2 hold the answer labels and slot 3 is the chat line that set_chat writes, so at
  /// least four entries are needed.
  /// </summary>
  [SerializeField] Text[] options_text;
  Question[] Q_list;
  public Image heart;
  /// <summary>
  /// Indexed 0 to 3 by change_seen; the name of the active one decides which question block and
  /// which refusal lines reponse and new_Q use.
  /// </summary>
  [SerializeField] GameObject[] person;
  /// <summary>
  /// Indexed up to 13: change_seen uses 0 to 6 and 9, Start shows 12 and game_over shows 13.
  /// </summary>
  [SerializeField] GameObject[] room;
  /// <summary>
  /// These are static, so they are shared by every instance and keep their values when a scene
  /// loads. L_score starts at 410 and game_over puts it back there.
  /// </summary>
  static int Q_count;
  /// <summary>
  /// The question on screen; reponse scores against it, so new_Q must have set it before the first
  /// answer.
  /// </summary>
  static Question curent_Q;
  static GameObject curent_P;
   public static float L_score = 410;
  //Love* score
  public Sprite[] skitty_emote;
  //display skit img to [] index
  public Image display;

  /// <summary>
  /// Presses left after the third answer in a scene; change_seen resets it to 5.
  /// </summary>
  int pactince = 5;

  /// <summary>
  /// Flips the animator's On bool, so each call opens a closed menu or closes an open one, then
  /// logs the new value.
  /// </summary>
  public void Minu_toggle()
  {
    if (MA.GetBool("On"))
    {
      MA.SetBool("On", false);
    }
    else
    {
      MA.SetBool("On", true);
    }
    Debug.Log(MA.GetBool("On"));
  }
  //change message box
  void set_chat(string x)
  {
      // Slot 3 is the chat line, not an answer slot.
      options_text[3].text = x;
  }
  //set up options
  public void set_option(Dission x)
  {
      // Drops a choice whose num falls outside the button array instead of indexing past it.
      if (x.num < 0 || x.num >= options_button.Length) return;
      options_text[x.num].text = x.text;
  }
  //set up
  public void change_seen(int x) {
    // Toggles the menu animator on every call, so calling this from an open menu closes it.
    Minu_toggle();
    // Every room and person is hidden first so only the pair the chosen case shows stays visible.
    foreach (var item in room)
    {
      item.SetActive(false);
    }
    foreach (var item in person)
    {
      item.SetActive(false);
    }
    // Resetting here gives each scene three answers and then five extra presses.
    Q_count = 0;
    pactince = 5;
    display.sprite = skitty_emote[0];
    switch (x)
    {
      case 0:
        break;
      case 1:
        //set library
        room[0].SetActive(true);
        person[0].SetActive(true);
        // new_Q runs before curent_P is set, which works because Q_count was just set to 0 and
        // only the branch past three answers reads curent_P.
        new_Q(0,12);
        curent_P = person[0];
        break;
      case 2:
        //study hall detention
        room[1].SetActive(true);
        person[1].SetActive(true);
        new_Q(12, 24);
        curent_P = person[1];
        break;
      case 3:
        //gymn - Evil ROBOT senario
        room[2].SetActive(true);
        person[2].SetActive(true);
        new_Q(24,36);
        curent_P = person[2];
        break;
      case 4:
        //gymn - Evil QUID senario
        room[3].SetActive(true);
        person[3].SetActive(true);
        curent_P = person[3];
        new_Q(48,60);
        break;
      case 5:
        //gymn - Evil TMMY senario
        room[4].SetActive(true);
        // Case 5 reuses person[2] and block 24 to 35 with another room; cases 6, 7 and 8 likewise
        // pair rooms 5, 6 and 9 with earlier person and block choices.
        person[2].SetActive(true);
        curent_P = person[2];
        new_Q(24,36);
        break;
      case 6:
        //gymn - Evil MACY senario
        room[5].SetActive(true);
        person[3].SetActive(true);
        curent_P = person[3];
        new_Q(48, 60);
        break;
      case 7:
        //lunch buddys
        room[6].SetActive(true);
        person[1].SetActive(true);
        curent_P = person[1];
        new_Q(12,24);
        break;
      case 8:
        //house
        room[9].SetActive(true);
        person[0].SetActive(true);
        curent_P = person[0];
        new_Q(0,12);
        break;
    }
  }
  /// <summary>
  /// Below three answers it fills the chat line and the three option slots and stores the question
  /// in curent_Q; otherwise it only shows the current person's refusal line.
  /// </summary>
  public void new_Q(int x, int y)
  {
      if(Q_count < 3)
      {
        // The integer Random.Range excludes its upper bound, so (0, 12) picks 0 to 11. Questions
        // can repeat, because asked is never checked before picking.
        int ran = UnityEngine.Random.Range(x,y);
          set_chat(Q_list[ran].question);
          // Each choice lands in the slot named by its num, so c[0] to c[2] fill option slots 0 to
          // 2 in order.
          set_option(Q_list[ran].c[0]);
          set_option(Q_list[ran].c[1]);
          set_option(Q_list[ran].c[2]);
          Q_list[ran].asked = true;
          curent_Q = Q_list[ran];
      }
      else
      {
          // Names are compared exactly; a name not listed here leaves the chat line as it was.
          if (curent_P.name == "Samantha")
          {
              set_chat("I'm busy right now, we can talk later.");
          }

          if (curent_P.name == "tmmy")
          {
              set_chat("I have some things to do. Come back tomorrow.");
          }

          if (curent_P.name == "chad")
          {
              set_chat("I'm too tired to talk anymore.");
          }

          if (curent_P.name == "Macy")
          {
              set_chat("I have to get ready for work, we can talk again tomorrow!");
          }
      }
  }
  /// <summary>
  /// Runs before Start, so the rooms are hidden here first and Start can then show room 12.
  /// </summary>
  private void Awake() {
    // There are 60 slots, but only 0 to 35 and 48 to 59 get filled; no range draws from 36 to 47.
    Q_list = new Question[60];
    foreach (var item in room)
    {
      item.SetActive(false);
    }
    foreach (var item in person)
    {
      item.SetActive(false);
    }
    // Arguments are index, question, 1-based right choice, the three choices and the weight; every
    // entry here weighs 50, so each answer moves the score by 50.
    Q_list[0] = new Question(0, "Do you think games are for kids?",2, " Yes "," I love games "," games do not exist where I come from ",50);
    Q_list[1] = new Question(1, "Do you like puzzles?", 1, " I dabble in puzzles ", " I am master at puzzles ", " puzzles annoy me ", 50);
    Q_list[2] = new Question(2, "What do you think about bullying?", 3, " I fight back from those guys ", " I’m usually the one doing it ", " I get help from loved ones ", 50);
    Q_list[3] = new Question(3, "How good are you with computers?", 1, " my best friend is an A.I. ", " I have a basic knowledge of computers ", " technology and I do not mix ", 50);
    Q_list[4] = new Question(4, "What is your favorite subject?", 3, " Lunch was my favorite class ", " I was definitely a fan of history ", " I always loved science ", 50);
    Q_list[5] = new Question(5, "What do you think about nerds?", 1, " Nerds! I love that candy ", " quotes Bill Nye song ", " Geeks are lame ", 50);
    //for samantha
    Q_list[6] = new Question(6, "What is my favorite color?", 1, " Purple ", " Red ", " Pink ", 50);
    Q_list[7] = new Question(7, "Do you remeber my job?", 3, " Firefighter ", " Mailman ", " Student ", 50);
    Q_list[8] = new Question(8, "Remember my hobby?", 2, " Cooking ", " Robotics ", " Surfing ", 50);
    Q_list[9] = new Question(9, "Say my Birthday?", 1, " March 14 ", " March 1 ", " December 19 ", 50);
    Q_list[10] = new Question(10, "Would you mind telling my last name?", 2, " Jessie ", " Mccoy ", " Linda ", 50);
    Q_list[11] = new Question(11, "If you really know my birthday, what is my Zodiac?", 3, " Scorpio ", " Taurus ", " Pisces ", 50);

    Q_list[12] = new Question(12, "What do you think about sports ?", 1, "I love sports!", "I’m a big fan of Michael Jordan.", "Sports are dumb.", 50);
    Q_list[13] = new Question(13, "How physically active would you say you are ?", 3, "I get active occasionally.", "I’m not really that active.", "I was a pro athlete on my planet.", 50);
    Q_list[14] = new Question(14, "Are you a pet person ?", 2, "Pets are a waste of energy and time.", "I love animals!", "Do spiders count as pets?", 50);
    Q_list[15] = new Question(15, "Do you think it’s okay for people to give up on their dreams ?", 3, "You should never give up on your dreams!", "Dreams are a waste of time.Being grounded in reality is best.", "Sometimes you have to give up to move forward.", 50);
    Q_list[16] = new Question(16, "Do you think it’s important to have a healthy lifestyle ?", 1, "Absolutely!", "It is a waste of effort and time to worry about that stuff.", "I drink coke zero, does that count ?", 50);
    Q_list[17] = new Question(17, "Where do you see yourself in five years?", 2, "I’ll be five years older.", "Succeeding in a career with a happy family.", "I prefer to live in the present.", 50);
    Q_list[18] = new Question(18, "Do you remember what I said my favorite color was ?", 1, "Yellow", "Orange", "Green", 50);
    Q_list[19] = new Question(19, "Alright, here’s an easy one.What do I do for a living?", 3, "Teach High School", "Waitress at Cracker Barrel", "Fitness Intructor", 50);
    Q_list[20] = new Question(20, "Question Time!What did I used to do before I hurt my leg?", 1, "Soccor", "Rugby", "Tennis", 50);
    Q_list[21] = new Question(21, "You better get me a present on my birthday!Do you remember when it is?", 2, "October 24th", "November 3rd", "September 6th", 50);
    Q_list[22] = new Question(22, "I know I don’t mention it all that often, but do you remember my last name?", 3, "Beth", "Johnson", "Casse", 50);
    Q_list[23] = new Question(23, "These one can be kinda easy if you remember my birthday.What’s my astrological sign?", 2, "Taurus", "Scorpio", "Saggitarius", 50);
    //chad
    Q_list[24] = new Question(24, "How in tune would you say you are with your feelings ?", 2, "Emotions are the basis of the soul.", "I try to stay in touch with them.", "I don’t have time to worry about my emotions.", 50);
    Q_list[25] = new Question(25, "Do you  have a happy family ?", 3, "We love each other", "I hate them.", "We’ve been out of touch for a while.", 50);
    Q_list[26] = new Question(26, "Is mental health important to you ?", 2, "What, are you crazy ?", "Yes, a healthy mind is important to a happy life.", "I’ve had a brain freeze before…", 50);
    Q_list[27] = new Question(27, "Do you like collecting ?", 3, "I collect toenails!", "I’m not really a materialistic person.", "It’s one of my favorite hobbies!", 50);
    Q_list[28] = new Question(28, "What do you think about TV ?", 1, "Watching TV is a good source of information.", "I love watching TV, I do it all the time.", "TV is too boring for my taste.", 50);
    Q_list[29] = new Question(29, "How would you deal with abuse ?", 3, "Get help from others.", "Ignore it, they’ll go away eventually.", "Teach them who their dealing with!", 50);
    Q_list[30] = new Question(30, "I don’t always tell people this, so you better remember… my favorite color ?", 2, "Turquoise", "Periwinkle", "Chartreuse", 50);
    Q_list[31] = new Question(31, "It’s not much, but what’s my job right now?", 1, "You work at a Car Wash.", "You work the register at a McDonalds.", "You’re a bus boy at a really fancy restaurant.", 50);
    Q_list[32] = new Question(32, "I know you’ve come into my room and seen my working, what am I usually doing in my free time?", 3, "Building LEGOs", "Playing Video Games.", "Building Models.", 50);
    Q_list[33] = new Question(33, "Alright, simple question. When’s my birthday?", 2, "July 25th", "August 31st", "May 30th", 50);
    Q_list[34] = new Question(34, "Do you remember my last name?", 3, "Smith", "Austin", "Ace", 50);
    Q_list[35] = new Question(35, "These aren’t really my thing but, do  you know my zodiac sign?", 1, "Virgo", "Cancer", "Aries", 50);
    // Indices jump from 35 to 48 here; this last block is what new_Q(48, 60) draws from.
    Q_list[48] = new Question(48, "Have you ever done it with a robot?", 3, "Yes", "No, and I don’t want to.", "Not yet.", 50);
    Q_list[49] = new Question(49, "Do you get homesick easily?", 1, "All the time.", "Not really.", "Only whenever I'm far away for a long time.", 50);
    Q_list[50] = new Question(50, "What do you do when you’re posed with a question you don’t know the answer to?", 1, "I look up an appropriate answer or solution.", "I shrug it off and move on.", "I use whatever knowledge I have to make an educated guess.", 50);
    Q_list[51] = new Question(51, "How open are you to new ideas?", 2, "I try to stick to what I’m used to.", "I’m always looking to better myself.", "I only care if it supports my current lifestyle.", 50);
    Q_list[52] = new Question(52, "Dwo u wike it when I twawk wike dis? OwO", 3, "I don’t mind much.", "No, stop doing that!", "I think it’s adorable.", 50);
    Q_list[53] = new Question(53, "Nature or Nurture?", 2, "Nature", "Nurture", "A mixture of both.", 50);
    Q_list[54] = new Question(54, "This is a really dumb thing to remember, but do you remember my favorite color?", 3, "Red", "Blue", "Green", 50);
    Q_list[55] = new Question(55, "Honestly if you get this wrong… I’m gonna be sad. What’s my occupation?", 3, "Chatbot", "Operating System", "Artificial Intelligence", 50);
    Q_list[56] = new Question(56, "I don’t have much to do on this planet, but what did I say I’m usually doing in my free time?", 1, "Studying Humanity", "Playing Video Games", "Writing Stories", 50);
    Q_list[57] = new Question(57, "Remember when I joked about being of legal age? When’s my birthday?", 2, "June 13th", "July 10th", "April 18th", 50);
    Q_list[58] = new Question(58, "Why did I let you convince me to come up with a last name? What did I decide on again?", 2, "Dunagan", "Kjellberg", "McGlocklin", 50);
    Q_list[59] = new Question(59, "These ‘zodiac’ things humans are obsessed with can be fun sometimes. Do you remember which one I fall under?", 1, "Cancer", "Aries", "Leo", 50);
  }
  /// <summary>
  /// Resetting the score before the scene load matters because the static value outlives the scene;
  /// left at zero or below, the first Update of a new scene holding this script would end the game
  /// again.
  /// </summary>
  void game_over()
  {
    room[13].SetActive(true);
    set_chat("you might suck at this.");
    L_score = 410;
    SceneManager.LoadScene("title_Screen");
  }
  // Start is called before the first frame update
  private void Start()
  {
    // Sets the opening prompt, emote 0 and room 12 before any scene is picked.
    set_chat("Where are we going first?");
    display.sprite = skitty_emote[0];
    room[12].SetActive(true);
  }
  // Update is called once per frame
  private void Update()
  {
    // L_score*10/10000 equals L_score/1000: the starting 410 fills 41% of the heart, 1000 fills
    // it, and fillAmount clamps higher values to full.
    heart.fillAmount = (((L_score*10) / 10000));
    // Logs the same fraction every frame.
    Debug.Log(((L_score*10) / 10000));
    // A score at or below zero ends the date.
    if (L_score <= 0) game_over();
    // GetKey stays true while the key is held, so the check repeats every frame.
    if (Input.GetKey(KeyCode.Escape))
      Application.Quit();
  }
  /// <summary>
  /// x is the pressed option, 1 to 3, made into a 0-based choice index by subtracting one; a 0 or 4
  /// would throw inside answer_check.
  /// </summary>
  public void reponse(int x) {
      if (Q_count<3){ // if number of questions on survey is less than 3,
          curent_Q.answer_check(x - 1); // based on our answer, raise or lower the love score
          Q_count++; // count the questions asked in this scene
          // The range for the next question is chosen by the person's name: the same twelve that
          // change_seen draws from for that person.
          if (curent_P.name == "Samantha")
          {
              // Q_count was already raised, so after the third answer this call takes new_Q's
              // refusal branch rather than asking again.
              new_Q(0, 12);
          }
          if (curent_P.name == "tmmy")
          {
              new_Q(48, 60);
          }
          if (curent_P.name == "chad")
          {
              new_Q(24, 36);
          }
          if (curent_P.name == "Macy")
          {
              new_Q(12, 24);
          }

      }
      else
      {
          // Each press past three answers costs one patience, so from the reset value of 5 the
          // fifth extra press reaches zero.
          pactince-=1;
      }
      // Checked on every press, so once patience is spent each further press repeats the emote and
      // message while the counter keeps falling below zero.
      if (pactince <= 0)
      { // too many questions in a row
          // Emote 1 replaces the index 0 that change_seen set for the scene.
          display.sprite = skitty_emote[1];
          if (curent_P.name == "Samantha")
          {
              set_chat("Leave Samantha some time for herself. Who knows, maybe she'll program me a little sister.");
          }

          if (curent_P.name == "tmmy")
          {
              set_chat("Let the man practice his twerks.");
          }

          if (curent_P.name == "chad")
          {
              set_chat("Chad needs time to recharge his batteries, master.");
          }

          if (curent_P.name == "Macy")
          {
              set_chat("Let the girl have some space, master. She's tired.");
          }

      }
  }
}
