// Stand-in for the touch controller plug-in: a device whose five zones and one stick hold the state the host sets.
using UnityEngine;

public class TouchController : MonoBehaviour {

	internal TouchZone[] Zones = new TouchZone[] { new TouchZone(), new TouchZone(), new TouchZone(), new TouchZone(), new TouchZone() };
	internal TouchStick[] Sticks = new TouchStick[] { new TouchStick() };

	public TouchZone GetZone(int id) {
		return Zones[id];
	}

	public TouchStick GetStick(int id) {
		return Sticks[id];
	}
}
