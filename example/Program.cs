// The start of the game: scene 0, then one command a line from standard input till its end.
using System;

Host.Start(0);
string line;
while ((line = Console.ReadLine()) != null)
    Console.Write(Host.Run(line));
