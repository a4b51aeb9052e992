/*
 * Groups three enums under one static class, giving every named member an explicit integer value.
 */
using Behave.Runtime;
using System;
#pragma warning disable 0162 // unreachable code
#pragma warning disable 0108 // hidden inherited member

public static class BLBehaviourLibraryPets
{
	public enum ActionType
	{
		/// <summary>
		/// Unknown sits at -1, so the named actions take 0 through 22 without gaps, and
		/// default(ActionType) is LogWarning rather than Unknown.
		/// </summary>
		Unknown = -1,
		LogWarning = 0,
		LogDebug = 1,
		NOP = 2,
		ApplyForce = 3,
		ApplyForceToReachVelocity = 4,
		ApplyRelativeForce = 5,
		ApplyRelativeTorque = 6,
		ApplyTorque = 7,
		DrawRay = 8,
		Raycast = 9,
		RaycastHit = 10,
		RaycastHit2D = 11,
		RigidbodyMovePosition = 12,
		RigidbodyMoveRotation = 13,
		RigidbodyMoveRotationEuler = 14,
		RigidbodyMoveRotationTorque = 15,
		SpherecastAll = 16,
		SphereOverlap = 17,
		SphereOverlapAll = 18,
		SeekTargetAction = 19,
		StartAnimationAction = 20,
		IsWithInDistance = 21,
		SeekTarget = 22
	}

	public enum DecoratorType
	{
		/// <summary>
		/// Here Unknown is 0, so a DecoratorType left at its default reads as Unknown.
		/// </summary>
		Unknown = 0
	}

	public enum ContextType
	{
		Unknown = 0
	}
}
