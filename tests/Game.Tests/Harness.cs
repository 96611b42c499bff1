// Runs the game as Play does: a fresh engine, the scene built by Play's builder, then input lines.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Harness
{
	public static List<string> Play(string scene, params string[] lines)
	{
		Script.Start(scene);
		Script.Run(lines);
		return Driver.Log;
	}

	public static bool Has(this List<string> log, string line) => log.Contains(line);
	public static int IndexOf(this List<string> log, string prefix) => log.FindIndex(l => l.StartsWith(prefix));
}
