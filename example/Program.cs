using UnityEngine;

/// <summary>
/// Starts the game at the menu and reads one command a line until quit or the end of input.
/// The one argument names the PlayerPrefs file.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? args[0] : "playerprefs.txt");
		string line;
		while ((line = System.Console.ReadLine()) != null && Host.Run(line))
		{
		}
		PlayerPrefs.Save();
	}
}
