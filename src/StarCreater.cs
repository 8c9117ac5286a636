/*
 * Places batches of stars on random cells of the Dice board, hides them when a countdown runs out,
 * and credits a player when the dot lands on a star after a correct answer. Update places one star
 * per frame while randomstar is set and the dot is still, refreshes the score texts, then runs
 * StarStatus and TimerSet. A dot walk restarts the countdown and requests a fresh batch for when
 * it stops.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class StarCreater : MonoBehaviour
{
    public static StarCreater instance;
    public GameObject[] Star;
    public float starspeed;
    [HideInInspector]
    public bool randomstar = true;
    public Text player1starText, player2starText;
    public Text StarTiming_Text;
    public float Star_Second;
    /// <summary>
    /// Cell-index ranges: the first two stars of a batch come from 0 up to startStarrange, later
    /// ones from midstarRange up to lastStarRange, upper bounds excluded.
    /// </summary>
    public int startStarrange,midstarRange, lastStarRange;
    float tempsecond;
    public int rand;
    public int player1starcount,player2starcount;
    /// <summary>
    /// Cells already used in the current batch, so no two stars share a cell.
    /// </summary>
    List<int> previousRand;
    bool starshuruhogye;
    int starcount=0;

    void Start()
    {
        // Set in Start, not Awake, so scripts reading instance in their own Awake do not see it
        // yet.
        instance = this;
        previousRand = new List<int>();
        tempsecond = Star_Second;
    }

    // Update is called once per frame
    void Update()
    {
        player1starText.text = player1starcount.ToString();
        player2starText.text = player2starcount.ToString();
        if (randomstar == true && Dice.instance.movetoplayer1 == false && Dice.instance.movetoplayer2 == false)
        {
            Star_Second= tempsecond;
            StarRandom();
            // StarRandom increments starcount, so a batch ends after four stars, Star[0] to
            // Star[3]. Resetting starcount makes the next batch reuse them.
            if(starcount>3)
            {
                randomstar = false;
                starcount = 0;
                previousRand.Clear();
            }
           
        }
       
        
        // While the dot walks, the flag is cleared every frame, so TimerSet restarts the countdown
        // and sets randomstar; the new batch is placed once the walk ends.
        if (Dice.instance.movetoplayer1 == true || Dice.instance.movetoplayer2 == true )
        {
            if(starshuruhogye==true)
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
        if(Star_Second<=1||Dice.instance.movetoplayer1==true||Dice.instance.movetoplayer2==true)
        {
            
            // When the flag is already set, the countdown is not restarted: it falls to 1, is held
            // at 0, and all stars are hidden until the next walk clears the flag.
            if (starshuruhogye == false)
            {
                Star_Second = tempsecond;
                randomstar =true;
                previousRand.Clear();
                starshuruhogye = true;
            }
            Debug.Log("This is time star");
            if (Star_Second <= 1 )
            {
                Star_Second = 0f;
                for (int i = 0; i < Star.Length; i++)
                {
                    Star[i].SetActive(false);
                }
            }
        }
        StarTiming_Text.text = Mathf.RoundToInt(Star_Second) + " sec ";
    }//End of TimerSet()
    void StarRandom()
    {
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
        } while (previousRand.Contains(rand)||Dice.instance.currentValue==rand);
        previousRand.Add(rand);
       
            // Star needs at least four entries, since starcount reaches 3 before the batch ends.
            Star[starcount].transform.position = Dice.instance.grid_image[rand].gameObject.transform.position;
            Star[starcount].SetActive(true);
            starcount++;
    }
    void StarStatus()
    {
        for (int i = 0; i < Star.Length; i++)
        {
            if (Star[i].activeInHierarchy == true)
            {
                // Exact position equality works because both the dot and the stars are placed by
                // copying cell positions.
                if (Dice.instance.Blue_Dot.transform.position == Star[i].transform.position)
                {
                    if (Dice.instance.useranswercorrect == true)
                    {
                        // With add true player2starcount grows, with add false player1starcount;
                        // add does not change between the two checks, so only one applies.
                        if (Dice.instance.add == true)
                        {
                            Star[i].SetActive(false);
                            player2starcount += 1;
                            AudioManager.instance.Play_StarTakenSound();
                        }
                        if (Dice.instance.add == false)
                        {
                            AudioManager.instance.Play_StarTakenSound();
                            Star[i].SetActive(false);
                            player1starcount += 1;
                            Debug.Log("Going in a right way");
                        }
                    }
                  
                }
            }
        }
    }//End of StarStatus()
}//End of Class
