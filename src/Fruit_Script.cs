/*
 * A collectible nugget. On start it finds the scoring, listener and hint-controller objects and
 * spawns a particle effect that follows it and shrinks until it is destroyed. Each physics step it
 * shows or hides its hint, plays a twinkle sound at random intervals, and acts on its tow state:
 * state 1 pulls it toward the towing object and state 2 releases it. Entering a safe-zone trigger
 * adds 250 to the score, lowers the spawner's nugget count, drops the nugget under gravity and
 * schedules its destruction 5 seconds later. The visibility callbacks keep the hint controller's
 * in-view count in step with Visible_Bool.
 */
using UnityEngine;

public class Fruit_Script : MonoBehaviour {
	
	public GameObject Nug_Spawn_Fx;
	private GameObject My_Nug_Spawn_Fx;
	public Scoring_Script My_Scoring_Script;
	private ParticleSystem My_ParticleSystem;
	public GameObject Scoring_Game_Object;
	/// <summary>
	/// Tow state: 1 runs Towed every physics step, 2 runs Released_From_Tow on the next step, and 0
	/// does neither.
	/// </summary>
	public int Im_Being_Towed = 0;
	public GameObject Towing_Object;
	public float Angle;
	public float Beam_Distance;
	public int counter = 0;
	public AudioClip NUG_IN_Audio;
	public GameObject My_Listener;
	private float Last_Beam_Distance = 0f;
	
	private Vector3 Beam_Force;
	private Vector3 Target_Position;
	private Vector3 Delta_Position;
	
	/// <summary>
	/// -1 means no destruction is scheduled. Any other value is the time at which FixedUpdate
	/// destroys the nugget and its effect, and OnTriggerEnter also uses it as a debounce flag.
	/// </summary>
	private float Auto_Distruct_Timer = -1f;
	
	private float Spawn_Particilal_Timer;
	private float Twinkle_Sound_Timer;
	
	public AudioSource MyAudio_Sourse;
	
	public bool Visible_Bool = false;
	public bool Last_Visible_Bool = true;
	public bool Visible_Tick = false;
	
	public GameObject This_Hint;
	
	public int True_Count = 0;
	public int False_Count = 0;
	
	private float Visible_Check_Timer;
	private Hint_Controler_Script My_Hint_Controler_Script;
	
	// Use this for initialization
	void Start () {
		
		Scoring_Game_Object = GameObject.FindWithTag("Scoring");
		My_Scoring_Script = (Scoring_Script)Scoring_Game_Object.GetComponent("Scoring_Script");
		
		My_Listener = Scoring_Game_Object = GameObject.FindWithTag("Listener");
		
		Scoring_Game_Object = GameObject.FindWithTag("Hint_Controler");
		My_Hint_Controler_Script = (Hint_Controler_Script)Scoring_Game_Object.GetComponent("Hint_Controler_Script");
		
		// The effect is created as a separate object, so FixedUpdate copies this nugget's position
		// into it every step.
		My_Nug_Spawn_Fx = Instantiate(Nug_Spawn_Fx, transform.position, transform.rotation) as GameObject;
		My_ParticleSystem = (ParticleSystem)My_Nug_Spawn_Fx.GetComponent("ParticleSystem");
		Spawn_Particilal_Timer = Time.time + 0.5f;
		// The cap starts at 64. After a 0.5 s delay it drops by one every 0.15 s, so the effect
		// thins out and is destroyed after about 0.5 + 64 × 0.15 = 10.1 s.
		My_ParticleSystem.maxParticles = 64;
		
		Twinkle_Sound_Timer = Time.time+Random.Range(1f, 3f);
		
		Visible_Check_Timer = Time.time + 5f;
	}
	
	void FixedUpdate () {
		// The hint is shown only while the controller is in hint mode 2.
		if (My_Hint_Controler_Script.Nug_Hint_Mode == 2)
		{
			This_Hint.SetActive(true);
		}else
		{
			This_Hint.SetActive(false);
		}
			
		// Once the effect has been destroyed, Unity's overloaded equality makes the reference
		// compare equal to null, so this block stops running.
		if (My_Nug_Spawn_Fx != null)
		{
			My_Nug_Spawn_Fx.transform.position = transform.position;
			
			if (Spawn_Particilal_Timer < Time.time)
			{
				My_ParticleSystem.maxParticles--;
				Spawn_Particilal_Timer = Time.time + 0.15f;
				
				if (My_ParticleSystem.maxParticles <= 0)
				{
					Destroy(My_Nug_Spawn_Fx);
				}
					
			} //if (Spawn_Particilal_Timer < Time.time)
		}//if (My_Nug_Spawn_Fx != null)
		
		if (Twinkle_Sound_Timer < Time.time)
		{
			MyAudio_Sourse.Play();
			Twinkle_Sound_Timer = Time.time+Random.Range(1f, 3f);
		}
		
		if (Im_Being_Towed == 1)
		{
			Towed ();
		}
		
		if (Im_Being_Towed == 2)
		{
			Released_From_Tow();
		}
		
		if (Auto_Distruct_Timer != -1)
		{
			if (Auto_Distruct_Timer < Time.time)
			{
				Destroy (My_Nug_Spawn_Fx);
				Destroy (gameObject);
			}
		}			
	}
	
