using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// The play scene's combat, fire and fishing objects: the bow (a hotbar tool) with fire arrows, a
/// poison bow and a torch thrower shot by message, a creature, an enemy archer (shot by message), a
/// swimming mob, a fireworks launcher and a fireworks show, a fire block with its sound, a pond with
/// a fish, a fish on dry land, and the fishing rod (a hotbar tool) with bait.
/// The player looks along +Z from (0.5, 5.6, 0.5); the blocks are laid on the lanes the shots fly.
/// </summary>
public static partial class PlayingMobile
{
	static partial void BuildCombat(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud)
	{
		var root = new GameObject("Combat");
		root.AddComponent<CombatBlocks>();
		Transform cam = GameObject.Find("Player/Main Camera").transform;
		Transform tools = collector.equipment.tools;

		// The bow is a hotbar tool: selecting the Bow slot shows it and Fire1 shoots a fire arrow.
		Bow bow = router.bow;
		bow.transform.parent = tools;
		bow.transform.position = cam.position + Vector3.forward * 0.5f;
		bow.ammo = "Fire Arrow";
		bow.arrowPrefab = ArrowPrefab<FireArrow>("FireArrow", "Fire Arrow");
		Thrower(root, "PoisonBow", new Vector3(4.5f, 5.6f, 1f), ArrowPrefab<FireArrow>("PoisonedArrow", "Poisoned Arrow"), "Poisoned Arrow", 20f, collector);
		var torch = ArrowPrefab<FireHandTorch>("HandTorch", "Torch");
		torch.AddComponent<TorchFlyingAnimation>().motor = torch.GetComponent<ItemMotor>();
		Thrower(root, "TorchThrower", new Vector3(-3.5f, 5.6f, 1f), torch, "Torch", 10f, collector);

		// A creature in the bow's lane.
		var pig = AddCreature(root, "Pig", "Animal", new Vector3(0.5f, 5f, 6.5f), 10f, true);
		pig.GetComponent<BoxCollider>().size = new Vector3(1f, 2f, 1f);
		pig.AddComponent<SplitforceItemDropLoot>().lootDrop = new LootDrop { prefab = LootPrefab("AppleLoot", "Apple"), probability = 1f, count = 2 };

		// Fireworks launcher block with its three rockets on top.
		var launcherGo = Child(root, "FireworksLuncher");
		launcherGo.transform.position = new Vector3(2.5f, 4.5f, 6.5f);
		var launcher = launcherGo.AddComponent<FireworksLuncher>();
		launcher.minTime = 1f; launcher.maxTime = 2f; launcher.minForce = 6f; launcher.maxForce = 8f;
		var explosion = EngineLoop.AsPrefab(new GameObject("Explosion"));
		explosion.AddComponent<Explosion>();
		launcher.rocket1 = Rocket(launcherGo, "Rocket1", -0.3f, explosion);
		launcher.rocket2 = Rocket(launcherGo, "Rocket2", 0f, explosion);
		launcher.rocket3 = Rocket(launcherGo, "Rocket3", 0.3f, explosion);

		// An archer behind the pig, with its own quiver, shooting enemy fire arrows back along the lane at the player.
		var enemyArrow = EngineLoop.AsPrefab(new GameObject("EnemyArrow"));
		enemyArrow.AddComponent<ItemMotor>();
		var arrowBox = enemyArrow.AddComponent<BoxCollider>();
		arrowBox.isTrigger = true;
		arrowBox.size = new Vector3(0.3f, 0.3f, 0.3f);
		enemyArrow.AddComponent<AudioSource>().clip = new AudioClip { name = "ArrowHit" };
		var arrowScript = enemyArrow.AddComponent<EnemyArrow>();
		arrowScript.name = "Fire Arrow";
		arrowScript.hitEffect = EngineLoop.AsPrefab(new GameObject("ArrowHitEffect"));
		var archer = Thrower(root, "EnemyBow", new Vector3(0.5f, 6f, 12.5f), enemyArrow, "Fire Arrow", 30f, null);
		archer.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		var quiver = archer.gameObject.AddComponent<ItemStorage>();
		quiver.size = 1;
		archer.collector = archer.gameObject.AddComponent<InventoryCollector>();
		archer.collector.storages = new[] { quiver };
		Give(archer.collector, "Fire Arrow", 10);
		new GameObject("LootSounds") { tag = "LootSounds" }.AddComponent<AudioSource>();

		// A mob in the pond whose sound loops while it swims.
		var swimmer = Child(root, "SwimmingMob");
		swimmer.tag = "Enemy";
		swimmer.transform.position = new Vector3(-0.5f, 3.5f, 3.5f);
		swimmer.AddComponent<CharacterMotor>();
		var splash = swimmer.AddComponent<AudioSource>();
		splash.clip = new AudioClip { name = "Swim" };
		splash.loop = true;
		swimmer.AddComponent<MobShipSound>();

		// The fireworks display of the menu: rockets launched every few seconds.
		var show = Child(root, "FireworksShow");
		show.transform.position = new Vector3(8.5f, 6f, 12.5f);
		var rocket = EngineLoop.AsPrefab(new GameObject("ShowRocket"));
		rocket.AddComponent<Rigidbody>().useGravity = false;
		rocket.AddComponent<AudioSource>();
		var menuRocket = rocket.AddComponent<FireworksMenu>();
		menuRocket.hitEffects = new[] { explosion };
		menuRocket.startSounds = new[] { new AudioClip { name = "Launch" } };
		menuRocket.explotionSounds = new[] { new AudioClip { name = "Bang" } };
		show.AddComponent<FireworksLuncherMenu>().rockets = new[] { rocket };

		// Fire block with its animated texture and its sound, which plays while the block is lit.
		var fireGo = Child(root, "Fire");
		fireGo.transform.position = new Vector3(-1.5f, 4.5f, 6.5f);
		var fireAnim = fireGo.AddComponent<FireAnimator>();
		fireAnim.fireMaterial = new Material();
		var fireSound = fireGo.AddComponent<FireSoundLight>();
		fireSound.soundsSource = fireGo.AddComponent<AudioSource>();
		fireSound.soundsSource.clip = new AudioClip { name = "FireLoop" };
		fireSound.soundsSource.loop = true;
		fireSound.MinLight = new Color32(128, 64, 0, 255);

		// Pond with a fish that bites the hook; a fish on dry land.
		var fishLoot = LootPrefab("FishLoot", "Fish");
		var fish = AddCreature(root, "Fish", "Animal", new Vector3(0.5f, 2.5f, 4.5f), 10f, false);
		fish.GetComponent<Health>().fishingLoot = fishLoot;
		fish.AddComponent<AICharacterMotor>();
		fish.AddComponent<MobLvl>();
		fish.AddComponent<KillOutsideWater>();
		fish.AddComponent<FishBite>();
		var stranded = AddCreature(root, "StrandedFish", "Animal", new Vector3(6.5f, 4.5f, 2.5f), 10f, false);
		stranded.AddComponent<AICharacterMotor>();
		stranded.AddComponent<MobLvl>();
		var dry = stranded.AddComponent<KillOutsideWater>();
		dry.timeBeforeDamage = 1f;
		dry.damage = 1f;

		// The fishing rod: a hotbar tool, its hand model on the camera, the bait label, the bite bar
		// and the cooldown on the HUD.
		var rodGo = Child(tools.gameObject, "Fishing Rod");
		var rod = rodGo.AddComponent<FishRodInput>();
		var model = Child(cam.gameObject, "FishRod");
		model.transform.localPosition = new Vector3(0.3f, -0.2f, 0.5f);
		var fishRod = model.AddComponent<FishRod>();
		fishRod.animation = model.AddComponent<Animation>();
		fishRod.endPoint = Child(model, "EndPoint").transform;
		fishRod.endPoint.localPosition = new Vector3(0f, 0.3f, 0.5f);
		fishRod.throwAnimationLength = 1f;
		rod.fishRodHandTool = cam.gameObject;
		rod.inventory = collector;
		rod.reach = 5f;
		rod.label = Label(hud, "BaitLabel");
		rod.biteHpValue = Bar(hud, "BiteBar");
		rod.displayValues = new FishRodInput.BiteHpDisplayValues {
			biteBackHpDisplay = Child(hud, "BiteBack"), biteFullHpDisplay = Child(hud, "BiteFull"), biteEmptyHpDisplay = Child(hud, "BiteEmpty") };
		rod.SetUpHpBar(false);
		var cooldownGo = Child(hud, "Cooldown");
		rod.indicator = cooldownGo.AddComponent<Cooldown>();
		rod.indicator.icon = Child(cooldownGo, "Icon").AddComponent<UISprite>();
		rod.indicator.fill = Child(cooldownGo, "Fill").AddComponent<UIFilledSprite>();
		rod.iconName = "Fishing Rod";
		rod.floatBounceTime = new MinMaxRange { rangeStart = 3f, rangeEnd = 3f };
		rod.floatBounceForce = new MinMaxRange { rangeStart = 0.5f, rangeEnd = 0.5f };
		rod.floatBounceAmplitude = new MinMaxRange { rangeStart = 0.5f, rangeEnd = 0.5f };
		rod.chance = 100;
		rod.coolDown = 1f;
		rod.floatThrowDelay = 0.5f;
		rod.loot = new[] { new LootDrop { prefab = LootPrefab("BaitLoot", "Bait"), probability = 0.5f, count = 3 } };
		rod.floatObject = EngineLoop.AsPrefab(new GameObject("Float"));
		rod.floatObject.AddComponent<ItemMotor>();
		rod.floatObject.AddComponent<Float>();
		rod.floatObject.AddComponent<AudioSource>().clip = new AudioClip { name = "Splash" };
		rod.hookObject = new GameObject("Hook");
		rod.hookObject.AddComponent<ItemMotor>();
		rod.hookObject.AddComponent<Hook>().endPoint = Child(rod.hookObject, "EndPoint").transform;
		EngineLoop.AsPrefab(rod.hookObject);
		rod.floatFishingLine = LinePrefab("FloatLine");
		rod.hookFishingLine = LinePrefab("HookLine");
		rodGo.SetActive(false);

		var text = hud.AddComponent<CombatHud>();
		text.label = Label(hud, "CombatLabel");
		text.blocks = Label(hud, "BlocksLabel");
		text.pig = pig.GetComponent<Health>();
		text.fish = fish.GetComponent<Health>();
		text.stranded = stranded.GetComponent<Health>();
		text.collector = collector;
		text.rod = rod;
		text.fire = fireSound;
		text.fireMaterial = fireAnim.fireMaterial;
		text.swimSound = splash;

		Give(collector, "Bow", 1);
		Give(collector, "Fire Arrow", 5);
		Give(collector, "Fishing Rod", 1);
		Give(collector, "Poisoned Arrow", 5);
		Give(collector, "Torch", 5);
	}

