/*
 * Blinks Pointing_Object as a tutorial pointer: it is shown with a spawn effect and sound for 3 s,
 * hidden for 1 s, then shown again, while the latest effect follows the pointer.
 */
using UnityEngine;

public class Spawn_Tut_Script : MonoBehaviour {

	public GameObject Pointing_Object;
	public GameObject My_Spawn_Fx;
	public AudioClip My_Audio_Fx;
	public Transform My_Listener;
	private GameObject This_Fx;
	public int Mode = 0;
	public float Timer = 0;

	// Use this for initialization
	void Start () {
		Pointing_Object.SetActive(true);
		This_Fx = Instantiate(My_Spawn_Fx, Pointing_Object.transform.position, Pointing_Object.transform.rotation) as GameObject;
		AudioSource.PlayClipAtPoint(My_Audio_Fx,My_Listener.position);
		Timer = Time.time + 3.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(This_Fx != null){
			This_Fx.transform.position = Pointing_Object.transform.position;
		}
		// Mode 0 is the shown phase and Mode 1 the hidden one; the fresh timer keeps the Mode 1
		// test below from also passing this frame.
		if(Timer < Time.time & Mode == 0){
			Pointing_Object.SetActive(false);
			Mode = 1;
			Timer = Time.time + 1.0f;
		}
		if(Timer < Time.time & Mode == 1){
			Pointing_Object.SetActive(true);
			This_Fx = Instantiate(My_Spawn_Fx, Pointing_Object.transform.position, Pointing_Object.transform.rotation) as GameObject;
			AudioSource.PlayClipAtPoint(My_Audio_Fx,My_Listener.position);
			Timer = Time.time + 3.0f;
			Mode = 0;
		}
		// Mode 3 hides the pointer with a final effect and moves to -1, which no branch handles,
		// ending the cycle.
		if(Mode == 3){
			Pointing_Object.SetActive(false);
			This_Fx = Instantiate(My_Spawn_Fx, Pointing_Object.transform.position, Pointing_Object.transform.rotation) as GameObject;
			Mode = -1;
		}
	}
}
