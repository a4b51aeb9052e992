using System.Collections.Generic;
using UnityEngine;
using Blocksters.Terrain;
using Blocksters.Terrain.chunk;

/// <summary>
/// One entry of a step's option, built from its XML element: it starts when the step is entered,
/// verifies whether its aim is met, acts when the option is taken, and lets go when the step is left.
/// </summary>
public class QuestOptionNode
{
	public bool inverse;

	public virtual void Start() { }
	public virtual bool Verify() { return true; }
	public virtual void Activate() { }
	public virtual void OnDestroy() { }

	protected static GameObject Player { get { return GameObject.FindWithTag("Player"); } }
}

/// <summary>A node with an aim of the player's; ignore counts the aim as met, reset starts its count again.</summary>
public class QuestOptionAction : QuestOptionNode
{
	public bool ignore;
	protected bool reset;
	protected Quest quest;

	public QuestOptionAction(QuestXml.Action xml, Quest quest)
	{
		ignore = xml.ignore != null;
		reset = xml.reset != null;
		this.quest = quest;
	}

	protected static InventoryCollector Collector { get { return QuestManager.instance.collector; } }

	/// <summary>Items of the name the inventory holds (its counts are uses; a partly used item counts).</summary>
	protected static int Items(string name, byte data)
	{
		InvBaseItem baseItem = InvDatabase.FindByName(name);
		int uses = Collector.Count(name, data);
		return baseItem != null ? baseItem.ItemsOf(uses) : uses;
	}

	/// <summary>Uses of count whole items of the name.</summary>
	protected static int Uses(string name, int count)
	{
		InvBaseItem baseItem = InvDatabase.FindByName(name);
		return baseItem != null ? count * baseItem.durability : count;
	}
}

/// <summary>Met while the inventory holds count of the item.</summary>
public class QuestCollect : QuestOptionAction
{
	protected QuestXml.Collect xml;

	public QuestCollect(QuestXml.Collect xml, Quest quest) : base(xml, quest) { this.xml = xml; }

	public override bool Verify()
	{
		return ignore || Items(xml.item, (byte)xml.data) >= xml.count;
	}

	/// <summary>"Name: have/wanted", as the collect info shows it: count is the inventory's uses, item.count the items wanted.</summary>
	public static string GetDesc(InvGameItem item, int count)
	{
		return T.ItemNames(item.name) + ": " + Mathf.Min(item.baseItem.ItemsOf(count), item.count) + "/" + item.count;
	}
}

/// <summary>Like collect, and the items are taken from the inventory when the option is taken.</summary>
public class QuestRemove : QuestCollect
{
	public QuestRemove(QuestXml.Remove xml, Quest quest) : base(xml, quest) { }

	public override void Activate()
	{
		Collector.Remove(xml.item, (byte)xml.data, Uses(xml.item, xml.count));
	}
}

/// <summary>Met once count of the item left the inventory since the step began (used up).</summary>
public class QuestConsume : QuestCollect
{
	int had;

	public QuestConsume(QuestXml.Collect xml, Quest quest) : base(xml, quest) { }

	public override void Start() { had = Items(xml.item, (byte)xml.data); }

	public override bool Verify() { return ignore || had - Items(xml.item, (byte)xml.data) >= xml.count; }
}

/// <summary>Met once count of the item were crafted (came into the inventory) since the step began.</summary>
public class QuestCraft : QuestOptionAction
{
	readonly QuestXml.Craft xml;
	int had;

	public QuestCraft(QuestXml.Craft xml, Quest quest) : base(xml, quest) { this.xml = xml; }

	public override void Start() { had = Items(xml.name, 0); }

	public override bool Verify() { return ignore || Items(xml.name, 0) - had >= xml.count; }
}

/// <summary>Met once count blocks of the item were placed since the step began, as MasterDatabase reports them.</summary>
public class QuestPlace : QuestCollect
{
	int placed;

	public QuestPlace(QuestXml.Place xml, Quest quest) : base(xml, quest) { }

	public override void Start()
	{
		placed = 0;
		MasterDatabase.instance.OnPlacedEvent -= OnPlaced;
		MasterDatabase.instance.OnPlacedEvent += OnPlaced;
	}

	void OnPlaced(Block block)
	{
		if (block.type.name == xml.item)
			placed++;
	}

	public override bool Verify() { return ignore || placed >= xml.count; }

	public override void OnDestroy()
	{
		if (MasterDatabase.instance != null)
			MasterDatabase.instance.OnPlacedEvent -= OnPlaced;
	}
}