	static GameObject ArrowPrefab<T>(string objectName, string itemName) where T : Arrow
	{
		var go = EngineLoop.AsPrefab(new GameObject(objectName));
		go.AddComponent<ItemMotor>();
		var box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(0.3f, 0.3f, 0.3f);
		go.AddComponent<T>().name = itemName;
		return go;
	}

	static Bow Thrower(GameObject root, string name, Vector3 position, GameObject prefab, string ammo, float speed, InventoryCollector collector)
	{
		var bow = Child(root, name).AddComponent<Bow>();
		bow.transform.position = position;
		bow.arrowPrefab = prefab;
		bow.ammo = ammo;
		bow.speed = speed;
		bow.collector = collector;
		return bow;
	}

	static GameObject AddCreature(GameObject root, string name, string tag, Vector3 position, float health, bool removeOnDeath)
	{
		var go = Child(root, name);
		go.tag = tag;
		go.transform.position = position;
		go.AddComponent<BoxCollider>();
		var h = go.AddComponent<Health>();
		h.maxHealth = h.health = health;
		MOBTypes kind;
		if (System.Enum.TryParse(name, out kind))
			h.mob = (byte)kind;
		go.AddComponent<Creature>().removeOnDeath = removeOnDeath;
		return go;
	}

	static GameObject Rocket(GameObject launcher, string name, float x, GameObject explosion)
	{
		var go = Child(launcher, name);
		go.transform.localPosition = new Vector3(x, 0.7f, 0f);
		var motor = go.AddComponent<ItemMotor>();
		motor.gravity = 2f;
		motor.enabled = false;
		var box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(0.3f, 0.3f, 0.3f);
		go.AddComponent<AudioSource>();
		var fw = go.AddComponent<Fireworks>();
		fw.name = "Fireworks";
		fw.hitEffects = new[] { explosion };
		fw.startSounds = new[] { new AudioClip { name = "Launch" } };
		fw.explotionSounds = new[] { new AudioClip { name = "Bang" } };
		fw.enabled = false;
		return go;
	}

