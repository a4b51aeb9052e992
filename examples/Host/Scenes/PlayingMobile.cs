using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain.chunk;

/// <summary>
/// The play scene: the world of the persistence the menu set (a small flat world when new), the
/// player with health, hunger, mana and inventory, the input router with the held tools, the HUD,
/// a message window and the fortuna wheel, wired as the scripts' inspector fields need.
/// </summary>
public static partial class PlayingMobile
{
	public static void Build()
	{
		// World.
		var terrainGo = new GameObject("Terrain") { tag = "Terrain" };
		var terrain = terrainGo.AddComponent<TerrainLoader>();
		var master = new GameObject("MasterDatabase").AddComponent<MasterDatabase>();
		master.terrain = terrain;
		var database = master.gameObject.AddComponent<InvDatabase>();

		// Settings and windows.
		var settingsGo = new GameObject("Settings") { tag = "Settings" };
		var settings = settingsGo.AddComponent<Inventory>();
		settingsGo.AddComponent<UICustomCursor>().Locked = true;

		// Inventory: hotbar first, then the backpack.
		var invGo = new GameObject("Inventory") { tag = "Inventory" };
		var hotbar = invGo.AddComponent<ItemStorage>();
		hotbar.size = 9;
		var bag = invGo.AddComponent<InventoryStorage>();
		bag.size = 27;
		var equipment = invGo.AddComponent<InvEquipment>();
		equipment.hotbar = hotbar;
		var collector = invGo.AddComponent<InventoryCollector>();
		collector.storages = new ItemStorage[] { hotbar, bag };
		collector.equipment = equipment;

		// Player: motor, camera, health, hunger, mana.
		var playerGo = new GameObject("Player") { tag = "Player" };
		playerGo.transform.position = new Vector3(0.5f, terrain.flatHeight, 0.5f);
		playerGo.AddComponent<CharacterMotor>();
		var camGo = new GameObject("Main Camera") { tag = "MainCamera" };
		camGo.transform.parent = playerGo.transform;
		camGo.transform.localPosition = new Vector3(0f, 1.6f, 0f);
		camGo.AddComponent<Camera>();
		camGo.AddComponent<ControllerLook>();
		var healthGo = new GameObject("Health") { tag = "PlayerHealth" };
		healthGo.transform.parent = playerGo.transform;
		var health = healthGo.AddComponent<CharacterAttributeScaled>();
		var hungerGo = new GameObject("Hunger");
		hungerGo.transform.parent = playerGo.transform;
		var food = hungerGo.AddComponent<CharacterAttributeScaled>();
		var hungerRegen = hungerGo.AddComponent<CharacterAttributeRegen>();
		var hunger = hungerGo.AddComponent<PlayerHunger>();
		hunger.attribute = food;
		hunger.regen = hungerRegen;
		hunger.hungerRegen = hungerRegen;
		hunger.health = health;
		playerGo.AddComponent<CharacterData>().collector = collector;
		var mana = playerGo.AddComponent<CharStat>();
		playerGo.AddComponent<PlayerMana>().mana = mana;

		// HUD.
		var hud = new GameObject("HUD");
		settings.mainGUI = hud;
		var hudLabels = hud.AddComponent<HudValues>();
		hudLabels.health = health;
		hudLabels.food = food;
		hudLabels.mana = mana;
		hudLabels.equipment = equipment;
		hudLabels.healthLabel = Label(hud, "HealthLabel");
		hudLabels.hungerLabel = Label(hud, "HungerLabel");
		hudLabels.manaLabel = Label(hud, "ManaLabel");
		hudLabels.heldLabel = Label(hud, "HeldLabel");
		hudLabels.healthBar = Bar(hud, "HealthBar");
		hudLabels.hungerBar = Bar(hud, "HungerBar");
		hudLabels.manaBar = Bar(hud, "ManaBar");
		// NGUI's camera, from which the interface's events come.
		new GameObject("UI Camera").AddComponent<Camera>().gameObject.AddComponent<UICamera>();
		Notify.label = Label(hud, "Notice");
		Notify.label.gameObject.SetActive(false);
		var joystickGo = new GameObject("Joystick");
		joystickGo.transform.parent = hud.transform;
		var thumb = new GameObject("Thumb");
		thumb.transform.parent = joystickGo.transform;
		var joyCenter = joystickGo.AddComponent<UIJoystickCenter>();
		joyCenter.origin = thumb.transform;
		joyCenter.joy = thumb.AddComponent<UIJoystick>();
		joyCenter.collider = thumb;
		var crosshair = new GameObject("Crosshair");
		crosshair.transform.parent = hud.transform;
		crosshair.AddComponent<CrossController>();
		settings.JumpButton = Child(hud, "ButtonJump");
		settings.FlyButton = Child(hud, "ButtonFly");
		settings.GunButton = Child(hud, "ButtonGun");
		settings.GunButton.SetActive(false);
		settings.BowButton = Child(hud, "ButtonBow");
		settings.BowButton.SetActive(false);
		var xplay = hud.AddComponent<XPlaySliderBool>();
		xplay.leftJoy = joystickGo;
		xplay.crosshair = crosshair;
		xplay.bow = settings.BowButton;

		// Input router and the held tools below it.
		var inputGo = new GameObject("Input");
		var router = inputGo.AddComponent<EventFallthrough>();
		router.player = playerGo.transform;
		router.inventory = settings;
		router.collector = collector;
		router.moga = inputGo.AddComponent<MogaManager>();
		var tools = Child(inputGo, "Tools");
		equipment.tools = tools.transform;
		Child(tools, "Hand").AddComponent<Use>();
		var bowGo = Child(inputGo, "Bow");
		router.bow = bowGo.AddComponent<Bow>();
		router.bow.collector = collector;
		bowGo.SetActive(false);
		var gunGo = Child(inputGo, "Gun");
		router.gun = gunGo.AddComponent<GunInput>();
		gunGo.SetActive(false);

		// Message window: shown by its HUD button, hiding the HUD while open.
		var window = new GameObject("MessageWindow");
		window.AddComponent<MessageWindow>().mainGUI = hud;
		Close(window);
		WindowButton(hud, "ButtonMessages", window);
		settings.windows.Add(window);
		MessageItem(window, "Item1", InvDatabase.CreateItem("Diamond", 0, 5), true);
		MessageItem(window, "Item2", InvDatabase.CreateItem("Bread", 0, 2), true);
		MessageItem(window, "Item3", InvDatabase.CreateItem("Apple", 0, 1), false);
		window.SetActive(false);

		// Fortuna wheel, in front of its camera: a drag on the wheel spins it.
		var fortunaGo = new GameObject("Fortuna");
		var wheelCam = Child(fortunaGo, "WheelCamera").AddComponent<Camera>();
		var wheel = Child(fortunaGo, "Wheel");
		wheel.transform.localPosition = new Vector3(0f, 0f, 2f);
		wheel.AddComponent<BoxCollider>();
		var fortuna = fortunaGo.AddComponent<FortunaWheelController>();
		fortuna.databases = new InvDatabase[] { database };
		fortuna.items = new List<InvBaseItem>();
		fortuna.wheelItems = new List<InvBaseItem>();
		fortuna.wheel = wheel.transform;
		fortuna.wheelCamera = wheelCam;
		hudLabels.fortuna = fortuna;
		hudLabels.wheelLabel = Label(hud, "WheelLabel");

		// Starting items, into the hotbar first; the first slot is the held item.
		collector.Collect("Bread", 0, 5);
		collector.Collect("Bait", 0, 10);
		collector.Collect("Dirt", 0, 32);

		// Backpack window: a click on a slot picks its stack up, a click on another puts it down or
		// swaps, so items move between the backpack and the hotbar.
		var backpack = new GameObject("Backpack");
		WindowButton(hud, "ButtonBackpack", backpack);
		Close(backpack);
		settings.windows.Add(backpack);
		foreach (ItemStorage storage in collector.storages) {
			var row = Child(backpack, storage == hotbar ? "Hotbar" : "Bag");
			for (int i = 0; i < storage.usable; i++) {
				var slot = Child(row, "Slot" + i).AddComponent<UIItemSlot>();
				slot.storage = storage;
				slot.slot = i;
				slot.label = Label(slot.gameObject, "Count");
			}
		}
		backpack.SetActive(false);

		// Play-scene features add their objects here, each from its own PlayingMobile.<Area>.cs;
		// the building tools' items come first, so that they fill the hotbar.
		BuildAchievements(settings, collector, playerGo, hud);
		BuildQuests(settings, collector, router, hud);
		BuildStore(settings, collector, router, hud);
		BuildBuilding(settings, collector, router, hud);
		BuildVehicles(settings, collector, router, hud);
		BuildCombat(settings, collector, router, hud);
		BuildInterface(settings, collector, router, hud);
	}

