/*
 * Spins this object every frame at speed degrees per second around one local axis.
 */
using UnityEngine;

public class TigerRotorRotation : MonoBehaviour
{
    public int speed;
    public bool x = false;
    public bool y = false;
    public bool z = false;
	// Use this for initialization
	void Start () 
    {
		
	}
	
	// Update is called once per frame
	void Update () 
    {
        // The z flag takes priority over x, and when neither is set the rotation falls back to the
        // Y axis.
        if (z == true)
        {
            transform.Rotate(0, 0,Time.deltaTime*speed);
        }
        else if (x==true)
        {
            transform.Rotate(Time.deltaTime*speed,0,0);
        }
        else
        {
            transform.Rotate(0, Time.deltaTime * speed, 0);
        }
		
	}
}
