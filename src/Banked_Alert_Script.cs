using UnityEngine;

/// <summary>
/// The bank alert blinks and sounds just as the level-cleared alert does.
/// </summary>
public class Banked_Alert_Script : Level_Cleared_Alert_Script {}
