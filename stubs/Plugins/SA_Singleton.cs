// Stand-in for the Android native plug-in's singleton holder: one T made on first use.
public class SA_Singleton<T> where T : new() {

	internal static T Current;

	public static T instance {
		get {
			if (Current == null) {
				Current = new T();
			}
			return Current;
		}
	}
}
