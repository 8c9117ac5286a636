/*
 * Start-menu handlers: DoneUserName copies the two input fields into Data, LevelSelector loads a
 * scene by build index, and Quit closes the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    public InputField player1user;
    public InputField player2user;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void DoneUserName()
    {
        // An empty field gives the default name Player1 or Player2.
        if (player1user.text.Length == 0)
        {
            Data.Player1user = "Player1";
        }
        else
        {
            Data.Player1user = player1user.text;
        }

        if (player2user.text.Length == 0)
        {
            Data.player2user = "Player2";
        }
        else
        {
            Data.player2user = player2user.text;
        }
     
    }
    public void LevelSelector(int levelnum)
    {
        // levelnum is a build index supplied by the caller.
        SceneManager.LoadScene(levelnum);
    }

    public void Quit()
    {
        Application.Quit();

        Debug.Log("Your Game has been Quit");
    }
}
