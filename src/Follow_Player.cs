/*
 * Loops an alert clip while This_Alert.Alert_Mode is nonzero, and keeps this object high above the
 * player, matching its x and trailing its z, with z held at -40 or more.
 */
using UnityEngine;

public class Follow_Player : MonoBehaviour {

	public GameObject Player;
	public GameObject Player_Spawn_Position;
	public Game_Contorler_Script Game_Controler;
	private Vector3 Player_Position;
	public AudioClip Alert;
	public AudioClip Nugs_IN;
	public AudioClip Nugs_OUT;
	public AudioClip Sheild_UP;
	public AudioClip Sheild_DOWN;
	public AudioSource This_Audio_Source;
	public Alert_Text_Script This_Alert;

	public int counter = 0;

	/// <summary>
	/// Keeps the alert from being restarted on every frame while the alert lasts.
	/// </summary>
	private bool Playing_Alert;

	void Start () {

	}

	void Update () {
		if (This_Alert.Alert_Mode != 0) {
						if (Playing_Alert == false) {
			This_Audio_Source.clip = Alert;
			This_Audio_Source.volume = 1f;
			This_Audio_Source.loop = true;
			This_Audio_Source.Play();
			Playing_Alert = true;	
				}
		} else {
			// Turning off looping lets the current pass of the clip finish rather than cutting it
			// off.
			This_Audio_Source.loop = false;
			Playing_Alert = false;
		}

		// Audio is handled before this check, so alerts still play after Player is gone.
		if (Player == null) {
			return;
		}

		Player_Position.x = Player.transform.position.x;
		Player_Position.y = 30f;
		// For example, a player z of -39 gives -40.2, which is then clamped to -40.
		Player_Position.z = Player.transform.position.z - 1.2f;
		if (Player_Position.z < -40) {
			Player_Position.z = -40;
				}
		transform.position = Player_Position;
			
	}
}
