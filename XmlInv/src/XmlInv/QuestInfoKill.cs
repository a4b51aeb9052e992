using UnityEngine;
using Blocksters.Terrain.chunk;

namespace XmlInv
{
	/// <summary>Tells the player to defeat some monsters and shows the current number defeated.</summary>
	public class QuestInfoKill : QuestInfoLabel
	{
		protected byte mobID;
		protected int count;
		protected Quest quest;
		
		public QuestInfoKill(QuestXml.KillInfo killXml, Quest quest) : base(SheetTitle.Inventory)
		{
			persist = false;
			doTranslate = false; // no reason to translate names

			// The enemy name must parse as a MOBTypes member, and its value is narrowed to a byte.
			mobID = (byte) Helper.ParseEnum<MOBTypes>(killXml.enemy);
			count = killXml.count;
			this.quest = quest;
		}
		
		/// <summary>Updates the countText with the current kill count.</summary>
		public override GameObject Activate(GameObject prefab = null, GameObject parent = null)
		{
			// The prefs key is built from this derived step name, so the name must be derived the
			// same way wherever kills are stored.
			string stepName = Helper.ReplaceAfter(quest.StepID, "~");
			// A missing prefs entry counts as zero kills.
			int kills = CharPrefs.Current().GetInt(QuestKill.PrefsKey(quest.title, stepName, mobID), 0);
			text = QuestKill.GetDesc(mobID, kills, count);

			return base.Activate(prefab, parent);
		}
	}
}
