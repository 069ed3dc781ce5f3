using System;
using UnityEngine;

//the start: opens Level1 and runs one typed command a line until the input ends or Escape quits
Level1.Open();
Console.WriteLine("commands: left, right, stop, pause, play, esc, or a number of frames to run");
string line;
while(!Host.Quitting && (line = Console.ReadLine()) != null)
{
    Console.WriteLine(Level1.Run(line));
}
