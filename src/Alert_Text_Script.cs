using UnityEngine;

/// <summary>
/// Data holder only. Follow_Player loops the alert sound while Alert_Mode is not 0.
/// </summary>
public class Alert_Text_Script : MonoBehaviour {

public int Alert_Mode;

}
