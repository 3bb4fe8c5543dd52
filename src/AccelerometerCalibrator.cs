using UnityEngine;

public class AccelerometerCalibrator {
	public static Vector3 calibration;

	public static void Calliberate () {
		calibration = Input.acceleration;
	}
}
