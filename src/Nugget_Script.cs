/*
 * Gives the nugget a random push and spin at start, then, while m_target is set, turns it toward
 * the target every frame. Within 2 units it is Locked: drag rises to 3 and a small forward force
 * pulls it along its facing. Farther away, drag is cleared so it drifts freely.
 */
using UnityEngine;

public class Nugget_Script : MonoBehaviour {

private GameObject This_Object;
public int Tractor_Trigger;
public int Tractor_Exit; 

public bool Locked;

public Transform m_target;
public float distance;

public float m_turnSpeed = 10f;


	// Use this for initialization
	void Start () {
	
	rigidbody.AddForce( Random.Range(-100, 100), Random.Range(-100, 100), Random.Range(-100, 100));
    rigidbody.AddTorque(Random.Range(-10, 10), Random.Range(-10, 10), Random.Range(-10, 10)); 

	}
	
	// Update is called once per frame
	void Update () {

	if (m_target == null) { 
	return; 
	}

Quaternion rot = Quaternion.LookRotation(m_target.position - transform.position);
// The turn rate is smoothDeltaTime times m_turnSpeed; with 10 and a 0.02 s frame, the nugget
// closes 20% of the remaining angle.
transform.rotation = Quaternion.Lerp(transform.rotation, rot, Time.smoothDeltaTime * m_turnSpeed);
distance = Vector3.Distance(m_target.position, transform.position);

if (distance > 2) {   //2

Locked = false; 
rigidbody.drag = 0;
rigidbody.angularDrag = 0;
return;
}
            
     Locked = true;       
     rigidbody.drag = 3;
     rigidbody.angularDrag = 3;
        

     Vector3 Pioneer_Laser_Destination = transform.TransformDirection(Vector3.forward);
     rigidbody.AddForce(Pioneer_Laser_Destination*3);

     // Speed is capped at 4 while locked; a velocity of 6 is scaled down to 4 in the same
     // direction.
     if (rigidbody.velocity.magnitude > 4)
     {
       rigidbody.velocity = rigidbody.velocity.normalized * 4;
     }

	}
}
