/*
 * Runs the title-screen fly-in: when Move_On is true with Mode 0 it removes the title text and
 * buttons, then for 2 s accelerates the camera along z while fading the music, spawns an effect at
 * Diddy_Naught a second before the end, and loads the game scene.
 */
using UnityEngine;

public class Title_Camera_Script : MonoBehaviour {

	public bool Move_On = true;
	public GameObject Box;
	public GameObject Text1;
	public GameObject Text2;
	public GameObject Light;
	public GameObject Button1;
	public GameObject Button2;
	public GameObject Diddy_Naught;
	public GameObject DiddyNaught_FX;
	private GameObject My_Spawn_Fx;
	private int Diddy_Fx_Mode;
	public int Mode;
	public bool Play_Woosh;
	public bool Say_Hi;
	public AudioClip GO;
	public AudioClip Whoosh;
	public AudioClip Hi_Audio;
	public AudioClip Title_Music;
	public AudioSource My_AudioSource;
	public AudioSource My_AMusicSource;

	private float End_Time;
	private float Speed;
	private Color Fade;
	private int Mute_Test;

	// Use this for initialization
	void Start () {
		Diddy_Fx_Mode = 0;
		// GetInt returns 0 when the key is missing, so music plays unless a nonzero value is
		// stored.
		Mute_Test = PlayerPrefs.GetInt("ST_Mute");
		if(Mute_Test == 0){
			My_AMusicSource.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Move_On == true & Mode == 0){
			End_Time = Time.time + 2.0f;
			Mode = 1;

			Destroy(Text1);
			Destroy(Button1);
			Destroy(Button2);
		}
		if(Move_On == true & Mode == 1){
			if(!Play_Woosh){
				AudioSource.PlayClipAtPoint(GO,transform.position);
				My_AudioSource.clip = Whoosh;
				My_AudioSource.Play();
				Play_Woosh = true;
			}
			// Speed starts at 0 and grows by 11 per second, so after t seconds the camera has
			// moved about 5.5·t², roughly 22 units over the 2 s; volume drops 0.5 per second,
			// reaching 0 from 1 at the end.
			transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z + (Speed * Time.deltaTime));
			Speed += 11.0f * Time.deltaTime;
			My_AMusicSource.volume -= 0.5f*Time.deltaTime;
			if(End_Time < Time.time+1.0f & Diddy_Fx_Mode == 0){
				My_Spawn_Fx = Instantiate(DiddyNaught_FX, Diddy_Naught.transform.position, Diddy_Naught.transform.rotation) as GameObject;
				Diddy_Fx_Mode = 1;
			}
			if(End_Time < Time.time){
				if(!Say_Hi){
					Say_Hi = true;
				}
				transform.position = new Vector3(transform.position.x,transform.position.y,Diddy_Naught.transform.position.z-1.0f);
				Mode = 2;
				Destroy(Box);
				Application.LoadLevel("Game Screen 01");
			}
		}
	}
}
