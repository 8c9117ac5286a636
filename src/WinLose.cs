/*
 * Decides and shows the match result. Each frame, until timeup is set, it checks whether the board
 * value has reached 0 or won_value and, if so, compares it with half of won_value: equal is a
 * draw, above is a win for player 1, below a win for player 2. The result goes on Won_Panel and
 * time stops 1.5 s later through PauseTheTime. Once timeup is set it instead sends the dot on its
 * after-time move, once.
 */
using UnityEngine;
using UnityEngine.UI;
public class WinLose : MonoBehaviour
{
    public static WinLose instance;
    public GameObject Won_Panel;
    /// <summary>
    /// timeup switches Update to the after-time path; hogyagame makes that path call
    /// Dot_Move_After_Death only once.
    /// </summary>
    [HideInInspector] public bool timeup, won, starbasedmove, hogyagame;

    void Start()
    {
        instance = this;
    }

    void Update()
    {
        if (!timeup)
        {
            // Build index 3 is the multi-dice scene; every other scene uses Dice.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != 3)
            {
                // Checked every frame, so while the value stays at an end the result text is
                // rewritten and PauseTheTime scheduled again until timeScale reaches 0.
                if (Dice.instance.currentValue == 0 || Dice.instance.currentValue == Dice.instance.won_value)
                {
                    WonStatus();
                }
            }
            else
            if (MultiDice.instance.currentValue == 0 || MultiDice.instance.currentValue == MultiDice.instance.won_value)
            {
                WonStatusMultiDice();

            }
        }
        else
        {

            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != 3)
            {
                if (!hogyagame)
                {
                    Dice.instance.Dot_Move_After_Death();
                    hogyagame = true;
                       
                }
            }
            else
            
                if (!hogyagame)
            {
                MultiDice.instance.Dot_Move_After_Death();
                hogyagame = true;
                    
            }
        }
    }
    public void WonStatus()
    {
        if (Dice.instance.currentValue == Dice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = "Match Draw";
        }
        if (Dice.instance.player1 && Dice.instance.currentValue > Dice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.Player1user + "  " + "Won";
        }
        // The else belongs to this player2 test alone, so whenever it fails CheckFinalWon picks
        // the text from currentValue; with won_value 20 and currentValue 20 while player1 is
        // false, no earlier test passes and CheckFinalWon names player 1 since 20 is above 10.
        if (Dice.instance.player2 && Dice.instance.currentValue < Dice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.player2user + "  " + "Won";
        }
        else
        {
            CheckFinalWon();
        }

    }
    /// <summary>
    /// Settles the result from the board value alone, whatever the turn: half of won_value is a
    /// draw, below it player 2 wins, otherwise player 1.
    /// </summary>
    void CheckFinalWon()
    {
        if (Dice.instance.currentValue == Dice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = "Match Draw";
        }
        else

        if (Dice.instance.currentValue < Dice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.player2user + "  " + "Won";
        }
        else
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.Player1user + "  " + "Won";
        }
    }
    /// <summary>
    /// Same rule as CheckFinalWon, read from MultiDice.
    /// </summary>
    void CheckFinalWonMulti()
    {
        if (MultiDice.instance.currentValue == MultiDice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = "Match Draw";
        }
        else

        if (MultiDice.instance.currentValue < MultiDice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.player2user + "  " + "Won";
        }
        else
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.Player1user + "  " + "Won";
        }
    }

    /// <summary>
    /// Like WonStatus, but a player win also writes the winner on MultiDice's Player_Text and
    /// enables its Animator.
    /// </summary>
    public void WonStatusMultiDice()
    {
        if (MultiDice.instance.currentValue == MultiDice.instance.won_value / 2)
        {
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = "Match Draw";
        }
        if (MultiDice.instance.player1 && MultiDice.instance.currentValue > MultiDice.instance.won_value / 2)
        {
            MultiDice.instance.Player_Text.text = Data.Player1user + "  " + "Won";
            MultiDice.instance.Player_Text.gameObject.GetComponent<Animator>().enabled = true;
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.Player1user + "  " + "Won";
        }
        if (MultiDice.instance.player2 && MultiDice.instance.currentValue < MultiDice.instance.won_value / 2)
        {
            MultiDice.instance.Player_Text.text = Data.player2user + "  " + "Won";
            MultiDice.instance.Player_Text.gameObject.GetComponent<Animator>().enabled = true;
            Won_Panel.SetActive(true);
            Invoke("PauseTheTime", 1.5f);
            Won_Panel.GetComponentInChildren<Text>().text = Data.player2user + "  " + "Won";
        }
        else
        {
            // Reached whenever the player2 test fails, including after a draw or a player 1 win
            // above.
            CheckFinalWonMulti();
        }

    }

    /// <summary>
    /// A timeScale of 0 freezes logic driven by Time.deltaTime, such as the star countdown, and
    /// holds back pending Invoke calls.
    /// </summary>
    void PauseTheTime()
    {
        Time.timeScale = 0;
    }
}