	static partial void BuildAchievements(Inventory settings, InventoryCollector collector, GameObject player, GameObject hud);
	static partial void BuildQuests(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud);
	static partial void BuildStore(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud);
	static partial void BuildVehicles(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud);
	static partial void BuildBuilding(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud);
	static partial void BuildCombat(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud);
	static partial void BuildInterface(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud);

	static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>Gives count whole items, each with its full uses, as picking them up would.</summary>
	static void Give(InventoryCollector collector, string name, int count)
	{
		collector.Collect(name, 0, count * InvDatabase.FindByName(name).durability);
	}

	/// <summary>A HUD button that opens the window as the game opens its windows (Inventory.ShowWindow: the cursor is freed).</summary>
	static void WindowButton(GameObject hud, string name, GameObject window)
	{
		Child(hud, name).AddComponent<ShowsWindow>().window = window;
	}

	class ShowsWindow : MonoBehaviour
	{
		public GameObject window;

		void OnClick()
		{
			Inventory.Instance.ShowWindow(window);
		}
	}

	static UILabel Label(GameObject parent, string name)
	{
		return Child(parent, name).AddComponent<UILabel>();
	}

	static PetValueDisplay Bar(GameObject parent, string name)
	{
		var bar = Child(parent, name);
		var display = bar.AddComponent<PetValueDisplay>();
		display.adjust = 10f;
		display.target = Child(bar, "Fill").transform;
		display.targetMax = Child(bar, "Frame").transform;
		return display;
	}

