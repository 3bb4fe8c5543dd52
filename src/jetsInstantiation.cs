using UnityEngine;

public class jetsInstantiation : MonoBehaviour {
	public GameObject F16;
	public GameObject carrier;
	private int i;
	public int Quantity;
	// Use this for initialization
	void Start () {
		i = 0;
		InvokeRepeating ("instan", 2f, 40f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void instan(){
		if (i<Quantity) {
			Instantiate(F16,carrier.transform.position+new Vector3(Random.Range(-2000,2000),Random.Range(400,600),Random.Range(-2000,2000)),Quaternion.identity);
			i++;
		}
	}
}
