using UnityEngine;


//Show win panel. freeze game
public class Finish : MonoBehaviour
{
    public GameObject finishpanel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.CompareTag("Player"))
        {
            finishpanel.SetActive(true);
            // Time scale 0 stops physics and scaled time; in the shown code only closegamepanel
            // sets it back to 1.
            Time.timeScale = 0.0f;
        }
    }
}
