using UnityEngine;

public class DroneMotionSimple : DroneMotionStrategy 
{
    /// <summary>
    /// The offset persists between calls, so each drone needs its own instance.
    /// </summary>
    float thisDelta = 0;
    float incrSign = 1.0f;

	// Use this for initialization
	public DroneMotionSimple () {
	
	}

    // This is a simple method that just uses the increment amount as a frequency.
    // With fixed time increments, what you get is a triangle wave with a peak amplitude
    // equal to the passed magnitude.
    override public Vector3 AddRandomMotion(Vector3 nominalPos, float magnitude, float timeIncrement)
    {
        thisDelta += incrSign * timeIncrement;
        Vector3 newPos = nominalPos + Vector3.up * thisDelta;
        // The sign flips only after magnitude is passed. With magnitude 0.5 and step 0.2 the
        // offsets are 0.2, 0.4, 0.6, then fall to -0.6.
        if ((incrSign*thisDelta) > magnitude)
        {
            incrSign *= -1;
        }
        // The position is computed before any flip, so each peak is returned once.
        return newPos;
    }
	

}
