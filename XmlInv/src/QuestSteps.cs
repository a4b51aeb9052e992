/*
 * Turns a step of tracked aims into an ordinary step for Quest.CreateStep. Each kind-specific
 * Create passes its aims, plus info nodes converted from them, to QuestStepFinish.Create, which
 * edits the XML step in place before building it.
 */
using System.Collections.Generic;

/// <summary>
/// Builds a step that ends through tracked aims (collect, remove, kill, consume, craft): the aims
/// become one option taken by itself once they are all met, and their counts are shown as info.
/// </summary>
public static class QuestStepFinish
{
	public static void Create(QuestXml.Step step, QuestXml.NodeOption[] aims, QuestXml.NodeDrawable[] info, Quest quest)
	{
		var options = new List<QuestXml.Option>(step.options ?? new QuestXml.Option[0]);
		// The aims become one auto option placed after the step's own options; a null aims array
		// gives an option with no nodes.
		options.Add(new QuestXml.Option { auto = "true", nodes = aims ?? new QuestXml.NodeOption[0] });
		step.options = options.ToArray();
		if (info != null) {
			// A step without info gets an empty one, so the converted nodes can be added after its
			// own.
			if (step.info == null)
				step.info = new QuestXml.Info();
			var nodes = new List<QuestXml.NodeDrawable>(step.info.nodes ?? new QuestXml.NodeDrawable[0]);
			nodes.AddRange(info);
			step.info.nodes = nodes.ToArray();
		}
		// This must come after the edits, because the step is built from the changed XML.
		quest.CreateStep(step);
	}
}

public static class QuestStepCollect
{
	public static void Create(QuestXml.CollectStep step, Quest quest)
	{
		QuestStepFinish.Create(step, step.collects, QuestXml.CollectInfo.Convert(step.collects ?? new QuestXml.Collect[0]), quest);
	}
}

public static class QuestStepRemove
{
	public static void Create(QuestXml.RemoveStep step, Quest quest)
	{
		QuestStepFinish.Create(step, step.removes, QuestXml.RemoveInfo.Convert(step.removes ?? new QuestXml.Remove[0]), quest);
	}
}

public static class QuestStepKill
{
	public static void Create(QuestXml.KillStep step, Quest quest)
	{
		QuestStepFinish.Create(step, step.kills, QuestXml.KillInfo.Convert(step.kills ?? new QuestXml.Kill[0]), quest);
	}
}

public static class QuestStepConsume
{
	public static void Create(QuestXml.ConsumeStep step, Quest quest)
	{
		QuestStepFinish.Create(step, step.consumes, QuestXml.ConsumeInfo.Convert(step.consumes ?? new QuestXml.Consume[0]), quest);
	}
}

public static class QuestStepCraft
{
	public static void Create(QuestXml.CraftStep step, Quest quest)
	{
		// Crafts pass no info, so the step's info is left as it was.
		QuestStepFinish.Create(step, step.crafts, null, quest);
	}
}
