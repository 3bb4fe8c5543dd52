/*
 * Sends Firebase Analytics events from the game. Awake publishes the component through a static
 * field. Start begins Firebase's asynchronous dependency check and only reports a failure. The
 * public methods are called from elsewhere to log events. Button_Click turns a button name into
 * one fixed event. levelplaying, levelcompleted and levelloosed each read the name of the scene
 * that is loaded at the moment of the call and log one event whose suffix is that level's number,
 * for scenes named level1 to level50. The methods share no state except the static instance field.
 * Each call logs at most one event, and any name outside the handled set logs nothing.
 */
using UnityEngine;
using Firebase;
using Firebase.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour so it can live on a scene object and receive Awake and Start from Unity; its
/// logging methods are plain public methods with no per-call state, so they can be invoked in any
/// order and any number of times.
/// </summary>
public class FireBaseAnalytics : MonoBehaviour
{

    /// <summary>
    /// Static handle to the component so other scripts can call the logging methods without their
    /// own reference. It is null until some instance's Awake runs, and each later Awake overwrites
    /// it, so with several of these components awake the last one to wake is the one referenced.
    /// </summary>
    public static FireBaseAnalytics instance;

    // Use this for initialization
    void Awake()
    {
        // Set in Awake rather than Start so the reference already exists when other components'
        // Start methods run, since Unity calls every Awake of the objects in a loaded scene before
        // any of their Start methods.
        instance = this;
    }
    /// <summary>
    /// Starts Firebase's dependency check without waiting for it; Start returns at once and the
    /// outcome is only seen later inside the continuation.
    /// </summary>
    void Start()
    {
        // CheckAndFixDependenciesAsync returns a task yielding a DependencyStatus; ContinueWith
        // runs the lambda once that task has finished, whether it succeeded or faulted, and is not
        // tied to Unity's frame loop.
        Firebase.FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
            // Reading Result does not block here because the continuation runs only after the task
            // is complete; if the task faulted, Result rethrows its exception wrapped in an
            // AggregateException inside the continuation, so neither branch below runs.
            var dependencyStatus = task.Result;
            // Available is the only status treated as success; every other DependencyStatus value
            // goes to the else branch.
            if (dependencyStatus == Firebase.DependencyStatus.Available)
            {
             
            }
            else
            {
                // The status enum is formatted by its name after the colon, so the console shows
                // which check failed. Only an error is logged: the component keeps running and its
                // logging methods remain callable whatever the status was.
                Debug.LogError(System.String.Format(
                  "Could not resolve all Firebase dependencies: {0}", dependencyStatus));
                // Firebase Unity SDK is not safe to use here.
            }
        }

            );

            

    }

    

    /// <summary>
    /// Logs one event per recognised button name. The switch compares strings exactly and
    /// case-sensitively, so play and exit each log their event while Play, a name with spaces, an
    /// empty string or null match no case and, with no default label, log nothing and throw
    /// nothing.
    /// </summary>
    public void Button_Click(string  btn_name)
    {
        // A C# switch on a string tests for equality with each case label, so adding a button
        // means adding a case with its own event name.
        switch (btn_name)
        {
            case "play":
                // LogEvent is given only a name, so the event carries no parameters and the
                // button's identity lives entirely in the event name.
                FirebaseAnalytics.LogEvent("dron_playbtn");
                // Each case ends with break because C# does not let a non-empty case fall through
                // into the next.
                break;
            case "exit":
                FirebaseAnalytics.LogEvent("dron_exitbtn");
                break;
            }
        }

        /// <summary>
        /// Takes no argument and identifies the level from the scene loaded at call time, so it
        /// must be called once the level scene is active; called from a menu or during a load, it
        /// reports whatever scene is current at that moment.
        /// </summary>
        public void levelplaying()
        {
            // Each test compares the whole scene name with ==, which is ordinal and
            // case-sensitive, and the chain stops at the first match, so one event or none is
            // logged. Example: in a scene named level7 the first six tests fail and the seventh
            // logs dron_ply7.
            if (Application.loadedLevelName == "level1")

            {
                // Because the test is full equality, not a prefix match, a scene named level10 or
                // level15 does not stop here even though it begins with level1; it reaches its own
                // branch further down.
                FirebaseAnalytics.LogEvent("dron_ply1");
            }
            else if (Application.loadedLevelName == "level2")

            {
                FirebaseAnalytics.LogEvent("dron_ply2");
            }
            else if (Application.loadedLevelName == "level3")

            {
                FirebaseAnalytics.LogEvent("dron_ply3");
            }
            else if (Application.loadedLevelName == "level4")

            {
                FirebaseAnalytics.LogEvent("dron_ply4");
            }
            else if (Application.loadedLevelName == "level5")

            {
                FirebaseAnalytics.LogEvent("dron_ply5");
            }
            else if (Application.loadedLevelName == "level6")

            {
                FirebaseAnalytics.LogEvent("dron_ply6");
            }
            else if (Application.loadedLevelName == "level7")

            {
                FirebaseAnalytics.LogEvent("dron_ply7");
            }
            else if (Application.loadedLevelName == "level8")

            {
                FirebaseAnalytics.LogEvent("dron_ply8");
            }
            else if (Application.loadedLevelName == "level9")

            {
                FirebaseAnalytics.LogEvent("dron_ply9");
            }
            else if (Application.loadedLevelName == "level10")

            {
                // Two-digit names follow the same pattern with the number appended without
                // padding, so level10 logs dron_ply10 while level010 or Level10 matches no branch
                // and logs nothing.
                FirebaseAnalytics.LogEvent("dron_ply10");
            }
            else if (Application.loadedLevelName == "level11")

            {
                FirebaseAnalytics.LogEvent("dron_ply11");
            }
            else if (Application.loadedLevelName == "level12")

            {
                FirebaseAnalytics.LogEvent("dron_ply12");
            }
            else if (Application.loadedLevelName == "level13")

            {
                FirebaseAnalytics.LogEvent("dron_ply13");
            }
            else if (Application.loadedLevelName == "level14")

            {
                FirebaseAnalytics.LogEvent("dron_ply14");
            }
            else if (Application.loadedLevelName == "level15")

            {
                FirebaseAnalytics.LogEvent("dron_ply15");
            }
            else if (Application.loadedLevelName == "level16")

            {
                FirebaseAnalytics.LogEvent("dron_ply16");
            }
            else if (Application.loadedLevelName == "level17")

            {
                FirebaseAnalytics.LogEvent("dron_ply17");
            }
            else if (Application.loadedLevelName == "level18")

            {
                FirebaseAnalytics.LogEvent("dron_ply18");
            }
            else if (Application.loadedLevelName == "level19")

            {
                FirebaseAnalytics.LogEvent("dron_ply19");
            }
            else if (Application.loadedLevelName == "level20")

            {
                FirebaseAnalytics.LogEvent("dron_ply20");
            }
            else if (Application.loadedLevelName == "level21")

            {
                FirebaseAnalytics.LogEvent("dron_ply21");
            }
            else if (Application.loadedLevelName == "level22")

            {
                FirebaseAnalytics.LogEvent("dron_ply22");
            }
            else if (Application.loadedLevelName == "level23")

            {
                FirebaseAnalytics.LogEvent("dron_ply23");
            }
            else if (Application.loadedLevelName == "level24")

            {
                FirebaseAnalytics.LogEvent("dron_ply24");
            }
            else if (Application.loadedLevelName == "level25")

            {
                // Scene level25 ends the chain here after 24 failed comparisons and sends
                // dron_ply25; no later test is evaluated.
                FirebaseAnalytics.LogEvent("dron_ply25");
            }
            else if (Application.loadedLevelName == "level26")

            {
                FirebaseAnalytics.LogEvent("dron_ply26");
            }
            else if (Application.loadedLevelName == "level27")

            {
                FirebaseAnalytics.LogEvent("dron_ply27");
            }
            else if (Application.loadedLevelName == "level28")

            {
                FirebaseAnalytics.LogEvent("dron_ply28");
            }
            else if (Application.loadedLevelName == "level29")

            {
                FirebaseAnalytics.LogEvent("dron_ply29");
            }
            else if (Application.loadedLevelName == "level30")

            {
                FirebaseAnalytics.LogEvent("dron_ply30");
            }
            else if (Application.loadedLevelName == "level31")

            {
                FirebaseAnalytics.LogEvent("dron_ply31");
            }
            else if (Application.loadedLevelName == "level32")

            {
                FirebaseAnalytics.LogEvent("dron_ply32");
            }
            else if (Application.loadedLevelName == "level33")

            {
                FirebaseAnalytics.LogEvent("dron_ply33");
            }
            else if (Application.loadedLevelName == "level34")

            {
                FirebaseAnalytics.LogEvent("dron_ply34");
            }
            else if (Application.loadedLevelName == "level35")

            {
                FirebaseAnalytics.LogEvent("dron_ply35");
            }
            else if (Application.loadedLevelName == "level36")

            {
                FirebaseAnalytics.LogEvent("dron_ply36");
            }
            else if (Application.loadedLevelName == "level37")

            {
                FirebaseAnalytics.LogEvent("dron_ply37");
            }
            else if (Application.loadedLevelName == "level38")

            {
                FirebaseAnalytics.LogEvent("dron_ply38");
            }
            else if (Application.loadedLevelName == "level39")

            {
                FirebaseAnalytics.LogEvent("dron_ply39");
            }
            else if (Application.loadedLevelName == "level40")

            {
                // For level40 the name has been compared 40 times by this point; the scene name is
                // re-read through Application.loadedLevelName for every test rather than stored
                // once.
                FirebaseAnalytics.LogEvent("dron_ply40");
            }
            else if (Application.loadedLevelName == "level41")

            {
                FirebaseAnalytics.LogEvent("dron_ply41");
            }
            else if (Application.loadedLevelName == "level42")

            {
                FirebaseAnalytics.LogEvent("dron_ply42");
            }
            else if (Application.loadedLevelName == "level43")

            {
                FirebaseAnalytics.LogEvent("dron_ply43");
            }
            else if (Application.loadedLevelName == "level44")

            {
                FirebaseAnalytics.LogEvent("dron_ply44");
            }
            else if (Application.loadedLevelName == "level45")

            {
                FirebaseAnalytics.LogEvent("dron_ply45");
            }
            else if (Application.loadedLevelName == "level46")

            {
                FirebaseAnalytics.LogEvent("dron_ply46");
            }
            else if (Application.loadedLevelName == "level47")

            {
                FirebaseAnalytics.LogEvent("dron_ply47");
            }
            else if (Application.loadedLevelName == "level48")

            {
                FirebaseAnalytics.LogEvent("dron_ply48");
            }
            else if (Application.loadedLevelName == "level49")

            {
                FirebaseAnalytics.LogEvent("dron_ply49");
            }
            else if (Application.loadedLevelName == "level50")

            {
                // level50 is the last name handled; a scene with any other name, such as a menu
                // scene or level51, fails every test and the method returns without logging or
                // raising an error.
                FirebaseAnalytics.LogEvent("dron_ply50");
            }
        }
            /// <summary>
            /// Uses the same exact-name lookup as levelplaying but logs the win event set. Nothing
            /// records that an event was already sent, so calling it twice in one level logs the
            /// win twice, and calling both methods in level3 logs dron_ply3 and dron_win3 as
            /// separate events.
            /// </summary>
            public void levelcompleted()
            {
                // At most one branch runs; a level numbered N is found after N comparisons, up to
                // 50 for level50, and unhandled names pass all 50 tests.
                if (Application.loadedLevelName == "level1")

                {
                    FirebaseAnalytics.LogEvent("dron_win1");
                }
                else if (Application.loadedLevelName == "level2")

                {
                    FirebaseAnalytics.LogEvent("dron_win2");
                }
                else if (Application.loadedLevelName == "level3")

                {
                    FirebaseAnalytics.LogEvent("dron_win3");
                }
                else if (Application.loadedLevelName == "level4")

                {
                    FirebaseAnalytics.LogEvent("dron_win4");
                }
                else if (Application.loadedLevelName == "level5")

                {
                    FirebaseAnalytics.LogEvent("dron_win5");
                }
                else if (Application.loadedLevelName == "level6")

                {
                    FirebaseAnalytics.LogEvent("dron_win6");
                }
                else if (Application.loadedLevelName == "level7")

                {
                    FirebaseAnalytics.LogEvent("dron_win7");
                }
                else if (Application.loadedLevelName == "level8")

                {
                    FirebaseAnalytics.LogEvent("dron_win8");
                }
                else if (Application.loadedLevelName == "level9")

                {
                    FirebaseAnalytics.LogEvent("dron_win9");
                }
                else if (Application.loadedLevelName == "level10")

                {
                    // Example: in level10 the first nine comparisons fail, the level1 test
                    // included since the names differ in length, and this branch logs dron_win10.
                    FirebaseAnalytics.LogEvent("dron_win10");
                }
                else if (Application.loadedLevelName == "level11")

                {
                    FirebaseAnalytics.LogEvent("dron_win11");
                }
                else if (Application.loadedLevelName == "level12")

                {
                    FirebaseAnalytics.LogEvent("dron_win12");
                }
                else if (Application.loadedLevelName == "level13")

                {
                    FirebaseAnalytics.LogEvent("dron_win13");
                }
                else if (Application.loadedLevelName == "level14")

                {
                    FirebaseAnalytics.LogEvent("dron_win14");
                }
                else if (Application.loadedLevelName == "level15")

                {
                    FirebaseAnalytics.LogEvent("dron_win15");
                }
                else if (Application.loadedLevelName == "level16")

                {
                    FirebaseAnalytics.LogEvent("dron_win16");
                }
                else if (Application.loadedLevelName == "level17")

                {
                    FirebaseAnalytics.LogEvent("dron_win17");
                }
                else if (Application.loadedLevelName == "level18")

                {
                    FirebaseAnalytics.LogEvent("dron_win18");
                }
                else if (Application.loadedLevelName == "level19")

                {
                    FirebaseAnalytics.LogEvent("dron_win19");
                }
                else if (Application.loadedLevelName == "level20")

                {
                    FirebaseAnalytics.LogEvent("dron_win20");
                }
                else if (Application.loadedLevelName == "level21")

                {
                    FirebaseAnalytics.LogEvent("dron_win21");
                }
                else if (Application.loadedLevelName == "level22")

                {
                    FirebaseAnalytics.LogEvent("dron_win22");
                }
                else if (Application.loadedLevelName == "level23")

                {
                    FirebaseAnalytics.LogEvent("dron_win23");
                }
                else if (Application.loadedLevelName == "level24")

                {
                    FirebaseAnalytics.LogEvent("dron_win24");
                }
                else if (Application.loadedLevelName == "level25")

                {
                    // Scene level25 sends dron_win25 here; the suffix always equals the number in
                    // the scene name, which keeps win events aligned with the playing events for
                    // the same level.
                    FirebaseAnalytics.LogEvent("dron_win25");
                }
                else if (Application.loadedLevelName == "level26")

                {
                    FirebaseAnalytics.LogEvent("dron_win26");
                }
                else if (Application.loadedLevelName == "level27")

                {
                    FirebaseAnalytics.LogEvent("dron_win27");
                }
                else if (Application.loadedLevelName == "level28")

                {
                    FirebaseAnalytics.LogEvent("dron_win28");
                }
                else if (Application.loadedLevelName == "level29")

                {
                    FirebaseAnalytics.LogEvent("dron_win29");
                }
                else if (Application.loadedLevelName == "level30")

                {
                    FirebaseAnalytics.LogEvent("dron_win30");
                }
                else if (Application.loadedLevelName == "level31")

                {
                    FirebaseAnalytics.LogEvent("dron_win31");
                }
                else if (Application.loadedLevelName == "level32")

                {
                    FirebaseAnalytics.LogEvent("dron_win32");
                }
                else if (Application.loadedLevelName == "level33")

                {
                    FirebaseAnalytics.LogEvent("dron_win33");
                }
                else if (Application.loadedLevelName == "level34")

                {
                    FirebaseAnalytics.LogEvent("dron_win34");
                }
                else if (Application.loadedLevelName == "level35")

                {
                    FirebaseAnalytics.LogEvent("dron_win35");
                }
                else if (Application.loadedLevelName == "level36")

                {
                    FirebaseAnalytics.LogEvent("dron_win36");
                }
                else if (Application.loadedLevelName == "level37")

                {
                    FirebaseAnalytics.LogEvent("dron_win37");
                }
                else if (Application.loadedLevelName == "level38")

                {
                    FirebaseAnalytics.LogEvent("dron_win38");
                }
                else if (Application.loadedLevelName == "level39")

                {
                    FirebaseAnalytics.LogEvent("dron_win39");
                }
                else if (Application.loadedLevelName == "level40")

                {
                    // level40 sends dron_win40; extending past level50 needs a new branch in each
                    // of the three level methods to keep the event sets matching.
                    FirebaseAnalytics.LogEvent("dron_win40");
                }
                else if (Application.loadedLevelName == "level41")

                {
                    FirebaseAnalytics.LogEvent("dron_win41");
                }
                else if (Application.loadedLevelName == "level42")

                {
                    FirebaseAnalytics.LogEvent("dron_win42");
                }
                else if (Application.loadedLevelName == "level43")

                {
                    FirebaseAnalytics.LogEvent("dron_win43");
                }
                else if (Application.loadedLevelName == "level44")

                {
                    FirebaseAnalytics.LogEvent("dron_win44");
                }
                else if (Application.loadedLevelName == "level45")

                {
                    FirebaseAnalytics.LogEvent("dron_win45");
                }
                else if (Application.loadedLevelName == "level46")

                {
                    FirebaseAnalytics.LogEvent("dron_win46");
                }
                else if (Application.loadedLevelName == "level47")

                {
                    FirebaseAnalytics.LogEvent("dron_win47");
                }
                else if (Application.loadedLevelName == "level48")

                {
                    FirebaseAnalytics.LogEvent("dron_win48");
                }
                else if (Application.loadedLevelName == "level49")

                {
                    FirebaseAnalytics.LogEvent("dron_win49");
                }
                else if (Application.loadedLevelName == "level50")

                {
                    // Names past level50 log no win event, as in the other two level methods.
                    FirebaseAnalytics.LogEvent("dron_win50");
                }
            }

            /// <summary>
            /// Logs the loss event for the current scene through the same exact-name lookup. The
            /// suffix is the same level number used by the playing and win events, so a loss in
            /// level12 produces dron_los12, matching the dron_ply12 sent if levelplaying was called
            /// in that level.
            /// </summary>
            public void levelloosed()
            {
                // As in the other level methods, only names written exactly as level1 through
                // level50 produce an event; the comparison is case-sensitive and the number is not
                // zero-padded.
                if (Application.loadedLevelName == "level1")

                {
                    FirebaseAnalytics.LogEvent("dron_los1");
                }
                else if (Application.loadedLevelName == "level2")

                {
                    FirebaseAnalytics.LogEvent("dron_los2");
                }
                else if (Application.loadedLevelName == "level3")

                {
                    FirebaseAnalytics.LogEvent("dron_los3");
                }
                else if (Application.loadedLevelName == "level4")

                {
                    FirebaseAnalytics.LogEvent("dron_los4");
                }
                else if (Application.loadedLevelName == "level5")

                {
                    FirebaseAnalytics.LogEvent("dron_los5");
                }
                else if (Application.loadedLevelName == "level6")

                {
                    FirebaseAnalytics.LogEvent("dron_los6");
                }
                else if (Application.loadedLevelName == "level7")

                {
                    FirebaseAnalytics.LogEvent("dron_los7");
                }
                else if (Application.loadedLevelName == "level8")

                {
                    FirebaseAnalytics.LogEvent("dron_los8");
                }
                else if (Application.loadedLevelName == "level9")

                {
                    FirebaseAnalytics.LogEvent("dron_los9");
                }
                else if (Application.loadedLevelName == "level10")

                {
                    // level10 is matched here and not at the level1 branch, since equality
                    // requires the full string; this branch logs dron_los10.
                    FirebaseAnalytics.LogEvent("dron_los10");
                }
                else if (Application.loadedLevelName == "level11")

                {
                    FirebaseAnalytics.LogEvent("dron_los11");
                }
                else if (Application.loadedLevelName == "level12")

                {
                    FirebaseAnalytics.LogEvent("dron_los12");
                }
                else if (Application.loadedLevelName == "level13")

                {
                    FirebaseAnalytics.LogEvent("dron_los13");
                }
                else if (Application.loadedLevelName == "level14")

                {
                    FirebaseAnalytics.LogEvent("dron_los14");
                }
                else if (Application.loadedLevelName == "level15")

                {
                    FirebaseAnalytics.LogEvent("dron_los15");
                }
                else if (Application.loadedLevelName == "level16")

                {
                    FirebaseAnalytics.LogEvent("dron_los16");
                }
                else if (Application.loadedLevelName == "level17")

                {
                    FirebaseAnalytics.LogEvent("dron_los17");
                }
                else if (Application.loadedLevelName == "level18")

                {
                    FirebaseAnalytics.LogEvent("dron_los18");
                }
                else if (Application.loadedLevelName == "level19")

                {
                    FirebaseAnalytics.LogEvent("dron_los19");
                }
                else if (Application.loadedLevelName == "level20")

                {
                    FirebaseAnalytics.LogEvent("dron_los20");
                }
                else if (Application.loadedLevelName == "level21")

                {
                    FirebaseAnalytics.LogEvent("dron_los21");
                }
                else if (Application.loadedLevelName == "level22")

                {
                    FirebaseAnalytics.LogEvent("dron_los22");
                }
                else if (Application.loadedLevelName == "level23")

                {
                    FirebaseAnalytics.LogEvent("dron_los23");
                }
                else if (Application.loadedLevelName == "level24")

                {
                    FirebaseAnalytics.LogEvent("dron_los24");
                }
                else if (Application.loadedLevelName == "level25")

                {
                    // Scene level25 logs dron_los25 after 24 failed comparisons; the chain ends
                    // after the first match.
                    FirebaseAnalytics.LogEvent("dron_los25");
                }
                else if (Application.loadedLevelName == "level26")

                {
                    FirebaseAnalytics.LogEvent("dron_los26");
                }
                else if (Application.loadedLevelName == "level27")

                {
                    FirebaseAnalytics.LogEvent("dron_los27");
                }
                else if (Application.loadedLevelName == "level28")

                {
                    FirebaseAnalytics.LogEvent("dron_los28");
                }
                else if (Application.loadedLevelName == "level29")

                {
                    FirebaseAnalytics.LogEvent("dron_los29");
                }
                else if (Application.loadedLevelName == "level30")

                {
                    FirebaseAnalytics.LogEvent("dron_los30");
                }
                else if (Application.loadedLevelName == "level31")

                {
                    FirebaseAnalytics.LogEvent("dron_los31");
                }
                else if (Application.loadedLevelName == "level32")

                {
                    FirebaseAnalytics.LogEvent("dron_los32");
                }
                else if (Application.loadedLevelName == "level33")

                {
                    FirebaseAnalytics.LogEvent("dron_los33");
                }
                else if (Application.loadedLevelName == "level34")

                {
                    FirebaseAnalytics.LogEvent("dron_los34");
                }
                else if (Application.loadedLevelName == "level35")

                {
                    FirebaseAnalytics.LogEvent("dron_los35");
                }
                else if (Application.loadedLevelName == "level36")

                {
                    FirebaseAnalytics.LogEvent("dron_los36");
                }
                else if (Application.loadedLevelName == "level37")

                {
                    FirebaseAnalytics.LogEvent("dron_los37");
                }
                else if (Application.loadedLevelName == "level38")

                {
                    FirebaseAnalytics.LogEvent("dron_los38");
                }
                else if (Application.loadedLevelName == "level39")

                {
                    FirebaseAnalytics.LogEvent("dron_los39");
                }
                else if (Application.loadedLevelName == "level40")

                {
                    // level40 reaches this branch only after the 39 names before it have been
                    // compared and rejected.
                    FirebaseAnalytics.LogEvent("dron_los40");
                }
                else if (Application.loadedLevelName == "level41")

                {
                    FirebaseAnalytics.LogEvent("dron_los41");
                }
                else if (Application.loadedLevelName == "level42")

                {
                    FirebaseAnalytics.LogEvent("dron_los42");
                }
                else if (Application.loadedLevelName == "level43")

                {
                    FirebaseAnalytics.LogEvent("dron_los43");
                }
                else if (Application.loadedLevelName == "level44")

                {
                    FirebaseAnalytics.LogEvent("dron_los44");
                }
                else if (Application.loadedLevelName == "level45")

                {
                    FirebaseAnalytics.LogEvent("dron_los45");
                }
                else if (Application.loadedLevelName == "level46")

                {
                    FirebaseAnalytics.LogEvent("dron_los46");
                }
                else if (Application.loadedLevelName == "level47")

                {
                    FirebaseAnalytics.LogEvent("dron_los47");
                }
                else if (Application.loadedLevelName == "level48")

                {
                    FirebaseAnalytics.LogEvent("dron_los48");
                }
                else if (Application.loadedLevelName == "level49")

                {
                    FirebaseAnalytics.LogEvent("dron_los49");
                }
                else if (Application.loadedLevelName == "level50")

                {
                    // Last handled name; a scene named anything else, level51 included, falls
                    // through every test and no loss event is sent.
                    FirebaseAnalytics.LogEvent("dron_los50");
                }
            }

            // Update is called once per frame
            void Update()
    {
        
    }

}
