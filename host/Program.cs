using System;

// The start: loads the first scene, then does what each typed line says until the input ends or
// the game quits.
var host = new GameHost();
host.Start();
string line;
while (!host.Quit && (line = Console.ReadLine()) != null)
{
	Console.WriteLine("> " + line);
	try
	{
		host.Execute(line);
	}
	catch (Exception e)
	{
		Console.WriteLine("! " + (e.InnerException ?? e).Message);
	}
}
