using System;
using UnityEngine;

// The start: plays Unity's part. It loads build index 0 and reads one command a line from standard
// input, until the input ends or the game quits.
Scenes.Register();
Engine.Start();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    try
    {
        Commands.Run(line);
    }
    catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
    {
        Console.WriteLine(e.Message);
    }
}
