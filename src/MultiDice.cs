/*
 * Runs a two-dice board game on a square grid of numbered cells with a single dot. Awake builds
 * the grid and centres the dot. Randomnumber2 rolls and flips the move direction, and Dot_Move
 * checks the player's answer against the dice target. Update runs a turn timer, then
 * MultiDiceCoreControl, which walks the dot one cell per half second through step methods
 * scheduled with Invoke. A correct answer moves the dot by the dice sum; a wrong one walks it to
 * the chosen cell and back. Star counts from StarCreaterMultiDice then push the dot in alternating
 * moves until WinLose.instance.WonStatusMultiDice shows the result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Singleton behaviour: Awake stores itself in instance, so other scripts reach it as
/// MultiDice.instance, and the most recently awakened copy is the one they see.
/// </summary>
public class MultiDice : MonoBehaviour
{
    public static MultiDice instance;
    /// <summary>
    /// The two spots the dice button alternates between; ChangeDicePlace picks diceplace2 when its
    /// argument is true and diceplace1 otherwise.
    /// </summary>
    public Transform diceplace1;
    public Transform diceplace2;
    public Transform Multi_Dice_Button_Transform;
    public Button MultiDiceButton;
    public GameObject Won_Panel;
    public Text Player1_DataText;
    public Text Player2_DataText;
    public Image diceImage, diceImage2;
    [HideInInspector]
    public int rand,rand2,currentValue,won_value,temp_Step;
    [HideInInspector]
    public bool player1,player2,add,rechance,movetoplayer1,movetoplayer2,changeplace,timeupmoveplayer,hogyagame,canmoveplayer1,canmoveplayer2,player1moveback,player2moveback,useranswercorrect,HasDiceClicked,bajjitimerstart;
    [HideInInspector]
    public List<Image> grid_image;
    public GameObject Blue_Dot,Star;
    public Text Player_Text;
    /// <summary>
    /// Selects the board in CreateGrid: 9, 25, 49, 81 or 121 cells; any other value falls back to
    /// 25.
    /// </summary>
    public int Box_Count;
    /// <summary>
    /// Counts calls to Dot_Move_After_Death; once it reaches 3 the game is settled.
    /// </summary>
    public int starstep;
    public GameObject Dice3_3,Dice5_5,Dice7_7,Dice9_9,Dice11_11,CorrectAnswer;
    public Slider BajjiSlider;
    public Sprite[] dice_image;
    public GameObject WonFireCracker;
    public Animator anim,anim2;
    Vector2 balltemppos;
    int countstart;
    /// <summary>
    /// Turn time limit in seconds. Start copies it into tempsecond, and each roll resets second
    /// from that copy.
    /// </summary>
    public float second;
    float tempsecond;
    void Awake()
    {
        // A time scale of 1 lets Time.deltaTime advance the turn timer in Update.
        Time.timeScale = 1;
        instance = this;
        player1 = true;
        // CreateGrid needs Box_Count and the board objects set in the Inspector; it fills
        // grid_image and centres the dot before any Update runs.
        CreateGrid();

        Player1_DataText.text = Data.Player1user;
        Player2_DataText.text = Data.player2user;
    }
    void Start()
    {
        // Saved before any roll so the countdown can be restored to its full length.
        tempsecond = second;

    }
    public void RandomNumber()
    {

    }
    /// <summary>
    /// Dice button handler. HasDiceClicked blocks a second roll until the turn ends. Each roll
    /// flips add and changeplace, so consecutive rolls alternate direction and dice position.
    /// </summary>
    public void Randomnumber2()
    {
        if (!HasDiceClicked)
        {
            // Random.Range with int arguments excludes the upper bound, so each die is 1 to 6 and
            // the sum 2 to 12.
            rand = UnityEngine.Random.Range(1, 7);
            AudioManager.instance.Play_DiceSound();
            add = !add;
            changeplace = !changeplace;
            rand2 = UnityEngine.Random.Range(1, 7);
            AnimationSetting();
            // Restarts the turn countdown that Update runs while no answer is selected.
            second = tempsecond;
            BajjiSlider.value = 1;
            HasDiceClicked = true;
            // A roll that would leave the board is dropped at once: the dice move spot and
            // HasDiceClicked is cleared, so the next roll (in the opposite direction, since add
            // flips again) can follow. Example on the 25-cell board: currentValue 20, add true,
            // dice 3 and 5 give 28 > 24, so the roll is skipped.
            if (add == true && currentValue + (rand + rand2) > won_value)
            {
                ChangeDicePlace(changeplace);
                HasDiceClicked = false;
            }
            else if (add == false && currentValue - (rand + rand2) < 0)
            {
                ChangeDicePlace(changeplace);
                HasDiceClicked = false;
            }
        }
    }
    /// <summary>
    /// Starts the rolling state on both dice animators and clears the face flags on the first.
    /// ChooseDiceSprite later sets all six face flags on both.
    /// </summary>
    void AnimationSetting()
    {
        anim.SetBool("YesAnim", true);
        anim2.SetBool("YesAnim2", true);
        anim.SetBool("Occur1", false);
        anim.SetBool("Occur2", false);
        anim.SetBool("Occur3", false);
        anim.SetBool("Occur4", false);
        anim.SetBool("Occur5", false);
        anim.SetBool("Occur6", false);
    }
    void Update()
    {
        // The countdown runs only between a roll and the answer choice. Once
        // UserAnswer.instance.answerselect is set the timer stops, and the slider shows full.
        if (HasDiceClicked == true && UserAnswer.instance.answerselect == false)
        {
            second -= Time.deltaTime;
            // The slider shows the fraction of time left; for example, 3 s left of a 10 s limit
            // gives 0.3.
            BajjiSlider.value = second / tempsecond;
            // Time is up: the turn passes without a move, the dice change spot, and
            // StarCreaterMultiDice is asked to place new stars.
            if (second < 0.01)
            {
                ChangeDicePlace(changeplace);
                HasDiceClicked = false;
                StarCreaterMultiDice.instance.randomstar = true;
                BajjiSlider.value = 1;
            }
        }
        else
        {
            BajjiSlider.value = 1;

        }
        // Runs every frame, after the timer, to advance whatever walk is in progress.
        MultiDiceCoreControl();
    }//End of update

    /// <summary>
    /// Frame-driven state machine for the dot. Every walk works the same way: while the dot is 0.1
    /// or more from its target cell, one step method is scheduled with Invoke after 0.5 s.
    /// IsInvoking keeps only one step pending, so the dot moves one cell per half second. The dice
    /// button is disabled during the walk.
    /// </summary>
    void MultiDiceCoreControl()
    {
        if (useranswercorrect == true)
        {
            // Correct answer with add true: the dot walks up to currentValue plus the dice sum.
            if (movetoplayer1)
            {
                if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue + (rand + rand2)].transform.position) >= 0.1f)
                {
                    if (!IsInvoking())
                    {
                        // GridMoveLow places the dot at currentValue + temp_Step and then
                        // increments temp_Step. The first call therefore lands on the starting
                        // cell, and each later call moves one cell up; from 12 with a sum of 5 the
                        // dot visits 12, 13 and so on up to 17.
                        Invoke("GridMoveLow", 0.5f);
                    }
                    anim.gameObject.GetComponent<Button>().interactable = false;
                }
                else
                {
                    // currentValue changes only on arrival, because the step methods count from it
                    // while walking.
                    currentValue += (rand + rand2);
                    // A double six flips add and changeplace back here, so the flip in the next
                    // Randomnumber2 repeats this roll's direction.
                    if (rand + rand2 == 12)
                    {
                        add = !add;
                        changeplace = !changeplace;
                    }

                    ChangeDicePlace(changeplace);
                    movetoplayer1 = false;
                    // Reset so the next walk starts counting from its own base cell.
                    temp_Step = 0;
                    anim.gameObject.GetComponent<Button>().interactable = true;
                    // Clearing answerselect and HasDiceClicked ends the turn; the timer stays idle
                    // until the next roll.
                    UserAnswer.instance.answerselect = false;
                    HasDiceClicked = false;
                }
            }
            // Correct answer with add false: the mirror case, walking down to currentValue minus
            // the sum with GridMoveUp, which subtracts temp_Step.
            if (movetoplayer2)
            {
                if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue - (rand + rand2)].transform.position) >= 0.1f)
                {
                    if (!IsInvoking())
                    {
                        Invoke("GridMoveUp", 0.5f);
                    }
                    anim.gameObject.GetComponent<Button>().interactable = false;
                }
                else
                {
                    currentValue -= (rand + rand2);
                    if (rand + rand2 == 12)
                    {
                        add = !add;
                        changeplace = !changeplace;
                    }
                    ChangeDicePlace(changeplace);
                    movetoplayer2 = false;
                    temp_Step = 0;
                    anim.gameObject.GetComponent<Button>().interactable = true;
                    UserAnswer.instance.answerselect = false;
                    HasDiceClicked = false;
                }
            }
        }
        else
        {
            // Wrong answer: CorrectAnswer marks the right cell, then the dot walks to the chosen
            // cell and back, leaving currentValue unchanged.
            if (movetoplayer1)
            {
                CorrectAnswer.SetActive(true);
                CorrectAnswer.transform.position = grid_image[currentValue + (rand + rand2)].transform.position;
                Debug.Log("Move to Player 1 Wrong  Answer");
                Debug.Log("User answer -- " + UserAnswer.instance.useranswer);
                // First leg, from currentValue toward UserAnswer.instance.useranswer, which is
                // used directly as a grid index. The step method is picked by which side of
                // currentValue the answer lies on.
                if (player1moveback == false)
                {
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[UserAnswer.instance.useranswer].transform.position) >= 0.1f)
                    {
                        if (!IsInvoking())
                        {
                            if (UserAnswer.instance.useranswer > currentValue)
                            {
                                Invoke("GridMoveLow", 0.5f);
                            }
                            else
                            {
                                Invoke("GridMoveUp", 0.5f);
                            }
                        }
                        anim.gameObject.GetComponent<Button>().interactable = false;
                    }
                    else
                    {
                        // The dot has reached the chosen cell; temp_Step is reset so the return
                        // leg counts from useranswer.
                        player1moveback = true;
                        Debug.Log("Vo pahunch gya h apni user value pr");
                        temp_Step = 0;
                    }
                }
                else
                {
                    // Return leg toward currentValue. The Back step methods count from useranswer,
                    // so an answer above currentValue walks down with GridBackMoveUp, and one
                    // below walks up with GridBackMoveLow.
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue].transform.position) >= 0.1f)
                    {
                        if (!IsInvoking())
                        {
                            if (UserAnswer.instance.useranswer > currentValue)
                            {
                                Invoke("GridBackMoveUp", 0.5f);
                            }
                            else
                            {
                                Invoke("GridBackMoveLow", 0.5f);
                            }
                        }
                        anim.gameObject.GetComponent<Button>().interactable = false;
                    }
                    else
                    {
                        // Back at the start: all walk flags are cleared and player2 is flagged, so
                        // a wrong answer hands the turn over without moving the dot.
                        ChangeDicePlace(changeplace);
                        movetoplayer1 = false;
                        temp_Step = 0;
                        anim.gameObject.GetComponent<Button>().interactable = true;
                        UserAnswer.instance.answerselect = false;
                        player1moveback = false;
                        HasDiceClicked = false;
                        CorrectAnswer.SetActive(false);
                        player2 = true;
                        player1 = false;
                    }
                }
            }
            // Mirror of the wrong-answer case for add false. Here the step choice tests useranswer
            // < currentValue, and the end flags player1.
            if (movetoplayer2)
            {
                CorrectAnswer.SetActive(true);
                CorrectAnswer.transform.position = grid_image[currentValue - (rand + rand2)].transform.position;
                if (player2moveback == false)
                {
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[UserAnswer.instance.useranswer].transform.position) >= 0.1f)
                    {
                        if (!IsInvoking())
                        {
                            if (UserAnswer.instance.useranswer < currentValue)
                            {
                                Invoke("GridMoveUp", 0.5f);
                            }
                            else
                            {
                                Invoke("GridMoveLow", 0.5f);
                            }
                           
                        }
                        anim.gameObject.GetComponent<Button>().interactable = false;
                    }
                    else
                    {
                        player2moveback = true;
                        Debug.Log("Vo pahunch gya h apni user value pr");
                        temp_Step = 0;
                    }
                }
                else
                {
                    if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue].transform.position) >= 0.1f)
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
                        anim.gameObject.GetComponent<Button>().interactable = false;
                    }
                    else
                    {
                        ChangeDicePlace(changeplace);
                        movetoplayer2 = false;
                        temp_Step = 0;
                        anim.gameObject.GetComponent<Button>().interactable = true;
                        UserAnswer.instance.answerselect = false;
                        player2moveback = false;
                        HasDiceClicked = false;
                        CorrectAnswer.SetActive(false);
                        player2 = false;
                        player1 = true;
                    }
                }
            }
        }
        // Star phase, armed by Dot_Move_After_Death. While fewer than three star steps have been
        // made and no answer walk is running, the dot moves up by player2starcount when
        // canmoveplayer1 is set, or down by player1starcount when canmoveplayer2 is set.
        if (timeupmoveplayer == true)
        {
            if (starstep < 3)
            {
                if (movetoplayer1 == false && movetoplayer2 == false)
                {
                    if (canmoveplayer1 == true)
                    {
                        // On arrival, Dot_Move_After_Death decides whether the game ends or the
                        // other direction moves next. The button stays disabled, since no roll is
                        // taken in this phase.
                        if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue + StarCreaterMultiDice.instance.player2starcount].transform.position) >= 0.1f)
                        {
                            if (!IsInvoking())
                            {
                                Invoke("GridMoveLow", 0.5f);
                            }
                            anim.gameObject.GetComponent<Button>().interactable = false;
                        }
                        else
                        {
                            currentValue += StarCreaterMultiDice.instance.player2starcount;
                            Dot_Move_After_Death();
                            canmoveplayer1 = false;
                            temp_Step = 0;
                            anim.gameObject.GetComponent<Button>().interactable = false;
                        }
                    }
                    else if (canmoveplayer2 == true)
                    {
                        // Mirror of the upward star move, walking down by player1starcount with
                        // GridMoveUp.
                        if (Vector2.Distance(Blue_Dot.transform.position, grid_image[currentValue - StarCreaterMultiDice.instance.player1starcount].transform.position) >= 0.1f)
                        {
                            if (!IsInvoking())
                            {
                                Invoke("GridMoveUp", 0.5f);
                            }
                            anim.gameObject.GetComponent<Button>().interactable = false;
                        }
                        else
                        {
                            currentValue -= StarCreaterMultiDice.instance.player1starcount;
                            Dot_Move_After_Death();
                            canmoveplayer2 = false;
                            temp_Step = 0;
                            anim.gameObject.GetComponent<Button>().interactable = false;
                        }
                    }
                    else
                    {
                        // Neither side has a move left, so the result is shown; hogyagame keeps
                        // later frames from calling WonStatusMultiDice again.
                        if (hogyagame == false)
                        {
                            WinLose.instance.WonStatusMultiDice();
                            hogyagame = true;
                            Debug.Log("timeupplayermove starstep complete baari h scorecard dikhane ki");
                        }
                    }
                }
            }
        }
        // Covers three star steps reached while timeupmoveplayer is false; the result is still
        // shown only once and only when no walk is running.
        if (timeupmoveplayer == false && starstep >= 3)
        {
            if (movetoplayer1 == false && movetoplayer2 == false && hogyagame == false)
            {
                WinLose.instance.WonStatusMultiDice();
                hogyagame = true;
                Debug.Log("timeupplayermove starstep complete baari h scorecard dikhane ki");

            }
        }
    }//End of CoreControll()
    /// <summary>
    /// Compares UserAnswer.instance.useranswer with the dice target and starts the walk that
    /// MultiDiceCoreControl carries out. For example, with currentValue 12, add true and dice 4 and
    /// 2, the target is 18. An answer of 18 sets useranswercorrect; any other value starts the
    /// wrong-answer walk.
    /// </summary>
    public void Dot_Move()
    {
        if (add == true)
        {
            if (currentValue + (rand + rand2) <= won_value)
            {
                if (currentValue + (rand + rand2) == UserAnswer.instance.useranswer)
                {
                    useranswercorrect = true;
                }
                else
                {
                    useranswercorrect = false;
                }
                movetoplayer1 = true;
                player1 = true;
                player2 = false;

            }
            else if (currentValue + (rand + rand2) > won_value)
            {
                // A target past the board only moves the dice; no walk starts.
                ChangeDicePlace(changeplace);

            }
        }
        else if (add == false)
        {
            // Downward moves may end exactly on index 0, the lowest cell.
            if (currentValue - (rand + rand2) >= 0)
            {
                if (currentValue - (rand + rand2) == UserAnswer.instance.useranswer)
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
            else if (currentValue - (rand + rand2) < 0)
            {
                ChangeDicePlace(changeplace);
            }
        }
    }
    /// <summary>
    /// Advances the star phase: hides Star, flips add so the opposite side moves next, and counts
    /// the step. Before the third step it ends the game on a double six, or when a star move would
    /// leave the board, applying that move to currentValue first. Otherwise it arms
    /// timeupmoveplayer with canmoveplayer1 or canmoveplayer2 for MultiDiceCoreControl to walk.
    /// </summary>
    public void Dot_Move_After_Death()
    {
        Star.SetActive(false);
        add = !add;
        starstep++;
        if (starstep < 3)
        {
            if (rand + rand2 == 12)
            {
                WinLose.instance.WonStatusMultiDice();
                hogyagame = true;
                return;
            }
            // Both bounds are checked whatever add is. Example on the 9-cell board: currentValue 6
            // and player2starcount 3 give 9 > 8, so the game is decided.
            if (StarCreaterMultiDice.instance.player2starcount + currentValue > won_value)
            {
                currentValue += StarCreaterMultiDice.instance.player2starcount;
                WinLose.instance.WonStatusMultiDice();
                hogyagame = true;
                Debug.Log("Player 1 Won");
            }
            else if (currentValue - StarCreaterMultiDice.instance.player1starcount < 0)
            {
                currentValue -= StarCreaterMultiDice.instance.player1starcount;
                WinLose.instance.WonStatusMultiDice();
                hogyagame = true;
                Debug.Log("Player 2 Won");
            }
            else
            {
                Debug.Log("value of starsetep is : " + starstep);
                // The bounds checks above did not end the game, so the move fits and is armed in
                // the direction add now holds.
                if (add == true)
                {
                    if (currentValue + StarCreaterMultiDice.instance.player2starcount <= won_value)
                    {
                        timeupmoveplayer = true;
                        player1 = true;
                        player2 = false;
                        canmoveplayer1 = true;
                    }
                }
                else if (add == false)
                {
                    if (currentValue - StarCreaterMultiDice.instance.player1starcount >= 0)
                    {
                        timeupmoveplayer = true;
                        player1 = false;
                        player2 = true;
                        canmoveplayer2 = true;
                    }
                }
            }//End of else
        }
        else
        {
            // Third step reached: the game ends here.
            WinLose.instance.WonStatusMultiDice();
        }
    }//End of Dot_Move_After_Death
    /// <summary>
    /// Activates the board matching Box_Count, collects its children's Image components into
    /// grid_image in child order, and labels each cell with its offset from the centre. For 9
    /// cells, countstart -4 labels indices 0 to 8 as -4 to 4; won_value 8 is the last index and
    /// currentValue 4 is the centre, labelled 0. won_value assumes the board has exactly Box_Count
    /// children.
    /// </summary>
    void CreateGrid()
    {
        if (Box_Count == 9)
        {

            countstart = -4;
            Dice3_3.SetActive(true);
            // GetComponentInChildren<Transform> finds the board's own Transform first, so
            // childCount is the board's direct child count.
            for (int i = 0; i < Dice3_3.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice3_3.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());
                // Post-increment: the cell gets the current countstart, which then advances by one
                // per cell.
                grid_image[i].GetComponentInChildren<Text>().text = countstart++.ToString();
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
                grid_image[i].GetComponentInChildren<Text>().text = countstart++.ToString();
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
                grid_image[i].GetComponentInChildren<Text>().text = countstart++.ToString();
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
                grid_image[i].GetComponentInChildren<Text>().text = countstart++.ToString();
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
                grid_image[i].GetComponentInChildren<Text>().text = countstart++.ToString();
                grid_image[i].GetComponentInChildren<Text>().fontSize = 15;
            }
            won_value = 120;
            currentValue = 60;
        }
        else
        {
            // An unrecognised Box_Count falls back to the 25-cell layout.
            countstart = -12;
            Dice5_5.SetActive(true);
            for (int i = 0; i < Dice5_5.GetComponentInChildren<Transform>().childCount; i++)
            {
                grid_image.Add(Dice5_5.GetComponentInChildren<Transform>().GetChild(i).GetComponent<Image>());
                grid_image[i].GetComponentInChildren<Text>().text = countstart++.ToString();
                grid_image[i].GetComponentInChildren<Text>().fontSize = 26;
            }
            won_value = 24;
            currentValue = 12;

        }

        // The dot starts on the centre cell, labelled 0, and player 1 is shown as first to play.
        Blue_Dot.transform.position = grid_image[currentValue].transform.position;
        Debug.Log(grid_image[currentValue].transform.position);
        Player_Text.text = Data.Player1user + "  Turn";

    }
    /// <summary>
    /// Coroutine that waits 2 s and then takes one upward step from currentValue, as GridMoveLow
    /// does.
    /// </summary>
    IEnumerator TimeDelay()
    {
        yield return new WaitForSeconds(2f);
        Blue_Dot.transform.position = grid_image[currentValue + temp_Step++].transform.position;
        Debug.Log("You are going right");
    }
    /// <summary>
    /// The step methods run through Invoke by name, so renaming one breaks the string calls in
    /// MultiDiceCoreControl. Each places the dot at a base index offset by temp_Step, then
    /// increments temp_Step; this one counts up from currentValue.
    /// </summary>
    void GridMoveLow()
    {
        Blue_Dot.transform.position = grid_image[currentValue + temp_Step++].transform.position;
        AudioManager.instance.Play_DotMoveSound();
    }
    /// <summary>
    /// Counts up from the chosen answer cell; it walks the return leg when the answer lies below
    /// currentValue.
    /// </summary>
    void GridBackMoveLow()
    {
        Blue_Dot.transform.position = grid_image[UserAnswer.instance.useranswer + temp_Step++].transform.position;
        AudioManager.instance.Play_DotMoveSound();
    }
    /// <summary>
    /// Counts down from currentValue.
    /// </summary>
    void GridMoveUp()
    {
        Blue_Dot.transform.position = grid_image[currentValue - temp_Step++].transform.position;
        AudioManager.instance.Play_DotMoveSound();
    }
    /// <summary>
    /// Counts down from the chosen answer cell; it walks the return leg when the answer lies above
    /// currentValue.
    /// </summary>
    void GridBackMoveUp()
    {
        Blue_Dot.transform.position = grid_image[UserAnswer.instance.useranswer - temp_Step++].transform.position;
        AudioManager.instance.Play_DotMoveSound();
    }
    /// <summary>
    /// Reloads the active scene by build index; Awake then rebuilds all state.
    /// </summary>
    public void AgainPlay()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    void ChangeDicePlace(bool canwechange)
    {
        if (canwechange == true)
        {
            Multi_Dice_Button_Transform.position = diceplace2.position;
        }
        else
        {
            Multi_Dice_Button_Transform.position = diceplace1.position;
        }
    }
    /// <summary>
    /// Ends the rolling state and sets exactly one face flag per die to match rand and rand2. Any
    /// value outside 1 to 6, such as 0 before the first roll, shows face six.
    /// </summary>
    public void ChooseDiceSprite()
    {
        anim2.SetBool("YesAnim2", false);
        anim.SetBool("YesAnim", false);
        switch (rand)
        {
            case 1:
                Debug.Log("rand value for anim is" + rand);
                anim.SetBool("Occur1", true);
                anim.SetBool("Occur2", false);
                anim.SetBool("Occur3", false);
                anim.SetBool("Occur4", false);
                anim.SetBool("Occur5", false);
                anim.SetBool("Occur6", false);
                break;
            case 2:
                Debug.Log("rand value for anim is" + rand);
                anim.SetBool("Occur1", false);
                anim.SetBool("Occur2", true);
                anim.SetBool("Occur3", false);
                anim.SetBool("Occur4", false);
                anim.SetBool("Occur5", false);
                anim.SetBool("Occur6", false);
                break;
            case 3:
                Debug.Log("rand value for anim is" + rand);
                anim.SetBool("Occur1", false);
                anim.SetBool("Occur2", false);
                anim.SetBool("Occur3", true);
                anim.SetBool("Occur4", false);
                anim.SetBool("Occur5", false);
                anim.SetBool("Occur6", false);
                break;
            case 4:
                Debug.Log("rand value for anim is" + rand);
                anim.SetBool("Occur1", false);
                anim.SetBool("Occur2", false);
                anim.SetBool("Occur3", false);
                anim.SetBool("Occur4", true);
                anim.SetBool("Occur5", false);
                anim.SetBool("Occur6", false);
                break;
            case 5:
                Debug.Log("rand value for anim is" + rand);
                anim.SetBool("Occur1", false);
                anim.SetBool("Occur2", false);
                anim.SetBool("Occur3", false);
                anim.SetBool("Occur4", false);
                anim.SetBool("Occur5", true);
                anim.SetBool("Occur6", false);
                break;
            case 6:
                Debug.Log("rand value for anim is" + rand);
                anim.SetBool("Occur1", false);
                anim.SetBool("Occur2", false);
                anim.SetBool("Occur3", false);
                anim.SetBool("Occur4", false);
                anim.SetBool("Occur5", false);
                anim.SetBool("Occur6", true);
                break;
            default:
                anim.SetBool("Occur1", false);
                anim.SetBool("Occur2", false);
                anim.SetBool("Occur3", false);
                anim.SetBool("Occur4", false);
                anim.SetBool("Occur5", false);
                anim.SetBool("Occur6", true);
                break;
        }
        switch (rand2)
        {
            case 1:
                anim2.SetBool("Occur1", true);
                anim2.SetBool("Occur2", false);
                anim2.SetBool("Occur3", false);
                anim2.SetBool("Occur4", false);
                anim2.SetBool("Occur5", false);
                anim2.SetBool("Occur6", false);
                break;
            case 2:
                anim2.SetBool("Occur1", false);
                anim2.SetBool("Occur2", true);
                anim2.SetBool("Occur3", false);
                anim2.SetBool("Occur4", false);
                anim2.SetBool("Occur5", false);
                anim2.SetBool("Occur6", false);
                break;
            case 3:
                anim2.SetBool("Occur1", false);
                anim2.SetBool("Occur2", false);
                anim2.SetBool("Occur3", true);
                anim2.SetBool("Occur4", false);
                anim2.SetBool("Occur5", false);
                anim2.SetBool("Occur6", false);
                break;
            case 4:
                anim2.SetBool("Occur1", false);
                anim2.SetBool("Occur2", false);
                anim2.SetBool("Occur3", false);
                anim2.SetBool("Occur4", true);
                anim2.SetBool("Occur5", false);
                anim2.SetBool("Occur6", false);
                break;
            case 5:
                anim2.SetBool("Occur1", false);
                anim2.SetBool("Occur2", false);
                anim2.SetBool("Occur3", false);
                anim2.SetBool("Occur4", false);
                anim2.SetBool("Occur5", true);
                anim2.SetBool("Occur6", false);
                break;
            case 6:
                anim2.SetBool("Occur1", false);
                anim2.SetBool("Occur2", false);
                anim2.SetBool("Occur3", false);
                anim2.SetBool("Occur4", false);
                anim2.SetBool("Occur5", false);
                anim2.SetBool("Occur6", true);
                break;
            default:
                anim2.SetBool("Occur1", false);
                anim2.SetBool("Occur2", false);
                anim2.SetBool("Occur3", false);
                anim2.SetBool("Occur4", false);
                anim2.SetBool("Occur5", false);
                anim2.SetBool("Occur6", true);
                break;
        }

    }
}
