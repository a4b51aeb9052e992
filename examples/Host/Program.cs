using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The program's start: builds a scene in code, starts it, then reads commands from standard
	/// input, one a line, until quit or the end of input.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			RegisterScenes();
			EngineLoop.LoadScene(args.Length > 0 ? args[0] : "Menu");
			string line;
			while ((line = Console.In.ReadLine()) != null)
				if (!Commands.Run(line, Console.Out))
					break;
			return 0;
		}

		public static void RegisterScenes()
		{
			EngineLoop.RegisterScene("Menu", Scenes.Menu.Build);
			EngineLoop.RegisterScene("PlayingMobile", global::PlayingMobile.Build);
		}
	}

	/// <summary>The host's commands (see README).</summary>
	public static class Commands
	{
		const float Frame = 1f / 30f;

		/// <summary>Runs one command line; false when the program should end.</summary>
		public static bool Run(string line, TextWriter output)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#"))
				return true;
			string rest = line.Trim().Substring(words[0].Length).Trim();
			try
			{
				switch (words[0])
				{
					case "quit": return false;
					case "frames": for (int i = int.Parse(words[1]); i > 0; i--) EngineLoop.RunFrame(Frame); break;
					case "seconds": EngineLoop.RunSeconds(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture), Frame); break;
					case "click": Find(rest).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver); break;
					case "press": Press(Find(rest), true); break;
					case "release": Press(Find(rest), false); break;
					case "type": TypeText(Find(words[1]), rest.Substring(words[1].Length).Trim()); break;
					case "button": Input.SetButton(words[1], words[2] == "down"); break;
					case "key": Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true), words[2] == "down"); break;
					case "send": Send(Find(words[1]), words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null); break;
					case "load": EngineLoop.LoadScene(words[1]); break;
					case "screen": Screen(output); break;
					case "tree": Tree(output); break;
					case "prefs": foreach (var p in PlayerPrefs.All()) output.WriteLine(p.Key + " = " + p.Value); break;
					// Library commands: `bt LIBRARY TREETYPE TICKS` (one line a library), `rain TICKS`.
					case "bt" when words[1] == "creatures": BtCreaturesCommand.Run(words.Skip(2).ToArray()); break;
					case "bt" when words[1] == "pets": BtPetsCommand.Run(words.Skip(2).ToArray()); break;
					case "bt" when words[1] == "wildangry": BtWildAngryCommand.Run(words.Skip(2).ToArray()); break;
					case "rain": RainCommand.Run(words.Skip(1).ToArray()); break;
					default: output.WriteLine("Unknown command: " + words[0]); break;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is KeyNotFoundException)
			{
				output.WriteLine("Error: " + e.Message);
			}
			return true;
		}

		/// <summary>The active object at a path of names from a root, such as UI/Title/Main/Play.</summary>
		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			foreach (GameObject root in EngineLoop.Roots().Where(g => g.activeInHierarchy && g.name == names[0]))
			{
				Transform t = root.transform;
				for (int i = 1; i < names.Length && t != null; i++)
					t = t.Cast<Transform>().FirstOrDefault(c => c.gameObject.activeInHierarchy && c.name == names[i]);
				if (t != null)
					return t.gameObject;
			}
			throw new KeyNotFoundException("No active object at " + path);
		}

		static void Press(GameObject go, bool pressed)
		{
			UICamera.currentTouch.pressed = pressed ? go : null;
			UICamera.currentTouch.current = go;
			go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
		}

		static void TypeText(GameObject go, string text)
		{
			UILabel label = go.GetComponent<UILabel>() ?? go.GetComponentInChildren<UILabel>();
			if (label == null)
				throw new ArgumentException(go.name + " has no label");
			label.text = text;
		}

		/// <summary>Sends a message with the argument read as the type the receiving method takes.</summary>
		static void Send(GameObject go, string method, string arg)
		{
			if (arg == null)
			{
				go.SendMessage(method);
				return;
			}
			object value = arg;
			foreach (MonoBehaviour m in go.GetComponents<MonoBehaviour>())
			{
				MethodInfo info = m.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 1);
				if (info == null)
					continue;
				Type type = info.GetParameters()[0].ParameterType;
				value = type.IsEnum ? Enum.Parse(type, arg, true) : type == typeof(string) || type == typeof(object) ? arg
					: Convert.ChangeType(arg, type, System.Globalization.CultureInfo.InvariantCulture);
				break;
			}
			go.SendMessage(method, value);
		}

		static IEnumerable<Transform> Active(Transform t)
		{
			if (!t.gameObject.activeInHierarchy)
				yield break;
			yield return t;
			foreach (Transform child in t)
				foreach (Transform d in Active(child))
					yield return d;
		}

		static string PathOf(Transform t)
		{
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		/// <summary>What a player would see: every active, not faded-out label's text, in hierarchy order.</summary>
		static void Screen(TextWriter output)
		{
			foreach (GameObject root in EngineLoop.Roots())
				foreach (Transform t in Active(root.transform))
					foreach (UILabel label in t.GetComponents<UILabel>())
						if (label.enabled && label.alpha > 0f && !string.IsNullOrEmpty(label.text))
							output.WriteLine("[" + PathOf(t) + "] " + label.text.Replace("\n", " / "));
		}

		/// <summary>Active objects and their components.</summary>
		static void Tree(TextWriter output)
		{
			foreach (GameObject root in EngineLoop.Roots())
				foreach (Transform t in Active(root.transform))
				{
					int depth = PathOf(t).Count(c => c == '/');
					var parts = t.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name);
					output.WriteLine(new string(' ', depth * 2) + t.name + (parts.Any() ? "  [" + string.Join(", ", parts) + "]" : ""));
				}
		}
	}
}