	void Released_From_Tow()
	{
		Debug.Log ("Fruit Detatch GRAV");

		Player_Script My_Player_script = Towing_Object.GetComponent<Player_Script>();
		// These are the same cooldown values the safe-zone path sets: tow state 3 and a timer of
		// 150 on the player.
		My_Player_script.Rocket_Towing = 3;	//Force Fruit Cooldown
		My_Player_script.Towing_Cool_Down_Timer = 150; //Re - Init Player Hook
		transform.rigidbody.drag = 0f;
		Im_Being_Towed  = 0;
	}
	
	public void Distory_Nug()
	{
		// The count is lowered only if this nugget was counted as visible, which matches the
		// increment in OnBecameVisible.
		if (Visible_Bool)
		{
			My_Hint_Controler_Script.Nug_Hint_Nug_In_View--;

		}
		
		Destroy(My_Nug_Spawn_Fx);
		Destroy(gameObject);
	}
	
	public void Towed()
	{
		Target_Position = Towing_Object.transform.position;
		
		// This is the angle in degrees on the XZ plane from the nugget to the tower. A target
		// straight along +X gives 0, and one straight along +Z gives 90.
		Angle = Mathf.Atan2(Target_Position.z - transform.position.z, Target_Position.x - transform.position.x) * 180 / Mathf.PI;
		Beam_Distance = Vector3.Distance(transform.position, Target_Position);
		
		// Beyond 3 units the beam breaks, and state 2 makes the next step release the nugget.
		// Within range the force is half the distance, so a nugget 2 units away is pushed with a
		// force of 1 and the pull weakens as it closes in.
		if (Beam_Distance > 3)
		{
			Im_Being_Towed = 2;
		}else
		{
			Beam_Distance = Beam_Distance / 2;
			transform.rigidbody.AddForce (Mathf.Cos(Mathf.Deg2Rad * Angle) * Beam_Distance, 0, Mathf.Sin(Mathf.Deg2Rad * Angle) * Beam_Distance);
			Last_Beam_Distance = Beam_Distance;
		}
	}
	
	void OnTriggerEnter(Collider Collision_Object)
	{
		if (Collision_Object.gameObject.tag == "Nugget_Safe_Zone")
		{
			counter = counter + 1;
			Debug.Log ("Nugget IN SAFE ZONE");
			
			// The timer is set below on the first entry, so later entries only raise counter and
			// never score twice.
			if (Auto_Distruct_Timer != -1) return; //Debounce code
			
			Debug.Log ("ADDING NUG SCORE");
			My_Scoring_Script.Score_Update(250); 

			Debug.Log ("SEARCHING FOR SPAWNER");
			GameObject Astorid_Spawmer_Game_Object = GameObject.FindWithTag("Astroid_Spawner");
			Spawn_Astorids My_Spawn_Astorid = Astorid_Spawmer_Game_Object.GetComponent<Spawn_Astorids>();
			My_Spawn_Astorid.Current_Amount_Nugs = My_Spawn_Astorid.Current_Amount_Nugs - 1;
			My_Spawn_Astorid.Game_Controler.Update_Nuggets(1);
			
			
			AudioSource.PlayClipAtPoint(NUG_IN_Audio, My_Listener.transform.position);
			
			transform.rigidbody.useGravity = true;
			// Turning on gravity and clearing all constraints lets the nugget fall freely for its
			// last 5 seconds.
			transform.rigidbody.constraints = 0;
			
			Auto_Distruct_Timer = Time.time + 5;
			
			Debug.Log ("Nugget Cashed");
			
			if (Towing_Object != null)
			{
				Player_Script My_Player_script = Towing_Object.GetComponent<Player_Script>();
				// The player's tow is reset only if it is not already in state 3, so a cooldown
				// already running is not restarted.
				if (My_Player_script.Rocket_Towing != 3)
				{
					My_Player_script.Rocket_Towing = 3;	//Force Fruit Cooldown
					My_Player_script.Towing_Cool_Down_Timer = 150; //Re - Init Player Hook
				}
			}
			
			transform.rigidbody.drag = 0f;
			Im_Being_Towed  = 0;
		}
	}
	
	void OnBecameVisible()
	{
		if (Visible_Bool == false)
		{
			My_Hint_Controler_Script.Nug_Hint_Nug_In_View = My_Hint_Controler_Script.Nug_Hint_Nug_In_View + 1;
			Visible_Bool = true;
		}
		
	}
 
	void OnBecameInvisible()
	{
		if (Visible_Bool == true)
		{
			My_Hint_Controler_Script.Nug_Hint_Nug_In_View = My_Hint_Controler_Script.Nug_Hint_Nug_In_View - 1;
			Visible_Bool = false;
		}
		
	}
}
