// Stand-in for the iOS native plug-in's pop-up messages: each message prints one line, with new lines written as \n.
using UnityEngine;

public static class IOSNativePopUpManager {

	public static void showMessage(string title, string message) {
		Host.Print("IOSNativePopUp: showMessage \"" + title + "\" \"" + message.Replace("\n", "\\n") + "\"");
	}
}