	static void MessageItem(GameObject window, string name, InvGameItem item, bool visible)
	{
		var go = Child(window, name);
		var mi = go.AddComponent<MessageWindowItem>();
		mi.item = item;
		mi.color = Color.white;
		mi.icon = Child(go, "Icon").AddComponent<UISprite>();
		mi.count = Label(go, "Count");
		mi.visible = visible;
		mi.Activate();
	}

	/// <summary>The HUD's text: the player's values and bars as the HUD shows them, and the wheel.</summary>
	class HudValues : MonoBehaviour
	{
		public CharacterAttributeScaled health, food;
		public CharStat mana;
		public InvEquipment equipment;
		public FortunaWheelController fortuna;
		public UILabel healthLabel, hungerLabel, manaLabel, heldLabel, wheelLabel;
		public PetValueDisplay healthBar, hungerBar, manaBar;

		void Update()
		{
			healthLabel.text = "Health " + Mathf.CeilToInt(health.value) + "/" + health.MaxValue;
			hungerLabel.text = "Hunger " + food.value.ToString("0.00") + "/" + food.MaxValue;
			manaLabel.text = "Mana " + Mathf.CeilToInt(mana.Value) + "/" + mana.MaxValue;
			InvGameItem held = equipment.equipped;
			Use use = GetHeldUse();
			heldLabel.text = "Held " + (held != null ? held.name + " x" + held.stackCount : "Hand")
				+ (use != null ? (use.pressed ? " (pressed " : " (released ") + use.presses + ")" : "");
			healthBar.UpdateStat(health.value, health.MaxValue);
			hungerBar.UpdateStat(food.value, food.MaxValue);
			manaBar.UpdateStat(mana.Value, mana.MaxValue);
			if (fortuna != null)
				wheelLabel.text = "Wheel " + fortuna.wheel.localEulerAngles.z.ToString("0") + " deg, speed " + fortuna.speed.x.ToString("0.00");
		}

		Use GetHeldUse()
		{
			foreach (Use use in FindObjectsOfType(typeof(Use)))
				if (use.gameObject.activeInHierarchy)
					return use;
			return null;
		}
	}
}