	static GameObject LootPrefab(string name, string item)
	{
		var go = EngineLoop.AsPrefab(new GameObject(name));
		go.AddComponent<Loot>().item = InvDatabase.FindByName(item);
		return go;
	}

	static GameObject LinePrefab(string name)
	{
		var go = new GameObject(name);
		var wave = Child(go, "Wave");
		wave.AddComponent<LineRenderer>();
		wave.AddComponent<LineWave>();
		return EngineLoop.AsPrefab(go);
	}

	/// <summary>Lays the blocks the combat objects stand on: the targets, the launcher, the fire and the pond.</summary>
	class CombatBlocks : MonoBehaviour
	{
		void Awake()
		{
			IWorld world = TerrainLoader.instance.world;
			world[0, 4, 8] = new Block(BlockTypes.Planks);
			world[4, 5, 4] = new Block(BlockTypes.Wood);
			world[-4, 5, 2] = new Block(BlockTypes.Wood);
			world[2, 4, 6] = new Block(BlockTypes.FireworksLuncher);
			world[-2, 4, 6] = new Block(BlockTypes.Fire, 0, new BlockLight(15, 8, 2));
			for (int x = -1; x <= 1; x++)
				for (int z = 3; z <= 5; z++)
					for (int y = 2; y <= 3; y++)
						world[x, y, z] = new Block(BlockTypes.Water);
		}
	}

