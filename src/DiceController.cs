using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Receives the end-of-roll animation events and passes them to the active dice script.
/// </summary>
public class DiceController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    // Animation Off Dice
    public void Animation_Off()
    {
        // Build index 3 is the MultiDice scene; every other scene uses Dice.
        if (SceneManager.GetActiveScene().buildIndex != 3)
        {
            Dice.instance.ChooseDiceSprite();
        }
        else
        {
            MultiDice.instance.ChooseDiceSprite();
        }

        

    }

    // Animation Off Dice
    public void Animation_Off2()
    {
        // Clears the second roll flag so the animation does not play again.
        GetComponent<Animator>().SetBool("YesAnim2", false);
        MultiDice.instance.ChooseDiceSprite();
    }
}
