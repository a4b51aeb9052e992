using UnityEngine;

/// <summary>
/// The play scene's interface pieces: the held block shown in the block placers' hands, the
/// tutorial quests with their HUD button (shaking for attention) and hint labels, a keyboard step
/// for desktop players, a lantern on a rope that changes its hue, an ambient sound, the mesh check
/// (key O), the store's diamond window opened with it, the car's wipers and a play-mode checkbox.
/// </summary>
public static partial class PlayingMobile
{
	static partial void BuildInterface(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud)
	{
		int ground = TerrainLoader.instance != null ? TerrainLoader.instance.flatHeight : 4;
		var player = GameObject.FindWithTag("Player");

		// The block placers' hands show the held block as a textured cube.
		foreach (Placer placer in router.transform.Find("Tools").GetComponentsInChildren<Placer>(true))
			if (placer.GetType() == typeof(Placer)) {
				var hand = Child(placer.gameObject, "HandBlock");
				hand.AddComponent<MeshFilter>();
				hand.AddComponent<MeshRenderer>();
				var block = hand.AddComponent<HandBlock>();
				block.cubeMesh = new Mesh();
				block.materials = new[] { new Material { name = "Blocks" }, new Material { name = "Transparent" }, new Material { name = "Water" } };
				placer.handTool = hand;
			}

		// Tutorial quests: the quest button opens them, its hints and the completion text on the HUD.
		var tutorial = new GameObject("Tutorial");
		var controller = tutorial.AddComponent<QuestsController>();
		controller.quests = new GameObject[3];
		for (int i = 0; i < controller.quests.Length; i++) {
			controller.quests[i] = Child(tutorial, "Quest" + i);
			controller.quests[i].AddComponent<Quest>().title = "Tutorial " + i;
			controller.quests[i].SetActive(false);
		}
		// Desktop players get the keyboard step of the first quest.
		var quest = controller.quests[0].GetComponent<Quest>();
		var platformStep = controller.quests[0].AddComponent<PlatformQuestStep>();
		platformStep.platform = new[] { RuntimePlatform.WindowsPlayer, RuntimePlatform.OSXPlayer, RuntimePlatform.LinuxPlayer };
		platformStep.step = new Step(new QuestXml.Step { id = "Keyboard" }, quest);
		controller.completeText = Label(hud, "QuestComplete").gameObject;
		controller.hints = Label(hud, "Hints");
		controller.control = hud.transform.Find("Joystick").gameObject.AddComponent<TouchControl>();
		controller.questButtonObj = hud.transform.Find("ButtonQuests").gameObject;
		controller.questButton = controller.questButtonObj.AddComponent<UIWidget>();
		controller.questButtonObj.AddComponent<BoxCollider>();
		controller.questButtonObj.AddComponent<GUIShaking>().shake = true;
		controller.completeQuestEffect = Prefab("QuestCompleteEffect");
		controller.player = player.transform;
		GameObject.Find("Creatures").tag = "MOBManager";

		// A lantern hanging on a rope from the rope's anchor; its glass changes hue now and then.
		var rope = new GameObject("Rope");
		rope.transform.position = new Vector3(-2.5f, ground + 4f, 2.5f);
		rope.AddComponent<Rigidbody>().isKinematic = true;
		rope.AddComponent<LineRenderer>();
		var lantern = new GameObject("Lantern");
		lantern.transform.position = new Vector3(-2.5f, ground + 1f, 2.5f);
		lantern.AddComponent<Rigidbody>();
		lantern.AddComponent<MeshFilter>();
		var hue = lantern.AddComponent<RandomMaterialHue>();
		hue.material = lantern.AddComponent<MeshRenderer>().material;
		hue.ColorChangeTime = new MinMaxRange { rangeStart = 2f, rangeEnd = 5f };
		rope.AddComponent<RopeScript>().target = lantern.transform;

		// Birds heard a moment after the scene starts.
		var ambience = new GameObject("Ambience");
		ambience.AddComponent<AudioSource>();
		ambience.AddComponent<PlaySoundWithDelay>().sounds = new[] { new AudioClip { name = "birds", length = 3f } };

		new GameObject("MeshSearch").AddComponent<MeshSearch>();

		// The diamond packs come up with the store.
		settings.windows.Find(w => w.name == "Store").AddComponent<Enabler>().enableWith = settings.moreDiamondsWindow;

		// The car's wipers run at twice their speed.
		var wipers = GameObject.Find("Vehicles/Car").AddComponent<AnimationSpeedChanger>();
		wipers.animation = wipers.GetComponent<Animation>();
		wipers.animationName = "IdleWipers";
		wipers.speed = 2f;

		// Checking "Play" closes every window and goes back to play.
		var play = Child(hud, "PlayMode");
		Label(play, "Label").text = "Play";
		play.AddComponent<UICheckbox>();
		var message = play.AddComponent<UICheckboxMessage>();
		message.target = settings.gameObject;
		message.functionName = "GameMode";
	}
}
