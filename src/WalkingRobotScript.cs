using UnityEngine;
using ControlFreak2;

/// <summary>
/// Feeds the Control Freak 2 joystick axes into the robot's Animator on every physics step.
/// </summary>
public class WalkingRobotScript : MonoBehaviour
{

    Animator anim;
    // Use this for initialization
    void Start()
    {
        // This needs an Animator on the same GameObject, otherwise anim stays null.
        anim = GetComponent<Animator>();
    }

	// Update is called once per frame
	void FixedUpdate () {
	    float h = CF2Input.GetAxis("Horizontal");
	    float v = CF2Input.GetAxis("Vertical");
	    // The Animator controller must define float parameters named exactly "Direction" and
	    // "Speed".
	    anim.SetFloat("Direction", h);
	    anim.SetFloat("Speed", v);
	}

}
