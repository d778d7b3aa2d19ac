using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part for the game's scripts: starts at level 0, runs frames at a fixed step and
/// passes the typed commands on as input, until standard input ends.
/// </summary>
public static class Host
{
	const string Usage = "commands: load N, dog N, drag NAME X Y, click NAME METHOD [N], key Escape, wait S, show NAME";

	public static void Main()
	{
		Engine.loader = Levels.Build;
		Engine.Start(0);
		Console.WriteLine(Usage);
		for (string line; (line = Console.ReadLine()) != null;)
			Run(line);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length == 0 ? "" : words[0])
			{
			case "":
				break;
			case "load":
				// The level is built at the end of one frame, and its scripts start in the next.
				Application.LoadLevel(int.Parse(words[1]));
				Engine.Frame();
				Engine.Frame();
				break;
			case "dog":
				// The home screen's choice of dog, which is not among these scripts.
				GameManager.Instance.selDog = int.Parse(words[1]);
				break;
			case "drag":
				Drag(Find(words[1]), Camera.main.WorldToScreenPoint(new Vector3(Number(words[2]), Number(words[3]), 0)));
				break;
			case "click":
				Find(words[1]).SendMessage(words[2], words.Length > 3 ? int.Parse(words[3]) : null);
				Engine.Frame();
				break;
			case "key":
				var key = Enum.Parse<KeyCode>(words[1]);
				Input.held.Add(key);
				Engine.Frame();
				Input.held.Remove(key);
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				break;
			case "show":
				Show(Find(words[1]));
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
			}
		}
		catch (Exception exception)
		{
			Console.WriteLine("failed: " + exception.Message + " (" + Usage + ")");
		}
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object named " + name);

	/// <summary>
	/// Presses on the object, moves the pointer to the screen point over five frames, releases.
	/// </summary>
	static void Drag(GameObject target, Vector3 to)
	{
		var from = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.mousePosition = from;
		Engine.pressed = target;
		Engine.Frame();
		for (int i = 1; i <= 5; i++)
		{
			Input.mousePosition = from + (to - from) * (i / 5f);
			Engine.Frame();
		}
		Engine.pressed = null;
		Engine.Frame();
	}

	static void Show(GameObject target)
	{
		var transform = target.transform;
		var text = target.name + ": position " + transform.position + " rotation " + transform.eulerAngles + " scale " + transform.localScale;
		if (target.renderer != null)
			text += " order " + target.renderer.sortingOrder;
		if (target.GetComponent<tk2dSprite>() is tk2dSprite sprite)
			text += " sprite " + (sprite.spriteName ?? "none");
		if (target.audio != null)
			text += target.audio.isPlaying ? " sound playing" : " sound stopped";
		if (target.particleSystem != null)
			text += target.particleSystem.isPlaying ? " particles playing" : " particles stopped";
		Console.WriteLine(text);
	}
}
