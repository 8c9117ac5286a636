/*
 * Places up to four star pickups on random grid cells of the multi-dice board, runs a countdown
 * that hides them, and credits a star to a player when the blue dot stops on one after a correct
 * answer. Each frame Update places one star while placement is open and no dot moves, then
 * StarStatus checks for pickups and TimerSet advances the countdown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class StarCreaterMultiDice : MonoBehaviour
{
    public static StarCreaterMultiDice instance;
    public GameObject[] Star;
    public float starspeed;
    public Text player1starText, player2starText, StarTiming_Text;
    public float Star_Second;
    public int startStarrange;
    public int midstarRange;
    public int lastStarRange;
    float tempsecond;

    [HideInInspector] public bool randomstar = true;
    [HideInInspector] public int rand;
    [HideInInspector] public int player1starcount;
    [HideInInspector] public int player2starcount;

    /// <summary>
    /// Grid indices used since the last TimerSet reset, so no two stars share a cell.
    /// </summary>
    List<int> previousRand;
    /// <summary>
    /// Guards TimerSet's reset so it runs once per cycle; Update clears it while a dot moves, so
    /// every frame of movement restores the timer and reopens placement.
    /// </summary>
    bool starshuruhogye;
    int starcount;
    void Start()
    {
        instance = this;
        previousRand = new List<int>();
        tempsecond = Star_Second;
    }

    void Update()
    {
        player1starText.text = player2starcount.ToString();
        player2starText.text = player1starcount.ToString();
        if (randomstar && !MultiDice.instance.movetoplayer1 && !MultiDice.instance.movetoplayer2)
        {
            StarRandom();
            // One star is placed per frame, so this stops after four calls (starcount 0 to 3),
            // which needs Star to hold at least four entries.
            if (starcount > 3)
            {
                randomstar = false;
                starcount = 0;

            }
        }

        if (MultiDice.instance.movetoplayer1 || MultiDice.instance.movetoplayer2)
        {
            if (starshuruhogye)
            {
                starshuruhogye = false;
            }
        }
        StarStatus();
        TimerSet();


    }
    void TimerSet()
    {
        Star_Second -= Time.deltaTime;
        // Example with Star_Second 10 and no dot moving: after 9 s it reaches 1 with the guard
        // clear, so it resets to 10 and new stars are placed; at 1 again the guard is set, so the
        // stars are hidden and the timer stays pinned at 0 until a dot moves.
        if (Star_Second <= 1 || MultiDice.instance.movetoplayer1 || MultiDice.instance.movetoplayer2)
        {
            if (!starshuruhogye) 
            {
                Star_Second = tempsecond;
                randomstar = true;
                previousRand.Clear();
                starshuruhogye = true; 
            }
            Debug.Log("This is time star");
            if (Star_Second <= 1)
            {
                Star_Second = 0;
                for (int i = 0; i < Star.Length; i++)
                {
                    Star[i].SetActive(false);
                }
            }
        }
        StarTiming_Text.text = Mathf.RoundToInt(Star_Second) + " sec ";
    }

    void StarRandom()
    {
       
        // Stars 0 and 1 draw from [0, startStarrange), later ones from [midstarRange,
        // lastStarRange) with an exclusive max; the loop ends only once an unused index comes up,
        // and each index must exist in grid_image.
        do
        {
            if (starcount <= 1)
            {
                rand = Random.Range(0, startStarrange);
            }
            else
            {
                rand = Random.Range(midstarRange, lastStarRange);
            }
        } while (previousRand.Contains(rand));
        previousRand.Add(rand);
        Star[starcount].transform.position = MultiDice.instance.grid_image[rand].gameObject.transform.position;
        Star[starcount].SetActive(true);
        starcount++;
    }
    void StarStatus()
    {
        for (int i = 0; i < Star.Length; i++)
        {
            // Needs the dot on the star's exact position under Unity's approximate Vector3
            // equality plus a correct answer; add decides which counter gains the star.
            if (Star[i].activeInHierarchy && MultiDice.instance.Blue_Dot.transform.position == Star[i].transform.position && MultiDice.instance.useranswercorrect)
            {
                if (MultiDice.instance.add)
                {
                    Star[i].SetActive(false);
                    player2starcount++;
                    AudioManager.instance.Play_StarTakenSound();

                    Debug.Log("Going in a right way");
                }
                if (!MultiDice.instance.add)
                {
                    AudioManager.instance.Play_StarTakenSound();
                    Star[i].SetActive(false);
                    player1starcount++;
                    Debug.Log("Going in a right way");
                }
            }
        }
    }
}
