using System;
using Behave.Runtime;

/// <summary>
/// Enum values double as the numeric IDs used in the switch cases of its tree class
/// (BTBehaviourLibraryPetsT62.cs), so renumbering one means changing every matching case and
/// ReflectForwards call.
/// </summary>
public class BLBehaviourLibraryPets : BLBase
{
	/// <summary>
	/// All context types of this library.
	/// </summary>
	public enum ContextType
	{
		Unknown = -1,
		Context0 = 0,
	}

	/// <summary>
	/// All action types of this library.
	/// </summary>
	public enum ActionType
	{
		Unknown = -1,
		INTERACT_Stop = 22,
		PET_StartAnimation = 20,
		PET_Wait = 25,
		PET_WalkRandomDir = 26,
	}

	/// <summary>
	/// Only the Duration decorator is used, as ID 28 in Tick8.
	/// </summary>
	public enum DecoratorType
	{
		Unknown = -1,
		DECORATOR_CUSTOM_Duration = 28,
	}

	/// <summary>
	/// Casts of SelectTopPriority results land here. Any value other than the two outputs makes a
	/// priority selector fail.
	/// </summary>
	public enum PriorityType
	{
		Unknown = -1,
		PriorityOutput1 = 0,
		PriorityOutput2 = 1,
	}
}
