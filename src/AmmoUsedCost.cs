using UnityEngine;

public class AmmoUsedCost : MonoBehaviour {
	public int MissilePrice = 1000;
	private WeaponLauncher launcher;
	private int startAmmo;
	// Use this for initialization
	void Start () {
		launcher = GetComponentInChildren<WeaponLauncher> ();
		startAmmo = launcher.Ammo;
	}

	public int AmmoUsedPrice {
		get { return (startAmmo - launcher.Ammo) * MissilePrice; }
	}
}
