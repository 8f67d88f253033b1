// Stand-in for the iOS native plug-in's result of a request: whether it succeeded.
public class ISN_Result {

	public bool IsSucceeded { get; private set; }

	public ISN_Result(bool Succeeded) {
		IsSucceeded = Succeeded;
	}
}
