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
			EngineLoop.Quit();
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
		internal const float Frame = 1f / 30f;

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
					case "click": Notify(Find(rest), "OnClick", null); break;
					case "press": Press(Find(rest), true); break;
					case "release": Press(Find(rest), false); break;
					case "drag": Drag(Find(words[1]), Find(words[2])); break;
					case "type": TypeText(Find(words[1]), rest.Substring(words[1].Length).Trim()); break;
					case "button": Input.SetButton(words[1], words[2] == "down"); break;
					case "key": Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true), words[2] == "down"); break;
					case "touch": Touch(words); break;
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
					case "aim": AimCommand.Run(words.Skip(1).ToArray()); break;
					default: output.WriteLine("Unknown command: " + words[0]); break;
				}
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is KeyNotFoundException || e is InvalidCastException)
			{
				output.WriteLine("Error: " + e.Message);
			}
			return true;
		}

		/// <summary>`touch X Y DX DY`: one finger moving on the screen, until `touch up`; NGUI's touch follows it.</summary>
		static void Touch(string[] words)
		{
			Input.touches.Clear();
			if (words[1] == "up") return;
			float[] v = Floats(words.Skip(1).Take(4));
			Input.touches.Add(new UnityEngine.Touch { position = new Vector2(v[0], v[1]), deltaPosition = new Vector2(v[2], v[3]), phase = TouchPhase.Moved });
			UICamera.currentTouch.pos = UICamera.lastTouchPosition = new Vector2(v[0], v[1]);
			UICamera.currentTouch.totalDelta += new Vector2(v[2], v[3]);
		}

		static float[] Floats(IEnumerable<string> words)
		{
			return words.Select(w => float.Parse(w, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
		}

		/// <summary>A vector written X,Y.</summary>
		static Vector2 Vector(string xy)
		{
			float[] v = Floats(xy.Split(','));
			return new Vector2(v[0], v[1]);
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

		/// <summary>An event as NGUI sends it: from the scene's UI camera, which is the current camera meanwhile.</summary>
		static void Notify(GameObject go, string method, object arg)
		{
			UICamera ui = UnityEngine.Object.FindObjectOfType<UICamera>();
			UICamera.currentCamera = ui != null ? ui.GetComponent<Camera>() : null;
			go.SendMessage(method, arg, SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>
		/// A press on go, or its release over go or another object, as NGUI sends them: the touch keeps the
		/// pressed object until OnPress(false) has gone out; a press restarts its time and movement.
		/// </summary>
		static void Press(GameObject go, bool pressed, GameObject over = null)
		{
			UICamera.MouseOrTouch touch = UICamera.currentTouch;
			touch.pressed = go;
			touch.current = over ?? go;
			if (pressed) {
				touch.dragged = go;
				touch.totalDelta = Vector2.zero;
				touch.startTime = Time.time;
			}
			Notify(go, "OnPress", pressed);
			if (!pressed)
				touch.pressed = touch.dragged = null;
		}

		/// <summary>`drag FROM TO`: a press on FROM that moves (OnDrag) and is let go on TO, which gets OnDrop(FROM).</summary>
		static void Drag(GameObject from, GameObject to)
		{
			Press(from, true);
			Notify(from, "OnDrag", Vector2.zero);
			Press(from, false, to);
			Notify(to, "OnDrop", from);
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
				MethodInfo info = null;
				for (Type t = m.GetType(); t != null && info == null; t = t.BaseType)
					info = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 1);
				if (info == null)
					continue;
				Type type = info.GetParameters()[0].ParameterType;
				value = type.IsEnum ? Enum.Parse(type, arg, true) : type == typeof(string) || type == typeof(object) ? arg
					: typeof(Component).IsAssignableFrom(type) ? Find(arg).GetComponent(type)
					: type == typeof(GameObject) ? Find(arg)
					: type == typeof(Vector2) ? Vector(arg)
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
