/*
 * Destroys its own object 4 s after Start, playing the Woosh clip once a second before that, at
 * Audio_Position if set or else at this object.
 */
using UnityEngine;

public class Talk_To_the_Hand_Script : MonoBehaviour {

	public Vector3 Position;
	public int Job = -1;
	public int Mode = -1;
	public float Timer_To_Next_Action;
	public AudioClip Woosh;
	public Transform Audio_Position;

	private bool Sound_Played;

	// Use this for initialization
	void Start () {
		Job = 1;
		if(Job == 1){
			Timer_To_Next_Action = Time.time + 4.0f;
		}		
	}
	
	// Update is called once per frame
	void Update () {
		// Sound_Played keeps the clip from repeating every frame between 3 s and 4 s.
		if(Timer_To_Next_Action - 1.0f < Time.time && !Sound_Played){
			if(Audio_Position != null){
				AudioSource.PlayClipAtPoint(Woosh,Audio_Position.position);
			}else{
				AudioSource.PlayClipAtPoint(Woosh,transform.position);
			}
			Sound_Played = true;
		}
		if(Job == 1 && Timer_To_Next_Action < Time.time){
			Destroy(gameObject);
		}
	}
}
