/*
 * Drives an enemy saucer through its rigidbody. Each physics step it turns toward m_target and
 * thrusts forward up to Max_Speed, except while a random pause is running or while it is within
 * Stop_Distance. It fires a copy of Missile at random whole-second intervals. Missile hits take
 * Energy down; at zero the UFO scores once by UFO_Type, may drop health, switches to gravity and
 * arms a five-second timer after which FixedUpdate reports it to
 * Baddy_Controler_Script.Remove_Baddy and destroys it. Touching Ground skips the timer and does
 * the same thing at once. Start must find an object tagged Scoring before any kill can be scored.
 */
using UnityEngine;

public class UFO_AI_Script : MonoBehaviour {

    private Scoring_Script My_Scoring_Script;
    private GameObject Scoring_Game_Object;
    public GameObject Baddy_Game_Controler;
    public GameObject Spawn_Fx;
    private GameObject My_Spawn_Fx;
    public int UFO_Type; 

    public Transform Target_Object;
	public float speed;
	public float m_moveSpeed = 1f;
	public float m_turnSpeed = 4;
	public int m_maxTail = 10;
    public int Counter;

    public Vector3 newDir;
    public float angleToTarg;
    public float Current_Angle;

    public GameObject Missile;
    public GameObject This_Object;

    public Rigidbody Target_Rigidbody;
	public Transform m_target;
    public GameObject UFO_Explosion;
    public GameObject Crashing_Explosion;
    public GameObject Debri;
    public ParticleSystem Partical_Object_01;

    private float Time_To_Fire;

    /// <summary>
    /// Stays 0 until the first death and is then set to 1, so scoring, the drop and the timer run
    /// once. Later collisions still repeat the falling setup.
    /// </summary>
    private int Dont_Run; 
    public  float Energy = 1.0f; 
    private float Speed;

    public float distance; 
    public float Acceration;
    public float Max_Speed;
    public float Fire_Distance_From_Nose;
    public float Stop_Distance;
    public bool Halt;
    private float Random_Stop_Timer_Start;
    private float Random_Stop_Timer_Lenght;
    /// <summary>
    /// -1 means the timer is not armed; any other value is the Time.time at which FixedUpdate
    /// removes the wreck.
    /// </summary>
    private float Auto_Distruct_Timer = -1;
    public GameObject Pickup_Health;

    private float Hit_Check_Timer;

