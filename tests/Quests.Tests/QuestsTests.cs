using System;
using System.IO;
using System.Linq;
using Blocksters.Terrain.chunk;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class QuestsTests
{
	/// <summary>
	/// This keeps the current test's folder, so Play(false) reloads the same save as a restart
	/// would.
	/// </summary>
	static string data;

	static QuestManager Play(bool fresh = true)
	{
		if (fresh) {
			data = Path.Combine(Path.GetTempPath(), "quest-tests-" + Guid.NewGuid());
			// Each test gets its own data path, so saves from one test never reach another.
			Application.persistentDataPath = data;
		}
		PlayScene.Load(Path.Combine(data, "world"));
		return QuestManager.instance;
	}

	static string[] Shown()
	{
		return GameObject.Find("HUD/QuestPanel/Quest").GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray();
	}

	[Fact]
	public void QuestRunsFromSpeakingToTheRewardAndSurvivesARestart()
	{
		QuestManager qm = Play();
		Assert.Equal(new[] { "The wizard needs three apples.", "Speak to the wizard" }, Shown());
		GameObject.Find("HUD/QuestPanel/Menu/Option(Clone)").SendMessage("OnClick");
		EngineLoop.RunFrame();
		Assert.Equal(new[] { "Collect three apples", "Apple: 0/3" }, Shown());

		// Reloading the same folder must resume the quest at its Apples step.
		qm = Play(false);
		Assert.Equal("Apples", qm.activeQuests[0].StepID);
		GameObject player = GameObject.FindWithTag("Player");
		// The player may lack a collider, so one is added for the trigger call to pass.
		GameObject.Find("Apples").SendMessage("OnTriggerEnter", player.GetComponent<Collider>() ?? player.AddComponent<BoxCollider>());
		EngineLoop.RunSeconds(0.5f);
		Assert.Equal(new[] { "Defeat a zombie", "Zombie: 0/1" }, Shown());
		MasterDatabase.instance.Killed((byte)MOBTypes.Zombie, null);
		EngineLoop.RunSeconds(0.5f);
		Assert.Contains("Bring the apples to the wizard", Shown());
		Assert.Contains("Diamond x10", Shown());

		GameObject.Find("HUD/QuestPanel/Menu/Option(Clone)").SendMessage("OnClick");
		EngineLoop.RunFrame();
		Assert.Equal(10, Modules.Economy.DiamondManager.amount);
		// Turning the quest in takes the apples away.
		Assert.Equal(0, qm.collector.Count("Apple", 0));
		Assert.Empty(qm.activeQuests);
		// The quest counter leaves the HUD once no quest is active.
		Assert.Null(GameObject.Find("HUD/QuestNumber"));

		qm = Play(false);
		Assert.Empty(qm.activeQuests);
	}

	const string Head = "<quest npc='Wizard' title='Q'>";

	[Fact]
	public void LoadsEachElementKindSkipsAnUnknownOneAndFailsOnABadEnemy()
	{
		QuestManager qm = Play();
		Quest quest = qm.Load(Head + "<step id='a'><desc>d</desc><label>l</label><item name='Apple' count='2'/>"
			+ "<rewards><reward item='Diamond'/><row><reward exp='5'/></row></rewards>"
			+ "<option text='t'><speak/><remove item='Apple'/><reward exp='1'/></option></step>"
			+ "<collectstep id='b'><collect item='Apple' count='2'/></collectstep>"
			+ "<killstep id='c'><kill enemy='Zombie'/></killstep></quest>", "q");
		Assert.Equal(new[] { typeof(QuestXml.Step), typeof(QuestXml.CollectStep), typeof(QuestXml.KillStep) }, quest.xml.steps.Select(s => s.GetType()));
		quest.Begin(0);
		Assert.Equal(4, quest.step.drawables.Count);
		Assert.Equal(new[] { "QuestSpeak", "QuestRemove", "QuestReward" }, quest.step.actions[0].nodes.Select(n => n.GetType().Name));
		quest.Begin(1);
		Assert.IsType<QuestCollect>(quest.step.actions.Single().nodes.Single());
		Assert.IsType<XmlInv.QuestInfoCollect>(quest.step.drawables.Single());

		// The serializer skips an element the schema does not name; a bad value fails when the step is built.
		Assert.Null(qm.Load(Head + "<step id='a'><option><fly/></option></step></quest>", "bad").xml.steps[0].options[0].nodes);
		// An unknown enemy loads without error and throws only when its step begins.
		Assert.Throws<ArgumentException>(() => qm.Load(Head + "<killstep id='a'><kill enemy='Unicorn'/></killstep></quest>", "bad").Begin(0));
	}

	[Fact]
	public void StepAimsVerifyByInventoryAndKillCountsAndInverse()
	{
		QuestManager qm = Play();
		Quest quest = qm.Load(Head + "<step id='a'><option auto='true'><collect item='Apple' count='2'/><kill enemy='Zombie' count='2'/></option>"
			+ "<option><collect item='Apple'><inverse/></collect></option><option><breakblock type='Stone'/></option></step></quest>", "q");
		quest.Begin(0);
		Step.Action both = quest.step.actions[0], none = quest.step.actions[1], dig = quest.step.actions[2];
		// Breaking Sod does not meet an aim to break Stone.
		MasterDatabase.instance.Broke(new Block(BlockTypes.Sod), null);
		Assert.False(dig.IsAvailabel());
		MasterDatabase.instance.Broke(new Block(BlockTypes.Stone), null);
		Assert.True(dig.IsAvailabel());
		// The inverse aim holds while no apple is held.
		Assert.True(none.IsAvailabel());
		qm.collector.Collect("Apple", 0, 2);
		MasterDatabase.instance.Killed((byte)MOBTypes.Zombie, null);
		// A skeleton does not count toward the zombies, and one zombie of the two is not enough.
		MasterDatabase.instance.Killed((byte)MOBTypes.Skeleton, null);
		Assert.False(both.IsAvailabel());
		// Two apples are now held, so the inverse aim fails.
		Assert.False(none.IsAvailabel());
		MasterDatabase.instance.Killed((byte)MOBTypes.Zombie, null);
		Assert.True(both.IsAvailabel());
	}

	[Fact]
	public void RewardIsGivenOnce()
	{
		QuestManager qm = Play();
		Quest quest = qm.Load(Head + "<step id='a'><option><reward item='Diamond' count='3'/></option></step></quest>", "q");
		quest.Begin(0);
		QuestOptionNode reward = quest.step.actions[0].nodes[0];
		reward.Activate();
		// A second activation must not pay again, so the count is 3, not 6.
		reward.Activate();
		Assert.Equal(3, Modules.Economy.DiamondManager.amount);
	}

	[Fact]
	public void ARewardOfAnUnknownItemIsNotShownAndTheStepsOptionIsListed()
	{
		QuestManager qm = Play();
		// The reward of an unknown item is left out of the panel, while the XP reward is still
		// shown.
		qm.Load(Head + "<step id='a'><rewards><reward item='Nope'/><reward exp='5'/></rewards><option text='Here'/></step></quest>", "q").Begin(0);
		EngineLoop.RunFrame();
		Assert.Contains("+5 XP", Shown());
		Assert.Equal("Here", GameObject.Find("HUD/QuestPanel/Menu/Option(Clone)/Text").GetComponent<UILabel>().text);
	}

	[Fact]
	public void AnOptionWhoseAimIsMetAfterTheStepBeganIsListed()
	{
		QuestManager qm = Play();
		qm.Load(Head + "<step id='a'><option text='Here'><collect item='Apple' count='2'/></option></step></quest>", "q").Begin(0);
		EngineLoop.RunFrame();
		// An option whose aim is unmet is not listed, and it appears on the next frame after the
		// aim is met.
		Assert.Null(GameObject.Find("HUD/QuestPanel/Menu/Option(Clone)"));
		qm.collector.Collect("Apple", 0, 2);
		EngineLoop.RunFrame();
		Assert.Equal("Here", GameObject.Find("HUD/QuestPanel/Menu/Option(Clone)/Text").GetComponent<UILabel>().text);
	}

	[Fact]
	public void RecipeRewardIsShownAndUnlocksTheTablesRecipe()
	{
		QuestManager qm = Play();
		Quest quest = qm.Load(Head + "<step id='a'><rewards><reward recipe='Torch'/></rewards><option><reward recipe='Torch'/></option></step></quest>", "q");
		quest.Begin(0);
		Assert.Contains("Recipe: Torch", Shown());
		quest.step.actions[0].nodes[0].Activate();
		// The recipe reward unlocks Torch in the Table's recipe manager.
		Assert.NotNull(QuestManager.FindCraft("Table").recipeManager.search("Torch", true));
	}
}
