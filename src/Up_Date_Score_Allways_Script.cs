/*
 * Each frame, writes the current score from My_Scoring_Script.Get_Current_Score() into My_Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Up_Date_Score_Allways_Script : MonoBehaviour {

    public Text My_Text;

    public Scoring_Script My_Scoring_Script; 

	void Start () {
    

    }
	
	void Update () {

    My_Text.text = "" + My_Scoring_Script.Get_Current_Score(); 

    }
}
