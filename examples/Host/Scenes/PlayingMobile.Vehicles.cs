using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Blocksters.MathLib;
using Blocksters.Terrain.chunk;

/// <summary>
/// The play scene's vehicles: a car (fuel in the inventory), a boat on a pond, a line of rails east
/// from beside the player's feet (at z = -1, out of the building and combat lanes ahead) with a
/// generator beside it and a T switch at its end, and the minecart tool that summons a cart onto
/// the rails, with the cart's HUD buttons.
/// </summary>
public static partial class PlayingMobile
{
	static partial void BuildVehicles(Inventory settings, InventoryCollector collector, EventFallthrough router, GameObject hud)
	{
		int ground = GameObject.FindWithTag("Terrain").GetComponent<TerrainLoader>().flatHeight;
		GameObject player = GameObject.FindWithTag("Player");
		GameObject.FindWithTag("MainCamera").AddComponent<CameraEffect>();
		settings.flight = player.AddComponent<Flight>();
		var root = new GameObject("Vehicles");
		var site = root.AddComponent<VehicleSite>();
		site.ground = ground;
		site.tracks = Child(root, "Track").transform;
		site.player = player.transform;
		site.where = Label(hud, "Where");

		// Car, with a can of fuel (ten uses) in the inventory.
		Give(collector, "Fuel", 1);
		var car = Child(root, "Car");
		car.transform.position = new Vector3(4.5f, ground, -8.5f);
		car.AddComponent<VehicleMotor>();
		var carScript = car.AddComponent<Car>();
		carScript.wheels = new[] { Child(car, "WheelFL"), Child(car, "WheelFR"), Child(car, "WheelBL"), Child(car, "WheelBR") };
		carScript.animation = car.AddComponent<Animation>();
		carScript.animation.clip = new AnimationClip { name = "Idle" };
		carScript.idleAnimationName = "Idle";
		carScript.idleWipersAnimationName = "IdleWipers";
		carScript.audioSource = Child(car, "Engine");
		carScript.audioSource.AddComponent<AudioSource>().clip = new AudioClip { name = "Engine" };
		carScript.filledBar = Child(hud, "FuelBar").AddComponent<UIFilledSprite>();
		carScript.countLabel = Label(hud, "Fuel");
		carScript.speedLabel = Label(hud, "Speed");

		// Boat on a pond west of the start (the site lays the pond and the track, see below).
		var boat = Child(root, "Boat");
		boat.transform.position = new Vector3(-9.5f, ground, -11.5f);
		boat.AddComponent<BoatMotor>();
		boat.AddComponent<Boat>();

		// Rail models (prefabs), the switch's sound, and the track: east from beside the player's
		// feet, a generator beside it, a T at its end whose right arm ends in the open and left arm
		// at a wall.
		new GameObject("DoorSound") { tag = "DoorSound" }.AddComponent<AudioSource>().clip = new AudioClip { name = "Door" };
		site.rails = new GameObject("Rail").AddComponent<Rails>();
		site.rails.railsDefault = RailModel("RailsDefault", RailsType.Type.RailsDefault);
		site.rails.rails90 = RailModel("Rails90", RailsType.Type.Rails90);
		site.rails.railsX = RailModel("RailsX", RailsType.Type.RailsX);
		site.rails.railsUp = RailModel("RailsUP", RailsType.Type.RailsUP);
		site.rails.railsT = RailModel("RailsT", RailsType.Type.RailsT);
		site.rails.railsSpeedUp = RailModel("RailsSpeedUp", RailsType.Type.RailsSpeedUp);
		site.rails.railsT.GetComponent<RailsType>().tRailsType = RailsType.TRails.Right;
		var leftT = RailModel("RailsTLeft", RailsType.Type.RailsT);
		foreach (GameObject t in new[] { site.rails.railsT, leftT }) {
			t.tag = "T_Rails";
			t.AddComponent<Animation>();
			t.GetComponent<RailsType>().tRailsLeft = leftT;
		}
		EngineLoop.AsPrefab(site.rails.gameObject);
		var speedUp = site.rails.railsSpeedUp.AddComponent<RailsSpeedUp>();
		speedUp.left = Child(site.rails.railsSpeedUp, "Left");
		speedUp.right = Child(site.rails.railsSpeedUp, "Right");
		// The minecart: its prefab, the tool that summons it (held with the Minecart item), the
		// HUD's summon button and the ride buttons.
		collector.Collect("Minecart", 0, 2);
		var tool = Child(router.gameObject.transform.Find("Tools").gameObject, "Minecart");
		var summoner = tool.AddComponent<MinecartSummoner>();
		summoner.placer = tool.AddComponent<Placer>();
		summoner.placer.collector = collector;
		summoner.prefab = Minecart();
		summoner.collector = collector;
		tool.SetActive(false);
		var summon = Child(hud, "ButtonSummon").AddComponent<UIButtonMessage>();
		summon.target = tool;
		summon.functionName = "ButtonSpawnAction";
		var cartButtons = Child(hud, "Cart");
		settings.ElevatorButtons = cartButtons.AddComponent<ElevatorButtons>();
		foreach (string action in new[] { "MoveForward", "MoveBackward", "Stop", "UnMount" }) {
			var button = Child(cartButtons, action).AddComponent<UIButtonMessage>();
			button.target = cartButtons;
			button.functionName = action;
		}
		cartButtons.SetActive(false);
	}