 void Start () {
    // The int overload of Random.Range excludes its maximum, so the first shot comes 2 to 7 whole
    // seconds after spawn.
    Time_To_Fire = Time.time + Random.Range(2, 8);

    // The first pause starts 3 to 8 seconds in and lasts 3.5 to 5 seconds. For example, spawning
    // at t=10 with rolls of 4 and 4.2 halts the UFO from t=14 to t=18.2.
    Random_Stop_Timer_Start = Time.time + Random.Range(3f, 8f);    
    Random_Stop_Timer_Lenght = Random_Stop_Timer_Start + Random.Range(3.5f, 5.0f);

    My_Spawn_Fx = Instantiate(Spawn_Fx, transform.position, transform.rotation) as GameObject;

    Scoring_Game_Object = GameObject.FindWithTag("Scoring");

    My_Scoring_Script = (Scoring_Script)Scoring_Game_Object.GetComponent("Scoring_Script");

    }

void FixedUpdate(){

    // The timer is only armed at death, so a live UFO never passes this test.
    if(Auto_Distruct_Timer != -1 & Auto_Distruct_Timer < Time.time){

        Baddy_Controler_Script Baddy_Controler = Baddy_Game_Controler.GetComponent<Baddy_Controler_Script>();
        Baddy_Controler.Remove_Baddy( UFO_Type, transform.position );

        Destroy(gameObject);
    }

 // Stop if no target Rigidbody is defined
  if (Target_Rigidbody == null) {
   return;
  }

    // Gravity is only switched on at death, so this branch runs only for a falling wreck. Range(0,
    // 40) yields 0 to 39, which gives a 1-in-40 chance per physics step of an extra crash
    // explosion.
    if(transform.rigidbody.useGravity){

        int Go_Boom = Random.Range(0, 40);

        if(Go_Boom == 5){

             This_Object = Instantiate(Crashing_Explosion, transform.position, transform.rotation) as GameObject;

        }

    }

  // Find direction to face the target
  Quaternion look = Quaternion.LookRotation(m_target.position - transform.position);
  
  // Rotate to face the target
  transform.rotation = Quaternion.Lerp(transform.rotation, look, Time.smoothDeltaTime * m_turnSpeed);

   // Once the pause start has passed, Halt holds the UFO and drag 0.7 bleeds off its speed. When
   // the end time has also passed, the drag is cleared, Counter records one finished pause and the
   // next pause is scheduled from the current time.
   if( Random_Stop_Timer_Start < Time.time ){

    Halt = true;
    rigidbody.drag = 0.7f;

        if( Random_Stop_Timer_Lenght < Time.time ){

         rigidbody.drag = 0f;
         Counter = Counter + 1;
         Halt = false;
         Random_Stop_Timer_Start = Time.time + Random.Range(3f, 8f); 
         Random_Stop_Timer_Lenght = Random_Stop_Timer_Start + Random.Range(3.5f, 5.0f);

        }
     
   }
    
  if(!Halt){

    distance = Vector3.Distance(m_target.position, transform.position);

     // Inside Stop_Distance the velocity is zeroed on every step, so the UFO hovers rather than
     // drifting onto the target.
     if (distance < Stop_Distance) {

     rigidbody.velocity = Vector3.zero;
     rigidbody.drag = 0.5f;

     }else{

     rigidbody.drag = 0f; 

     Vector3 forward = transform.TransformDirection(Vector3.forward);
     rigidbody.AddForce(forward * Acceration);

        // This keeps the direction and caps the length. For example, a velocity of length 5 with
        // Max_Speed 3 is rescaled to length 3.
        if (rigidbody.velocity.magnitude > Max_Speed)
	        {
            rigidbody.velocity = rigidbody.velocity.normalized * Max_Speed;
	        }

     }

  }

    if(Time_To_Fire < Time.time){

    This_Object = Instantiate(Missile, transform.position, transform.rotation) as GameObject;
    This_Object.SetActive(true);

    // The missile is pushed along its own forward axis by Fire_Distance_From_Nose, so it starts
    // ahead of the hull rather than inside it.
    Vector3 forward = This_Object.transform.TransformDirection(Vector3.forward) * Fire_Distance_From_Nose;

    This_Object.transform.position = This_Object.transform.position + forward;

    // The missile inherits the UFO's current velocity, so a moving UFO does not outrun its own
    // shot.
    This_Object.rigidbody.velocity = transform.rigidbody.velocity;
    
    Time_To_Fire = Time.time + Random.Range(2, 8);
    }

 }

/// <summary>
/// Only tags are tested. Ground destroys the UFO outright, Missile deals 0.5 damage and any other
/// tag deals nothing, although the death block below still runs whenever Energy is already 0.
/// </summary>
void OnCollisionEnter(Collision collision) {

    float New_Damage = 0f; 

    if(collision.gameObject.tag == "Ground")
        {

           This_Object = Instantiate(UFO_Explosion, transform.position, transform.rotation) as GameObject;

           This_Object = Instantiate(Debri, transform.position, transform.rotation) as GameObject;

          Baddy_Controler_Script Baddy_Controler = Baddy_Game_Controler.GetComponent<Baddy_Controler_Script>();
          Baddy_Controler.Remove_Baddy( UFO_Type, transform.position );

          Destroy(gameObject);

        }

        if(collision.gameObject.tag == "Missile")
        {

        New_Damage = 0.5f;       

         }

       // Energy starts at 1.0, so two missile hits take it from 1.0 to 0.5 to 0. The clamp below
       // stops it going negative.
       Energy = Energy - New_Damage;

        if(Energy < 0){

            Energy = 0;
        
        }
       

  if(Energy == 0){  // end of life

    if(Dont_Run == 0){

    // Type 1 scores 50 and type 2 scores 100; any other type scores nothing.
    if(UFO_Type == 1){
          
        My_Scoring_Script.Score_Update(50);

    }
     
    if(UFO_Type == 2){
       
       My_Scoring_Script.Score_Update(100);

    }

     This_Object = Instantiate(Debri, transform.position, transform.rotation) as GameObject;

    // Range(0, 4) yields 0 to 3, which gives a 1-in-4 chance of a health pickup.
    int Give_Health = Random.Range(0, 4);

    if(Give_Health == 1){

        GameObject Health_Object = Instantiate(Pickup_Health, transform.position, transform.rotation) as GameObject;
        Health_Object.SetActive(true);

    }

     // The wreck is removed 5 seconds later by FixedUpdate, unless it reaches Ground first.
     Auto_Distruct_Timer = Time.time + 5f;

    }

       Partical_Object_01.enableEmission = false;

     transform.rigidbody.useGravity = true;
     transform.rigidbody.constraints = RigidbodyConstraints.None;

     transform.rigidbody.drag = 0.01f;
     transform.rigidbody.angularDrag = 0f;
     transform.rigidbody.mass = 10f;

     this.gameObject.tag = "BaddyDEAD";

     // Random spin and push on each of the three axes make the wreck tumble away in a different
     // way each time.
     rigidbody.AddTorque(Random.Range(-100, 100), Random.Range(-100, 100), Random.Range(-100, 100));
     rigidbody.AddForce(Random.Range(-1000, 1000), Random.Range(-1000, 1000), Random.Range(-1000, 1000) );

     Dont_Run = 1;
  }
     
    }

}
