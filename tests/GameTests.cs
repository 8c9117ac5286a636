// Each test starts the program afresh, builds scenes with the host's own scene builders and plays
// through the host's typed lines, so it goes through the game's scripts as the program joins them.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the game through static state that every test shares: the engine's scene and
/// object list, the Dice and StarCreater instances, the random generator and Console.Out. That
/// sharing is why the assembly turns off parallel test runs.
/// </summary>
public class GameTests : IDisposable
{
    /// <summary>
    /// Collects everything the game writes to the console during one test, so Sounds counts only
    /// that test's sound lines.
    /// </summary>
    readonly StringWriter speaker = new StringWriter();
    /// <summary>
    /// Holds the console writer that was in place before this test, so Dispose can put it back.
    /// </summary>
    readonly TextWriter console = Console.Out;

    public GameTests()
    {
        // Static state is cleared first, so a scene, instance or pause left by an earlier test
        // cannot leak in.
        Engine.Reset();
        SoundBack.instance = null;
        // The result texts asserted below, such as "Ann  Won" and "Ann  Turn", come from these two
        // names.
        Data.Player1user = "Ann";
        Data.player2user = "Bob";
        // This runs before any test body, so a test that calls Engine.RegisterScene afterwards
        // replaces one build index's builder for that test only.
        Scenes.Register();
        // Redirected last, so output from the set-up above is not counted.
        Console.SetOut(speaker);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    static void Load(int buildIndex)
    {
        // The load is followed by a short host run, so the new scene's objects exist and have
        // started before the test looks them up.
        SceneManager.LoadScene(buildIndex);
        Host.Run(0.1f);
    }

    /// <summary>
    /// The level's match timer set to run out about one second in.
    /// </summary>
    static void LoadWithAShortMatch(int buildIndex)
    {
        Load(buildIndex);
        var levelUI = Find("Game").GetComponent<LevelUI>();
        // With 0 minutes and 1 second on the timer, the match ends roughly one second after
        // loading, so time-up tests need only a few seconds of waiting.
        levelUI.min = 0;
        levelUI.Second = 1;
    }

    static void Play(params string[] lines)
    {
        // Host.Do returns false for a line it cannot carry out, and the failing line becomes the
        // assert's message.
        foreach (var line in lines)
            Assert.True(Host.Do(line), line);
    }

    static GameObject Find(string name) => Host.Find(name);

    static string TextOf(string name) => Find(name).GetComponent<Text>().text;

    static Vector3 Cell(int index) => Dice.instance.grid_image[index].transform.position;

    /// <summary>
    /// This comparison uses Vector3's == operator, which accepts positions less than about 0.00001
    /// apart, not exact equality.
    /// </summary>
    static bool DiceAt(string place) => Find("Dice").transform.position == Find(place).transform.position;

    /// <summary>
    /// The count covers the whole test so far, because the writer is never cleared, and a line must
    /// match "sound: name" exactly once trimmed.
    /// </summary>
    int Sounds(string name) => speaker.ToString().Split('\n').Count(line => line.Trim() == "sound: " + name);

    /// <summary>
    /// Rolls, then sets the roll to the face the test needs, before the answer. The generator is
    /// seeded so that the roll itself is a 1, which stays on the board.
    /// </summary>
    static void Roll(int face)
    {
        // Reseeding just before the click makes the roll repeatable whatever the test has already
        // drawn from the generator.
        UnityEngine.Random.InitState(14);
        Play("click Dice");
        // If seed 14 ever stops giving a 1, the helper fails here instead of letting a later
        // assertion fail for an unclear reason.
        Assert.Equal(1, Dice.instance.rand);
        // The face is overwritten after the roll and before the answer is clicked.
        Dice.instance.rand = face;
    }

    // Jobs, one test each

    [Fact]
    public void NamesShowOnTheLevelTitles_AnEmptyFieldGivesTheDefault()
    {
        Load(0);
        // Player2 is typed with no name, so the second title shows the default "Player2".
        Play("type Player1 Zoe", "type Player2", "click Done", "click Level 2");
        Assert.Equal("Zoe", TextOf("Player1Data_Text"));
        Assert.Equal("Player2", TextOf("Player2Data_Text"));
    }

    [Fact]
    public void ALevelButtonLoadsThatBuildIndex()
    {
        Load(0);
        Play("click Level 4");
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void QuitAsksTheHostToEnd()
    {
        Load(0);
        Play("click Quit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TheBoardFollowsBoxCount_11x11LabelledFromMinus60To60InFont15()
    {
        Load(5);
        var cells = Find("Dice11_11").transform;
        Assert.Equal(121, cells.childCount);
        Assert.Equal("-60", cells.GetChild(0).GetComponentInChildren<Text>().text);
        Assert.Equal("60", cells.GetChild(120).GetComponentInChildren<Text>().text);
        Assert.Equal(15, cells.GetChild(0).GetComponentInChildren<Text>().fontSize);
        // The marker starts on child 60, the middle of 121 cells, whose label is 0 within the
        // range -60 to 60.
        Assert.Equal(cells.GetChild(60).position, Find("Blue_Dot").transform.position);
    }

    [Fact]
    public void ARollPlaysTheDiceSound_ShowsTheFaceAfterTheAnimation_AndASecondClickDoesNothing()
    {
        Load(2);
        Roll(4);
        // This second click comes while the first roll is still showing, and the asserts check
        // that the face stays 4 and only one dice sound plays.
        Play("click Dice");
        Assert.Equal(4, Dice.instance.rand);
        Assert.Equal(1, Sounds("DiceSound"));
        Assert.True(Dice.instance.anim.GetBool("YesAnim"));
        Play("wait 1");
        Assert.False(Dice.instance.anim.GetBool("YesAnim"));
        Assert.True(Dice.instance.anim.GetBool("Occur4"));
    }

    [Fact]
    public void ARightAnswerWalksTheMarkerThere_MovesTheDiceAcross_AndThePowerSliderFollows()
    {
        Load(2);
        Roll(3);
        Play("click 3", "wait 3");
        // The level starts at 12, the middle cell of a 5x5 board, and the right answer 3 takes it
        // to 12 + 3 = 15.
        Assert.Equal(15, Dice.instance.currentValue);
        Assert.Equal(Cell(15), Find("Blue_Dot").transform.position);
        Assert.Equal(4, Sounds("DotMoveSound"));
        Assert.True(DiceAt("diceplace1"));
        Assert.True(Find("Dice").GetComponent<Button>().interactable);
        // The slider reads the value over the board's end value: 15 / 24 is about 0.625, checked
        // to 3 decimal places.
        Assert.Equal(15f / 24, Find("PowerSlider").GetComponent<Slider>().value, 3);
    }

    [Fact]
    public void AWrongAnswerShowsTheSignAndCross_WalksThereAndBack_AndPassesTheTurn()
    {
        Load(2);
        Roll(3);
        Play("click -2");
        Assert.NotNull(Find("WrongAnswer"));
        // The correct-answer mark sits on cell 15 (12 + 3) while the marker heads the wrong way.
        Assert.Equal(Cell(15), Find("CorrectAnswer").transform.position);
        Play("wait 1.6");
        // By 1.6 seconds the marker has walked from 12 to 12 - 2 = 10.
        Assert.Equal(Cell(10), Find("Blue_Dot").transform.position);
        Play("wait 2");
        // After two more seconds the marker is back on 12, the marks are gone and the second
        // player has the turn.
        Assert.Equal(Cell(12), Find("Blue_Dot").transform.position);
        Assert.Null(Find("WrongAnswer"));
        Assert.Null(Find("CorrectAnswer"));
        Assert.True(Dice.instance.player2);
        Assert.True(DiceAt("diceplace1"));
    }

    [Fact]
    public void WithNoAnswerInTimeTheTurnPassesAndNewStarsArePlaced()
    {
        Load(2);
        Play("click Dice", "wait 9.5");
        // A value of 0.05 fits a ten-second answer window with half a second left.
        Assert.Equal(0.05f, Find("BajjiSlider").GetComponent<Slider>().value, 0.01f);
        // The stars are hidden by hand so that the check after the turn passes can only pass if
        // the game places them again.
        foreach (var star in StarCreater.instance.Star)
            star.SetActive(false);
        Play("wait 1");
        Assert.False(Dice.instance.HasDiceClicked);
        Assert.True(DiceAt("diceplace1"));
        Assert.All(StarCreater.instance.Star, star => Assert.True(star.activeSelf));
    }

    [Fact]
    public void ARightWalkOverAStarTakesIt()
    {
        Load(2);
        var stars = StarCreater.instance.Star;
        // Only the first star is left, on cell 14, which lies on the walk from 12 to 15.
        foreach (var star in stars.Skip(1))
            star.SetActive(false);
        stars[0].transform.position = Cell(14);
        Roll(3);
        Play("click 3", "wait 1.7");
        Assert.False(stars[0].activeSelf);
        // The test expects Ann's taken star to be counted in player2starcount and shown on
        // Player2Star_Text.
        Assert.Equal(1, StarCreater.instance.player2starcount);
        Assert.Equal("1", TextOf("Player2Star_Text"));
        Assert.Equal(1, Sounds("StarTakenSound"));
    }

    [Fact]
    public void AtTimeUpTheStarsWalkTheMarker_ThenTheResultShows()
    {
        LoadWithAShortMatch(2);
        // At time-up the marker walks by this star count: 12 + 2 = 14.
        StarCreater.instance.player2starcount = 2;
        Play("wait 3");
        Assert.Equal("00 : 00", TextOf("Timer_Text"));
        Assert.Equal(14, Dice.instance.currentValue);
        Assert.Equal(Cell(14), Find("Blue_Dot").transform.position);
        Assert.Equal("Ann  Won", TextOf("Result"));
    }

    [Fact]
    public void ReachingAnEndShowsTheWinner_AndTimeStops1Point5SecondsLater()
    {
        Load(1);
        Roll(4);
        // From level 1's start, a right answer of 4 reaches an end of its board, and the winner
        // shows within the three-second wait.
        Play("click 4", "wait 3");
        Assert.Equal("Ann  Won", TextOf("Result"));
        // Time still runs when the result first appears, and it stops only after 1.6 more seconds.
        Assert.Equal(1, Time.timeScale);
        Play("wait 1.6");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void PauseResumeFocusAgainAndMenu()
    {
        Load(2);
        Play("focus back");
        Assert.Null(Find("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Play("click Pause");
        Assert.NotNull(Find("PausePanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Sounds("ClickSound"));
        Play("click Resume");
        Assert.Null(Find("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Play("focus lost");
        Assert.NotNull(Find("PausePanel"));
        Assert.Equal(0, Time.timeScale);
        var before = Dice.instance;
        Play("click Again");
        // Again reloads the level, so Dice.instance becomes a different object.
        Assert.NotSame(before, Dice.instance);
        Assert.Null(Find("PausePanel"));
        Assert.Equal(1, Time.timeScale);
        Play("click Pause", "click Menu");
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TimeUpWithNoStarsIsAMatchDraw_AndAgainStartsTheLevelAfresh()
    {
        LoadWithAShortMatch(2);
        // No star counts were set, so time-up gives a draw and freezes time.
        Play("wait 3.5");
        Assert.Equal("Match Draw", TextOf("Result"));
        Assert.Equal(0, Time.timeScale);
        Play("click Again");
        Assert.Null(Find("Won_Panel"));
        Assert.Equal(1, Time.timeScale);
        // "1 : 60" shows that the shortened timer set by LoadWithAShortMatch was replaced by the
        // reload.
        Assert.Equal("1 : 60", TextOf("Timer_Text"));
    }

    [Fact]
    public void TwoDice_MoveBySum_DoubleSixRollsAgain_AndPlayerTextNamesTheWinner()
    {
        Load(3);
        Assert.Equal("Ann  Turn", TextOf("Player_Text"));
        for (int turn = 1; turn <= 2; turn++)
        {
            Play("click Dice");
            // Both faces are set after the click and before the animation ends, so the answer is 6
            // + 6 = 12 each turn.
            MultiDice.instance.rand = 6;
            MultiDice.instance.rand2 = 6;
            Play("wait 1");
            Assert.True(MultiDice.instance.anim.GetBool("Occur6") && MultiDice.instance.anim2.GetBool("Occur6"));
            Play("click " + (12 * turn), "wait 7.5");
            // Level 3 starts at 24, so the two turns give 24 + 12 = 36 and then 48, and the second
            // one ends the match.
            Assert.Equal(24 + 12 * turn, MultiDice.instance.currentValue);
            Assert.Equal(Find("diceplace1").transform.position, Find("Dice Holder").transform.position);
        }
        Assert.Equal("Ann  Won", TextOf("Player_Text"));
        Assert.True(Find("Player_Text").GetComponent<Animator>().enabled);
        Assert.Equal("Ann  Won", TextOf("Result"));
    }

    [Fact]
    public void MusicStartsOnTheMenu_AndStaysOneCopyAcrossAMenuReload()
    {
        Load(0);
        var music = SoundBack.instance;
        Load(1);
        Load(0);
        Assert.Same(music, SoundBack.instance);
        // Reloading the menu must neither create a second music object nor restart the music, as
        // the single "Music" sound line shows.
        Assert.Single(Engine.Objects, o => o.GetComponent<SoundBack>() != null);
        Assert.Equal(1, Sounds("Music"));
        Assert.True(music.audiosource.isPlaying && music.audiosource.loop);
    }

    [Fact]
    public void TheBackgroundTurnsAtItsSpeed_AndStandsStillWhileTimeIsFrozen()
    {
        Load(0);
        var background = Find("Background").transform;
        float start = background.eulerAngles.z;
        Play("wait 1");
        // The background turns by 10 degrees a second, checked to one decimal place.
        Assert.Equal(start + 10, background.eulerAngles.z, 1);
        Time.timeScale = 0;
        Play("wait 1");
        // With timeScale at 0 the angle stays the same, so the rotation scales with game time.
        Assert.Equal(start + 10, background.eulerAngles.z, 1);
    }

    [Fact]
    public void EveryThirdClickAddsATriangle()
    {
        Load(0);
        Play("mouse 400 300", "mouse 460 300");
        var mesh = Find("Drawing").GetComponent<MeshFilter>().mesh;
        // Two clicks give vertices but no triangle.
        Assert.Empty(mesh.triangles);
        Play("mouse 400 360");
        // The third click joins the first three vertices into one triangle, and the second click's
        // point becomes vertex 1.
        Assert.Equal(new[] { 0, 1, 2 }, mesh.triangles);
        Assert.Equal(new Vector3(1, 0, 0), mesh.vertices[1]);
    }

    // Rules the jobs rest on

    [Fact]
    public void ARollPastEitherEndPassesTheTurn()
    {
        Load(1);
        // Seed 0 makes both rolls on level 1 leave the board, so each click passes the turn and
        // the dice changes side each time.
        UnityEngine.Random.InitState(0);
        Play("click Dice");
        Assert.False(Dice.instance.HasDiceClicked);
        Assert.True(DiceAt("diceplace1"));
        Play("click Dice");
        Assert.False(Dice.instance.HasDiceClicked);
        Assert.True(DiceAt("diceplace2"));
    }

    [Fact]
    public void ASixGivesTheSamePlayerAnotherRoll()
    {
        Load(2);
        Roll(6);
        Play("click 6", "wait 4");
        // 12 + 6 = 18, and the dice stays at diceplace2 instead of crossing to diceplace1 as it
        // does when a turn passes.
        Assert.Equal(18, Dice.instance.currentValue);
        Assert.True(DiceAt("diceplace2"));
        Play("click Dice");
        // The next click is accepted as the same player's roll.
        Assert.True(Dice.instance.add);
    }

    [Fact]
    public void AnyOtherBoxCountFallsBackTo5x5()
    {
        // The level builder is given a box count of 7, which the test expects to fall back to a
        // 5x5 board with end value 24 and start cell 12.
        Engine.RegisterScene(2, () => Scenes.BuildLevel(7, false));
        Load(2);
        Assert.NotNull(Find("Dice5_5"));
        Assert.Equal(24, Dice.instance.won_value);
        Assert.Equal(Cell(12), Find("Blue_Dot").transform.position);
    }

    [Fact]
    public void AWrongAnswerAboveTheSubtractingPlayersTargetWalksUpAndBack()
    {
        Load(2);
        Roll(1);
        // Ann's right answer 1 moves the marker to 13 and passes the turn.
        Play("click 1", "wait 1.5");
        Roll(2);
        // The second player rolls 2, so the right answer would be 13 - 2 = 11; the wrong answer 3
        // sends the marker up to 15 before it walks back.
        Play("click 3", "wait 1.6");
        Assert.Equal(Cell(15), Find("Blue_Dot").transform.position);
        Assert.Equal(Cell(11), Find("CorrectAnswer").transform.position);
        Play("wait 2");
        Assert.Equal(Cell(13), Find("Blue_Dot").transform.position);
        Assert.True(Dice.instance.player1);
        Assert.True(DiceAt("diceplace2"));
    }

    [Fact]
    public void TheStarTimerHidesTheStarsWhenItRunsOut()
    {
        Load(2);
        // 19 seconds outlast the star timer, and its text ends at "0 sec ".
        Play("wait 19");
        Assert.All(StarCreater.instance.Star, star => Assert.False(star.activeSelf));
        Assert.Equal("0 sec ", TextOf("StarTiming_Text"));
    }

    [Fact]
    public async Task TimedOutTurnsInARowOnThe3x3BoardKeepPlacingStars()
    {
        Load(1);
        // WaitAsync ends the test with a TimeoutException after 30 seconds, so a game stuck in a
        // loop fails the test instead of hanging it.
        await Task.Run(() =>
        {
            for (int turn = 0; turn < 3; turn++)
            {
                // A roll that leaves the board passes the turn at once; the next one is rolled.
                while (!Dice.instance.HasDiceClicked)
                    Play("click Dice");
                // 10.2 seconds outlast the answer window, so the turn times out and new stars must
                // be placed each time.
                Play("wait 10.2");
                Assert.All(StarCreater.instance.Star, star => Assert.True(star.activeSelf));
            }
        }).WaitAsync(TimeSpan.FromSeconds(30));
    }
}
