// Stand-in for the phone's MAUI host, not a platform: starts the app and reads one touch command a
// line from standard input (see the README), printing what 'show' asks for.
using ElraVel.Host;

var screen = Screen.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
	line = line.TrimStart().TrimEnd('\r');
	if (line == "")
	{
		continue;
	}
	try
	{
		string output = screen.Do(line);
		if (line.StartsWith("show"))
		{
			Console.WriteLine(output);
		}
	}
	catch (Exception e)
	{
		Console.WriteLine($"error: {(e is System.Reflection.TargetInvocationException ? e.InnerException : e).Message}");
	}
}