/// <summary>Met once a block of the type (any for "Any") was broken since the step began, as MasterDatabase reports it.</summary>
public class QuestBreakBlock : QuestOptionAction
{
	readonly string type;
	bool broken;

	public QuestBreakBlock(QuestXml.BreakBlock xml, Quest quest) : base(xml, quest) { type = xml.type; }

	public override void Start()
	{
		broken = false;
		MasterDatabase.instance.OnBrokenEvent -= OnBroken;
		MasterDatabase.instance.OnBrokenEvent += OnBroken;
	}

	void OnBroken(Block block, InvBaseItem tool)
	{
		if (type == "Any" || block.type.name == type)
			broken = true;
	}

	public override bool Verify() { return ignore || broken; }

	public override void OnDestroy()
	{
		if (MasterDatabase.instance != null)
			MasterDatabase.instance.OnBrokenEvent -= OnBroken;
	}
}

/// <summary>Counts kills of the enemy (any for "Any") in CharPrefs while the step is on; met at count.</summary>
public class QuestKill : QuestOptionAction
{
	readonly QuestXml.Kill xml;
	readonly byte mob;

	public QuestKill(QuestXml.Kill xml, Quest quest) : base(xml, quest)
	{
		this.xml = xml;
		mob = xml.enemy == "Any" ? (byte)255 : (byte)Helper.ParseEnum<MOBTypes>(xml.enemy);
	}

	string Key { get { return PrefsKey(quest.title, Helper.ReplaceAfter(quest.StepID, "~"), mob); } }

	public override void Start()
	{
		if (reset)
			CharPrefs.Current().SetInt(Key, 0);
		MasterDatabase.instance.OnKilledEvent -= OnKilled;
		MasterDatabase.instance.OnKilledEvent += OnKilled;
	}

	void OnKilled(byte killed, InvBaseItem weapon)
	{
		if (mob == 255 || killed == mob)
			CharPrefs.Current().SetInt(Key, CharPrefs.Current().GetInt(Key, 0) + 1);
	}

	public override bool Verify() { return ignore || CharPrefs.Current().GetInt(Key, 0) >= xml.count; }

	public override void OnDestroy()
	{
		if (MasterDatabase.instance != null)
			MasterDatabase.instance.OnKilledEvent -= OnKilled;
	}

	public static string PrefsKey(string title, string step, byte mob)
	{
		return "Quest " + title + " " + step + " kills " + mob;
	}

	public static string GetDesc(byte mob, int kills, int count)
	{
		string name = mob == 255 ? "Any" : ((MOBTypes)mob).ToString();
		return T.Mobs(name) + ": " + Mathf.Min(kills, count) + "/" + count;
	}
}

/// <summary>Met when the seconds have passed since the step began.</summary>
public class QuestDelay : QuestOptionAction
{
	readonly float secs;
	float from;

	public QuestDelay(QuestXml.Delay xml, Quest quest) : base(xml, quest) { secs = xml.secs; }

	public override void Start() { from = Time.time; }

	public override bool Verify() { return ignore || Time.time - from >= secs; }
}

/// <summary>Speaking to the NPC is choosing the option in its menu: met when the NPC is the quest's (or none is named).</summary>
public class QuestSpeak : QuestOptionAction
{
	readonly string npc;

	public QuestSpeak(QuestXml.Speak xml, Quest quest) : base(xml, quest) { npc = xml.npc; }

	public override bool Verify() { return ignore || string.IsNullOrEmpty(npc) || npc == quest.npc; }
}

/// <summary>Met once the player turned (look), moved (walk) or rose (jump) since the step began.</summary>
public class QuestLook : QuestOptionAction
{
	Quaternion from;

	public QuestLook(QuestXml.Look xml, Quest quest) : base(xml, quest) { }

	public override void Start() { from = Camera.main.transform.rotation; }

	public override bool Verify() { return ignore || Quaternion.Angle(from, Camera.main.transform.rotation) > 10f; }
}

public class QuestWalk : QuestOptionAction
{
	Vector3 from;

	public QuestWalk(QuestXml.Walk xml, Quest quest) : base(xml, quest) { }

	public override void Start() { from = Player.transform.position; }

	public override bool Verify() { return ignore || (Player.transform.position - from).magnitude > 1f; }
}

public class QuestJump : QuestOptionAction
{
	float from;

	public QuestJump(QuestXml.Jump xml, Quest quest) : base(xml, quest) { }

	public override void Start() { from = Player.transform.position.y; }

	public override bool Verify() { return ignore || Player.transform.position.y - from > 0.5f; }
}

