// Stand-in for the GUI bar plug-in: only the value the bar shows.
using UnityEngine;

public class GUIBarScript : MonoBehaviour {

	public float Value;
}
