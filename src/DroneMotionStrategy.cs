using UnityEngine;

// Bog standard strategy interface pattern
public abstract class DroneMotionStrategy : ScriptableObject {

    // This is an abstract method that should be defined in any
    // inheriting/implementing class
    public abstract Vector3 AddRandomMotion(Vector3 nominalPos, float magnitude, float timeIncrement);


}