/// <summary>Met while the player rides (a mount of the named kind, or any).</summary>
public class QuestMount : QuestOptionAction
{
	readonly string type;

	public QuestMount(QuestXml.Mount xml, Quest quest) : base(xml, quest) { type = xml.type; }

	public override bool Verify()
	{
		return ignore || PlayerMounted.isMounted && (type == "Any" || PlayerMounted.mounted.name.StartsWith(type));
	}
}

/// <summary>Met once the object of the id was clicked since the step began.</summary>
public class QuestClick : QuestOptionAction
{
	readonly string id;
	QuestClickListener listener;

	public QuestClick(QuestXml.Click xml, Quest quest) : base(xml, quest) { id = xml.id; }

	public override void Start()
	{
		GameObject go = GameObject.Find(id);
		if (go != null)
			listener = go.GetComponent<QuestClickListener>() ?? go.AddComponent<QuestClickListener>();
		if (listener != null)
			listener.clicked = false;
	}

	public override bool Verify() { return ignore || listener != null && listener.clicked; }
}

/// <summary>Notes a click on its object for a click aim.</summary>
public class QuestClickListener : MonoBehaviour
{
	public bool clicked;

	void OnClick() { clicked = true; }
}

/// <summary>Met while the window (object) of the id is open.</summary>
public class QuestWindow : QuestOptionAction
{
	readonly string id;

	public QuestWindow(QuestXml.Window xml, Quest quest) : base(xml, quest) { id = xml.id; }

	public override bool Verify() { return ignore || GameObject.Find(id) != null; }
}

/// <summary>Met when the named pet has the level (kept in CharPrefs "Pet NAME level").</summary>
public class QuestPetLevel : QuestOptionAction
{
	readonly QuestXml.Pet xml;

	public QuestPetLevel(QuestXml.Pet xml, Quest quest) : base(xml, quest) { this.xml = xml; }

	public override bool Verify() { return ignore || CharPrefs.Current().GetInt("Pet " + xml.name + " level", 0) >= xml.level; }
}

/// <summary>Met when the quest named is done, or on the step named (its own quest when none is named).</summary>
public class QuestComplete : QuestOptionAction
{
	readonly QuestXml.Complete xml;

	QuestComplete(QuestXml.Complete xml, Quest quest) : base(xml, quest) { this.xml = xml; }

	public static QuestComplete Create(QuestXml.Complete xml, Quest quest) { return new QuestComplete(xml, quest); }

	public override bool Verify()
	{
		Quest other = string.IsNullOrEmpty(xml.quest) ? quest : QuestManager.instance.quests.Find(q => q.title == xml.quest);
		if (ignore)
			return true;
		if (other == null)
			return false;
		return xml.step == "#end" ? other.Done : other.StepID == xml.step;
	}
}

/// <summary>Gives an item, a recipe or experience when the option is taken, once.</summary>
public class QuestReward : QuestOptionAction
{
	public enum Type { Item, Recipe, Exp, None }

	readonly QuestXml.Reward xml;
	bool given;

	QuestReward(QuestXml.Reward xml, Quest quest) : base(xml, quest) { this.xml = xml; }

	public static QuestReward Create(QuestXml.Reward xml, Quest quest) { return new QuestReward(xml, quest); }

	/// <summary>Recipe first, then experience, then item.</summary>
	public static Type GetType(QuestXml.Reward xml)
	{
		if (!string.IsNullOrEmpty(xml.recipe))
			return Type.Recipe;
		if (xml.exp > 0)
			return Type.Exp;
		return string.IsNullOrEmpty(xml.item) ? Type.None : Type.Item;
	}

	public override void Activate()
	{
		if (given)
			return;
		given = true;
		switch (GetType(xml)) {
			case Type.Item:
				// Diamonds go to DiamondManager's balance, as achievement rewards and daily gifts pay them.
				if (xml.item == "Diamond")
					DiamondManager.Award(xml.count);
				else
					Collector.Collect(xml.item, (byte)xml.data, Uses(xml.item, xml.count));
				Notify.Notification("+" + xml.count + " " + T.ItemNames(xml.item), Color.white);
				break;
			case Type.Exp:
				Player.SendMessage("AddjustCurrentExperience", xml.exp, SendMessageOptions.DontRequireReceiver);
				Notify.Notification("+" + xml.exp + " XP", Color.white);
				break;
			case Type.Recipe:
				CharPrefs.Current().SetInt("Recipe: " + xml.recipe, 1);
				break;
		}
	}
}