	/// <summary>What the creature's own scripts would show: the OnFire it is sent, and its death (it is removed when it dies, if so set).</summary>
	class Creature : MonoBehaviour
	{
		public bool removeOnDeath;

		void Start()
		{
			Health health = GetComponent<Health>();
			health.OnDeath += () => {
				Debug.Log(name + " dies");
				if (removeOnDeath)
					Destroy(gameObject);
			};
		}

		void OnFire(Block block)
		{
			Debug.Log(name + " is sent OnFire with " + block.type.name + ", health " + GetComponent<Health>().health);
		}
	}

	/// <summary>The fish's biting, as its creature brain would do it: a bite on the hook every few seconds while the hook is in the water near it.</summary>
	class FishBite : MonoBehaviour
	{
		public float damage = 1f, every = 2f, range = 5f;
		float waited;

		void Update()
		{
			Hook hook = Hook.bite != null ? Hook.bite.GetComponent<Hook>() : null;
			if (hook == null || hook.input == null || (hook.transform.position - transform.position).magnitude > range
				|| TerrainLoader.instance.world[Vector3i.Floor(hook.transform.position)].type != BlockTypes.Water) {
				waited = 0f;
				return;
			}
			waited += Time.deltaTime;
			if (waited >= every) {
				waited = 0f;
				Debug.Log(name + " bites the hook");
				hook.Bite(-damage, GetComponent<Health>());
			}
		}
	}

	/// <summary>A firework's explosion effect: reports where it bursts and fades after a second.</summary>
	class Explosion : MonoBehaviour
	{
		void Start()
		{
			Vector3 p = transform.position;
			Debug.Log("Firework explodes at (" + p.x.ToString("0.0") + ", " + p.y.ToString("0.0") + ", " + p.z.ToString("0.0") + ")");
			Destroy(gameObject, 1f);
		}
	}

	/// <summary>The combat HUD text: creature and fish health, the fishing state, the fire's texture and sound, the swimming mob's sound.</summary>
	class CombatHud : MonoBehaviour
	{
		public UILabel label, blocks;
		public Health pig, fish, stranded;
		public InventoryCollector collector;
		public FishRodInput rod;
		public FireSoundLight fire;
		public Material fireMaterial;
		public AudioSource swimSound;

		void Update()
		{
			label.text = "Pig " + (pig != null ? pig.health.ToString("0") : "gone")
				+ ", fish " + (fish != null ? fish.health.ToString("0") : "caught")
				+ ", stranded fish " + (stranded != null ? stranded.health.ToString("0") : "gone")
				+ "; bait " + collector.Count("Bait", 0) + ", fish caught " + collector.Count("Fish", 0)
				+ ", rod uses " + collector.Count("Fishing Rod", 0)
				+ ", bite bar " + (rod.displayValues.biteBackHpDisplay.activeSelf ? rod.curBiteHealth.ToString("0") + "/" + rod.maxBiteHealth.ToString("0") : "hidden")
				+ "; fire offset " + fireMaterial.GetTextureOffset("_MainTex").y.ToString("0.0")
				+ ", fire sound " + (fire.soundPlaying ? "on " : "off ") + fire.soundsSource.volume.ToString("0.00")
				+ "; swimming mob sound " + (swimSound.isPlaying ? "on" : "off");
			IWorld world = TerrainLoader.instance.world;
			blocks.text = "Blocks: bow target " + world[0, 4, 8].type.name + ", poison target " + world[4, 5, 4].type.name
				+ ", torch target " + world[-4, 5, 2].type.name + ", launcher " + world[2, 4, 6].type.name;
		}
	}
}
