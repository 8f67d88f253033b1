using UnityEngine;

public class TEST_UI_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void Launch_Game(){
		
		// Loads the scene by name, so it must be listed in the build settings.
		Application.LoadLevel("TEST_GAME_SCREEN");
	}
}
