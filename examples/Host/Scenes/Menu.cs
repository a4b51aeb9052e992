/*
 * Builds the menu scene's object graph in code. It first makes root objects for the cursor, the
 * camera rig, the background, split testing, world storage and music. Then it builds a UI tree of
 * panels, dialogs and template objects, and finally hands those objects to the menu component and
 * the splash screen. Buttons are wired through small actions that each add one component to the
 * button: either a message to a target or an activation switch for a panel. Most panels start
 * inactive and are shown and hidden by these switches; most messages go to the Menu object.
 */
using Blocksters.Terrain.chunk;
using UnityEngine;

namespace Host.Scenes
{
	/// <summary>
	/// The first scene, built in code as the scene file would hold it: title, main menu, settings,
	/// world list, new-world dialog, question and error dialogs, loading screen.
	/// </summary>
	public static class Menu
	{
		public static void Build()
		{
			// The cursor wakes first: the splash screen unlocks it when it is enabled.
			Object("Cursor", null).AddComponent<UICustomCursor>();

			// The camera is a child of the pivot, and the tilt component is given the pivot's
			// transform, not the camera's.
			GameObject pivot = Object("CameraPivot", null);
			GameObject camera = Object("MainCamera", pivot);
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			pivot.AddComponent<CameraTiltMenu>().cameraPivot = pivot.transform;

			GameObject background = Object("Background", null);
			background.AddComponent<MeshRenderer>();
			background.AddComponent<MenuBackground>();

			// Split tests, and the retention goals tracked at each start of the game.
			Object("ABTesting", null).AddComponent<ABTestingManager>();
			GameObject retention = Object("Retention", null);
			retention.AddComponent<SplitforceVariant>().variantName = "Retention";
			retention.AddComponent<TrackRetention>().experiment = "Retention";

			// One WorldManager serves the installer, the world list, the new-world dialog and the
			// menu itself.
			var worlds = Object("Worlds", null).AddComponent<WorldManager>();
			var install = Object("InstallVersion", null).AddComponent<InstallVersion>();
			install.version = Resources.Load<TextAsset>("Version");
			install.worldManager = worlds;
			GameObject backSound = Object("BackSound", null);
			backSound.AddComponent<AudioSource>().clip = new AudioClip { name = "menu music" };

			GameObject ui = Object("UI", null);
			ui.AddComponent<UIPanel>();
			var menu = Object("Menu", ui).AddComponent<MenuActions>();
			// m, the Menu object, is the target of most button messages below.
			GameObject m = menu.gameObject;

			// Title screen: logo, news and the main menu, shown by the splash screen.
			GameObject title = Object("Title", ui, false);
			var logo = Object("Logo", title).AddComponent<Logo>();
			// Label returns the UILabel, but the logo takes the label's game object, as it does
			// for the glow sprite.
			logo.titleText = Label(logo.gameObject, "Text", "TITLE").gameObject;
			var glow = Object("Glow", logo.gameObject).AddComponent<UISprite>();
			glow.spriteName = "title glow";
			logo.titleTextGlow = glow.gameObject;
			GameObject news = Object("News", title);
			Label(news, "Text", "News");
			GameObject main = Object("Main", title);

			// These panels start inactive; Main is active itself but sits under the inactive
			// Title.
			GameObject settings = Object("Settings", ui, false);
			GameObject profiles = Object("Profiles", ui, false);
			GameObject newWorld = Object("NewWorld", ui, false);
			GameObject error = Object("Error", ui, false);
			GameObject unlock = Object("Unlock", ui, false);
			Label(unlock, "Text", "Unlocked");

			// Actions run in the order given, so Play first adds the switch that shows the world
			// list and then the one that hides the main menu. A button with only switches gets no
			// UIButtonMessage.
			Button(main, "Play", "Play", Show(profiles), Hide(main));
			Button(main, "Settings", "Settings", Show(settings), Hide(main));
			Button(main, "Exit", "Exit", Message(m, "Exit"));

			Button(settings, "Reset", "Reset progress", Message(m, "ShowResetQuestion"));
			Button(settings, "Back", "Back", Hide(settings), Show(main));

			// The world list, with the buttons that make and play worlds.
			var list = profiles.AddComponent<UIWorldStorage>();
			list.worldManager = worlds;
			list.menu = menu;
			list.table = Object("List", profiles).AddComponent<UITable>();
			// The row template is made as a root object and passed through EngineLoop.AsPrefab.
			// The world list receives it as rowPrefab alongside the table.
			GameObject row = EngineLoop.AsPrefab(Object("WorldRow", null));
			row.AddComponent<UILabel>();
			row.AddComponent<UIButtonMessage>();
			list.rowPrefab = row;
			Button(profiles, "New", "New world", Show(newWorld));
			Button(profiles, "Play", "Play", Message(m, "LoadPlayScene"));
			Button(profiles, "Back", "Back", Hide(profiles), Show(main));

			// The new-world dialog over the list: name, seed and mode.
			var unique = newWorld.AddComponent<UniqueWorldName>();
			unique.worldManager = worlds;
			// This name label is also the menu's worldName below, so the dialog and the menu share
			// one label.
			unique.label = Label(newWorld, "Name", "");
			UILabel seed = Label(newWorld, "Seed", "");
			GameObject modes = Object("Mode", newWorld);
			// All three modes share the Mode object as their radio root, with Story checked at the
			// start.
			UICheckbox story = Checkbox(modes, "Story", true);
			UICheckbox creative = Checkbox(modes, "Creative", false);
			UICheckbox hardcore = Checkbox(modes, "Hardcore", false);
			// Create first sends NewWorld to the menu, then hides the dialog.
			Button(newWorld, "Create", "Create", Message(m, "NewWorld"), Hide(newWorld));
			Button(newWorld, "Cancel", "Cancel", Hide(newWorld));

			Label(error, "Message", "");
			Button(error, "Ok", "OK", Message(m, "Ok"));

			GameObject question = Object("Question", ui, false);
			var confirm = question.AddComponent<UIConfirm>();
			confirm.label = Label(question, "Text", "");
			// The question's buttons message the Question object itself, not the menu. These are
			// the only calls that use Button's return value.
			confirm.yesButton = Button(question, "Yes", "Yes", Message(question, "Yes"));
			confirm.noButton = Button(question, "No", "No", Message(question, "No"));
			confirm.okButton = Button(question, "Ok", "OK", Message(question, "Ok"));

			// Shown for a moment when a world has been created.
			GameObject tweenWorld = Object("WorldCreated", ui, false);
			Label(tweenWorld, "Text", "World created");
			var tween = tweenWorld.AddComponent<UIButtonTween>();
			tween.eventReceiver = m;
			// When the tween finishes, the menu object receives DisableTweenWorld.
			tween.callWhenFinished = "DisableTweenWorld";

			GameObject loading = Object("Loading", ui, false);
			Label(loading, "Text", "Loading...");

			GameObject progress = EngineLoop.AsPrefab(Object("Progress", null));
			var bar = progress.AddComponent<LoadWithProgress>();
			bar.slider = progress.AddComponent<UISlider>();
			bar.lable = Label(progress, "Percent", "0%");
			GameObject hint = EngineLoop.AsPrefab(Object("Hint", null));
			Label(hint, "Text", "Hint");

			menu.mainGamePanel = main;
			menu.settingsGamePanel = settings;
			menu.profilesGamePanel = profiles;
			menu.profileNameGamePanel = newWorld;
			menu.loadingScreen = loading;
			menu.backSound = backSound;
			menu.worldName = unique.label;
			menu.worldSeed = seed;
			menu.worldTypeStory = story;
			menu.worldTypeCreative = creative;
			menu.worldTypeHardcore = hardcore;
			menu.exeption = error;
			// Looks up the label created under Error by its name, so this line depends on that
			// child staying named Message.
			menu.exeptionMessage = error.transform.Find("Message").GetComponent<UILabel>();
			menu.worldManager = worlds;
			menu.unlockWindow = unlock;
			menu.worldList = list;
			menu.target = new GameObject[0];
			menu.question = confirm;
			menu.progressBar = progress;
			menu.hintPrefab = hint;
			menu.tweenWorld = tweenWorld;

			// The splash screen is made last, after every panel it and the menu refer to exists.
			var splash = Object("Splash", ui).AddComponent<SplashScreen>();
			splash.titleScreen = title;
			splash.news = news;
		}

