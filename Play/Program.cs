// The start: does the host's part for the game's scripts. It registers the scene builders, loads the
// scene asked for, reads the input script line by line and prints what the driver logs.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : Scenes.First;
		TextReader input = args.Length > 1 ? new StreamReader(args[1]) : TextReader.Null;
		Driver.Logged += Console.WriteLine;
		try { Script.Start(scene, args.Length > 2 ? args[2] : null); Script.Run(input); }
		catch (Exception e) { Console.WriteLine("error " + e.Message); return 1; }
		return 0;
	}
}
