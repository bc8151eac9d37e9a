// The host program: plays the engine's part for the game in src/. It builds the levels (Levels.cs)
// and turns typed commands, one a line, into mouse input and frames.
using System;

static class Program
{
	static void Main()
	{
		Host.Start();
		string line;
		while ((line = Console.ReadLine()) != null && Host.Run(line))
		{
		}
	}
}
