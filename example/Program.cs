// The host's part: builds "Title_Scean", then runs the commands of README.md from standard input.
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		string line;
		while ((line = System.Console.ReadLine()) != null) Commands.Run(line);
	}
}
