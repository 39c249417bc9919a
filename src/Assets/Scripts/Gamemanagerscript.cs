using UnityEngine.SceneManagement;
using UnityEngine;

public class Gamemanagerscript : MonoBehaviour
{
    /// <summary>
    /// Start calls opengamepanel, so the game always begins paused behind the menu, whatever this
    /// starts as.
    /// </summary>
    bool isopen = true;
    //Menu panel for game
    public GameObject MenuPanel;
    public GameObject finishgamepanel;
    // Start is called before the first frame update
    void Start()
    {
        opengamepanel();
    }

    // Update is called once per frame
    void Update()
    {
        // Escape key to pause in the game
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(!isopen)
            {
                opengamepanel();
            }
            else
            {
                closegamepanel();
            }
        }
    }

    /// <summary>
    /// Also hides the finish panel, so pressing Escape after winning swaps it for the menu.
    /// </summary>
    public void opengamepanel()
    {
        //when it is opened can not open finish panel
        finishgamepanel.SetActive(false);
        MenuPanel.SetActive(true);
        isopen = true;
        // Spinner reads this zero to stop rotating while the menu is open.
        Time.timeScale = 0.0f;
    }

    public void closegamepanel()
    {
        
        MenuPanel.SetActive(false);
        isopen = false;
        Time.timeScale = 1.0f;
    }


    // exit ,play button

     public void exitfromgame()
     {
        Application.Quit();
     }

     //retry,main menu, will be in finish menu
     public void restart()
     {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
     }


}
