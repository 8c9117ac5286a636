// Console host: builds each scene's objects from the game's own scripts and wires their fields as
// the scenes would. It holds no game rule.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Indexed by build index; index 0 is the menu and unused, levels 1 to 5 get square boards from
    /// 3 x 3 to 11 x 11.
    /// </summary>
    static readonly int[] BoxCounts = { 0, 9, 25, 49, 81, 121 };

    public static void Register()
    {
        Engine.RegisterScene(0, BuildMenu);
        for (int index = 1; index <= 5; index++)
        {
            // The count is read into a local inside the loop, so each level's builder keeps its
            // own; only the 49-box level, build index 3, gets the two-dice scripts.
            int boxCount = BoxCounts[index];
            Engine.RegisterScene(index, () => BuildLevel(boxCount, boxCount == 49));
        }
    }

    /// <summary>
    /// The position is set after parenting, so x and y are world coordinates. The GameObject
    /// constructor adds the object to the engine's list, so build order is the order Find, Click
    /// and Render see.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, bool active = true)
    {
        var made = new GameObject(name);
        made.transform.SetParent(parent);
        made.transform.position = new Vector3(x, y, 0);
        made.SetActive(active);
        return made;
    }

    static Text MakeText(string name, Transform parent = null)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    static Button MakeButton(string name, Action onClick, Transform parent = null)
    {
        var button = Make(name, parent).AddComponent<Button>();
        // Wrapped in a lambda because onClick takes the engine's own delegate type, not Action.
        button.onClick.AddListener(() => onClick());
        return button;
    }

    static void BuildMenu()
    {
        Make("Main Camera").AddComponent<Camera>();
        Make("Background").AddComponent<Background>().speed = 10;
        var music = Make("Music");
        music.AddComponent<SoundBack>().audiosource = music.AddComponent<AudioSource>();
        var menu = Make("Menu").AddComponent<Menu>();
        menu.player1user = Make("Player1").AddComponent<InputField>();
        menu.player2user = Make("Player2").AddComponent<InputField>();
        MakeButton("Done", menu.DoneUserName);
        for (int level = 1; level <= 5; level++)
        {
            // The for variable is one variable shared by all iterations; without this copy every
            // level button would pass 6, its value after the loop.
            int buildIndex = level;
            MakeButton("Level " + level, () => menu.LevelSelector(buildIndex));
        }
        MakeButton("Quit", menu.Quit);
        var drawing = Make("Drawing");
        drawing.AddComponent<MeshFilter>();
        drawing.AddComponent<Draw2D>();
    }

    /// <summary>
    /// A level: the single-die scripts, or with multi the two-dice ones.
    /// </summary>
    public static void BuildLevel(int boxCount, bool multi)
    {
        Make("Main Camera").AddComponent<Camera>();
        var manager = Make("Game");
        var answers = manager.AddComponent<UserAnswer>();
        // The single-die and two-dice scripts are unrelated types with the same field names, so
        // dynamic lets one set of assignments below serve both; a member one type lacks fails only
        // when the line runs.
        dynamic stars = multi ? (dynamic)manager.AddComponent<StarCreaterMultiDice>() : manager.AddComponent<StarCreater>();
        dynamic dice = multi ? (dynamic)manager.AddComponent<MultiDice>() : manager.AddComponent<Dice>();
        var winLose = manager.AddComponent<WinLose>();
        var levelUI = manager.AddComponent<LevelUI>();
        var audio = Make("Audio").AddComponent<AudioManager>();

        // All five board sizes are built inactive whatever the level; the dice script gets all
        // five together with Box_Count.
        var boards = new GameObject[5];
        for (int b = 0; b < boards.Length; b++)
        {
            int side = 3 + 2 * b;
            boards[b] = Make("Dice" + side + "_" + side, active: false);
            for (int i = 0; i < side * side; i++)
            {
                // Copied so each cell's click reports its own index rather than the shared loop
                // variable.
                int index = i;
                var cell = MakeButton("Cell", () => answers.User_Answer(index), boards[b].transform);
                // Column i % side, rows going down: on a 5 x 5 board cell 7 sits at (2, -1).
                // Render matches markers against these positions.
                cell.transform.position = new Vector3(i % side, -(i / side), 0);
                cell.gameObject.AddComponent<Image>();
                // Render reads each cell's number from this child Text, so every cell needs one.
                MakeText("Label", cell.transform);
            }
        }
        dice.Dice3_3 = boards[0];
        dice.Dice5_5 = boards[1];
        dice.Dice7_7 = boards[2];
        dice.Dice9_9 = boards[3];
        dice.Dice11_11 = boards[4];
        dice.Box_Count = boxCount;
        dice.second = 10;
        dice.Blue_Dot = Make("Blue_Dot");
        dice.Star = Make("Star");
        dice.CorrectAnswer = Make("CorrectAnswer", active: false);
        dice.BajjiSlider = Make("BajjiSlider").AddComponent<Slider>();
        var place1 = Make("diceplace1", x: -3).transform;
        var place2 = Make("diceplace2", x: 13).transform;
        dice.diceplace1 = place1;
        dice.diceplace2 = place2;

        // The dice button starts on the first player's side: the place that ChangeDicePlace gives
        // for a false changeplace.
        var start = multi ? place1.position : place2.position;
        // Lambdas, because a method group cannot be taken from a dynamic value.
        Action roll = multi ? () => dice.Randomnumber2() : () => dice.RandomNumber();
        var firstDie = MakeDie("Dice", roll, "YesAnim", "Animation_Off", null);
        firstDie.transform.position = start;
        dice.anim = firstDie.GetComponent<Animator>();
        var title1 = MakeText("Player1Data_Text");
        var title2 = MakeText("Player2Data_Text");
        if (multi)
        {
            var holder = Make("Dice Holder", x: start.x);
            // SetParent keeps the die's world position, so it stays at the start place and from
            // then on moves with the holder.
            firstDie.transform.SetParent(holder.transform);
            // The second die gets no Button, so only the first die takes the roll click.
            dice.anim2 = MakeDie("Dice 2", null, "YesAnim2", "Animation_Off2", holder.transform).GetComponent<Animator>();
            dice.Multi_Dice_Button_Transform = holder.transform;
            dice.Player1_DataText = title1;
            dice.Player2_DataText = title2;
            var turnText = MakeText("Player_Text");
            turnText.gameObject.AddComponent<Animator>().enabled = false;
            dice.Player_Text = turnText;
        }
        else
        {
            dice.Dice_Button_Transform = firstDie.transform;
            dice.Player1Data_Text = title1;
            dice.Player2Data_Text = title2;
        }

        // With 25 boxes the ranges are 12, 13 and 25.
        int won = boxCount - 1;
        stars.Star = new GameObject[4];
        for (int s = 0; s < 4; s++)
            stars.Star[s] = Make("Star" + (s + 1), active: false);
        stars.Star_Second = 10;
        stars.startStarrange = won / 2;
        stars.midstarRange = won / 2 + 1;
        stars.lastStarRange = won + 1;
        stars.player1starText = MakeText("Player1Star_Text");
        stars.player2starText = MakeText("Player2Star_Text");
        stars.StarTiming_Text = MakeText("StarTiming_Text");

        levelUI.min = 1;
        levelUI.Second = 60;
        levelUI.Timer_Text = MakeText("Timer_Text");
        levelUI.PowerSlider = Make("PowerSlider").AddComponent<Slider>();
        levelUI.WrongAnswer = Make("WrongAnswer", active: false);
        levelUI.PausePanel = Make("PausePanel", active: false);
        // Children of the pause panel, so Click finds them only while that panel is active.
        MakeButton("Resume", levelUI.Resume, levelUI.PausePanel.transform);
        MakeButton("Again", levelUI.Again, levelUI.PausePanel.transform);
        MakeButton("Menu", levelUI.Menu, levelUI.PausePanel.transform);
        MakeButton("Pause", levelUI.Pause);

        winLose.Won_Panel = Make("Won_Panel", active: false);
        MakeText("Result", winLose.Won_Panel.transform);
        // Again on the win panel restarts through the dice script, not through LevelUI.Again as on
        // the pause panel.
        MakeButton("Again", () => dice.AgainPlay(), winLose.Won_Panel.transform);
        MakeButton("Menu", levelUI.Menu, winLose.Won_Panel.transform);

        audio.DiceSound = MakeSound("DiceSound", audio);
        audio.DotMoveSound = MakeSound("DotMoveSound", audio);
        audio.StarTakenSound = MakeSound("StarTakenSound", audio);
        audio.WonSound = MakeSound("WonSound", audio);
        audio.ClickSound = MakeSound("ClickSound", audio);
    }

    /// <summary>
    /// A die gets a Button only when it has a click action; its RollAnimation sends endEvent to the
    /// die's scripts after the roll flag has been set for one second.
    /// </summary>
    static GameObject MakeDie(string name, Action onClick, string rollFlag, string endEvent, Transform parent)
    {
        var die = Make(name, parent);
        if (onClick != null)
            die.AddComponent<Button>().onClick.AddListener(() => onClick());
        die.AddComponent<Animator>();
        die.AddComponent<DiceController>();
        var clip = die.AddComponent<RollAnimation>();
        clip.rollFlag = rollFlag;
        clip.endEvent = endEvent;
        return die;
    }

    static AudioSource MakeSound(string name, AudioManager audio)
    {
        return Make(name, audio.transform).AddComponent<AudioSource>();
    }
}

/// <summary>
/// Stands in for a die's roll clip: once its roll flag has stood for 1 s of game time, the clip's
/// end event is sent to the die's scripts.
/// </summary>
public class RollAnimation : MonoBehaviour
{
    public string rollFlag, endEvent;
    float rolled;

    void Update()
    {
        rolled = GetComponent<Animator>().GetBool(rollFlag) ? rolled + Time.deltaTime : 0;
        if (rolled >= 1)
        {
            rolled = 0;
            gameObject.SendMessage(endEvent);
        }
    }
}
