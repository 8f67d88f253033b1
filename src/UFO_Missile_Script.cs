/*
 * Steers a homing missile whose live count is shared through the object tagged Missile_Handeler.
 * Start takes a slot in Missiles or destroys the missile when the count has reached Max_Missiles.
 * Mode 0 turns toward m_target and thrusts with force 6, capped at speed 3.1, for 3 seconds. Mode
 * 1 then falls under gravity for 1 second before exploding. Either that timeout or the first
 * collision spawns Explosion, gives the slot back, sets Mode 2 and destroys the object.
 */
using UnityEngine;

public class UFO_Missile_Script : MonoBehaviour {

    GameObject This_Object;
    public GameObject Explosion;

	public float m_moveSpeed = 1f;
	public float m_turnSpeed = 8;
	public int m_maxTail = 4;

	public Transform m_target;

    public GameObject Missile_Fx;
    private GameObject My_Missile_Fx;

    private float Timer;
    /// <summary>
    /// 0 means homing, 1 means falling and 2 means spent. Mode 2 stops the slot from being released
    /// a second time.
    /// </summary>
    private int Mode;

void Start () {
 
        This_Object = GameObject.FindWithTag("Missile_Handeler");

        Missile_Handeler_Script Missile_Handeler = This_Object.GetComponent<Missile_Handeler_Script>();

        // A spawn is refused once the count has reached Max_Missiles.
        if(Missile_Handeler.Missiles >= Missile_Handeler.Max_Missiles){
            

            Destroy(gameObject);

        }else{

            Missile_Handeler.Missiles = Missile_Handeler.Missiles + 1;

        }

    // Random.Range(3, 4) with ints excludes 4, so homing always lasts 3 seconds.
    Timer = Time.time + Random.Range(3, 4);

    My_Missile_Fx = Instantiate(Missile_Fx, transform.position, transform.rotation) as GameObject;

    }
	
void Update () {

 // Stop if no target is defined
  if (m_target == null) {
   return;
  }

    // The trail effect is moved onto the missile every frame rather than being parented to it.
    My_Missile_Fx.transform.position = transform.position;

if(Mode == 0){  //fire mode

 // Find direction to face the target
  Quaternion look = Quaternion.LookRotation(m_target.position - transform.position);
  
  // Rotate to face the target
  transform.rotation = Quaternion.Lerp(transform.rotation, look, Time.smoothDeltaTime * m_turnSpeed);

    Vector3 forward = transform.TransformDirection(Vector3.forward);
    rigidbody.AddForce(forward * 6);
    
     if (rigidbody.velocity.magnitude > 3.1f)
	     {
         rigidbody.velocity = rigidbody.velocity.normalized * 3.1f;
	     }

    }

if(Mode == 0 & Timer < Time.time){

    // Range(1, 2) yields only 1, so the fall always lasts one second.
    Timer = Time.time + Random.Range(1, 2); 
    
    Mode = 1;  

    rigidbody.useGravity = true;
    rigidbody.mass = 3;
    rigidbody.constraints = RigidbodyConstraints.None;
 
    }

 if(Mode == 1 & Timer < Time.time){

     
    This_Object = Instantiate(Explosion, transform.position, transform.rotation) as GameObject;
    
    This_Object = GameObject.FindWithTag("Missile_Handeler");
    // The handler object is moved to the blast point as well as being used for the count.
    This_Object.transform.position = transform.position;

    Missile_Handeler_Script Missile_Handeler = This_Object.GetComponent<Missile_Handeler_Script>();

    Missile_Handeler.Missiles = Missile_Handeler.Missiles - 1;
    // Setting Mode to 2 before Destroy takes effect means a collision in the same frame returns
    // early and does not decrement Missiles again.
    Mode = 2;

    Destroy(this.gameObject);

    }

 }

void OnCollisionEnter(Collision collision) {

    // Mode 2 means the missile has already exploded and given back its slot.
    if(Mode == 2){
        return;
    }
    Mode = 2;
    
    This_Object = Instantiate(Explosion, transform.position, transform.rotation) as GameObject;

    This_Object = GameObject.FindWithTag("Missile_Handeler");
    This_Object.transform.position = transform.position;

    Missile_Handeler_Script Missile_Handeler = This_Object.GetComponent<Missile_Handeler_Script>();

    Missile_Handeler.Missiles = Missile_Handeler.Missiles - 1;

    Destroy(this.gameObject);

}

}
