/*
 * Counts the level timer down each frame, shows it as minutes:seconds, and at 0:0 sets the time-up
 * flag on gamecontroler and runs a level-specific ending: a helicopter patrol, a bomb blast or a
 * delayed game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it stays null until this component has started.
    /// </summary>
    public static Timer instance;
    public Text timer;
    [SerializeField]
    public float timeleft;

    void Start()
    {
        instance = this;
    }
    // Update is called once per frame
    void Update()
    {
        timercontroler();
    }

    void timercontroler()
    {
        timeleft = timeleft - Time.deltaTime;
        
        int minutes = Mathf.FloorToInt(timeleft / 60F);
        // Example: 65.3 gives 1 and 5, shown as "1:5" without zero padding; below zero minutes
        // becomes -1 and the text is cleared.
        int seconds = Mathf.FloorToInt(timeleft - minutes * 60);
        if (minutes >= 0)
        {
            timer.text = minutes.ToString()+":"+seconds.ToString();
        }
        else
        {
            timer.text = string.Empty;
        }
        // Holds for every frame while timeleft is between 0 and 1.
        if (minutes == 0 && seconds == 0)
        {
            if (Application.loadedLevelName == "level4")
            {
                GameObject.Find("Helicopter_1A").GetComponentInChildren<Camera>().enabled = true;
                GameObject.Find("Helicopter_1A").GetComponent<PatrolBehavior>().enabled = true;
                gamecontroler.istimeup = true;
                // Delay runs four seconds later.
                Invoke("Delay", 4f);
            }
            else if(Application.loadedLevelName == "level6")
            {
                gamecontroler.istimeup = true;
                TimeBomb.BombBlast = true;
            }
            else
            {
                gamecontroler.istimeup = true;
                Invoke("Delay", 4f);
            }
        }
    }

    void Delay ()
    {
        gamecontroler.isgameover = true;
    }
}
