using UnityEngine;

public class Grind_Script : MonoBehaviour {
    public float Speed;

   // Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
     // Spins about Y at Speed degrees per second and sets X and Z to zero.
     Quaternion angle = Quaternion.Euler(0, (transform.localEulerAngles.y + Speed * Time.deltaTime), 0);
     transform.rotation = Quaternion.Slerp( angle, angle,0);
	
	}
}
