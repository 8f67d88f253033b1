// Stand-in for the touch controller plug-in's stick: the host sets Pressed_State and Vec; every query derives from them.
using System;
using UnityEngine;

public class TouchStick {

	public enum StickDir { None, Up, UpLeft, Left, DownLeft, Down, DownRight, Right, UpRight }

	internal bool Pressed_State;
	internal Vector2 Vec;

	public bool Pressed() {
		return Pressed_State;
	}

	public Vector2 GetVec() {
		return Vec;
	}

	// 0 at rest, 1 at full tilt or beyond.
	public float GetTilt() {
		return Math.Min((float)Math.Sqrt(Vec.x * Vec.x + Vec.y * Vec.y), 1f);
	}

	// Degrees anti-clockwise with up = 0: left is 90, down 180, right 270.
	public float GetAngle() {
		float Angle = (float)(Math.Atan2(-Vec.x, Vec.y) * 180.0 / Math.PI);
		return (Angle + 360f) % 360f;
	}

	// The nearest of 8 directions (45 degree sectors), or of 4 (90 degree sectors); None when the stick is centred.
	public StickDir GetDigitalDir(bool Eight_Way) {
		if (Vec.x == 0f && Vec.y == 0f) {
			return StickDir.None;
		}
		if (Eight_Way) {
			int Sector = (int)Math.Round(GetAngle() / 45f) % 8;
			return (StickDir)(Sector + 1);
		}
		int Quarter = (int)Math.Round(GetAngle() / 90f) % 4;
		return (StickDir)(Quarter * 2 + 1);
	}

	// The stick vector turned anti-clockwise by Angle degrees, laid on the xy plane (x, y, 0) or the xz plane (x, 0, y).
	public Vector3 GetVec3d(bool Plane_XY, float Angle) {
		double Rad = Angle * Math.PI / 180.0;
		float X = (float)(Vec.x * Math.Cos(Rad) - Vec.y * Math.Sin(Rad));
		float Y = (float)(Vec.x * Math.Sin(Rad) + Vec.y * Math.Cos(Rad));
		return Plane_XY ? new Vector3(X, Y, 0f) : new Vector3(X, 0f, Y);
	}
}
