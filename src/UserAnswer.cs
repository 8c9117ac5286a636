/*
 * Records the number the player picks and keeps answerselect, a per-frame flag that blocks further
 * picks, in step with whether a dot is moving. Scene build index 3 selects MultiDice, any other
 * scene the single Dice.
 */
using UnityEngine;

public class UserAnswer : MonoBehaviour
{
    public static UserAnswer instance;
    [HideInInspector] public int useranswer;
    public bool answerselect;


    void Start()
    {
        instance = this;
    }

    void Update()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != 3)
        {
            InSimpleDice();
        }
        else
            InMultiDice();  
        
    }

    void InSimpleDice()
    {
        // While either dot moves answerselect stays true; otherwise it turns false unless
        // useranswer equals both currentValue plus and minus rand, so 7 against 5+2 and 5-2 gives
        // false.
        if ((instance.useranswer != Dice.instance.currentValue + Dice.instance.rand || instance.useranswer != Dice.instance.currentValue - Dice.instance.rand) && !Dice.instance.movetoplayer1 && !Dice.instance.movetoplayer2) 
        {
            answerselect = false;
            return;
        }
        answerselect = true;
    }
    void InMultiDice()
    {
        if ((instance.useranswer != MultiDice.instance.currentValue + MultiDice.instance.rand + MultiDice.instance.rand2 || instance.useranswer != MultiDice.instance.currentValue - (MultiDice.instance.rand + MultiDice.instance.rand2)) && !MultiDice.instance.movetoplayer1 && !MultiDice.instance.movetoplayer2)
        {
            answerselect = false;
            return;
        }
        answerselect = true;
    }
        /// <summary>
        /// Takes an answer only after the dice was clicked and while answerselect is false, stores
        /// it, starts the dot moving and blocks more picks.
        /// </summary>
        public void User_Answer(int answer)
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex != 3)
        {
            if (!answerselect && Dice.instance.HasDiceClicked)
            {
                useranswer = answer;
                Dice.instance.Dot_Move();
                answerselect = true;

            }
        }
        else

        if (!answerselect && MultiDice.instance.HasDiceClicked)
        {
            useranswer = answer;
            MultiDice.instance.Dot_Move();
            answerselect = true;

        }

    }
}
