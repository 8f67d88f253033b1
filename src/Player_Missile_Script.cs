/*
 * Drives a missile forward until it hits something or five seconds pass, then replaces it with an
 * explosion. Start records the expiry and plays the chosen clip; Update applies thrust and caps
 * speed every frame.
 */
using UnityEngine;

public class Player_Missile_Script : MonoBehaviour
{
	private float Life_Time;
    public GameObject Explosion;
    private GameObject This_Object;
    public AudioSource This_Audio_Sorce;
    public AudioClip Missile_Sound;
    public AudioClip Missile_Sound2;
    public AudioClip Missile_Uses_This_Sound;

   	void Start()
	{
		Life_Time=Time.time+5.0f;
        This_Audio_Sorce.clip=Missile_Uses_This_Sound;
        This_Audio_Sorce.Play();
	}
   
  	void Update ()
  	{
        if(Time.time>Life_Time)
        {
            This_Object = (GameObject)Instantiate(Explosion, transform.position, transform.rotation);
            Destroy(gameObject);
        }

        //Thrust
        Vector3 Thrust = transform.TransformDirection(Vector3.forward);
	    rigidbody.AddForce(Thrust*8.0f);

        //Speed Limit
        if(rigidbody.velocity.magnitude > 8.0f)
        {
            // Clamps to 8 while keeping direction: a velocity of magnitude 10 becomes the same
            // direction scaled to 8.
            rigidbody.velocity=rigidbody.velocity.normalized*8.0f;
        }

	}

    void OnCollisionEnter(Collision collision)
    {
    	This_Object = (GameObject)Instantiate(Explosion, transform.position, transform.rotation);
        Destroy(gameObject);
    }

}
