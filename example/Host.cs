using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Does the engine host's part for the project's scripts: loads the scenes, turns typed commands
/// into the players' input and the physics triggers, and runs the frames as the engine does.
/// </summary>
public static class Host
{
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

	/// <summary>Replaces the scene with level 0 (the menu) or level 2 (the match).</summary>
	public static void loadLevel(int level)
	{
		foreach (GameObject gameObject in Scene.objects.ToArray())
		{
			if (gameObject)
			{
				Object.Destroy(gameObject);
			}
		}
		started.Clear();
		Application.levelToLoad = -1;
		if (level == 0)
		{
			Scenes.menu();
		}
		else if (level == 2)
		{
			Scenes.match();
		}
		else
		{
			Console.WriteLine("no level " + level);
		}
	}

	/// <summary>
	/// Awake and then Start once for each script before its first Update, then FixedUpdate, Update
	/// and OnGUI; after the frame, a level asked for replaces the scene.
	/// </summary>
	public static void frame()
	{
		Input.nextFrame();
		GUI.drawn.Clear();
		MonoBehaviour[] scripts = Scene.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
		foreach (MonoBehaviour script in scripts.Where(s => !started.Contains(s)))
		{
			send(script, "Awake");
		}
		foreach (MonoBehaviour script in scripts)
		{
			if (started.Add(script))
			{
				send(script, "Start");
			}
		}
		foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" })
		{
			foreach (MonoBehaviour script in scripts)
			{
				send(script, message);
			}
		}
		if (Application.levelToLoad >= 0)
		{
			loadLevel(Application.levelToLoad);
		}
	}

	/// <summary>Calls the script's message, if it has one; an exception in it is printed and the frame goes on.</summary>
	static void send(MonoBehaviour script, string message, params object[] args)
	{
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (!script || method == null)
		{
			return;
		}
		try
		{
			method.Invoke(script, args);
		}
		catch (TargetInvocationException e)
		{
			Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (in " + script.GetType().Name + "." + message + ")");
		}
	}

	/// <summary>Runs one typed command; false once the player has quit.</summary>
	public static bool command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.Length == 0 ? "" : words[0])
		{
		case "":
			break;
		case "press":
			Input.press(words[1]);
			break;
		case "axis":
			Input.setAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
			break;
		case "click":
			Input.click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
			break;
		case "enter":
		case "exit":
			// Player N's character starts or stops touching the named object.
			Collider other = GameObject.Find(words[2]).GetComponent<Collider>();
			foreach (MonoBehaviour script in GameObject.Find("Player" + words[1]).GetComponents<MonoBehaviour>())
			{
				send(script, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
			}
			break;
		case "frame":
			for (int k = words.Length > 1 ? int.Parse(words[1]) : 1; k > 0 && !Application.quitRequested; k--)
			{
				frame();
			}
			foreach (string drawn in GUI.drawn)
			{
				Console.WriteLine(drawn);
			}
			break;
		case "tree":
			foreach (GameObject gameObject in Scene.objects)
			{
				Transform parent = gameObject.transform.parent;
				Console.WriteLine(gameObject.name + " in " + (parent ? parent.gameObject.name : "scene") + " at " + gameObject.transform.position);
			}
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
		return !Application.quitRequested;
	}
}
