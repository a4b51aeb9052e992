namespace com.quavarex.i18n
{
	/// <summary>
	/// Backed by byte, so values run 0 to 20; reordering changes every stored number.
	/// </summary>
	public enum SheetTitle : byte
	{
		UI,
		NPC_Speak,
		ItemEffects,
		Items,
		ItemNames,
		Achievements,
		RecipeLocked,
		Quests,
		Hints,
		Warrior,
		FemaleWarrior,
		Mobs,
		MrGoblin,
		ShadowHunter,
		Viking,
		Wizard,
		BigHugo,
		Yeti,
		SkeletonNormal,
		SourceOfLife,
		Inventory
	}
}
