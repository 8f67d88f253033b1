/*
 * Shows a pickup for ten seconds, then removes it. Start stores the expiry time and plays the
 * spawn effect and sound; Update blinks this object and both crosses during the last three seconds
 * and, once expired, spawns the vanish effect, plays its sound and destroys the object.
 */
using UnityEngine;

public class PickUp_Script : MonoBehaviour
{
    private float Life_Timer;
    public GameObject Disapair_Fx;
    public GameObject Cross1, Cross2;
    private bool Render_Status;
    private float Render_Status_Timer;
    public AudioClip Spawn_Sound;
    public AudioClip Dissapair_Sound;
    public Transform My_Listener;
    
    void Start()
    {
        Life_Timer=Time.time+10.0f;
        Instantiate(Disapair_Fx, transform.position, transform.rotation);
        AudioSource.PlayClipAtPoint(Spawn_Sound,My_Listener.position);
    }

    void Update()
    {
        if(Life_Timer-3.0f<Time.time)
        {
            // Render_Status_Timer starts at 0 and Render_Status at false, so the first blink frame
            // toggles at once, enabling the renderers.
            if(Render_Status_Timer<Time.time)
            {
                if(Render_Status)
                {
                    Render_Status=false;
                }
                else
                {
                    Render_Status=true;
                }
                transform.renderer.enabled=Render_Status;
            
                Cross1.transform.renderer.enabled=Render_Status;
                Cross2.transform.renderer.enabled=Render_Status;
                Render_Status_Timer=Time.time+0.1f;
            }
        }

        if(Life_Timer<Time.time)
        {
            Instantiate(Disapair_Fx, transform.position, transform.rotation);
            AudioSource.PlayClipAtPoint(Dissapair_Sound,My_Listener.position);
            Destroy(gameObject);
        }
    }

}
