// Stand-in for the flight/weapon kit's components that the game's scripts reach: the values they
// read and set, a launcher that spends its ammo, and behaviours they switch on and off.
using UnityEngine;

public class HeliController : MonoBehaviour {
	public float speedmax;
}

public class DamageManager : MonoBehaviour {
	public int HP;
}

public class WeaponLauncher : MonoBehaviour {
	public int Ammo;

	/// <summary>Fires one missile: one less Ammo while any is left.</summary>
	public void Shoot () {
		if (Ammo > 0)
			Ammo--;
	}
}

public class RadarSystem : MonoBehaviour {
}

public class FlightSystem : MonoBehaviour {
}

public class FlightOnHit : MonoBehaviour {
}

public class AIController : MonoBehaviour {
}

public class PatrolBehavior : MonoBehaviour {
}
