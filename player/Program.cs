using System;
using System.IO;

// The start of the game: builds the scene, then runs the commands read on standard input, one a line.
Player player = new Player(args.Length > 0 ? args[0] : Directory.GetCurrentDirectory());
string line;
while (!player.quit && (line = Console.ReadLine()) != null)
{
	Console.Write(player.Command(line));
}