/// <summary>Turns the creature spawning on or off (a message to the object tagged MOBManager).</summary>
public class QuestSpawnMobs : QuestOptionNode
{
	readonly bool value;

	public QuestSpawnMobs(QuestXml.SpawnMobs xml) { value = xml.value; }

	public override void Activate() { MobManager("SetSpawning", value); }

	internal static void MobManager(string message, object arg)
	{
		GameObject go = GameObject.FindWithTag("MOBManager");
		if (go != null)
			go.BroadcastMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}
}

public class QuestClearMobs : QuestOptionNode
{
	public override void Activate() { QuestSpawnMobs.MobManager("ClearMobs", null); }
}

/// <summary>Asks the creature manager for a creature of the kind near the player.</summary>
public class QuestSpawn : QuestOptionNode
{
	readonly QuestXml.Spawn xml;

	public QuestSpawn(QuestXml.Spawn xml) { this.xml = xml; }

	public override void Activate()
	{
		QuestSpawnMobs.MobManager("SpawnMob", new object[] { xml.mob, Player.transform.position + Player.transform.forward * xml.distance });
	}
}

/// <summary>Met while an active object of the name exists.</summary>
public class QuestExistMobs : QuestOptionNode
{
	readonly string name;

	public QuestExistMobs(QuestXml.ExistMobs xml) { name = xml.name; }

	public override bool Verify() { return GameObject.Find(name) != null; }
}

/// <summary>Met when the player has no health left.</summary>
public class QuestDeath : QuestOptionNode
{
	public override bool Verify()
	{
		GameObject go = GameObject.FindWithTag("PlayerHealth");
		return go != null && go.GetComponent<CharacterAttributeScaled>().value <= 0f;
	}
}

/// <summary>Stops the player's movement.</summary>
public class QuestDisableMovement : QuestOptionNode
{
	public override void Activate() { Player.GetComponent<CharacterMotor>().enabled = false; }
}

/// <summary>Opens the store with prices between min and max.</summary>
public class QuestStore : QuestOptionNode
{
	readonly QuestXml.Store xml;

	public QuestStore(QuestXml.Store xml) { this.xml = xml; }

	public override void Activate()
	{
		GameObject.FindWithTag("Settings").SendMessage("ShowStore", new float[] { xml.min, xml.max }, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>Starts the named quest.</summary>
public class QuestStart : QuestOptionNode
{
	readonly string quest;

	public QuestStart(QuestXml.Start xml) { quest = xml.quest; }

	public override void Activate() { QuestManager.instance.StartQuest(quest); }
}

public class QuestNotify : QuestOptionNode
{
	readonly string text;

	public QuestNotify(QuestXml.Notify xml) { text = Helper.TrimText(xml.text); }

	public override void Activate() { Notify.Notification(T.translate(SheetTitle.Quests, text), Color.white); }
}

/// <summary>Sends the message call to the object obj.</summary>
public class QuestFunction : QuestOptionNode
{
	readonly QuestXml.Function xml;

	public QuestFunction(QuestXml.Function xml) { this.xml = xml; }

	public override void Activate()
	{
		GameObject go = GameObject.Find(xml.obj);
		if (go != null)
			go.SendMessage(xml.call, SendMessageOptions.DontRequireReceiver);
	}
}

/// <summary>Closes the quest menu.</summary>
public class QuestClose : QuestOptionNode
{
	public override void Activate()
	{
		if (QuestManager.instance.menu != null)
			QuestManager.instance.menu.ClearList();
	}
}

/// <summary>Marks the quest button for attention (CharPrefs "Attantion", as the quest controller keeps it).</summary>
public class QuestAttention : QuestOptionNode
{
	public override void Activate() { CharPrefs.Current().SetInt("Attantion", 1); }
}

/// <summary>Puts the player at the world's first spawn point.</summary>
public class QuestTeleport : QuestOptionNode
{
	public override void Activate()
	{
		List<SpawnPoint> points = MasterDatabase.instance.world.GetSpawnPoints();
		if (points.Count > 0)
			Player.transform.position = new Vector3(points[0].position.X + 0.5f, points[0].position.Y, points[0].position.Z + 0.5f);
	}
}

/// <summary>Puts the quest into the journal (the active quests).</summary>
public class QuestJournal : QuestOptionNode
{
	readonly Quest quest;

	public QuestJournal(Quest quest) { this.quest = quest; }

	public override void Activate()
	{
		if (!QuestManager.instance.activeQuests.Contains(quest))
			QuestManager.instance.activeQuests.Add(quest);
	}
}
