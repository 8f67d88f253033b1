/*
 * Every frame, scales the object's x and z toward Mine_Scale_Desired, shrinking it toward zero
 * whenever Game_Controler.Game_Mode is 1.
 */
using UnityEngine;

public class Change_Mine_Sizes : MonoBehaviour {

	public float Mine_Scale_Desired;
	public Game_Contorler_Script Game_Controler;
	public float Diference;

	void Start () {
	
	}
	
	void Update () {
		if (Game_Controler.Game_Mode == 1) {
						Mine_Scale_Desired = 0;
		}
		// Only x decides whether to scale, so z is eased only while x differs from the target.
		if (transform.localScale.x < Mine_Scale_Desired) {
			transform.localScale = new Vector3(transform.localScale.x + ((Mine_Scale_Desired - transform.localScale.x) * .08f), transform.localScale.y, transform.localScale.z + ((Mine_Scale_Desired - transform.localScale.z) * .08f));
        }
		if (transform.localScale.x > Mine_Scale_Desired) {
			transform.localScale = new Vector3(transform.localScale.x + ((Mine_Scale_Desired - transform.localScale.x) * .08f), transform.localScale.y, transform.localScale.z + ((Mine_Scale_Desired - transform.localScale.z) * .08f));
		}
	}
}
