using System;

// Starts the game as the engine would, then plays it from standard input, one command a line.
Scenes.Install();
string line;
while ((line = Console.ReadLine()) != null)
    Commands.Run(line);
