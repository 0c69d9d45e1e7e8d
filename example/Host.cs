// The host program: starts the game's scenes on the engine stand-in, takes typed commands from
// standard input and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Start();
		Console.WriteLine(Screen());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			var said = Command(line);
			Console.WriteLine(said ?? Screen());
		}
	}

	// Loads the first scene in build order and runs its first frame.
	public static void Start()
	{
		Scenes.Register();
		Engine.Start(0);
		Engine.Frame();
	}

	// Carries out one typed command; returns what it has to say when it can't be done.
	public static string Command(string line)
	{
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		var numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : (float?)null).ToArray();
		if (words.Length == 0)
			return null;
		if (words[0] == "click" && numbers.Length == 2 && numbers.All(n => n != null))
			Engine.Click(numbers[0].Value, numbers[1].Value);
		else if (words[0] == "click" && words.Length > 1)
		{
			var text = string.Join(" ", words.Skip(1));
			var button = Engine.drawn.FirstOrDefault(d => d.kind == "Button" && d.text == text);
			if (button == null)
				return "No button \"" + text + "\" on the screen.";
			Engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		}
		else if (words[0] == "hold" && numbers.Length == 3 && numbers.All(n => n != null))
			Engine.Hold(numbers[0].Value, numbers[1].Value, numbers[2].Value);
		else if (words[0] == "wait" && numbers.Length == 1 && numbers[0] != null)
			Engine.Wait(numbers[0].Value);
		else
			return "Commands: click TEXT, click X Y, hold X Y SECONDS, wait SECONDS, quit.";
		// One more frame, so that what the click opened is drawn.
		if (words[0] == "click")
			Engine.Frame();
		return null;
	}

	// The scene, what the last frame drew, the sprites, and what happened since the last call.
	public static string Screen()
	{
		var lines = Engine.drawn.Select(d => $"  {d.kind} \"{d.text}\" {d.rect}").ToList();
		lines.Insert(0, "== " + Engine.scene + " ==");
		foreach (var go in Engine.Objects.Where(o => o.GetComponent<SpriteRenderer>() != null))
			lines.Add(FormattableString.Invariant($"  Sprite {go.name} ({go.transform.position.x + 0f:0.##}, {go.transform.position.y + 0f:0.##})"));
		if (Engine.played.Any())
			lines.Add("  played: " + string.Join(", ", Engine.played.GroupBy(p => p).Select(g => g.Count() > 1 ? g.Key + " x" + g.Count() : g.Key)));
		Engine.loaded.ForEach(s => lines.Add("  loaded: " + s));
		Engine.opened.ForEach(u => lines.Add("  opened: " + u));
		Engine.played.Clear();
		Engine.loaded.Clear();
		Engine.opened.Clear();
		if (Engine.quit)
			lines.Add("  (the game has quit)");
		return string.Join(Environment.NewLine, lines);
	}
}
