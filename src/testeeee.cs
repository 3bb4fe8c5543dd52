using UnityEngine;

/// <summary>
/// x is set to Lerp(minimum, maximum, deltaTime*5), not an accumulated value. At 60 fps, t≈0.083,
/// so x≈10.83 every frame.
/// </summary>
public class testeeee : MonoBehaviour
{
    public float minimum = 10f;
    public float maximum = 20f;

    // Use this for initialization
    void Start()
    {
   
    }

    // Update is called once per frame
    void Update()
    {

        transform.position = new Vector3(Mathf.Lerp(minimum,maximum,Time.deltaTime*5f),0,0);
        print(""+transform.position.x);
    }
}
