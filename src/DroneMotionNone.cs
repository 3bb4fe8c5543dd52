using UnityEngine;

public class DroneMotionNone : DroneMotionStrategy {

    public DroneMotionNone()
    {
    }


    /// <summary>
    /// Ignores magnitude and timeIncrement, so the drone stays exactly at its nominal position.
    /// </summary>
    override public Vector3 AddRandomMotion(Vector3 nominalPos, float magnitude, float timeIncrement)
    {
        // No motion, just return the vector passed as arg
        return nominalPos;
    }
	
}
