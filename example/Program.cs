using System;

/// <summary>
/// Loads the menu, then runs one typed command a line from standard input until the input ends
/// or the player quits. The commands are listed in the README.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Host.loadLevel(0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				if (!Host.command(line))
				{
					return;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("cannot run '" + line + "': " + e.Message);
			}
		}
	}
}
