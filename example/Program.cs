// The example host: does Unity's part for the game's scripts. Loads the scene named on the command
// line (Menu by default), then reads a command a line from standard input:
//   OBJECT METHOD   what a button or trigger does: OBJECT.SendMessage(METHOD)
//   OBJECT show     a button that shows OBJECT (hide hides it)
//   wait SECONDS    runs frames, then prints where each object that moved now stands
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Scenes.Register();
Engine.Load(args.Length > 0 ? args[0] : "Menu");
string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length != 2)
	{
		if (words.Length > 0) Console.WriteLine("commands: OBJECT METHOD, OBJECT show, OBJECT hide, wait SECONDS");
		continue;
	}
	if (words[0] == "wait")
	{
		var before = Engine.Objects.ToDictionary(o => o, o => o.transform.localPosition);
		Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		foreach (GameObject o in Engine.Objects.Where(o => before.ContainsKey(o) && !before[o].Equals(o.transform.localPosition)))
			Console.WriteLine(o.name + " at " + o.transform.position);
		continue;
	}
	GameObject target = Engine.Objects.FirstOrDefault(o => o.name == words[0]);
	if (target == null) Console.WriteLine("no object " + words[0]);
	else if (words[1] == "show" || words[1] == "hide") target.SetActive(words[1] == "show");
	else target.SendMessage(words[1]);
	Engine.Run(0);
}
