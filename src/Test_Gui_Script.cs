/*
 * Draws radarTexture in a 50-pixel square near the top left and counts clicks on this object in
 * Test.
 */
using UnityEngine;

public class Test_Gui_Script : MonoBehaviour {

	public Texture2D radarTexture;
	public int Test = 0;

	// Use this for initialization
	void Start () {
	
	}

	void OnGUI(){
		Rect radarRect = new Rect(10,10,50,50);
		GUI.DrawTexture(radarRect, radarTexture);
	}
	
	void OnMouseDown () {
		Test++;
	}
}
