/*
 * Drives the in-level HUD each frame. A power slider shows currentValue / won_value, a min:Second
 * countdown sets WinLose.instance.timeup when it runs out, and a wrong-answer sign shows while a
 * wrong answer is walked. Scene build index 3 reads MultiDice and any other scene reads Dice.
 * Pause, Resume, Again and Menu switch the pause panel and Time.timeScale and play the click
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelUI : MonoBehaviour
{
   
    public GameObject PausePanel;

    public Slider PowerSlider;

    public Text Timer_Text;

    public GameObject WrongAnswer;

    public float min;
    public float Second=60;
    private int secnd;

    void Start()
    {
       
    }

    
    void Update()
    {
        // Power Slider

        PowerCalculate();

        // Timer Update
        TimerSet();


        // Wrong Answer Sign show or unshow
        if (SceneManager.GetActiveScene().buildIndex!=3)
        {
            Wrong_Answer_In_Simple_Dice();
        }
        else
        {
            Wrong_Answer_In_Multi_Dice();
        }
    }

    void Wrong_Answer_In_Simple_Dice()
    {
        // The sign is on only while an answer walk is running and the answer is wrong.
        if(Dice.instance.useranswercorrect==false)
        {
            if(Dice.instance.movetoplayer1 || Dice.instance.movetoplayer2)
            {
                WrongAnswer.SetActive(true);

            }
            else
            {
                WrongAnswer.SetActive(false);
            }
        }
        else
        {
            WrongAnswer.SetActive(false);
        }
    }

    /// <summary>
    /// Same rule as above, applied to MultiDice.
    /// </summary>
    void Wrong_Answer_In_Multi_Dice()
    {
        if (MultiDice.instance.useranswercorrect == false)
        {
            if (MultiDice.instance.movetoplayer1 || MultiDice.instance.movetoplayer2)
            {
                WrongAnswer.SetActive(true);

            }
            else
            {
                WrongAnswer.SetActive(false);
            }
        }
        else
        {
            WrongAnswer.SetActive(false);
        }
    }

    void PowerCalculate()
    {
        if (SceneManager.GetActiveScene().buildIndex != 3)
        {
            // The float cast avoids integer division; e.g. currentValue 12 of won_value 24 fills
            // the slider to 0.5, the start position.
            PowerSlider.value = (float)Dice.instance.currentValue / Dice.instance.won_value;
        }
        else
        {
            PowerSlider.value = (float)MultiDice.instance.currentValue / MultiDice.instance.won_value;
        }
        
    }

    /// <summary>
    /// Counts down min:Second; when Second reaches 0 it drops a minute and starts again at 60. min
    /// below 0 means time is up.
    /// </summary>
    void TimerSet()
    {
        Second -= Time.deltaTime;
        if (Second <= 0)
        {
            min--;
            Second += 60;
        }
        // Once min is below 0 this branch runs every frame, setting timeup again and fixing the
        // text at 00 : 00.
        if (min < 0)
        {
            WinLose.instance.timeup = true;
            Debug.Log("timeup ho gya h");
            Timer_Text.text = "00 : 00";
        }
        else
        {
            // Seconds are rounded and not zero-padded; e.g. min 2 and Second 5.4 show 2 : 5.
            Timer_Text.text = min + " : " + Mathf.RoundToInt(Second).ToString();
        }
    }

    //Pause On
    void OnApplicationPause(bool pause)
    {
        // Only pausing is handled; on return the panel stays up until Resume.
        if (pause)
        {
            PausePanel.SetActive(true);
            Time.timeScale = 0;
        }
    }

   

    public void Pause()
    {
        PausePanel.SetActive(true);
        // timeScale 0 makes Time.deltaTime 0, which freezes this countdown and the answer timer in
        // Dice.
        Time.timeScale = 0;

        // Click Sound

        AudioManager.instance.Play_ClickSound();

    }

    public void Resume()
    {
        PausePanel.SetActive(false);
        Time.timeScale = 1;

        // Click Sound

        AudioManager.instance.Play_ClickSound();
    }

    public void Again()
    {
        // Scene Loader
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        // LoadScene finishes on the next frame, so these lines still run; timeScale is static and
        // would otherwise stay 0 in the new scene.
        Time.timeScale = 1;

        // Click Sound

        AudioManager.instance.Play_ClickSound();
    }

    public void Menu()
    {
        // Scene Loader
        SceneManager.LoadScene(0);
        Time.timeScale = 1;

        // Click Sound

        AudioManager.instance.Play_ClickSound();
    }

}
