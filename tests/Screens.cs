using System.Text.RegularExpressions;
using ElraVel.Host;

namespace ElraVel.Tests;

/// <summary>
/// Runs a puzzle as a user does: the given commands, the op type, Start, and the Solutions Window.
/// </summary>
static class Screens
{
	public static string Solve(this Screen screen, string op, params string[] commands)
	{
		foreach (string command in commands)
		{
			screen.Do(command);
		}
		screen.Do("pick opTypePicker " + op);
		screen.Do("click startBtn");
		screen.Do("wait");
		return screen.Do("show OutputTB");
	}

	/// <summary>
	/// Each solution's numbers, top to bottom, as the report prints them.
	/// </summary>
	public static List<string[]> Solutions(string output)
	{
		return Regex.Split(output.Replace("\r", ""), @"Solution \d+\n").Skip(1)
			.Select(s => Regex.Matches(s, @"^ +(\d+)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray())
			.ToList();
	}

	public static int TotalSolutions(string output)
	{
		return int.Parse(Regex.Match(output, @"Total Solutions: (\d+)").Groups[1].Value);
	}
}
