// Stand-in for the Puffy Smoke plug-in's emitter: only whether it emits by itself.
using UnityEngine;

public class Puffy_Emitter : MonoBehaviour {

	public bool autoEmit = true;
}
