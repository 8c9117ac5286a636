/*
 * Runs a two-player dice race on a square board of numbered cells: CreateGrid fills grid_image and
 * puts Blue_Dot on the middle cell, RandomNumber rolls, and Dot_Move compares UserAnswer's chosen
 * index with the rolled target. Update then walks the dot one cell per 0.5-second Invoke. On a
 * match it walks to the rolled cell; otherwise it walks out to the chosen cell and back, and the
 * turn passes when the dice button moves. Player 1 moves toward higher indices and player 2 toward
 * lower ones, and the add flag, toggled on each roll, picks the direction. A star chain started by
 * Dot_Move_After_Death moves the dot by star counts and ends by calling
 * WinLose.instance.WonStatus, with hogyagame keeping Update from repeating that call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


using UnityEngine.SceneManagement;

public class Dice : MonoBehaviour
{

    /// <summary>
    /// Set in Awake; LevelUI reads it every frame and DiceController reads it on animation events.
    /// </summary>
    public static Dice instance;


    /// <summary>
    /// The two spots ChangeDicePlace moves the dice button between: diceplace1 when changeplace is
    /// true, diceplace2 when false.
    /// </summary>
    public Transform diceplace1;
    public Transform diceplace2;
    
    public Transform Dice_Button_Transform;

    /// <summary>
    /// Last roll, 1 to 6; also the step count for the pending move and the face ChooseDiceSprite
    /// shows.
    /// </summary>
    [HideInInspector]
    public int rand;


    /// <summary>
    /// Dot's index into grid_image, not the cell's label; starts at the middle index and stays
    /// within 0..won_value for accepted rolls.
    /// </summary>
    [HideInInspector]
    public int currentValue;

    /// <summary>
    /// Last index of grid_image (Box_Count - 1); a roll that would pass it, or go below 0, is not
    /// taken.
    /// </summary>
    [HideInInspector]
    public int won_value;

    /// <summary>
    /// Cells in the child order of the active board panel, filled once by CreateGrid; index i shows
    /// the label i minus the middle index.
    /// </summary>
    [HideInInspector]
    public List<Image> grid_image;

    public GameObject Blue_Dot;

    /// <summary>
    /// Counts the Grid* steps run in the current walk; every walk phase resets it to 0 when the dot
    /// arrives.
    /// </summary>
    [HideInInspector]
    public int temp_Step;

    /// <summary>
    /// Number of Dot_Move_After_Death calls; reaching 3 ends the game through WonStatus.
    /// </summary>
    [HideInInspector]
    public int starstep;

    public GameObject Star;

    /// <summary>
    /// Show the names the menu stored in Data, copied once in Awake.
    /// </summary>
    public Text Player1Data_Text;
    public Text Player2Data_Text;


    //Player Turn

    [HideInInspector]
    public bool player1;
    /// <summary>
    /// Turn flags for player 1 and player 2, always set as a pair; player 1 starts in Awake.
    /// </summary>
    [HideInInspector]
    public bool player2;

    /// <summary>
    /// Direction of the next move: true moves player 1 toward higher indices, false moves player 2
    /// toward lower ones. Every roll toggles it, so turns alternate, and a 6 toggles it once more
    /// so the same player rolls again.
    /// </summary>
    [HideInInspector]
    public bool add;

    /// <summary>
    /// Board size in cells; CreateGrid accepts 9, 25, 49, 81 or 121 and treats any other value as
    /// 25.
    /// </summary>
    public int Box_Count;
    [HideInInspector]
    public bool rechance;


    // Box_Count algoritham 3,5,7,9,11

    public GameObject Dice3_3;
    public GameObject Dice5_5;
    public GameObject Dice7_7;
    public GameObject Dice9_9;
    public GameObject Dice11_11;

    /// <summary>
    /// Shows the answer timer as second / tempsecond, and is reset to 1 while the timer is idle.
    /// </summary>
    public Slider BajjiSlider;

    /// <summary>
    /// Marker placed on the rolled target cell while a wrong answer is walked out and back.
    /// </summary>
    public GameObject CorrectAnswer;
    /// <summary>
    /// Set by Dot_Move when player 1's (or, in movetoplayer2, player 2's) roll is accepted; Update
    /// keeps walking the dot until the flag is cleared.
    /// </summary>
    [HideInInspector]
    public bool movetoplayer1;
    [HideInInspector]
    public bool movetoplayer2;

    private Vector2 balltemppos;
    /// <summary>
    /// Toggled with add on each roll and again on a 6, so ChangeDicePlace alternates the dice
    /// button between its two places.
    /// </summary>
    [HideInInspector]
    public bool changeplace;

    public float tempoffset;
    public float offset;

    /// <summary>
    /// Set by Dot_Move_After_Death when a star move is queued; while true, Update runs the star
    /// walk instead of the regular end check.
    /// </summary>
    [HideInInspector]
    public bool timeupmoveplayer;

    /// <summary>
    /// Label of the next cell during CreateGrid, starting at minus the middle index so the middle
    /// cell reads 0.
    /// </summary>
    private int countstart = 0;

    /// <summary>
    /// Set when WonStatus is called, so the end checks in Update call it only once.
    /// </summary>
    [HideInInspector]
    public bool hogyagame;

    /// <summary>
    /// Star move pending for player 1, by player2starcount upward; canmoveplayer2 is the same for
    /// player 2, by player1starcount downward.
    /// </summary>
    [HideInInspector]
    public bool canmoveplayer1;

    [HideInInspector]
    public bool canmoveplayer2;

    /// <summary>
    /// During a wrong-answer walk, false while the dot goes out to the chosen cell and true while
    /// it comes back; player2moveback works the same way.
    /// </summary>
    [HideInInspector]
    public bool player1moveback;

    [HideInInspector]
    public bool player2moveback;

    /// <summary>
    /// Whether the chosen answer index equals the rolled target; set in Dot_Move and read by Update
    /// and LevelUI.
    /// </summary>
    [HideInInspector]
    public bool useranswercorrect;

    /// <summary>
    /// Dice animator; its GameObject also carries the dice Button that Update disables during
    /// walks.
    /// </summary>
    public Animator anim;

    /// <summary>
    /// Answer time left in seconds, counted down in Update; tempsecond keeps the full value set in
    /// the inspector.
    /// </summary>
    public float second;
    private float tempsecond;

    /// <summary>
    /// True from a roll until the move or the timer finishes; blocks new rolls in RandomNumber and
    /// drives the timer in Update.
    /// </summary>
    [HideInInspector]
    public bool HasDiceClicked;

    [HideInInspector]
    public bool bajjitimerstart;

    /// <summary>
    /// Awake runs before any Start, so grid_image and currentValue are ready for other scripts.
    /// Time.timeScale is static and keeps its value across scene loads, so it is set back to 1 here
    /// in case the pause panel left it at 0.
    /// </summary>
    void Awake()
    {
        Time.timeScale = 1;
        instance = this;
        player1 = true;
        CreateGrid();

        // Name Title
        Player1Data_Text.text = Data.Player1user;
        Player2Data_Text.text = Data.player2user;

    }

    /// <summary>
    /// Keeps the full timer length so each roll can restore it.
    /// </summary>
    void Start()
    {

        tempsecond = second;
    }

    /// <summary>
    /// Each frame runs, in order: the answer timer, the walk for the current move (right or wrong
    /// answer), the star-move walk, and the end check.
    /// </summary>
    void Update()
    {
        // The timer runs only after a roll and before an answer is picked; once answerselect is
        // true it freezes and the slider shows full.
        if(HasDiceClicked && UserAnswer.instance.answerselect==false)
        {
            second = second - Time.deltaTime;
            BajjiSlider.value = second / tempsecond;
            // Time out: the roll is dropped, the dice button moves, and randomstar is raised on
            // StarCreater; second stays below zero until the next roll restores it.
            if (second < 0.01)
            {
                ChangeDicePlace(changeplace);
                HasDiceClicked = false;
                BajjiSlider.value = 1;
                StarCreater.instance.randomstar = true;
            }
        }
        else
        {
            BajjiSlider.value = 1;
        }
        

   

        // Correct answer: walk from currentValue to the rolled cell, then commit it. Wrong answer:
        // walk to the chosen cell, back to currentValue, and pass the turn without moving.
        if(useranswercorrect)
        {
           
            // Arrival is checked each frame as a distance under 0.1 world units; each miss
            // schedules one more step 0.5 s later.
            if (movetoplayer1)
            {
                    // Dot Move after touching Answer Box

                    // If Player 1 user has insert correct answer than
                    // Dot move correct through Grid after checking delay
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[(currentValue + rand)].transform.position) < 0.1f)
                    {
                        // Player 1 Move after answer correct using Dice
                        currentValue = currentValue + rand;

                    // On a 6, add and changeplace are toggled back, so ChangeDicePlace returns the
                    // button to where it was before this roll and the next roll toggles them to
                    // this same player again.
                    if(rand==6)
                    {
                        add = !add;
                        changeplace = !changeplace;
                    }

                    ChangeDicePlace(changeplace);

                        // Movetoplayer1 Stop
                        movetoplayer1 = false;

                        // Movestep Reset

                        temp_Step = 0;

                        //Dice Button
                        anim.gameObject.GetComponent<Button>().interactable = true;

                        // Answer Checker
                        UserAnswer.instance.answerselect = false;

                        // Touch Start

                        HasDiceClicked = false;

                       

                    }
                    else
                    {
                        // IsInvoking() with no name checks for any pending Invoke on this
                        // component, so only one step is queued at a time even though Update runs
                        // every frame.
                        if (!IsInvoking())
                        {
                            // GridMoveLow visits currentValue + 0, +1, and so on; e.g.
                            // currentValue 12 and rand 3 show cells 12, 13, 14, 15, arriving after
                            // four calls, about 2 s.
                            Invoke("GridMoveLow", 0.5f);
                        }
                        // Dice Button
                    anim.gameObject.GetComponent<Button>().interactable = false;
                }


                
            }
            // Mirror of the player 1 walk toward lower indices using GridMoveUp; e.g. currentValue
            // 12 and rand 4 end at 8.
            if (movetoplayer2)
            {
                    // Dot Move after touching Answer Box

                    // If Player 2 user has insert correct answer than
                    // Dot move correct through Grid after checking delay
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[(currentValue - rand)].transform.position) < 0.1f)
                    {
                        // Player 2 Move after answer correct using Dice
                        currentValue = currentValue - rand;

                    if (rand == 6)
                    {
                        add = !add;
                        changeplace = !changeplace;
                    }

                    ChangeDicePlace(changeplace);

                        // Movetoplayer2 Stop
                        movetoplayer2 = false;

                        // Movestep Reset
                        temp_Step = 0;

                        //Dice Button
                        anim.gameObject.GetComponent<Button>().interactable = true;

                        // Answer Checker
                        UserAnswer.instance.answerselect = false;


                        // Touch Start

                        HasDiceClicked = false;

                    

                }
                    else
                    {
                        if (!IsInvoking())
                        {
                            Invoke("GridMoveUp", 0.5f);
                        }

                        // Dice Button
                        anim.gameObject.GetComponent<Button>().interactable = false;
               
                }
            }
            
        }
        else
        {
            // Player 1 wrong answer: currentValue is left unchanged and only the dot makes the
            // round trip.
            if (movetoplayer1)
            {


                // Wrong Answer

                // Player Cross A
                CorrectAnswer.SetActive(true);

                // Marks the cell the roll would have reached, so the right target stays visible
                // during the walk.
                CorrectAnswer.transform.position = grid_image[(currentValue + rand)].transform.position;

                Debug.Log("Move to Player 1 Wrong  Answer");

                Debug.Log("User answer -- " + UserAnswer.instance.useranswer);

                // Player 1 Dot move back
                // Permission to move first back
                if(player1moveback==false)
                {
                    // useranswer is used directly as an index into grid_image, not as a cell
                    // label.
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[UserAnswer.instance.useranswer].transform.position) < 0.1f)
                    {
                        // Move back player 1 with high number
                        player1moveback = true;

                        Debug.Log("Vo pahunch gya h apni user value pr");

                        temp_Step = 0;
                    }
                    else
                    {
                        if (!IsInvoking())
                        {
                            // Out phase: step upward from currentValue when the chosen cell is
                            // above it, downward otherwise.
                            if (UserAnswer.instance.useranswer > currentValue)
                            {
                                Invoke("GridMoveLow", 0.5f);
                            }
                            else
                            {
                                Invoke("GridMoveUp", 0.5f);
                            }

                        }
                         //Dice Button
                         anim.gameObject.GetComponent<Button>().interactable = false;
                }

                        
                }
                else
                {
                    // Back move player 1 with low number
                    
                        if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue].transform.position) < 0.1f)
                        {
                            // Back at currentValue: clear all walk state and hand the turn to
                            // player 2.
                            ChangeDicePlace(changeplace);
                            // Movetoplayer1 Stop
                            movetoplayer1 = false;

                            // Movestep Reset
                            temp_Step = 0;

                            //Dice Button
                            anim.gameObject.GetComponent<Button>().interactable = true;

                            // Answer Checker
                            UserAnswer.instance.answerselect = false;

                            // Permission to move first back
                            player1moveback = false;

                        // Touch Start

                        HasDiceClicked = false;

                        // Correct Sign off

                        CorrectAnswer.SetActive(false);

                        // Player Turn

                        player2 = true;
                        player1 = false;


                    }
                        else
                        {
                            if (!IsInvoking())
                            {
                                // The back phase starts from useranswer; e.g. currentValue 12 and
                                // useranswer 15 give GridBackMoveUp cells 15, 14, 13, 12.
                                if (UserAnswer.instance.useranswer > currentValue)
                                {
                                    Invoke("GridBackMoveUp", 0.5f);
                                }
                                else
                                {
                                    Invoke("GridBackMoveLow", 0.5f);
                                }
                            }

                             //Dice Button
                             anim.gameObject.GetComponent<Button>().interactable = false;
                    }
                        
                    
                    
                }


               

            }
            // Player 2 wrong answer, the same round trip with the marker at currentValue - rand.
            if (movetoplayer2)
            {


                // Wrong Answer

                // Player Cross B
                CorrectAnswer.SetActive(true);

                CorrectAnswer.transform.position = grid_image[(currentValue - rand)].transform.position;

                // Player 2 Dot move back
                // Permission to move first back
                if (player2moveback == false)
                {
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[UserAnswer.instance.useranswer].transform.position) < 0.1f)
                    {
                        // Move back player 2
                        player2moveback = true;

                        Debug.Log("Vo pahunch gya h apni user value pr");

                        temp_Step = 0;
                    }
                    else
                    {
                        if (!IsInvoking())
                        {
                            // Out-phase direction mirrors player 1: downward when the chosen cell
                            // is below currentValue.
                            if (UserAnswer.instance.useranswer < currentValue)
                            {
                                Invoke("GridMoveUp", 0.5f);
                            }
                            else
                            {
                                Invoke("GridMoveLow", 0.5f);
                            }
                        }

                         //Dice Button
                         anim.gameObject.GetComponent<Button>().interactable = false;
                }

                        
                    
                }
                else
                {
                    // Back move player 2

                    
                        if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue].transform.position) < 0.1f)
                        {
                            // The turn goes back to player 1 once the dot has returned.
                            ChangeDicePlace(changeplace);
                        // Movetoplayer2 Stop
                        movetoplayer2 = false;

                            // Movestep Reset
                            temp_Step = 0;

                            //Dice Button
                            anim.gameObject.GetComponent<Button>().interactable = true;

                            // Answer Checker
                            UserAnswer.instance.answerselect = false;

                            // Permission to move first back
                            player2moveback = false;

                        // Touch Start

                        HasDiceClicked = false;

                        
                        // Correct Sign off

                        CorrectAnswer.SetActive(false);

                        // Player Turn

                        player2 = false;
                        player1 = true;


                    }
                        else
                        {
                            if (!IsInvoking())
                            {
                                if (UserAnswer.instance.useranswer < currentValue)
                                {
                                    Invoke("GridBackMoveLow", 0.5f);
                                }
                                else
                                {
                                    Invoke("GridBackMoveUp", 0.5f);
                                }
                            }

                              //Dice Button
                              anim.gameObject.GetComponent<Button>().interactable = false;
                    }
                        
                   
                }




            }

        }
    

       

        // Star walk: runs only once no answer walk is active, moves the dot by the other player's
        // star count, then calls Dot_Move_After_Death to chain or end.
        if (timeupmoveplayer)
        {
            // With starstep at 3 or more this block does nothing; the end was already signalled in
            // Dot_Move_After_Death.
            if (starstep < 3)
            {
                if (!movetoplayer1 && !movetoplayer2)
                {
                    if (canmoveplayer1)
                    {

                        // Dot Move after star taken
                        if (Vector2.Distance(Blue_Dot.transform.position, grid_image[(currentValue + StarCreater.instance.player2starcount)].transform.position) < 0.1f)
                        {
                            // Player 1 Move after star taken
                            currentValue = currentValue + StarCreater.instance.player2starcount;

                            // Commits the move first, because Dot_Move_After_Death checks the new
                            // currentValue and may queue the next star move in the other
                            // direction.
                            Dot_Move_After_Death();


                            // Canmoveplayer1 Stop
                            canmoveplayer1 = false;

                            // Movestep Reset

                            temp_Step = 0;

                            //Dice Button
                            anim.gameObject.GetComponent<Button>().interactable = false;


                        }
                        else
                        {
                            // Same GridMoveLow stepping as a roll, now counting toward
                            // player2starcount.
                            if (!IsInvoking())
                            {
                                Invoke("GridMoveLow", 0.5f);
                            }
                            // Dice Button
                            anim.gameObject.GetComponent<Button>().interactable = false;
                        }



                    }
                    else if (canmoveplayer2)
                    {
                        // Dot Move after star taken
                        if (Vector2.Distance(Blue_Dot.transform.position, grid_image[(currentValue - StarCreater.instance.player1starcount)].transform.position) < 0.1f)
                        {
                            // Player 2 Move after star taken
                            currentValue = currentValue - StarCreater.instance.player1starcount;

                            Dot_Move_After_Death();

                        // Canmoveplayer2 Stop
                        canmoveplayer2 = false;

                            // Movestep Reset
                            temp_Step = 0;

                            //Dice Button
                            anim.gameObject.GetComponent<Button>().interactable = false;


                        }
                        else
                        {
                            if (!IsInvoking())
                            {
                                Invoke("GridMoveUp", 0.5f);
                            }

                            // Dice Button
                            anim.gameObject.GetComponent<Button>().interactable = false;

                        }

                    }

                    else
                    {
                        // Time-up mode with no star move pending: end the game once.
                        if (!hogyagame)
                        {
                            WinLose.instance.WonStatus();
                            hogyagame = true;
                            Debug.Log("timeupplayermove starstep complete baari h scorecard dikhane ki");
                        }
                    }
                }
            }
            

        }

        // Not time up

        if (!timeupmoveplayer)
        {
            // Outside star mode, the game ends once three star steps are counted and no answer
            // walk is running.
            if( starstep>=3 && !movetoplayer1 && !movetoplayer2)
            {
                if (!hogyagame)
                {
                    WinLose.instance.WonStatus();
                    hogyagame = true;
                    Debug.Log("timeupplayermove starstep complete baari h scorecard dikhane ki");
                }
            }
        }



    }

    /// <summary>
    /// Called from DiceController when the roll animation ends; each branch sets exactly one Occur
    /// bool, so the animator shows face rand.
    /// </summary>
    public void ChooseDiceSprite()
    {

        anim.SetBool("YesAnim", false);

        if (rand==1)
        {
            anim.SetBool("Occur1", true);

            anim.SetBool("Occur2", false);
            anim.SetBool("Occur3", false);
            anim.SetBool("Occur4", false);
            anim.SetBool("Occur5", false);
            anim.SetBool("Occur6", false);


        }
        else if(rand == 2)
        {
            anim.SetBool("Occur1", false);

            anim.SetBool("Occur2", true);
            anim.SetBool("Occur3", false);
            anim.SetBool("Occur4", false);
            anim.SetBool("Occur5", false);
            anim.SetBool("Occur6", false);

        }
        else if (rand == 3)
        {
            anim.SetBool("Occur1", false);

            anim.SetBool("Occur2", false);
            anim.SetBool("Occur3", true);
            anim.SetBool("Occur4", false);
            anim.SetBool("Occur5", false);
            anim.SetBool("Occur6", false);

        }
        else if (rand == 4)
        {
            anim.SetBool("Occur1", false);

            anim.SetBool("Occur2", false);
            anim.SetBool("Occur3", false);
            anim.SetBool("Occur4", true);
            anim.SetBool("Occur5", false);
            anim.SetBool("Occur6", false);

        }
        else if (rand == 5)
        {
            anim.SetBool("Occur1", false);

            anim.SetBool("Occur2", false);
            anim.SetBool("Occur3", false);
            anim.SetBool("Occur4", false);
            anim.SetBool("Occur5", true);
            anim.SetBool("Occur6", false);

        }
        else if (rand == 6)
        {
            anim.SetBool("Occur1", false);

            anim.SetBool("Occur2", false);
            anim.SetBool("Occur3", false);
            anim.SetBool("Occur4", false);
            anim.SetBool("Occur5", false);
            anim.SetBool("Occur6", true);

        }
        else
        {
            // Any value outside 1..6, such as the starting 0, shows face 6.
            anim.SetBool("Occur1", false);

            anim.SetBool("Occur2", false);
            anim.SetBool("Occur3", false);
            anim.SetBool("Occur4", false);
            anim.SetBool("Occur5", false);
            anim.SetBool("Occur6", true);
        }
    }

  

    /// <summary>
    /// Dice button handler; ignored while a roll is still being resolved.
    /// </summary>
    public void RandomNumber()
    {

        if (HasDiceClicked == false)
        {

            // Dice Sound Play
            AudioManager.instance.Play_DiceSound();

        // Random.Range with int arguments excludes the maximum, so rand is 1 to 6.
        rand = Random.Range(1, 7);

        // Toggling the direction here is what alternates the turn between the players.
        add = !add;

        changeplace = !changeplace;

        second = tempsecond;

        BajjiSlider.value = 1;

            AnimationSetting();

        HasDiceClicked = true;
           

          
            // Dice place change when cross border first

            if((add && (currentValue + rand) > won_value)|| ((!add && (currentValue - rand) < 0)))
            {
                // The roll cannot be played: e.g. on the 5x5 board, currentValue 22, add true and
                // rand 4 give 26 > 24, so the button moves and the roll is dropped at once.
                ChangeDicePlace(changeplace);
                HasDiceClicked = false;
                
            }
        
        }

        
    }

    /// <summary>
    /// Starts the rolling animation and clears every face flag so ChooseDiceSprite later sets just
    /// one.
    /// </summary>
    private void AnimationSetting()
    {
        anim.SetBool("YesAnim", true);

        anim.SetBool("Occur1", false);
        anim.SetBool("Occur2", false);
        anim.SetBool("Occur3", false);
        anim.SetBool("Occur4", false);
        anim.SetBool("Occur5", false);
        anim.SetBool("Occur6", false);
    }

    /// <summary>
    /// Checks the answer for the pending roll and starts the walk that Update drives; correctness
    /// depends only on the index matching useranswer.
    /// </summary>
    public void Dot_Move()
    {
        
        if(add)
        {
            

            // An out-of-board target only moves the dice button and starts no walk.
            if((currentValue+rand) <= won_value)
            {
                // Wrong Answer touch

                if((currentValue + rand) == UserAnswer.instance.useranswer)
                {
                    useranswercorrect = true;
                }
                else
                {
                    useranswercorrect = false;
                }

                 
                

                // Starts the walk; Update clears this flag once the dot is back in place.
                movetoplayer1 = true;

                player1 = true;
                player2 = false;
            }
            else
            {
                // Plus  chance
                ChangeDicePlace(changeplace);
            }

        }
        else
        {
            

            // Player 2's target is currentValue - rand and must stay at 0 or above.
            if ((currentValue - rand) >= 0)
            {
                // Wrong Answer Touch

                if ((currentValue - rand) == UserAnswer.instance.useranswer)
                {
                    useranswercorrect = true;
                }
                else
                {
                    useranswercorrect = false;
                }

                movetoplayer2 = true;

                player1 = false;
                player2 = true;
            }
            else
            {
                // Plus chance
                ChangeDicePlace(changeplace);
            }

        }

        
    }


    /// <summary>
    /// Star step: hides the star, flips the direction, counts starstep, then either ends the game
    /// or queues a star move for Update. From starstep 0, calls 1 and 2 each queue a move, for
    /// alternating players because add flips, and call 3 ends the game; Update makes the later
    /// calls as each move arrives.
    /// </summary>
    public void Dot_Move_After_Death()
    {
        // Star disable
        Star.SetActive(false);

        add = !add;


        starstep++;

        if (starstep < 3)
        {

            // A last roll of 6 ends the game at once.
            if (rand == 6)
            {
                WinLose.instance.WonStatus();
                hogyagame = true;
            }
            else if ((StarCreater.instance.player2starcount + currentValue) > won_value)
            {
                // Player 1 Won
                currentValue = currentValue + StarCreater.instance.player2starcount;
                // The star count would carry player 1 past the last cell, so currentValue is set
                // beyond won_value and the game ends; the next branch does the same below 0 for
                // player 2.
                WinLose.instance.WonStatus();
                hogyagame = true;

                Debug.Log("Player 1 Won");
            }
            else if ((currentValue - StarCreater.instance.player1starcount) < 0)
            {
                // Player 2 Won
                currentValue = currentValue - StarCreater.instance.player1starcount;
                WinLose.instance.WonStatus();
                hogyagame = true;

                Debug.Log("Player 2 Won");
            }
            else
            {

                Debug.Log("value of starsetep is : " + starstep);

                if (add)
                {
                    // After the two checks above both bounds hold, so this test and the one below
                    // always pass.
                    if ((currentValue + StarCreater.instance.player2starcount) <= won_value)
                    {
                        // Dot move of after star taken

                        timeupmoveplayer = true;


                        player1 = true;
                        player2 = false;


                        // Move after star
                        canmoveplayer1 = true;



                    }
                }
                else
                {
                    if ((currentValue - StarCreater.instance.player1starcount) >= 0)
                    {
                        // Dot move of after star taken

                        timeupmoveplayer = true;

                        player1 = false;
                        player2 = true;

                        // Move after star
                        canmoveplayer2 = true;


                    }
                }
            }

        }
        else
        {
            // The third call ends the game through WonStatus.
            Debug.Log("starstep over =3 go won panel");
            WinLose.instance.WonStatus();
        }


    }

    #region Grid Create Grid Move Function

    /// <summary>
    /// Activates the panel for Box_Count, adds its children as cells in order, labels them from
    /// minus the middle index upward, and sets won_value and currentValue to the last and middle
    /// indices.
    /// </summary>
    private void CreateGrid()
    {

        if (Box_Count == 9)
        {
            // 3x3 board: labels -4..4 on indices 0..8, won_value 8, and the dot starts at index 4,
            // labelled 0.
            countstart = -4;

            Dice3_3.SetActive(true);

            for (int i = 0; i < Dice3_3.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice3_3.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());

                // Indexing by i assumes grid_image starts empty, so the list index matches the
                // child just added.
                grid_image[i].GetComponentInChildren<Text>().text = (countstart++).ToString();

                grid_image[i].GetComponentInChildren<Text>().fontSize = 26;

            }

            won_value = 8;
            currentValue = 4;



        }
        else if (Box_Count == 25)
        {
            countstart = -12;

           
            Dice5_5.SetActive(true);

            for (int i = 0; i < Dice5_5.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice5_5.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());

                grid_image[i].GetComponentInChildren<Text>().text = (countstart++).ToString();

                grid_image[i].GetComponentInChildren<Text>().fontSize = 26;

            }

            won_value = 24;
            currentValue = 12;

        }
        else if (Box_Count == 49)
        {
            countstart = -24;

            Dice7_7.SetActive(true);

            for (int i = 0; i < Dice7_7.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice7_7.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());

                grid_image[i].GetComponentInChildren<Text>().text = (countstart++).ToString();

                grid_image[i].GetComponentInChildren<Text>().fontSize = 26;

            }

            won_value = 48;
            currentValue = 24;

        }
        else if (Box_Count == 81)
        {
            countstart = -40;

            Dice9_9.SetActive(true);

            for (int i = 0; i < Dice9_9.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice9_9.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());

                grid_image[i].GetComponentInChildren<Text>().text = (countstart++).ToString();

                grid_image[i].GetComponentInChildren<Text>().fontSize = 26;

            }

            won_value = 80;
            currentValue = 40;

        }
        else if (Box_Count == 121)
        {
            countstart = -60;

            Dice11_11.SetActive(true);

            for (int i = 0; i < Dice11_11.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice11_11.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());

                grid_image[i].GetComponentInChildren<Text>().text = (countstart++).ToString();

                // Smaller text for the 121-cell board.
                grid_image[i].GetComponentInChildren<Text>().fontSize = 15;

            }

            won_value = 120;
            currentValue = 60;

        }
        else
        {
            // Any other Box_Count falls back to the 5x5 board.
            countstart = -12;

            Dice5_5.SetActive(true);

            for (int i = 0; i < Dice5_5.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice5_5.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());

                grid_image[i].GetComponentInChildren<Text>().text = (countstart++).ToString();

                grid_image[i].GetComponentInChildren<Text>().fontSize = 26;

            }

            won_value = 24;
            currentValue = 12;
        }

        // Places the dot on the middle cell before any move.
        Blue_Dot.transform.position = grid_image[currentValue].transform.position;
    }


    // Move Grid Right Right Functions
    private void GridMoveLow()
    {
        // Post-increment: the first call reads temp_Step 0 and redraws the current cell, so every
        // walk opens with a 0.5 s pause.
        Blue_Dot.transform.position = grid_image[(currentValue + temp_Step++)].transform.position;

        // Dot Move After Play Sound
        AudioManager.instance.Play_DotMoveSound();
    }

    private void GridBackMoveLow()
    {
        // Back-phase stepping upward from the chosen cell toward currentValue.
        Blue_Dot.transform.position = grid_image[(UserAnswer.instance.useranswer + temp_Step++)].transform.position;

        // Dot Move After Play Sound
        AudioManager.instance.Play_DotMoveSound();
    }

   
        



    // Move Grid Left Left Functions
    private void GridMoveUp()
    {
        // Steps toward lower indices: currentValue - 0, -1, and so on.
        Blue_Dot.transform.position = grid_image[(currentValue - temp_Step++)].transform.position;

        // Dot Move After Play Sound
        AudioManager.instance.Play_DotMoveSound();
    }

  

    private void GridBackMoveUp()
    {
        // Back-phase stepping downward from the chosen cell.
        Blue_Dot.transform.position = grid_image[(UserAnswer.instance.useranswer - temp_Step++)].transform.position;

        // Dot Move After Play Sound
        AudioManager.instance.Play_DotMoveSound();
    }

    /// <summary>
    /// Reloads the current scene, which restarts the board from Awake.
    /// </summary>
    public void AgainPlay()
    {
        // Scene Loader
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Called when a roll is finished, timed out or dropped; the place follows the changeplace
    /// value passed in.
    /// </summary>
    void ChangeDicePlace(bool canwechange)
    {
        Debug.Log("Timer Bajji cut");

        if(canwechange)
        {
            Dice_Button_Transform.position = diceplace1.position;
        }
        else
        {
            Dice_Button_Transform.position = diceplace2.position;
        }
        
    }

    #endregion

}
