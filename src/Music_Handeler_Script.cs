/*
 * Follows My_Position and, while Score is 1, runs the fight music through modes. Mode 0 starts the
 * looping clip silent, mode 1 fades it in at 0.2 per second (about 5 s to full volume), and mode 2
 * holds it. Mode 10 fades it out, then resets Mode and Score to -1.
 */
using UnityEngine;

public class Music_Handeler_Script : MonoBehaviour {

public int Score = -1;
public int Mode = -1;
public int Counter;
public AudioClip Music_Fighting;
public AudioSource Music_Sourse;

public float AudioTimer;

public Transform My_Position;

	// Use this for initialization
	void Start () {
   
   }
	
	// Update is called once per frame
	void Update () {
	
		transform.position = My_Position.position;
	
	// With Score at -1 no mode is processed, so the mode 10 fade-out only advances while Score is
	// 1.
	if(Score == -1) { return; }

  if(Score == 1) {
  Play_Ennemy_Music();  
  }

	}


void Play_Ennemy_Music () {

  if (Mode == 0) {
    Music_Sourse.clip = Music_Fighting;
    Music_Sourse.volume = 0;
    Music_Sourse.loop = true;
    Music_Sourse.Play(); 
    Mode = 1; 
    Counter += 1;
  }

  if (Mode == 1) {
    Music_Sourse.volume += .2f * Time.deltaTime;
    if (Music_Sourse.volume >= 1) {
      Music_Sourse.volume = 1;
      Mode = 2;
    }
  }

  if (Mode == 2) {
      AudioTimer = Music_Sourse.time;
      // Once playback passes 67.7 s it jumps back to 1 s, so only that section repeats rather than
      // the whole clip.
      if (AudioTimer > 67.7f) {
        Music_Sourse.time = 1;
    }

  }

  if (Mode == 10) {
	Music_Sourse.volume -= .2f * Time.deltaTime;  
    if(Music_Sourse.volume <= 0) {
      Music_Sourse.volume = 0;
      Mode = -1;  
      Score = -1;
    }

  }

}

}
