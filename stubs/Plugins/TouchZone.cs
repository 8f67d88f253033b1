// Stand-in for the touch controller plug-in's zone: the host sets Pressed_State and Just_Released; gesture queries no state backs answer false or zero.
using System;
using UnityEngine;

public class TouchZone {

	internal bool Pressed_State;
	internal bool Just_Released;

	// Which box of a Horz x Vert grid a normalised position falls in: boxes count along x first from the bottom left,
	// so on a 2 x 2 grid 0 is bottom left, 1 bottom right, 2 top left, 3 top right. Positions outside 0..1 go to the edge box.
	public static int GetBoxPortion(int Horz, int Vert, Vector2 Pos) {
		int Box_X = Math.Max(0, Math.Min(Horz - 1, (int)Math.Floor(Pos.x * Horz)));
		int Box_Y = Math.Max(0, Math.Min(Vert - 1, (int)Math.Floor(Pos.y * Vert)));
		return Box_Y * Horz + Box_X;
	}

	public bool UniPressed() { return Pressed_State; }
	/// <summary>
	/// MultiPressed gives the same single-press state as UniPressed here, while the plug-in reports
	/// a multi-finger press separately.
	/// </summary>
	public bool MultiPressed() { return Pressed_State; }
	public bool JustUniReleased() { return Just_Released; }
	public bool JustMultiReleased() { return Just_Released; }

	/// <summary>
	/// Taps, drags, twists and pinches always answer false in this stub, while the plug-in detects
	/// them from real touches.
	/// </summary>
	public bool JustUniPressed() { return false; }
	public bool JustMultiPressed() { return false; }
	public bool JustUniDragged() { return false; }
	public bool UniDragged() { return false; }
	public bool JustMultiDragged() { return false; }
	public bool MultiDragged() { return false; }
	public bool JustTwisted() { return false; }
	public bool Twisted() { return false; }
	public bool JustPinched() { return false; }
	public bool Pinched() { return false; }
	public bool ReleasedUniDragged() { return false; }
	public bool ReleasedMultiDragged() { return false; }
	public bool ReleasedTwisted() { return false; }
	public bool ReleasedPinched() { return false; }
	public bool JustTapped() { return false; }
	public bool JustDoubleTapped() { return false; }
	public bool JustMultiTapped() { return false; }
	public bool JustMultiDoubleTapped() { return false; }

	/// <summary>
	/// These measures always give zero, and the positions below always give the origin, unlike the
	/// plug-in, which measures the gesture.
	/// </summary>
	public float GetMultiTouchDuration() { return 0f; }
	public float GetTwistDelta() { return 0f; }
	public float GetTotalTwist() { return 0f; }
	public float GetPinchRelativeScale() { return 0f; }
	public float GetPinchScale() { return 0f; }
	public float GetPinchDist() { return 0f; }
	public float GetReleasedTwistAngle() { return 0f; }
	public float GetReleasedTwistVel() { return 0f; }
	public float GetReleasedPinchStartDist() { return 0f; }
	public float GetReleasedPinchEndDist() { return 0f; }
	public float GetReleasedPinchScale() { return 0f; }

	public Vector2 GetMultiPos() { return new Vector2(0f, 0f); }
	public Vector2 GetMultiDragDelta(bool Local_Pixels = false) { return new Vector2(0f, 0f); }
	public Vector2 GetMultiStartPos(TouchCoordSys Coord_Sys) { return new Vector2(0f, 0f); }
	public Vector2 GetUniStartPos(TouchCoordSys Coord_Sys) { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedUniStartPos(TouchCoordSys Coord_Sys = TouchCoordSys.pt) { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedUniEndPos(TouchCoordSys Coord_Sys = TouchCoordSys.pt) { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedUniDragVel() { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedUniDragVec() { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedMultiStartPos(TouchCoordSys Coord_Sys = TouchCoordSys.pt) { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedMultiEndPos(TouchCoordSys Coord_Sys = TouchCoordSys.pt) { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedMultiDragVel() { return new Vector2(0f, 0f); }
	public Vector2 GetReleasedMultiDragVec() { return new Vector2(0f, 0f); }
	public Vector2 GetTapPos() { return new Vector2(0f, 0f); }
	public Vector2 GetMultiTapPos() { return new Vector2(0f, 0f); }
}
