/*
 * Shows a per-level mission briefing in a UI Text by typing it out one character at a time. Each
 * time the component is enabled, OnEnable compares the active scene's name with "level1" to
 * "level50" and picks a briefing. For some levels it picks one of two texts by the static picked
 * flag, so enabling the component again can swap the opening instruction for a follow-up line. It
 * then starts textplay, which clears the Text, adds a character every 0.05 seconds and stops this
 * object's AudioSource at the end. Start shares the component through the static instance field
 * and resets picked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Typing : MonoBehaviour

{
    /// <summary>
    /// Holds the briefing chosen by the last OnEnable. If no level name matches, it keeps the text
    /// from an earlier enable of this component.
    /// </summary>
    string mission;
    /// <summary>
    /// Set in Start, so it points at the last Typing that ran Start and stays set when that object
    /// is gone.
    /// </summary>
    public static Typing instance;
    /// <summary>
    /// Target of the typing effect. textplay overwrites its text on each enable.
    /// </summary>
    public Text objective;
    /// <summary>
    /// Only switched on in Start; nothing else here uses it.
    /// </summary>
    public GameObject Play;
    /// <summary>
    /// Static, so every Typing shares it, and it outlives scene loads. Only the two-text levels
    /// read it, and only in OnEnable, so a change shows only after the component is enabled again.
    /// </summary>
    public static bool picked;
    /// <summary>
    /// Unity calls OnEnable before Start on the first enable, so the first briefing is typed before
    /// anything in this method runs.
    /// </summary>
    void Start()
    {
        instance = this;
        // Runs after that first OnEnable, so the first briefing of a scene reads whatever picked
        // held before. Only a later enable sees this reset.
        picked = false;

        Play.SetActive(true);
    }

    /// <summary>
    /// Each comparison is its own if, not else-if, so all fifty names are tested on every enable. A
    /// scene has one name, so at most one branch assigns mission.
    /// </summary>
    void OnEnable()
    {
        if (Application.loadedLevelName == "level1")
        {
            mission = (" Find Your Target ! Shoot Them! Avoid From Miss shoot and Crash! ");

        }
        if (Application.loadedLevelName == "level2")
        {
            mission = (" A Radar system trying to find your location. Destroy Him ! Avoid From Miss shoot and Crash!");
        }
        if (Application.loadedLevelName == "level3")
        {
            mission = (" You Have to Blast army Truck Before It reach to the destination!!");
        }
        if (Application.loadedLevelName == "level4")
        {
            mission = (" A Helicopter is ready to fly destroy it before it fly!!");
        }
        // Levels 5, 6, 7, 9, 10, 25, 26, 27, 29 and 30 have two texts: an instruction to pick
        // something up, and a "Well Done" follow-up.
        if (Application.loadedLevelName == "level5")
        {
            // The outer test has already matched the scene, so this choice depends only on picked.
            // For example, in level5 with picked false the pick-up instruction is typed. Enabling
            // the component again after picked turns true retypes the Well Done line from an empty
            // Text.
            if (Application.loadedLevelName == "level5" && picked)
            {
                mission = (" Well Done !!!  Find your Target And shoot with Missile");
            }
            else
            {
                mission = (" Pick the Missile and shoot at your Target.");
            }
        }
        if (Application.loadedLevelName == "level6")
        {   if (Application.loadedLevelName == "level6" && picked)
            {
                mission = (" Well Done !!! Now Drop The BOMB in Sea");
            }
            else
            {
                mission = (" A bomb threat has been called in city! Pick time bomb and drop it in sea!");

            }
        
        }
        if (Application.loadedLevelName == "level7")
        {
            if (Application.loadedLevelName == "level7" && picked)
            {
                mission = (" Well Done !!! Now Go Quickly on the fire spot and drop water on fire");
            }
            else
            {
                mission = (" A Fire threat has been called in Building! Pick  water Cannon and save people in Building!");
            }
        }
        if (Application.loadedLevelName == "level8")
        {
            mission = (" Shoot the Helicopter Before it Land!");
        }

        if (Application.loadedLevelName == "level9")
        {
            if (Application.loadedLevelName == "level9" && picked)
            {
                mission = (" Well Done !!! Now Go And Drob the Box Inside the truck");
            }
            else
            {
                mission = (" Pick Box from Ship. drop it inside the truck");
            }
        }
        if (Application.loadedLevelName == "level10")
        {
            if (Application.loadedLevelName == "level10" && picked)
            {
                mission = (" Well Done !!! Now Go Quickly on the fire spot and drop water on fire");
            }
            else
            {
                mission = (" A bomb blast in ship! Pick water Cannon and throw water on ship!");
            }
        }

        if (Application.loadedLevelName == "level11")
        {
            mission = (" Shoot the Warrior before it kill you!");

        }
        if (Application.loadedLevelName == "level12")
        {
            mission = (" Shoot the two cars of Warriors before they kill you!");
        }
        if (Application.loadedLevelName == "level13")
        {
            mission = (" Two Radar systems trying to find your location. Destroy them ! Avoid From Miss shoot and Crash!");
        }
        if (Application.loadedLevelName == "level14")
        {
            mission = (" You Have to Blast two army Trucks Before they reach to the destination!!");
        }
        if (Application.loadedLevelName == "level15")
        {
            mission = (" You Have to Blast four army Trucks Before they reach to the destination!!");
        }
        if (Application.loadedLevelName == "level16")
        {
            mission = (" Shoot the Warriors before they kill you!");

        }
        if (Application.loadedLevelName == "level17")
        {
            mission = (" Shoot the three cars of Warriors before they kill you!");
        }
        if (Application.loadedLevelName == "level18")
        {
            mission = (" Four Radar systems trying to find your location. Destroy them ! Avoid From Miss shoot and Crash!");
        }
        if (Application.loadedLevelName == "level19")
        {
            mission = (" Shoot the Warriors before they kill you!");

        }
        if (Application.loadedLevelName == "level20")
        {
            mission = (" two Helicopters are ready to fly destroy them before they fly!!");
        }


        // From level21 on, every text shown before picking names a time limit, such as 90 seconds
        // here. The picked follow-ups for 25, 26, 27, 29 and 30 do not name one. The limit is only
        // part of the text: nothing in this class counts it down.
        if (Application.loadedLevelName == "level21")
        {
            mission = (" Find Your Targets ! Shoot Them in only 90 seconds! Avoid From Miss shoot and Crash!  ");
        }
        if (Application.loadedLevelName == "level22")
        {
            mission = ("  Two Radar system trying to find your location. Destroy these in only 40 seconds ! Avoid From Miss shoot and Crash!  ");
        }
        if (Application.loadedLevelName == "level23")
        {
            mission = ("You Have to Blast army Truck Before It reach to the destination!! you have only 40 seconds");
        }
        if (Application.loadedLevelName == "level24")
        {
            mission = ("two Helicopters are ready to fly destroy these before they fly!! you have only 40 seconds");
        }
        if (Application.loadedLevelName == "level25")
        {
            if (Application.loadedLevelName == "level25" && picked)
            {
                mission = (" Well Done !!!  Find your Targets And shoot with Missile");
            }
            else
            {
                // This opening text names a time limit, but the follow-up above does not, so the
                // limit drops out of the briefing once picked is true.
                mission = (" Pick the Missile and shoot at your two Target. you have only 75 seconds");
            }
        }
        if (Application.loadedLevelName == "level26")
        {
            if (Application.loadedLevelName == "level26" && picked)
            {
                mission = (" Well Done !!! Now Drop The BOMB in Sea");
            }
            else
            {

                mission = (" A bomb threat has been called in city! Pick time bomb and drop it in sea! you have only 75 seconds");
            }
        }

       

        if (Application.loadedLevelName == "level27")
        {
            if (Application.loadedLevelName == "level27" && picked)
            {
                mission = (" Well Done !!! Now Go Quickly on the fire spot and drop water on fire");
            }
            else
            {

                mission = (" A Fire threat has been called in Building! Pick  water Cannon and save people in Building! you have only 60 seconds");
            }
        }
        if (Application.loadedLevelName == "level28")
        {
            mission = (" Shoot the Helicopter Before it Land! you have only 45 seconds");
        }

        if (Application.loadedLevelName == "level29")
        {
            if (Application.loadedLevelName == "level29" && picked)
            {
                mission = (" Well Done !!! Now Go And Drop the Box Inside the truck");
            }
            else
            {
                mission = (" Pick Box from Ship. drop it inside the truck you have only 50 seconds");
            }
        }
        if (Application.loadedLevelName == "level30")
        {
            if (Application.loadedLevelName == "level30" && picked)
            {
                mission = (" Well Done !!! Now Go Quickly on the fire spot and drop water on fire");
            }
            else
            {
                mission = (" A bomb blast in ship! Pick water Cannon and throw water on ship! you have only 65 seconds");
            }
        }
        if (Application.loadedLevelName == "level31")
        {
            mission = (" Shoot the Warrior before it kill you! you have only 20 seconds");

        }
        if (Application.loadedLevelName == "level32")
        {
            mission = (" Shoot the four cars of Warriors before they kill you! you have only 75 seconds");
        }
        if (Application.loadedLevelName == "level33")
        {
            mission = (" Two Radar systems trying to find your location. Destroy them ! Avoid From Miss shoot and Crash! you have only 45 seconds");
        }
        if (Application.loadedLevelName == "level34")
        {
            mission = (" You Have to Blast two army Trucks Before they reach to the destination!! you have only 45 seconds");
        }
        if (Application.loadedLevelName == "level35")
        {
            mission = (" You Have to Blast four army Trucks Before they reach to the destination!! you have only 75 seconds");
        }
        if (Application.loadedLevelName == "level36")
        {
            mission = (" Shoot the Warriors before they kill you! you have only 30 seconds");

        }
        if (Application.loadedLevelName == "level37")
        {
            mission = (" Shoot the three cars of Warriors before they kill you! you have only 50 seconds");
        }
        if (Application.loadedLevelName == "level38")
        {
            mission = (" Four Radar systems trying to find your location. Destroy them ! you have only 90 seconds. Avoid From Miss shoot and Crash!");
        }

        if (Application.loadedLevelName == "level39")
        {
            // Levels 39 and 43 set the same text. Each level still needs its own comparison,
            // because a scene not listed keeps the previous mission.
            mission = (" Shoot the four Warriors before they kill you, you have only 60 seconds to kill alls!");

        }
        if (Application.loadedLevelName == "level40")
        {
            mission = (" two Helicopters are ready to fly destroy them before they fly!! you have only 60 seconds");
        }
        if (Application.loadedLevelName == "level41")
        {
            mission = (" Shoot the five cars of Warriors before they kill you! you have only 85 seconds");
        }

        if (Application.loadedLevelName == "level42")
        {
            mission = (" You Have to Blast four army Trucks Before they reach to the destination!! you have only 75 seconds");
        }

        if (Application.loadedLevelName == "level43")
        {
            mission = (" Shoot the four Warriors before they kill you, you have only 60 seconds to kill alls!");

        }

        if (Application.loadedLevelName == "level44")
        {
            mission = (" Shoot the five Warriors before they kill you, you have only 75 seconds to kill alls!");

        }
        if (Application.loadedLevelName == "level45")
        {
            mission = (" Shoot the six cars of Warriors before they kill you! you have only 90 seconds");
        }

        if (Application.loadedLevelName == "level46")
        {
            mission = (" You Have to Blast five army Trucks Before they reach to the destination!! you have only 80 seconds");
        }
        if (Application.loadedLevelName == "level47")
        {
            mission = (" Shoot the six cars of Warriors before they kill you! you have only 85 seconds");
        }

        if (Application.loadedLevelName == "level48")
        {
            mission = (" Shoot the seven cars of Warriors before they kill you! you have only 90 seconds");
        }

        if (Application.loadedLevelName == "level49")
        {
            mission = (" Shoot the seven Warriors before they kill you, you have only 90 seconds to kill alls!");

        }

        if (Application.loadedLevelName == "level50")
        {
            mission = (" Shoot the 10 Warriors before they kill you, you have only 60 seconds to kill alls!");

        }

        // Starts a new typing run each time the component is enabled, so the Text always restarts
        // from an empty string with the newly chosen briefing.
        StartCoroutine(textplay());
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Typing time grows with the briefing's length. A 60-character text takes about 3 seconds (60
    /// × 0.05), and the method then waits one more second before it ends.
    /// </summary>
    IEnumerator textplay()
    {
        // Without this reset, a second enable would add the new briefing after the old one.
        objective.text = string.Empty;
        // Walks the string in order, one UTF-16 char per step, so what appears on screen is always
        // a prefix of mission.
        foreach (char c in mission.ToCharArray())
        {
            // The Text is cleared before typing starts, so each letter is added to this text alone.
            objective.text = objective.text + c;
            // WaitForSeconds runs on scaled game time, so typing slows with Time.timeScale and
            // halts while it is 0.
            yield return new WaitForSeconds(0.05f);

        }
        // Stops the AudioSource on the same GameObject once the last character is shown. Nothing
        // here starts that sound. If the object has no AudioSource, GetComponent returns null and
        // this call throws, ending the coroutine.
        GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(1f);
    }

}