	static GameObject RailModel(string name, RailsType.Type type)
	{
		var model = new GameObject(name) { tag = "Rails" };
		// A thin collider just under the rail, which a cart on it finds with its ray down, and one
		// over the cell above, where the summoner's probe looks (a cell above the one the placer
		// selects when the player looks down at the rail).
		var box = model.AddComponent<BoxCollider>();
		box.center = new Vector3(0f, -0.1f, 0f);
		box.size = new Vector3(1f, 0.1f, 1f);
		box = model.AddComponent<BoxCollider>();
		box.center = new Vector3(0f, 1.6f, 0f);
		box.size = new Vector3(1f, 1.2f, 1f);
		model.AddComponent<RailsType>().type = type;
		return EngineLoop.AsPrefab(model);
	}

	static GameObject Minecart()
	{
		var cart = new GameObject("Minecart");
		var script = cart.AddComponent<Minecart>();
		script.saddlePivot = Child(cart, "Saddle").transform;
		script.saddlePivot.localPosition = new Vector3(0f, 0.3f, 0f);
		script.childCart = Child(cart, "Body").transform;
		script.wheels = new[] { Child(cart, "Wheel1").transform, Child(cart, "Wheel2").transform };
		script.wheelsAnimated = new[] { Child(cart, "Broken1"), Child(cart, "Broken2") };
		foreach (GameObject broken in script.wheelsAnimated)
			broken.SetActive(false);
		script.animation = cart.AddComponent<Animation>();
		script.sound = Child(cart, "Ride").AddComponent<AudioSource>();
		script.sound.clip = new AudioClip { name = "Ride" };
		script.crashSound = Child(cart, "Crash").AddComponent<AudioSource>();
		script.crashSound.clip = new AudioClip { name = "Crash" };
		cart.AddComponent<ItemMotor>();
		return EngineLoop.AsPrefab(cart);
	}

	/// <summary>
	/// What the world's renderer does for rail blocks (a Rails object on each, whose neighbours
	/// re-pick their models when one is placed), and the stick input the host gives by message:
	/// send Vehicles Axis NAME VALUE; send Vehicles PlaceRails X Y Z.
	/// </summary>
	class VehicleSite : MonoBehaviour
	{
		public int ground;
		public Transform player;
		public UILabel where;
		public Rails rails;
		IWorld world;
		public Transform tracks;
		readonly Dictionary<Vector3i, Rails> placed = new Dictionary<Vector3i, Rails>();

		void Start()
		{
			world = TerrainLoader.instance.world;
			for (int x = -12; x <= -6; x++)
				for (int z = -12; z <= -6; z++)
					world[x, ground - 1, z] = new Block(BlockTypes.Water);
			world[7, ground, -2] = new Block(BlockTypes.Generator);
			world[13, ground, 3] = world[13, ground + 1, 3] = new Block(BlockTypes.Stone);
			var track = new List<Vector3i>();
			for (int x = 1; x <= 13; x++)
				track.Add(new Vector3i(x, ground, -1));
			for (int z = 1; z <= 3; z++) {
				track.Add(new Vector3i(13, ground, -1 - z));
				track.Add(new Vector3i(13, ground, -1 + z));
			}
			foreach (Vector3i p in track)
				if (world[p].type != BlockTypes.Rails)
					world[p] = new Block(BlockTypes.Rails);
			// A Rails object on each rail block the world holds, as saved (a switch keeps its data).
			foreach (Vector3i p in ((World)world).Positions.Where(p => world[p].type == BlockTypes.Rails).ToList())
				AddRails(p);
		}

		/// <summary>Where the player is, and what the player rides.</summary>
		void Update()
		{
			GameObject ridden = PlayerMounted.mounted;
			Vector3 p = (ridden != null ? ridden.transform : player).position;
			where.text = (ridden != null ? "Riding " + ridden.name : "On foot") + " at " + p.x.ToString("0.0") + " " + p.y.ToString("0.0") + " " + p.z.ToString("0.0");
		}

		void Axis(string arg)
		{
			int cut = arg.LastIndexOf(' ');
			Input.SetAxis(arg.Substring(0, cut), float.Parse(arg.Substring(cut + 1), System.Globalization.CultureInfo.InvariantCulture));
		}

		void PlaceRails(string arg)
		{
			string[] xyz = arg.Split(' ');
			var p = new Vector3i(int.Parse(xyz[0]), int.Parse(xyz[1]), int.Parse(xyz[2]));
			world[p] = new Block(BlockTypes.Rails);
			AddRails(p);
			for (int dy = -1; dy <= 1; dy++)
				foreach (Vector3i d in new[] { new Vector3i(1, dy, 0), new Vector3i(-1, dy, 0), new Vector3i(0, dy, 1), new Vector3i(0, dy, -1) }) {
					Rails neighbour;
					if (placed.TryGetValue(new Vector3i(p.X + d.X, p.Y + d.Y, p.Z + d.Z), out neighbour))
						neighbour.Refresh();
				}
		}

		public void AddRails(Vector3i p)
		{
			var r = Instantiate(rails, new Vector3(p.X + 0.5f, p.Y + 0.5f, p.Z + 0.5f), Quaternion.identity);
			r.name = "Rail_" + p.X + "_" + p.Y + "_" + p.Z;
			r.transform.parent = tracks;
			placed[p] = r;
		}
	}
}
