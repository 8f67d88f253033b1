using UnityEngine;
using UnityEngine.UI;

[RequireComponent (typeof (Text))]

public class ShowSliderValue : MonoBehaviour {
	public void UpdateLabel (float value) {
		Text textElement = GetComponent<Text>();
		// If the UI Text component is assigned, update its text element
		// to display the slider value:
		if (textElement != null) {
			// Slider value 0..1 becomes a whole percent, e.g. 0.456 shows as 46%.
			textElement.text = Mathf.RoundToInt(value * 100) + "%";
		}
	}
}
