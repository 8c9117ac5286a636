// Console host: does the engine's part for the game's scripts. It loads the menu, runs frames of
// 1/60 s, turns typed lines into clicks and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the game from standard input. Main builds the menu and prints the first screen, then each
/// typed line becomes one action through Do, runs its frames through Run, and prints a new screen
/// through Render.
/// </summary>
public static class Host
{
    /// <summary>
    /// Frame length used for every frame the host runs; Run turns a duration into a count of these
    /// frames.
    /// </summary>
    public const float Step = 1f / 60;

    public static void Main()
    {
        // Registration must come first: the frame below builds the pending scene through the
        // registered builder and would find no builder for index 0 without it.
        Scenes.Register();
        // LoadScene only marks the scene as pending; the frame after it builds the menu and wakes
        // and starts its scripts, so the first screen already shows them.
        SceneManager.LoadScene(0);
        Engine.Frame(Step);
        Console.Write(Render());
        string line;
        // QuitRequested is checked before reading, so no further line is read once a script has
        // called Application.Quit; the loop also ends at end of input.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Blank lines are skipped without echo and run no frames.
            if (line.Trim().Length == 0)
                continue;
            Console.WriteLine("> " + line);
            // A line that is not understood runs no frames and prints the usage line instead of a
            // screen.
            Console.Write(Do(line) ? Render() : "? type <field> <text> | click <label> | wait <seconds> | mouse <x> <y> | focus lost|back\n");
        }
    }

    /// <summary>
    /// Carries out one typed line, then runs its frames; false when the line is not understood.
    /// </summary>
    public static bool Do(string line)
    {
        // At most three words, so the typed text of "type" keeps its spaces: "type Player1 Ann
        // Lee" gives words "type", "Player1", "Ann Lee". The argument is everything after the
        // first word, so "click Level 1" gives "Level 1".
        var words = line.Trim().Split(' ', 3);
        string argument = words.Length > 1 ? line.Trim().Substring(words[0].Length + 1) : "";
        // Every command except wait runs a single frame, since seconds keeps this default.
        float x = 0, y = 0, seconds = Step;
        switch (words[0])
        {
            case "type" when words.Length > 1:
                var field = Find(words[1])?.GetComponent<InputField>();
                if (field == null)
                    return false;
                // "type" with a field name but no text clears the field.
                field.text = words.Length > 2 ? words[2] : "";
                break;
            // Returns true and runs a frame even when no active button carries that label.
            case "click" when words.Length > 1:
                Click(argument);
                break;
            // Parsed with the invariant culture, so "0.5" is half a second in any locale; Run
            // makes that 30 frames.
            case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds):
                break;
            // The press set here is seen by the scripts in the frame run below, and Frame clears
            // it at the end, so it lasts exactly one frame.
            case "mouse" when words.Length == 3 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y):
                Engine.PressMouse(x, y);
                break;
            // "lost" sends OnApplicationPause(true) and "back" sends false, to the scripts of
            // every object, inactive ones included.
            case "focus" when argument == "lost" || argument == "back":
                Engine.SendApplicationPause(argument == "lost");
                break;
            default:
                return false;
        }
        Run(seconds);
        return true;
    }

    public static void Run(float seconds)
    {
        // Frame count is round(seconds / Step) but at least one: 1 s gives 60 frames, 0 or a
        // negative time gives 1.
        for (int frame = 0; frame < Math.Max(1, (int)Math.Round(seconds / Step)); frame++)
            Engine.Frame(Step);
    }

    public static GameObject Find(string name)
    {
        // First match in creation order; an inactive object counts as absent, which is how Render
        // tells hidden panels from shown ones.
        return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    /// <summary>
    /// Clicks the active button with that label: its child Text, else its name. One that is not
    /// interactable ignores the click.
    /// </summary>
    public static void Click(string label)
    {
        // Only buttons on active objects are searched, so the "Again" and "Menu" of a hidden panel
        // never take the click.
        var button = Buttons().FirstOrDefault(b => Label(b) == label);
        if (button != null && button.interactable)
            button.onClick.Invoke();
    }

    static Button[] Buttons()
    {
        return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Button>()).Where(b => b != null).ToArray();
    }

    static string Label(Button button)
    {
        // The button's own object is checked before its active children: a cell shows its number
        // from its Label child, while "Level 1" has no Text and uses its name.
        return button.GetComponentInChildren<Text>()?.text ?? button.gameObject.name;
    }

    static Vector3? PlaceOf(string name)
    {
        // Null when the object is missing or inactive, so it never equals a cell's position.
        return Find(name)?.transform.position;
    }

    public static string Render()
    {
        var screen = new StringBuilder();
        var shown = Engine.Objects.Where(o => o.activeInHierarchy).ToList();
        screen.AppendLine($"== scene {SceneManager.GetActiveScene().buildIndex}, time x{Time.timeScale}");
        var texts = shown.Select(o => o.GetComponent<Text>())
            .Where(t => t != null && t.transform.parent?.gameObject.GetComponent<Button>() == null);
        if (texts.Any())
            screen.AppendLine(string.Join(" | ", texts.Select(t => $"{t.gameObject.name}: {t.text}")));
        foreach (var o in shown)
        {
            if (o.GetComponent<Slider>() is Slider slider)
                screen.AppendLine($"{o.name}: {slider.value.ToString("0.00", CultureInfo.InvariantCulture)}");
            if (o.GetComponent<InputField>() is InputField field)
                screen.AppendLine($"field {o.name}: {field.text}");
            if (o.GetComponent<MeshFilter>() is MeshFilter filter)
                screen.AppendLine($"drawing: {filter.mesh.triangles.Length / 3} triangle(s)");
            if (o.GetComponent<SoundBack>() is SoundBack music)
                screen.AppendLine("music: " + (music.audiosource.isPlaying ? "playing" : "off") + (music.audiosource.loop ? ", looping" : ""));
        }
        if (Find("Background") is GameObject background)
            screen.AppendLine($"background: {background.transform.eulerAngles.z.ToString("0.0", CultureInfo.InvariantCulture)} deg");

        // The first active object named like "Dice5_5"; the die objects "Dice" and "Dice 2" have
        // no underscore.
        var board = shown.FirstOrDefault(o => o.name.StartsWith("Dice") && o.name.Contains('_'));
        if (board != null)
        {
            // Boards are square, so 25 cells give a side of 5.
            int side = (int)Math.Sqrt(board.transform.childCount);
            var marker = PlaceOf("Blue_Dot");
            var stars = Enumerable.Range(1, 4).Select(s => PlaceOf("Star" + s)).ToList();
            var cross = PlaceOf("CorrectAnswer");
            for (int i = 0; i < board.transform.childCount; i++)
            {
                var cell = board.transform.GetChild(i);
                // A cell gets "@" for the blue dot, "*" for any active star and "x" for the answer
                // cross when that object stands exactly on it.
                string marks = (marker == cell.position ? "@" : "")
                    + (stars.Any(star => star == cell.position) ? "*" : "")
                    + (cross == cell.position ? "x" : "");
                // Each cell is right-aligned in six columns.
                screen.Append((marks + cell.GetComponentInChildren<Text>().text).PadLeft(6));
                // A line break after every side-th cell: with side 3, after cells 2, 5 and 8.
                if (i % side == side - 1)
                    screen.AppendLine();
            }
            var dice = Find("Dice");
            // "?" when the die stands on neither place, such as while it is moving between them.
            string place = PlaceOf("diceplace1") == dice.transform.position ? "place1" : PlaceOf("diceplace2") == dice.transform.position ? "place2" : "?";
            screen.AppendLine($"dice: {Face(dice, "YesAnim")}{(Find("Dice 2") is GameObject second ? " + " + Face(second, "YesAnim2") : "")}"
                + $" | dice button at {place}, {(dice.GetComponent<Button>().interactable ? "clickable" : "not clickable")}");
        }
        var open = new[] { "PausePanel", "Won_Panel", "WrongAnswer" }.Where(name => Find(name) != null);
        if (open.Any())
            screen.AppendLine("shown: " + string.Join(", ", open));
        screen.AppendLine("buttons: " + string.Join(" | ", Buttons().Where(b => b.gameObject.name != "Cell")
            .Select(b => Label(b) + (b.interactable ? "" : " (off)"))));
        return screen.ToString();
    }

    /// <summary>
    /// Reports "rolling" while the roll flag is set, else the first face from 1 to 6 whose Occur
    /// flag is set; FirstOrDefault gives 0 when none is set, shown as "-".
    /// </summary>
    static string Face(GameObject die, string rollFlag)
    {
        var animator = die.GetComponent<Animator>();
        if (animator.GetBool(rollFlag))
            return "rolling";
        var face = Enumerable.Range(1, 6).FirstOrDefault(n => animator.GetBool("Occur" + n));
        return face == 0 ? "-" : face.ToString();
    }
}