		/// <summary>
		/// The parent is set before the active state. Active defaults to true, so only objects
		/// passed false start hidden.
		/// </summary>
		static GameObject Object(string name, GameObject parent, bool active = true)
		{
			var go = new GameObject(name);
			if (parent != null)
				go.transform.parent = parent.transform;
			go.SetActive(active);
			return go;
		}

		static UILabel Label(GameObject parent, string name, string text)
		{
			var label = Object(name, parent).AddComponent<UILabel>();
			label.text = text;
			return label;
		}

		static UICheckbox Checkbox(GameObject group, string name, bool startsChecked)
		{
			GameObject go = Object(name, group);
			Label(go, "Label", name);
			var box = go.AddComponent<UICheckbox>();
			box.startsChecked = startsChecked;
			// Checkboxes made under one group all get that group's transform as radioButtonRoot.
			box.radioButtonRoot = group.transform;
			return box;
		}

		// A button: a caption, and what its click does, in order.
		static UIButtonMessage Button(GameObject parent, string name, string caption, params System.Action<GameObject>[] actions)
		{
			// Each action adds its component to the new button in order. The returned
			// UIButtonMessage exists only when a Message action was given, so buttons with only
			// Show or Hide actions have none to return.
			GameObject go = Object(name, parent);
			Label(go, "Label", caption);
			foreach (var add in actions)
				add(go);
			return go.GetComponent<UIButtonMessage>();
		}

		static System.Action<GameObject> Message(GameObject target, string function)
		{
			// Each call adds a separate component, so a button can carry several messages or
			// switches, one per action.
			return go => { var b = go.AddComponent<UIButtonMessage>(); b.target = target; b.functionName = function; };
		}

		static System.Action<GameObject> Show(GameObject target)
		{
			return go => { var b = go.AddComponent<UIButtonActivate>(); b.target = target; b.state = true; };
		}

		static System.Action<GameObject> Hide(GameObject target)
		{
			// Show and Hide differ only in the state written: true activates the target and false
			// deactivates it.
			return go => { var b = go.AddComponent<UIButtonActivate>(); b.target = target; b.state = false; };
		}
	}
}
