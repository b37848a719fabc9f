/*
 * Drives the scene from console commands, printing the panel after each one, then sends
 * OnApplicationQuit.
 */
using System;
using UnityEngine;

MainScene.Load();
Engine.Frame(0);
Console.WriteLine(MainScene.Show());
string line;
while ((line = Console.ReadLine()) != null && MainScene.Run(line))
	Console.WriteLine(MainScene.Show());
Engine.Send("OnApplicationQuit");
