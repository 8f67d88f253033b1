// Stand-in for the iOS iAd plug-in's banner: numbered from 1, shown or hidden; each change prints one line.
using UnityEngine;

public class iAdBanner {

	public int id;
	internal bool Visible = true;

	internal iAdBanner(int New_Id) {
		id = New_Id;
	}

	public void Show() {
		if (!Visible) {
			Host.Print("iAd: banner " + id + " shown");
		}
		Visible = true;
	}

	// Hidden every frame by the game, so only a change is printed.
	public void Hide() {
		if (Visible) {
			Host.Print("iAd: banner " + id + " hidden");
		}
		Visible = false;
	}
}
