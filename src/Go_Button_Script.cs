using UnityEngine;

/// <summary>
/// Pulsing start button on the title screen. Tapping it sends the title camera on and removes the
/// whole title menu.
/// </summary>
public class Go_Button_Script : MonoBehaviour {

	public int Mode;
	float Scale = 1f;
	bool Direction;
	public float Speed = 0.5f; // Fastest Feels OK
	public GameObject Attrect_Fx;
	public GameObject Select_Effect;
	public GameObject Titel_Camera;
	public GameObject This_Object;
	Vector3 Temp_Vector;

	//Buttons don't fly away no more
	public GameObject Info_Button;
	public GameObject Audio_Button;
	public GameObject Achivments_Button;
	public GameObject Score_Button;
	public GameObject Twitter_Button;
	public GameObject Facebook_Button;


	// Use this for initialization
	void Start () {

	
	
	} // Close Start
	
	// Update is called once per frame
	void Update () {

		if (Mode == 0)
		{
			if (Direction == false)
			{
				transform.localScale = new Vector3(Scale, Scale, Scale);

				// Scale pulses between just under 1 and 1.6, changing at Speed units per second.
				// At 0.5 that is about 1.2 s for each direction.
				Scale = Scale - Speed * Time.deltaTime;
				if (Scale < 1f)
				{
					Direction = true;
				}
			} // End of if direction == false
			
			if (Direction == true)
			{
				transform.localScale = new Vector3(Scale, Scale, Scale);

				Scale = Scale + Speed * Time.deltaTime;
				if (Scale > 1.6f)
				{
					Scale = 1.6f;
					Direction = false;
					// Temp_Vector is computed here, but nothing in this class reads it.
					Temp_Vector.x = transform.position.x;
					Temp_Vector.y = transform.position.y - 1f;
					Temp_Vector.z = transform.position.z + 10f;
				}
			} // End of if direction == true

		} // End of if mode = 0

	} // Close Update

	private void OnMouseDown()
	{
		if (Mode == 0)
		{
			Title_Camera_Script Title_Camera_Script_Object = Titel_Camera.GetComponent<Title_Camera_Script>();

				Title_Camera_Script_Object.Move_On = true;


			This_Object = Instantiate(Select_Effect, (transform.position), (transform.rotation)) as GameObject;
			// The renderer is hidden first so the button vanishes on the same frame the select
			// effect appears, before the deferred Destroy takes effect.
			renderer.enabled = false;

			Destroy(Info_Button);
			Destroy(Audio_Button);
			Destroy(Achivments_Button);
			Destroy(Score_Button);
			Destroy(Twitter_Button);
			Destroy(Facebook_Button);
			Destroy(gameObject);
			

			
		} // End of if mode = 0
		
	} // End of OnMouseDOwn

} // Close Class
