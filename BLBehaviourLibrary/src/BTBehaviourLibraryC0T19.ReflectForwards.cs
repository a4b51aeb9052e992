/*
 * Uses reflection to connect the tree's action and decorator slots to handler members on any
 * target object. ReflectForwards runs eighteen self-contained brace blocks, each for one handler
 * name such as StartAnimationAction or WhileHealthDecorator. Each block looks for Init, Tick and
 * Reset members on the target's runtime type. It prefers a five-parameter method, then a Tree-only
 * method, and for Tick and Reset only, a same-named BehaveResult property. Every member found is
 * wrapped in a delegate bound to the target and passed to SetInitForward, SetTickForward or
 * SetResetForward under a fixed integer id. The blocks share only the lookup flags and signature
 * arrays and never read each other's results.
 */
using UnityEngine;
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T19 : Behave.Runtime.Tree
{
	/// <summary>
	/// When target is null, this method registers nothing and returns. Otherwise every lookup uses
	/// target's runtime type, so members declared on a derived class are found even if the caller
	/// holds target as a base type. A handler the target lacks leads to no Set call for that slot,
	/// so this method leaves whatever that slot already held unchanged.
	/// </summary>
	public override void ReflectForwards(object target)
	{
		if (target != null)
		{
		// Public plus Instance limits matches to public, non-static members. Inherited public
		// members count because DeclaredOnly is not set; private, protected and static handlers
		// are never seen. IgnoreCase is absent, so names must match exactly: tickWaitAction would
		// not satisfy the lookup for TickWaitAction.
		System.Reflection.BindingFlags lookupFlags = System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance;
		// Parameter list of the long handler form: Tree, string, float, IAgent, object, in that
		// order. A method with four of these, or with them in another order, does not match this
		// lookup or the short one, and is skipped.
		System.Type[] fullSignature = new System.Type[]{typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object)};
		// Parameter list of the fallback form, which takes only the Tree. It is tried for a member
		// only after the five-parameter lookup has failed or been rejected for its return type.
		System.Type[] shortSignature = new System.Type[]{typeof(Behave.Runtime.Tree)};
		// Empty parameter list passed to GetProperty so that only non-indexed properties match; an
		// indexer with the right name and type would not be picked up.
		System.Type[] noIndex = new System.Type[0];
		// InitStartAnimationAction
		// TickStartAnimationAction
		// ResetStartAnimationAction
{
			// Each block fetches the type again. Target does not change during the call, so every
			// block sees the same Type.
			System.Type targetType0 = target.GetType();
			System.Reflection.MethodInfo initForward0 = null;
			System.Reflection.MethodInfo tickForward0 = null;
			System.Reflection.MethodInfo resetForward0 = null;
			// The IsShort and IsProperty flags record which lookup produced each member. The
			// delegate type chosen at binding must fit the member's actual shape, and a mismatch
			// makes CreateDelegate throw. Init has no property flag because properties are never
			// tried for it.
			bool initForward0IsShort=false;
			bool tickForward0IsShort=false;
			bool resetForward0IsShort=false;
			bool resetForward0IsProperty= false;
			bool tickForward0IsProperty= false;
			// Per-block local; the brace scoping lets the same name repeat in every block without
			// clashing.
			System.Reflection.PropertyInfo wrapProperty = null;
			// GetMethod matches on name and parameter types only, never on return type, which is
			// why each lookup is followed by a return-type check.
			initForward0 = targetType0.GetMethod("InitStartAnimationAction", lookupFlags, null, fullSignature, null);
			// Example: a public int InitStartAnimationAction with the five-parameter list is found
			// here but rejected, so the Tree-only form gets its chance below.
			if(initForward0 == null || initForward0.ReturnType != typeof(BehaveResult))
			{
				initForward0 = null;
			}
			tickForward0 = targetType0.GetMethod("TickStartAnimationAction", lookupFlags, null, fullSignature, null);
			if(tickForward0 == null || tickForward0.ReturnType != typeof(BehaveResult))
			{
				tickForward0 = null;
			}
			resetForward0 = targetType0.GetMethod("ResetStartAnimationAction", lookupFlags, null, fullSignature, null);
			// Reset must return void, while Init and Tick must return BehaveResult. A
			// ResetStartAnimationAction that returns BehaveResult is discarded here and in the
			// short lookup alike.
			if(resetForward0 == null || resetForward0.ReturnType != typeof(void))
			{
				resetForward0 = null;
			}
			// The Tree-only fallback runs only when the full form was absent or rejected, so a
			// five-parameter overload always takes precedence over a one-parameter one with the
			// same name.
			if(initForward0 == null)
			{
				initForward0 = targetType0.GetMethod("InitStartAnimationAction", lookupFlags, null, shortSignature, null);
				if(initForward0 == null || initForward0.ReturnType != typeof(BehaveResult))
				{
					initForward0 = null;
				}
				// The flag is assigned only inside this branch, so it stays false both when the
				// full form succeeded and when neither form exists.
				initForward0IsShort = initForward0 != null;
			}
			if(tickForward0 == null)
			{
				tickForward0 = targetType0.GetMethod("TickStartAnimationAction", lookupFlags, null, shortSignature, null);
				if(tickForward0 == null || tickForward0.ReturnType != typeof(BehaveResult))
				{
					tickForward0 = null;
				}
				tickForward0IsShort = tickForward0 != null;
			}
			if(resetForward0 == null)
			{
				resetForward0 = targetType0.GetMethod("ResetStartAnimationAction", lookupFlags, null, shortSignature, null);
				if(resetForward0 == null || resetForward0.ReturnType != typeof(void))
				{
					resetForward0 = null;
				}
				resetForward0IsShort = resetForward0 != null;
			}
			// The property must be named StartAnimationAction, be public and non-static, have type
			// BehaveResult and take no index. Example: a target with only public BehaveResult
			// StartAnimationAction { get; set; } gets its getter as tick and its setter as reset,
			// with no init.
			wrapProperty = targetType0.GetProperty("StartAnimationAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				// Methods outrank the property: the getter fills tick only when both method forms
				// were missing or rejected. Tick and reset are decided independently.
				if(tickForward0 == null)
				{
					// GetGetMethod returns null when the getter is not public. The flag is still
					// raised, but tickForward0 stays null and the tick registration below is
					// skipped.
					tickForward0 = wrapProperty.GetGetMethod();
					tickForward0IsProperty = true;
				}
				if(resetForward0 == null)
				{
					// A property without a public setter yields null here. The null check before
					// binding then skips reset, even though the flag was set.
					resetForward0 = wrapProperty.GetSetMethod();
					resetForward0IsProperty = true;
				}
			}
			// Registration order is init, tick, reset, each only if a member survived the lookups.
			// All three use id 1 for this action.
			if(initForward0 != null)
			{
				if(initForward0IsShort)
				{
					// Init handlers use the tick delegate types, here TickForwardShort for the
					// Tree-only form. CreateDelegate binds target as the instance, so the tree
					// calls the handler on this exact object. If binding fails, CreateDelegate
					// throws and the remaining blocks do not run.
					SetInitForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward0));
				}
				else
				{
					// The full five-parameter form is wrapped as TickForward.
					SetInitForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward0));
				}
			}
			if(tickForward0 != null)
			{
				// The property test must come first. For a getter, IsShort is false because the
				// short lookup failed, so without this branch the parameterless getter would be
				// sent to the five-parameter TickForward path and fail to bind.
				if(tickForward0IsProperty)
				{
					SetTickForward(1, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward0));
				}
				else if(tickForward0IsShort)
				{
					SetTickForward(1, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward0));
				}
				else
				{
					// Reached when the five-parameter method was accepted on the first lookup.
					SetTickForward(1, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward0));
				}
			}
			if(resetForward0 != null)
			{
				if(resetForward0IsProperty)
				{
					// The setter is bound as ResetForwardProperty, so a reset for this slot writes
					// through the StartAnimationAction property rather than calling a method.
					SetResetForward(1, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward0));
				}
				else if(resetForward0IsShort)
				{
					SetResetForward(1, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward0));
				}
				else
				{
					// The full void ResetStartAnimationAction form is wrapped as ResetForward
					// under id 1.
					SetResetForward(1, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward0));
				}
			}
		}
		// InitWalkRandomDirAction
		// TickWalkRandomDirAction
		// ResetWalkRandomDirAction
{
			// Same lookup sequence as the first block, for WalkRandomDir under id 2.
			System.Type targetType1 = target.GetType();
			System.Reflection.MethodInfo initForward1 = null;
			System.Reflection.MethodInfo tickForward1 = null;
			System.Reflection.MethodInfo resetForward1 = null;
			bool initForward1IsShort=false;
			bool tickForward1IsShort=false;
			bool resetForward1IsShort=false;
			bool resetForward1IsProperty= false;
			bool tickForward1IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// Trace for a target whose only handler is public BehaveResult
			// TickWalkRandomDirAction(Tree). The three full lookups return null. Short Init and
			// Reset fail, and short Tick succeeds and sets tickForward1IsShort. No property named
			// WalkRandomDirAction exists, so the only call made is SetTickForward(2,
			// TickForwardShort).
			initForward1 = targetType1.GetMethod("InitWalkRandomDirAction", lookupFlags, null, fullSignature, null);
			if(initForward1 == null || initForward1.ReturnType != typeof(BehaveResult))
			{
				initForward1 = null;
			}
			tickForward1 = targetType1.GetMethod("TickWalkRandomDirAction", lookupFlags, null, fullSignature, null);
			if(tickForward1 == null || tickForward1.ReturnType != typeof(BehaveResult))
			{
				tickForward1 = null;
			}
			resetForward1 = targetType1.GetMethod("ResetWalkRandomDirAction", lookupFlags, null, fullSignature, null);
			if(resetForward1 == null || resetForward1.ReturnType != typeof(void))
			{
				resetForward1 = null;
			}
			if(initForward1 == null)
			{
				initForward1 = targetType1.GetMethod("InitWalkRandomDirAction", lookupFlags, null, shortSignature, null);
				if(initForward1 == null || initForward1.ReturnType != typeof(BehaveResult))
				{
					initForward1 = null;
				}
				// When this flag is false and initForward1 is still null, no init is registered
				// for id 2; init never falls back to a property.
				initForward1IsShort = initForward1 != null;
			}
			if(tickForward1 == null)
			{
				tickForward1 = targetType1.GetMethod("TickWalkRandomDirAction", lookupFlags, null, shortSignature, null);
				if(tickForward1 == null || tickForward1.ReturnType != typeof(BehaveResult))
				{
					tickForward1 = null;
				}
				tickForward1IsShort = tickForward1 != null;
			}
			if(resetForward1 == null)
			{
				resetForward1 = targetType1.GetMethod("ResetWalkRandomDirAction", lookupFlags, null, shortSignature, null);
				if(resetForward1 == null || resetForward1.ReturnType != typeof(void))
				{
					resetForward1 = null;
				}
				resetForward1IsShort = resetForward1 != null;
			}
			// Even when TickWalkRandomDirAction exists, this property can still supply the reset
			// through its setter, because each slot is checked separately below.
			wrapProperty = targetType1.GetProperty("WalkRandomDirAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward1 == null)
				{
					tickForward1 = wrapProperty.GetGetMethod();
					tickForward1IsProperty = true;
				}
				if(resetForward1 == null)
				{
					resetForward1 = wrapProperty.GetSetMethod();
					resetForward1IsProperty = true;
				}
			}
			// With no accepted Init member, SetInitForward is not called for id 2.
			if(initForward1 != null)
			{
				if(initForward1IsShort)
				{
					// Id 2 for every WalkRandomDir registration in this block.
					SetInitForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward1));
				}
				else
				{
					SetInitForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward1));
				}
			}
			if(tickForward1 != null)
			{
				// The property branch is tested before the short branch for the same reason as in
				// the first block: a getter never has IsShort set.
				if(tickForward1IsProperty)
				{
					SetTickForward(2, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward1));
				}
				else if(tickForward1IsShort)
				{
					SetTickForward(2, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward1));
				}
				else
				{
					SetTickForward(2, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward1));
				}
			}
			// Reset for id 2 is bound only when a void method or a public property setter was
			// found.
			if(resetForward1 != null)
			{
				if(resetForward1IsProperty)
				{
					SetResetForward(2, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward1));
				}
				else if(resetForward1IsShort)
				{
					SetResetForward(2, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward1));
				}
				else
				{
					SetResetForward(2, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward1));
				}
			}
		}
		// InitWaitAction
		// TickWaitAction
		// ResetWaitAction
{
			// Wait handlers, registered under id 3.
			System.Type targetType2 = target.GetType();
			System.Reflection.MethodInfo initForward2 = null;
			System.Reflection.MethodInfo tickForward2 = null;
			System.Reflection.MethodInfo resetForward2 = null;
			bool initForward2IsShort=false;
			bool tickForward2IsShort=false;
			bool resetForward2IsShort=false;
			bool resetForward2IsProperty= false;
			bool tickForward2IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			initForward2 = targetType2.GetMethod("InitWaitAction", lookupFlags, null, fullSignature, null);
			if(initForward2 == null || initForward2.ReturnType != typeof(BehaveResult))
			{
				initForward2 = null;
			}
			// Example: if the target has both a five-parameter TickWaitAction and a
			// TickWaitAction(Tree), this lookup finds the five-parameter overload. The branch for
			// the short lookup is then skipped and the Tree-only overload is never bound.
			tickForward2 = targetType2.GetMethod("TickWaitAction", lookupFlags, null, fullSignature, null);
			if(tickForward2 == null || tickForward2.ReturnType != typeof(BehaveResult))
			{
				tickForward2 = null;
			}
			resetForward2 = targetType2.GetMethod("ResetWaitAction", lookupFlags, null, fullSignature, null);
			if(resetForward2 == null || resetForward2.ReturnType != typeof(void))
			{
				resetForward2 = null;
			}
			if(initForward2 == null)
			{
				initForward2 = targetType2.GetMethod("InitWaitAction", lookupFlags, null, shortSignature, null);
				if(initForward2 == null || initForward2.ReturnType != typeof(BehaveResult))
				{
					initForward2 = null;
				}
				initForward2IsShort = initForward2 != null;
			}
			// Because tickForward2 is null only when the full form failed, this branch cannot
			// replace a handler already accepted above.
			if(tickForward2 == null)
			{
				tickForward2 = targetType2.GetMethod("TickWaitAction", lookupFlags, null, shortSignature, null);
				if(tickForward2 == null || tickForward2.ReturnType != typeof(BehaveResult))
				{
					tickForward2 = null;
				}
				// True only if the Tree-only TickWaitAction exists and returns BehaveResult.
				tickForward2IsShort = tickForward2 != null;
			}
			if(resetForward2 == null)
			{
				resetForward2 = targetType2.GetMethod("ResetWaitAction", lookupFlags, null, shortSignature, null);
				if(resetForward2 == null || resetForward2.ReturnType != typeof(void))
				{
					resetForward2 = null;
				}
				resetForward2IsShort = resetForward2 != null;
			}
			wrapProperty = targetType2.GetProperty("WaitAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward2 == null)
				{
					tickForward2 = wrapProperty.GetGetMethod();
					tickForward2IsProperty = true;
				}
				if(resetForward2 == null)
				{
					resetForward2 = wrapProperty.GetSetMethod();
					resetForward2IsProperty = true;
				}
			}
			if(initForward2 != null)
			{
				if(initForward2IsShort)
				{
					SetInitForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward2));
				}
				else
				{
					SetInitForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward2));
				}
			}
			// At most one tick delegate is registered for id 3: property getter, Tree-only method
			// or five-parameter method, in that order of branches.
			if(tickForward2 != null)
			{
				if(tickForward2IsProperty)
				{
					SetTickForward(3, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward2));
				}
				else if(tickForward2IsShort)
				{
					// Tree-only Tick for Wait, id 3.
					SetTickForward(3, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward2));
				}
				else
				{
					// Five-parameter Tick for Wait, id 3.
					SetTickForward(3, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward2));
				}
			}
			if(resetForward2 != null)
			{
				if(resetForward2IsProperty)
				{
					SetResetForward(3, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward2));
				}
				else if(resetForward2IsShort)
				{
					SetResetForward(3, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward2));
				}
				else
				{
					SetResetForward(3, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward2));
				}
			}
		}
		// InitStopAction
		// TickStopAction
		// ResetStopAction
{
			// Stop handlers, registered under id 4.
			System.Type targetType3 = target.GetType();
			System.Reflection.MethodInfo initForward3 = null;
			System.Reflection.MethodInfo tickForward3 = null;
			System.Reflection.MethodInfo resetForward3 = null;
			bool initForward3IsShort=false;
			bool tickForward3IsShort=false;
			bool resetForward3IsShort=false;
			bool resetForward3IsProperty= false;
			bool tickForward3IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// A StopAction property alone can supply tick and reset but never init, since only
			// this method lookup and its short fallback feed initForward3.
			initForward3 = targetType3.GetMethod("InitStopAction", lookupFlags, null, fullSignature, null);
			if(initForward3 == null || initForward3.ReturnType != typeof(BehaveResult))
			{
				initForward3 = null;
			}
			tickForward3 = targetType3.GetMethod("TickStopAction", lookupFlags, null, fullSignature, null);
			if(tickForward3 == null || tickForward3.ReturnType != typeof(BehaveResult))
			{
				tickForward3 = null;
			}
			resetForward3 = targetType3.GetMethod("ResetStopAction", lookupFlags, null, fullSignature, null);
			if(resetForward3 == null || resetForward3.ReturnType != typeof(void))
			{
				resetForward3 = null;
			}
			if(initForward3 == null)
			{
				initForward3 = targetType3.GetMethod("InitStopAction", lookupFlags, null, shortSignature, null);
				if(initForward3 == null || initForward3.ReturnType != typeof(BehaveResult))
				{
					initForward3 = null;
				}
				initForward3IsShort = initForward3 != null;
			}
			if(tickForward3 == null)
			{
				tickForward3 = targetType3.GetMethod("TickStopAction", lookupFlags, null, shortSignature, null);
				if(tickForward3 == null || tickForward3.ReturnType != typeof(BehaveResult))
				{
					tickForward3 = null;
				}
				tickForward3IsShort = tickForward3 != null;
			}
			if(resetForward3 == null)
			{
				resetForward3 = targetType3.GetMethod("ResetStopAction", lookupFlags, null, shortSignature, null);
				if(resetForward3 == null || resetForward3.ReturnType != typeof(void))
				{
					resetForward3 = null;
				}
				resetForward3IsShort = resetForward3 != null;
			}
			// The property lookup runs even when all methods were found. Its result is then simply
			// unused because both fallback checks below see non-null members.
			wrapProperty = targetType3.GetProperty("StopAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward3 == null)
				{
					tickForward3 = wrapProperty.GetGetMethod();
					tickForward3IsProperty = true;
				}
				if(resetForward3 == null)
				{
					resetForward3 = wrapProperty.GetSetMethod();
					resetForward3IsProperty = true;
				}
			}
			// Init for id 4 is bound only from a method; the IsShort flag picks between the two
			// delegate types.
			if(initForward3 != null)
			{
				if(initForward3IsShort)
				{
					SetInitForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward3));
				}
				else
				{
					SetInitForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward3));
				}
			}
			if(tickForward3 != null)
			{
				if(tickForward3IsProperty)
				{
					// Getter of StopAction bound as the tick for id 4.
					SetTickForward(4, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward3));
				}
				else if(tickForward3IsShort)
				{
					SetTickForward(4, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward3));
				}
				else
				{
					SetTickForward(4, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward3));
				}
			}
			if(resetForward3 != null)
			{
				if(resetForward3IsProperty)
				{
					// Setter of StopAction bound as the reset for id 4.
					SetResetForward(4, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward3));
				}
				else if(resetForward3IsShort)
				{
					SetResetForward(4, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward3));
				}
				else
				{
					SetResetForward(4, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward3));
				}
			}
		}
		// InitRandomRotateAction
		// TickRandomRotateAction
		// ResetRandomRotateAction
{
			// RandomRotate handlers, registered under id 5.
			System.Type targetType4 = target.GetType();
			System.Reflection.MethodInfo initForward4 = null;
			System.Reflection.MethodInfo tickForward4 = null;
			System.Reflection.MethodInfo resetForward4 = null;
			bool initForward4IsShort=false;
			bool tickForward4IsShort=false;
			bool resetForward4IsShort=false;
			bool resetForward4IsProperty= false;
			bool tickForward4IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			initForward4 = targetType4.GetMethod("InitRandomRotateAction", lookupFlags, null, fullSignature, null);
			if(initForward4 == null || initForward4.ReturnType != typeof(BehaveResult))
			{
				initForward4 = null;
			}
			// Example: a public void TickRandomRotateAction(Tree) passes the name and parameter
			// match but fails the BehaveResult return check at both lookups. A RandomRotateAction
			// property of type BehaveResult then provides tick through its getter.
			tickForward4 = targetType4.GetMethod("TickRandomRotateAction", lookupFlags, null, fullSignature, null);
			if(tickForward4 == null || tickForward4.ReturnType != typeof(BehaveResult))
			{
				tickForward4 = null;
			}
			resetForward4 = targetType4.GetMethod("ResetRandomRotateAction", lookupFlags, null, fullSignature, null);
			if(resetForward4 == null || resetForward4.ReturnType != typeof(void))
			{
				resetForward4 = null;
			}
			if(initForward4 == null)
			{
				initForward4 = targetType4.GetMethod("InitRandomRotateAction", lookupFlags, null, shortSignature, null);
				if(initForward4 == null || initForward4.ReturnType != typeof(BehaveResult))
				{
					initForward4 = null;
				}
				initForward4IsShort = initForward4 != null;
			}
			if(tickForward4 == null)
			{
				tickForward4 = targetType4.GetMethod("TickRandomRotateAction", lookupFlags, null, shortSignature, null);
				// The return-type check repeats for the short form because the earlier check
				// applied only to the five-parameter lookup.
				if(tickForward4 == null || tickForward4.ReturnType != typeof(BehaveResult))
				{
					tickForward4 = null;
				}
				tickForward4IsShort = tickForward4 != null;
			}
			if(resetForward4 == null)
			{
				resetForward4 = targetType4.GetMethod("ResetRandomRotateAction", lookupFlags, null, shortSignature, null);
				if(resetForward4 == null || resetForward4.ReturnType != typeof(void))
				{
					resetForward4 = null;
				}
				resetForward4IsShort = resetForward4 != null;
			}
			// The returnType argument filters on the property's type, so a RandomRotateAction of
			// any other type gives null here and the tick and reset slots keep only what the
			// method lookups found.
			wrapProperty = targetType4.GetProperty("RandomRotateAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				// Only a still-missing tick is filled; a tick found above is never overwritten by
				// the getter.
				if(tickForward4 == null)
				{
					tickForward4 = wrapProperty.GetGetMethod();
					tickForward4IsProperty = true;
				}
				if(resetForward4 == null)
				{
					resetForward4 = wrapProperty.GetSetMethod();
					resetForward4IsProperty = true;
				}
			}
			if(initForward4 != null)
			{
				if(initForward4IsShort)
				{
					SetInitForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward4));
				}
				else
				{
					SetInitForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward4));
				}
			}
			if(tickForward4 != null)
			{
				if(tickForward4IsProperty)
				{
					// Tick for id 5 as a property getter.
					SetTickForward(5, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward4));
				}
				else if(tickForward4IsShort)
				{
					SetTickForward(5, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward4));
				}
				else
				{
					SetTickForward(5, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward4));
				}
			}
			if(resetForward4 != null)
			{
				if(resetForward4IsProperty)
				{
					SetResetForward(5, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward4));
				}
				else if(resetForward4IsShort)
				{
					SetResetForward(5, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward4));
				}
				else
				{
					SetResetForward(5, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward4));
				}
			}
		}
		// InitSeekPlayerAction
		// TickSeekPlayerAction
		// ResetSeekPlayerAction
{
			// SeekPlayer handlers, registered under id 6.
			System.Type targetType5 = target.GetType();
			System.Reflection.MethodInfo initForward5 = null;
			System.Reflection.MethodInfo tickForward5 = null;
			System.Reflection.MethodInfo resetForward5 = null;
			bool initForward5IsShort=false;
			bool tickForward5IsShort=false;
			bool resetForward5IsShort=false;
			bool resetForward5IsProperty= false;
			bool tickForward5IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// Because Static is not in lookupFlags, a public static InitSeekPlayerAction would not
			// match, and init for id 6 would stay unregistered.
			initForward5 = targetType5.GetMethod("InitSeekPlayerAction", lookupFlags, null, fullSignature, null);
			if(initForward5 == null || initForward5.ReturnType != typeof(BehaveResult))
			{
				initForward5 = null;
			}
			// Five-parameter Tick lookup for SeekPlayer. Its result, or the fallbacks tried after
			// it, decides which of the three tick branches runs.
			tickForward5 = targetType5.GetMethod("TickSeekPlayerAction", lookupFlags, null, fullSignature, null);
			if(tickForward5 == null || tickForward5.ReturnType != typeof(BehaveResult))
			{
				tickForward5 = null;
			}
			resetForward5 = targetType5.GetMethod("ResetSeekPlayerAction", lookupFlags, null, fullSignature, null);
			if(resetForward5 == null || resetForward5.ReturnType != typeof(void))
			{
				resetForward5 = null;
			}
			if(initForward5 == null)
			{
				initForward5 = targetType5.GetMethod("InitSeekPlayerAction", lookupFlags, null, shortSignature, null);
				if(initForward5 == null || initForward5.ReturnType != typeof(BehaveResult))
				{
					initForward5 = null;
				}
				initForward5IsShort = initForward5 != null;
			}
			if(tickForward5 == null)
			{
				tickForward5 = targetType5.GetMethod("TickSeekPlayerAction", lookupFlags, null, shortSignature, null);
				if(tickForward5 == null || tickForward5.ReturnType != typeof(BehaveResult))
				{
					tickForward5 = null;
				}
				tickForward5IsShort = tickForward5 != null;
			}
			if(resetForward5 == null)
			{
				resetForward5 = targetType5.GetMethod("ResetSeekPlayerAction", lookupFlags, null, shortSignature, null);
				if(resetForward5 == null || resetForward5.ReturnType != typeof(void))
				{
					resetForward5 = null;
				}
				resetForward5IsShort = resetForward5 != null;
			}
			wrapProperty = targetType5.GetProperty("SeekPlayerAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward5 == null)
				{
					tickForward5 = wrapProperty.GetGetMethod();
					tickForward5IsProperty = true;
				}
				if(resetForward5 == null)
				{
					resetForward5 = wrapProperty.GetSetMethod();
					resetForward5IsProperty = true;
				}
			}
			if(initForward5 != null)
			{
				if(initForward5IsShort)
				{
					SetInitForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward5));
				}
				else
				{
					SetInitForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward5));
				}
			}
			if(tickForward5 != null)
			{
				if(tickForward5IsProperty)
				{
					// The getter delegate has no Tree or agent argument, so a property-based tick
					// cannot see the tree state passed to method forms.
					SetTickForward(6, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward5));
				}
				else if(tickForward5IsShort)
				{
					SetTickForward(6, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward5));
				}
				else
				{
					SetTickForward(6, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward5));
				}
			}
			// The reset for id 6 follows the same precedence as tick: method forms first, property
			// setter last.
			if(resetForward5 != null)
			{
				if(resetForward5IsProperty)
				{
					SetResetForward(6, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward5));
				}
				else if(resetForward5IsShort)
				{
					SetResetForward(6, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward5));
				}
				else
				{
					SetResetForward(6, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward5));
				}
			}
		}
		// InitAttackAction
		// TickAttackAction
		// ResetAttackAction
{
			// Attack handlers, registered under id 7.
			System.Type targetType6 = target.GetType();
			System.Reflection.MethodInfo initForward6 = null;
			System.Reflection.MethodInfo tickForward6 = null;
			System.Reflection.MethodInfo resetForward6 = null;
			bool initForward6IsShort=false;
			bool tickForward6IsShort=false;
			bool resetForward6IsShort=false;
			bool resetForward6IsProperty= false;
			bool tickForward6IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			initForward6 = targetType6.GetMethod("InitAttackAction", lookupFlags, null, fullSignature, null);
			if(initForward6 == null || initForward6.ReturnType != typeof(BehaveResult))
			{
				initForward6 = null;
			}
			tickForward6 = targetType6.GetMethod("TickAttackAction", lookupFlags, null, fullSignature, null);
			if(tickForward6 == null || tickForward6.ReturnType != typeof(BehaveResult))
			{
				tickForward6 = null;
			}
			resetForward6 = targetType6.GetMethod("ResetAttackAction", lookupFlags, null, fullSignature, null);
			if(resetForward6 == null || resetForward6.ReturnType != typeof(void))
			{
				resetForward6 = null;
			}
			if(initForward6 == null)
			{
				initForward6 = targetType6.GetMethod("InitAttackAction", lookupFlags, null, shortSignature, null);
				if(initForward6 == null || initForward6.ReturnType != typeof(BehaveResult))
				{
					initForward6 = null;
				}
				initForward6IsShort = initForward6 != null;
			}
			if(tickForward6 == null)
			{
				tickForward6 = targetType6.GetMethod("TickAttackAction", lookupFlags, null, shortSignature, null);
				if(tickForward6 == null || tickForward6.ReturnType != typeof(BehaveResult))
				{
					tickForward6 = null;
				}
				tickForward6IsShort = tickForward6 != null;
			}
			if(resetForward6 == null)
			{
				resetForward6 = targetType6.GetMethod("ResetAttackAction", lookupFlags, null, shortSignature, null);
				if(resetForward6 == null || resetForward6.ReturnType != typeof(void))
				{
					resetForward6 = null;
				}
				resetForward6IsShort = resetForward6 != null;
			}
			// Example: a public bool AttackAction property does not satisfy the BehaveResult type
			// filter. GetProperty returns null, wrapProperty stays null, and the tick and reset
			// slots depend solely on the method lookups above.
			wrapProperty = targetType6.GetProperty("AttackAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			// Skipped entirely when no matching property exists, leaving both IsProperty flags
			// false.
			if(wrapProperty != null)
			{
				if(tickForward6 == null)
				{
					tickForward6 = wrapProperty.GetGetMethod();
					tickForward6IsProperty = true;
				}
				if(resetForward6 == null)
				{
					resetForward6 = wrapProperty.GetSetMethod();
					resetForward6IsProperty = true;
				}
			}
			if(initForward6 != null)
			{
				if(initForward6IsShort)
				{
					SetInitForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward6));
				}
				else
				{
					SetInitForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward6));
				}
			}
			// If every lookup for TickAttackAction and AttackAction failed, SetTickForward is
			// never called for id 7.
			if(tickForward6 != null)
			{
				if(tickForward6IsProperty)
				{
					SetTickForward(7, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward6));
				}
				else if(tickForward6IsShort)
				{
					SetTickForward(7, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward6));
				}
				else
				{
					SetTickForward(7, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward6));
				}
			}
			if(resetForward6 != null)
			{
				if(resetForward6IsProperty)
				{
					SetResetForward(7, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward6));
				}
				else if(resetForward6IsShort)
				{
					SetResetForward(7, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward6));
				}
				else
				{
					SetResetForward(7, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward6));
				}
			}
		}
		// InitEvadePlayerAction
		// TickEvadePlayerAction
		// ResetEvadePlayerAction
{
			// EvadePlayer handlers, registered under id 8.
			System.Type targetType7 = target.GetType();
			System.Reflection.MethodInfo initForward7 = null;
			System.Reflection.MethodInfo tickForward7 = null;
			System.Reflection.MethodInfo resetForward7 = null;
			bool initForward7IsShort=false;
			bool tickForward7IsShort=false;
			bool resetForward7IsShort=false;
			bool resetForward7IsProperty= false;
			bool tickForward7IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// Since NonPublic is not in lookupFlags, a private or protected InitEvadePlayerAction
			// is not found even if its signature matches exactly.
			initForward7 = targetType7.GetMethod("InitEvadePlayerAction", lookupFlags, null, fullSignature, null);
			if(initForward7 == null || initForward7.ReturnType != typeof(BehaveResult))
			{
				initForward7 = null;
			}
			tickForward7 = targetType7.GetMethod("TickEvadePlayerAction", lookupFlags, null, fullSignature, null);
			if(tickForward7 == null || tickForward7.ReturnType != typeof(BehaveResult))
			{
				tickForward7 = null;
			}
			resetForward7 = targetType7.GetMethod("ResetEvadePlayerAction", lookupFlags, null, fullSignature, null);
			if(resetForward7 == null || resetForward7.ReturnType != typeof(void))
			{
				resetForward7 = null;
			}
			if(initForward7 == null)
			{
				initForward7 = targetType7.GetMethod("InitEvadePlayerAction", lookupFlags, null, shortSignature, null);
				if(initForward7 == null || initForward7.ReturnType != typeof(BehaveResult))
				{
					initForward7 = null;
				}
				initForward7IsShort = initForward7 != null;
			}
			if(tickForward7 == null)
			{
				tickForward7 = targetType7.GetMethod("TickEvadePlayerAction", lookupFlags, null, shortSignature, null);
				if(tickForward7 == null || tickForward7.ReturnType != typeof(BehaveResult))
				{
					tickForward7 = null;
				}
				tickForward7IsShort = tickForward7 != null;
			}
			if(resetForward7 == null)
			{
				// Tree-only Reset for EvadePlayer. It must still return void to be kept.
				resetForward7 = targetType7.GetMethod("ResetEvadePlayerAction", lookupFlags, null, shortSignature, null);
				if(resetForward7 == null || resetForward7.ReturnType != typeof(void))
				{
					resetForward7 = null;
				}
				resetForward7IsShort = resetForward7 != null;
			}
			wrapProperty = targetType7.GetProperty("EvadePlayerAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward7 == null)
				{
					tickForward7 = wrapProperty.GetGetMethod();
					tickForward7IsProperty = true;
				}
				if(resetForward7 == null)
				{
					// Setter of a public EvadePlayerAction property, or null if the setter is not
					// public.
					resetForward7 = wrapProperty.GetSetMethod();
					resetForward7IsProperty = true;
				}
			}
			if(initForward7 != null)
			{
				if(initForward7IsShort)
				{
					SetInitForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward7));
				}
				else
				{
					SetInitForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward7));
				}
			}
			if(tickForward7 != null)
			{
				if(tickForward7IsProperty)
				{
					SetTickForward(8, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward7));
				}
				else if(tickForward7IsShort)
				{
					SetTickForward(8, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward7));
				}
				else
				{
					SetTickForward(8, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward7));
				}
			}
			// Reset registration for id 8 runs only with a non-null member.
			if(resetForward7 != null)
			{
				if(resetForward7IsProperty)
				{
					SetResetForward(8, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward7));
				}
				else if(resetForward7IsShort)
				{
					SetResetForward(8, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward7));
				}
				else
				{
					SetResetForward(8, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward7));
				}
			}
		}
		// InitDestroyAction
		// TickDestroyAction
		// ResetDestroyAction
{
			// Destroy handlers, registered under id 9.
			System.Type targetType8 = target.GetType();
			System.Reflection.MethodInfo initForward8 = null;
			System.Reflection.MethodInfo tickForward8 = null;
			System.Reflection.MethodInfo resetForward8 = null;
			bool initForward8IsShort=false;
			bool tickForward8IsShort=false;
			bool resetForward8IsShort=false;
			bool resetForward8IsProperty= false;
			bool tickForward8IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			initForward8 = targetType8.GetMethod("InitDestroyAction", lookupFlags, null, fullSignature, null);
			if(initForward8 == null || initForward8.ReturnType != typeof(BehaveResult))
			{
				initForward8 = null;
			}
			tickForward8 = targetType8.GetMethod("TickDestroyAction", lookupFlags, null, fullSignature, null);
			if(tickForward8 == null || tickForward8.ReturnType != typeof(BehaveResult))
			{
				tickForward8 = null;
			}
			resetForward8 = targetType8.GetMethod("ResetDestroyAction", lookupFlags, null, fullSignature, null);
			if(resetForward8 == null || resetForward8.ReturnType != typeof(void))
			{
				resetForward8 = null;
			}
			if(initForward8 == null)
			{
				initForward8 = targetType8.GetMethod("InitDestroyAction", lookupFlags, null, shortSignature, null);
				if(initForward8 == null || initForward8.ReturnType != typeof(BehaveResult))
				{
					initForward8 = null;
				}
				initForward8IsShort = initForward8 != null;
			}
			if(tickForward8 == null)
			{
				tickForward8 = targetType8.GetMethod("TickDestroyAction", lookupFlags, null, shortSignature, null);
				if(tickForward8 == null || tickForward8.ReturnType != typeof(BehaveResult))
				{
					tickForward8 = null;
				}
				tickForward8IsShort = tickForward8 != null;
			}
			if(resetForward8 == null)
			{
				resetForward8 = targetType8.GetMethod("ResetDestroyAction", lookupFlags, null, shortSignature, null);
				if(resetForward8 == null || resetForward8.ReturnType != typeof(void))
				{
					resetForward8 = null;
				}
				resetForward8IsShort = resetForward8 != null;
			}
			// Example with a read-only public BehaveResult DestroyAction { get; } and no Tick or
			// Reset methods: tick becomes the getter. The setter lookup returns null, so only the
			// tick is registered for id 9 and reset is left alone.
			wrapProperty = targetType8.GetProperty("DestroyAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward8 == null)
				{
					// Getter chosen for tick only after both TickDestroyAction lookups failed.
					tickForward8 = wrapProperty.GetGetMethod();
					tickForward8IsProperty = true;
				}
				if(resetForward8 == null)
				{
					// For a get-only property this assigns null, which the reset check further
					// down turns into no registration.
					resetForward8 = wrapProperty.GetSetMethod();
					resetForward8IsProperty = true;
				}
			}
			if(initForward8 != null)
			{
				if(initForward8IsShort)
				{
					SetInitForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward8));
				}
				else
				{
					SetInitForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward8));
				}
			}
			if(tickForward8 != null)
			{
				if(tickForward8IsProperty)
				{
					SetTickForward(9, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward8));
				}
				else if(tickForward8IsShort)
				{
					SetTickForward(9, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward8));
				}
				else
				{
					SetTickForward(9, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward8));
				}
			}
			// Reset for id 9 is guarded by this null check, which also covers a property without a
			// public setter.
			if(resetForward8 != null)
			{
				if(resetForward8IsProperty)
				{
					SetResetForward(9, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward8));
				}
				else if(resetForward8IsShort)
				{
					SetResetForward(9, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward8));
				}
				else
				{
					SetResetForward(9, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward8));
				}
			}
		}
		// InitNotifyDeathAction
		// TickNotifyDeathAction
		// ResetNotifyDeathAction
{
			// NotifyDeath handlers, registered under id 10.
			System.Type targetType9 = target.GetType();
			System.Reflection.MethodInfo initForward9 = null;
			System.Reflection.MethodInfo tickForward9 = null;
			System.Reflection.MethodInfo resetForward9 = null;
			bool initForward9IsShort=false;
			bool tickForward9IsShort=false;
			bool resetForward9IsShort=false;
			bool resetForward9IsProperty= false;
			bool tickForward9IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			initForward9 = targetType9.GetMethod("InitNotifyDeathAction", lookupFlags, null, fullSignature, null);
			if(initForward9 == null || initForward9.ReturnType != typeof(BehaveResult))
			{
				initForward9 = null;
			}
			// Without DeclaredOnly, a public TickNotifyDeathAction inherited from a base class of
			// the target's type is found the same way as one declared on the type itself.
			tickForward9 = targetType9.GetMethod("TickNotifyDeathAction", lookupFlags, null, fullSignature, null);
			if(tickForward9 == null || tickForward9.ReturnType != typeof(BehaveResult))
			{
				tickForward9 = null;
			}
			resetForward9 = targetType9.GetMethod("ResetNotifyDeathAction", lookupFlags, null, fullSignature, null);
			if(resetForward9 == null || resetForward9.ReturnType != typeof(void))
			{
				resetForward9 = null;
			}
			if(initForward9 == null)
			{
				initForward9 = targetType9.GetMethod("InitNotifyDeathAction", lookupFlags, null, shortSignature, null);
				if(initForward9 == null || initForward9.ReturnType != typeof(BehaveResult))
				{
					initForward9 = null;
				}
				initForward9IsShort = initForward9 != null;
			}
			if(tickForward9 == null)
			{
				tickForward9 = targetType9.GetMethod("TickNotifyDeathAction", lookupFlags, null, shortSignature, null);
				if(tickForward9 == null || tickForward9.ReturnType != typeof(BehaveResult))
				{
					tickForward9 = null;
				}
				tickForward9IsShort = tickForward9 != null;
			}
			if(resetForward9 == null)
			{
				resetForward9 = targetType9.GetMethod("ResetNotifyDeathAction", lookupFlags, null, shortSignature, null);
				if(resetForward9 == null || resetForward9.ReturnType != typeof(void))
				{
					resetForward9 = null;
				}
				resetForward9IsShort = resetForward9 != null;
			}
			wrapProperty = targetType9.GetProperty("NotifyDeathAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward9 == null)
				{
					tickForward9 = wrapProperty.GetGetMethod();
					tickForward9IsProperty = true;
				}
				if(resetForward9 == null)
				{
					resetForward9 = wrapProperty.GetSetMethod();
					resetForward9IsProperty = true;
				}
			}
			// Init for id 10 comes from the five-parameter or Tree-only InitNotifyDeathAction.
			if(initForward9 != null)
			{
				if(initForward9IsShort)
				{
					SetInitForward(10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward9));
				}
				else
				{
					SetInitForward(10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward9));
				}
			}
			if(tickForward9 != null)
			{
				if(tickForward9IsProperty)
				{
					SetTickForward(10, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward9));
				}
				else if(tickForward9IsShort)
				{
					SetTickForward(10, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward9));
				}
				else
				{
					// Five-parameter Tick for NotifyDeath, id 10.
					SetTickForward(10, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward9));
				}
			}
			if(resetForward9 != null)
			{
				if(resetForward9IsProperty)
				{
					SetResetForward(10, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward9));
				}
				else if(resetForward9IsShort)
				{
					SetResetForward(10, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward9));
				}
				else
				{
					SetResetForward(10, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward9));
				}
			}
		}
		// InitAdjustExperienceAction
		// TickAdjustExperienceAction
		// ResetAdjustExperienceAction
{
			// AdjustExperience handlers, registered under id 11.
			System.Type targetType10 = target.GetType();
			System.Reflection.MethodInfo initForward10 = null;
			System.Reflection.MethodInfo tickForward10 = null;
			System.Reflection.MethodInfo resetForward10 = null;
			bool initForward10IsShort=false;
			bool tickForward10IsShort=false;
			bool resetForward10IsShort=false;
			bool resetForward10IsProperty= false;
			bool tickForward10IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// Each slot is resolved on its own. Trace: a five-parameter
			// InitAdjustExperienceAction, a TickAdjustExperienceAction(Tree) and only a settable
			// AdjustExperienceAction property give init as TickForward, tick as TickForwardShort
			// and reset as ResetForwardProperty, all under id 11.
			initForward10 = targetType10.GetMethod("InitAdjustExperienceAction", lookupFlags, null, fullSignature, null);
			if(initForward10 == null || initForward10.ReturnType != typeof(BehaveResult))
			{
				initForward10 = null;
			}
			tickForward10 = targetType10.GetMethod("TickAdjustExperienceAction", lookupFlags, null, fullSignature, null);
			if(tickForward10 == null || tickForward10.ReturnType != typeof(BehaveResult))
			{
				tickForward10 = null;
			}
			resetForward10 = targetType10.GetMethod("ResetAdjustExperienceAction", lookupFlags, null, fullSignature, null);
			if(resetForward10 == null || resetForward10.ReturnType != typeof(void))
			{
				resetForward10 = null;
			}
			if(initForward10 == null)
			{
				initForward10 = targetType10.GetMethod("InitAdjustExperienceAction", lookupFlags, null, shortSignature, null);
				if(initForward10 == null || initForward10.ReturnType != typeof(BehaveResult))
				{
					initForward10 = null;
				}
				initForward10IsShort = initForward10 != null;
			}
			if(tickForward10 == null)
			{
				// In the trace above, this Tree-only lookup is where tick is found, so
				// tickForward10IsShort becomes true.
				tickForward10 = targetType10.GetMethod("TickAdjustExperienceAction", lookupFlags, null, shortSignature, null);
				if(tickForward10 == null || tickForward10.ReturnType != typeof(BehaveResult))
				{
					tickForward10 = null;
				}
				tickForward10IsShort = tickForward10 != null;
			}
			if(resetForward10 == null)
			{
				resetForward10 = targetType10.GetMethod("ResetAdjustExperienceAction", lookupFlags, null, shortSignature, null);
				if(resetForward10 == null || resetForward10.ReturnType != typeof(void))
				{
					resetForward10 = null;
				}
				resetForward10IsShort = resetForward10 != null;
			}
			// In the same trace, tick is already set, so only the setter of this property is used.
			wrapProperty = targetType10.GetProperty("AdjustExperienceAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward10 == null)
				{
					tickForward10 = wrapProperty.GetGetMethod();
					tickForward10IsProperty = true;
				}
				if(resetForward10 == null)
				{
					resetForward10 = wrapProperty.GetSetMethod();
					resetForward10IsProperty = true;
				}
			}
			// Init for id 11 is bound through TickForward or TickForwardShort, matching the init
			// method's shape.
			if(initForward10 != null)
			{
				if(initForward10IsShort)
				{
					SetInitForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward10));
				}
				else
				{
					SetInitForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward10));
				}
			}
			if(tickForward10 != null)
			{
				if(tickForward10IsProperty)
				{
					SetTickForward(11, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward10));
				}
				else if(tickForward10IsShort)
				{
					SetTickForward(11, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward10));
				}
				else
				{
					SetTickForward(11, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward10));
				}
			}
			if(resetForward10 != null)
			{
				if(resetForward10IsProperty)
				{
					// Property-setter reset for id 11.
					SetResetForward(11, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward10));
				}
				else if(resetForward10IsShort)
				{
					SetResetForward(11, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward10));
				}
				else
				{
					SetResetForward(11, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward10));
				}
			}
		}
		// InitDieEffectAction
		// TickDieEffectAction
		// ResetDieEffectAction
{
			// DieEffect handlers, registered under id 12.
			System.Type targetType11 = target.GetType();
			System.Reflection.MethodInfo initForward11 = null;
			System.Reflection.MethodInfo tickForward11 = null;
			System.Reflection.MethodInfo resetForward11 = null;
			bool initForward11IsShort=false;
			bool tickForward11IsShort=false;
			bool resetForward11IsShort=false;
			bool resetForward11IsProperty= false;
			bool tickForward11IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// If the target has no member related to DieEffect at all, every lookup in this block
			// yields null and none of the three Set calls runs for id 12.
			initForward11 = targetType11.GetMethod("InitDieEffectAction", lookupFlags, null, fullSignature, null);
			if(initForward11 == null || initForward11.ReturnType != typeof(BehaveResult))
			{
				initForward11 = null;
			}
			tickForward11 = targetType11.GetMethod("TickDieEffectAction", lookupFlags, null, fullSignature, null);
			if(tickForward11 == null || tickForward11.ReturnType != typeof(BehaveResult))
			{
				tickForward11 = null;
			}
			resetForward11 = targetType11.GetMethod("ResetDieEffectAction", lookupFlags, null, fullSignature, null);
			if(resetForward11 == null || resetForward11.ReturnType != typeof(void))
			{
				resetForward11 = null;
			}
			if(initForward11 == null)
			{
				initForward11 = targetType11.GetMethod("InitDieEffectAction", lookupFlags, null, shortSignature, null);
				if(initForward11 == null || initForward11.ReturnType != typeof(BehaveResult))
				{
					initForward11 = null;
				}
				initForward11IsShort = initForward11 != null;
			}
			if(tickForward11 == null)
			{
				tickForward11 = targetType11.GetMethod("TickDieEffectAction", lookupFlags, null, shortSignature, null);
				if(tickForward11 == null || tickForward11.ReturnType != typeof(BehaveResult))
				{
					tickForward11 = null;
				}
				tickForward11IsShort = tickForward11 != null;
			}
			if(resetForward11 == null)
			{
				resetForward11 = targetType11.GetMethod("ResetDieEffectAction", lookupFlags, null, shortSignature, null);
				if(resetForward11 == null || resetForward11.ReturnType != typeof(void))
				{
					resetForward11 = null;
				}
				resetForward11IsShort = resetForward11 != null;
			}
			wrapProperty = targetType11.GetProperty("DieEffectAction", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward11 == null)
				{
					tickForward11 = wrapProperty.GetGetMethod();
					tickForward11IsProperty = true;
				}
				if(resetForward11 == null)
				{
					resetForward11 = wrapProperty.GetSetMethod();
					resetForward11IsProperty = true;
				}
			}
			// Init registration for id 12, reached only when an accepted InitDieEffectAction
			// exists.
			if(initForward11 != null)
			{
				if(initForward11IsShort)
				{
					SetInitForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward11));
				}
				else
				{
					SetInitForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward11));
				}
			}
			if(tickForward11 != null)
			{
				if(tickForward11IsProperty)
				{
					SetTickForward(12, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward11));
				}
				else if(tickForward11IsShort)
				{
					SetTickForward(12, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward11));
				}
				else
				{
					SetTickForward(12, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward11));
				}
			}
			if(resetForward11 != null)
			{
				if(resetForward11IsProperty)
				{
					SetResetForward(12, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward11));
				}
				else if(resetForward11IsShort)
				{
					SetResetForward(12, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward11));
				}
				else
				{
					SetResetForward(12, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward11));
				}
			}
		}
		// InitDurationDecorator
		// TickDurationDecorator
		// ResetDurationDecorator
{
			// Duration decorator handlers, registered under id 15. In this method the ids run 1 to
			// 12 for the actions and 15 to 20 for the decorators.
			System.Type targetType12 = target.GetType();
			System.Reflection.MethodInfo initForward12 = null;
			System.Reflection.MethodInfo tickForward12 = null;
			System.Reflection.MethodInfo resetForward12 = null;
			bool initForward12IsShort=false;
			bool tickForward12IsShort=false;
			bool resetForward12IsShort=false;
			bool resetForward12IsProperty= false;
			bool tickForward12IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			initForward12 = targetType12.GetMethod("InitDurationDecorator", lookupFlags, null, fullSignature, null);
			if(initForward12 == null || initForward12.ReturnType != typeof(BehaveResult))
			{
				initForward12 = null;
			}
			tickForward12 = targetType12.GetMethod("TickDurationDecorator", lookupFlags, null, fullSignature, null);
			if(tickForward12 == null || tickForward12.ReturnType != typeof(BehaveResult))
			{
				tickForward12 = null;
			}
			resetForward12 = targetType12.GetMethod("ResetDurationDecorator", lookupFlags, null, fullSignature, null);
			if(resetForward12 == null || resetForward12.ReturnType != typeof(void))
			{
				resetForward12 = null;
			}
			if(initForward12 == null)
			{
				initForward12 = targetType12.GetMethod("InitDurationDecorator", lookupFlags, null, shortSignature, null);
				if(initForward12 == null || initForward12.ReturnType != typeof(BehaveResult))
				{
					initForward12 = null;
				}
				initForward12IsShort = initForward12 != null;
			}
			if(tickForward12 == null)
			{
				tickForward12 = targetType12.GetMethod("TickDurationDecorator", lookupFlags, null, shortSignature, null);
				if(tickForward12 == null || tickForward12.ReturnType != typeof(BehaveResult))
				{
					tickForward12 = null;
				}
				tickForward12IsShort = tickForward12 != null;
			}
			if(resetForward12 == null)
			{
				resetForward12 = targetType12.GetMethod("ResetDurationDecorator", lookupFlags, null, shortSignature, null);
				if(resetForward12 == null || resetForward12.ReturnType != typeof(void))
				{
					resetForward12 = null;
				}
				resetForward12IsShort = resetForward12 != null;
			}
			// Same property fallback as for the actions, here for a BehaveResult property named
			// DurationDecorator.
			wrapProperty = targetType12.GetProperty("DurationDecorator", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward12 == null)
				{
					tickForward12 = wrapProperty.GetGetMethod();
					tickForward12IsProperty = true;
				}
				if(resetForward12 == null)
				{
					resetForward12 = wrapProperty.GetSetMethod();
					resetForward12IsProperty = true;
				}
			}
			// All three registrations in this block use id 15.
			if(initForward12 != null)
			{
				if(initForward12IsShort)
				{
					// Tree-only Init for DurationDecorator.
					SetInitForward(15, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward12));
				}
				else
				{
					SetInitForward(15, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward12));
				}
			}
			if(tickForward12 != null)
			{
				if(tickForward12IsProperty)
				{
					SetTickForward(15, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward12));
				}
				else if(tickForward12IsShort)
				{
					SetTickForward(15, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward12));
				}
				else
				{
					SetTickForward(15, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward12));
				}
			}
			if(resetForward12 != null)
			{
				if(resetForward12IsProperty)
				{
					SetResetForward(15, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward12));
				}
				else if(resetForward12IsShort)
				{
					SetResetForward(15, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward12));
				}
				else
				{
					SetResetForward(15, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward12));
				}
			}
		}
		// InitWhileAliveDecorator
		// TickWhileAliveDecorator
		// ResetWhileAliveDecorator
{
			// WhileAlive decorator handlers, registered under id 16.
			System.Type targetType13 = target.GetType();
			System.Reflection.MethodInfo initForward13 = null;
			System.Reflection.MethodInfo tickForward13 = null;
			System.Reflection.MethodInfo resetForward13 = null;
			bool initForward13IsShort=false;
			bool tickForward13IsShort=false;
			bool resetForward13IsShort=false;
			bool resetForward13IsProperty= false;
			bool tickForward13IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// The name comparison is case-sensitive, so an InitWhilealiveDecorator differing only
			// in letter case would not be found.
			initForward13 = targetType13.GetMethod("InitWhileAliveDecorator", lookupFlags, null, fullSignature, null);
			if(initForward13 == null || initForward13.ReturnType != typeof(BehaveResult))
			{
				initForward13 = null;
			}
			tickForward13 = targetType13.GetMethod("TickWhileAliveDecorator", lookupFlags, null, fullSignature, null);
			if(tickForward13 == null || tickForward13.ReturnType != typeof(BehaveResult))
			{
				tickForward13 = null;
			}
			resetForward13 = targetType13.GetMethod("ResetWhileAliveDecorator", lookupFlags, null, fullSignature, null);
			if(resetForward13 == null || resetForward13.ReturnType != typeof(void))
			{
				resetForward13 = null;
			}
			if(initForward13 == null)
			{
				initForward13 = targetType13.GetMethod("InitWhileAliveDecorator", lookupFlags, null, shortSignature, null);
				if(initForward13 == null || initForward13.ReturnType != typeof(BehaveResult))
				{
					initForward13 = null;
				}
				initForward13IsShort = initForward13 != null;
			}
			if(tickForward13 == null)
			{
				tickForward13 = targetType13.GetMethod("TickWhileAliveDecorator", lookupFlags, null, shortSignature, null);
				if(tickForward13 == null || tickForward13.ReturnType != typeof(BehaveResult))
				{
					tickForward13 = null;
				}
				tickForward13IsShort = tickForward13 != null;
			}
			if(resetForward13 == null)
			{
				resetForward13 = targetType13.GetMethod("ResetWhileAliveDecorator", lookupFlags, null, shortSignature, null);
				if(resetForward13 == null || resetForward13.ReturnType != typeof(void))
				{
					resetForward13 = null;
				}
				resetForward13IsShort = resetForward13 != null;
			}
			// Property lookup for WhileAliveDecorator; consulted for tick and reset only.
			wrapProperty = targetType13.GetProperty("WhileAliveDecorator", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward13 == null)
				{
					tickForward13 = wrapProperty.GetGetMethod();
					tickForward13IsProperty = true;
				}
				if(resetForward13 == null)
				{
					resetForward13 = wrapProperty.GetSetMethod();
					resetForward13IsProperty = true;
				}
			}
			if(initForward13 != null)
			{
				if(initForward13IsShort)
				{
					SetInitForward(16, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward13));
				}
				else
				{
					SetInitForward(16, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward13));
				}
			}
			if(tickForward13 != null)
			{
				if(tickForward13IsProperty)
				{
					// Tick for id 16 through the property getter.
					SetTickForward(16, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward13));
				}
				else if(tickForward13IsShort)
				{
					SetTickForward(16, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward13));
				}
				else
				{
					SetTickForward(16, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward13));
				}
			}
			if(resetForward13 != null)
			{
				if(resetForward13IsProperty)
				{
					SetResetForward(16, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward13));
				}
				else if(resetForward13IsShort)
				{
					SetResetForward(16, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward13));
				}
				else
				{
					SetResetForward(16, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward13));
				}
			}
		}
		// InitWhilePlayerNotInRangeDecorator
		// TickWhilePlayerNotInRangeDecorator
		// ResetWhilePlayerNotInRangeDecorator
{
			// WhilePlayerNotInRange decorator handlers, registered under id 17.
			System.Type targetType14 = target.GetType();
			System.Reflection.MethodInfo initForward14 = null;
			System.Reflection.MethodInfo tickForward14 = null;
			System.Reflection.MethodInfo resetForward14 = null;
			bool initForward14IsShort=false;
			bool tickForward14IsShort=false;
			bool resetForward14IsShort=false;
			bool resetForward14IsProperty= false;
			bool tickForward14IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// Five-parameter Init lookup. Only the complete name
			// InitWhilePlayerNotInRangeDecorator matches, so the similarly named InRange handlers
			// of the next block are never picked up here.
			initForward14 = targetType14.GetMethod("InitWhilePlayerNotInRangeDecorator", lookupFlags, null, fullSignature, null);
			if(initForward14 == null || initForward14.ReturnType != typeof(BehaveResult))
			{
				initForward14 = null;
			}
			tickForward14 = targetType14.GetMethod("TickWhilePlayerNotInRangeDecorator", lookupFlags, null, fullSignature, null);
			if(tickForward14 == null || tickForward14.ReturnType != typeof(BehaveResult))
			{
				tickForward14 = null;
			}
			resetForward14 = targetType14.GetMethod("ResetWhilePlayerNotInRangeDecorator", lookupFlags, null, fullSignature, null);
			if(resetForward14 == null || resetForward14.ReturnType != typeof(void))
			{
				resetForward14 = null;
			}
			if(initForward14 == null)
			{
				initForward14 = targetType14.GetMethod("InitWhilePlayerNotInRangeDecorator", lookupFlags, null, shortSignature, null);
				if(initForward14 == null || initForward14.ReturnType != typeof(BehaveResult))
				{
					initForward14 = null;
				}
				initForward14IsShort = initForward14 != null;
			}
			if(tickForward14 == null)
			{
				tickForward14 = targetType14.GetMethod("TickWhilePlayerNotInRangeDecorator", lookupFlags, null, shortSignature, null);
				if(tickForward14 == null || tickForward14.ReturnType != typeof(BehaveResult))
				{
					tickForward14 = null;
				}
				tickForward14IsShort = tickForward14 != null;
			}
			if(resetForward14 == null)
			{
				resetForward14 = targetType14.GetMethod("ResetWhilePlayerNotInRangeDecorator", lookupFlags, null, shortSignature, null);
				if(resetForward14 == null || resetForward14.ReturnType != typeof(void))
				{
					resetForward14 = null;
				}
				resetForward14IsShort = resetForward14 != null;
			}
			// The name must be WhilePlayerNotInRangeDecorator exactly; the property of the next
			// block is a separate lookup.
			wrapProperty = targetType14.GetProperty("WhilePlayerNotInRangeDecorator", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward14 == null)
				{
					// The getter is not public when a property exposes only a public setter.
					// GetGetMethod then returns null, so no tick is registered for id 17 even
					// though the flag is set.
					tickForward14 = wrapProperty.GetGetMethod();
					tickForward14IsProperty = true;
				}
				if(resetForward14 == null)
				{
					resetForward14 = wrapProperty.GetSetMethod();
					resetForward14IsProperty = true;
				}
			}
			if(initForward14 != null)
			{
				if(initForward14IsShort)
				{
					SetInitForward(17, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward14));
				}
				else
				{
					SetInitForward(17, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward14));
				}
			}
			// Tick for id 17, chosen among getter, Tree-only and five-parameter forms.
			if(tickForward14 != null)
			{
				if(tickForward14IsProperty)
				{
					SetTickForward(17, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward14));
				}
				else if(tickForward14IsShort)
				{
					SetTickForward(17, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward14));
				}
				else
				{
					SetTickForward(17, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward14));
				}
			}
			if(resetForward14 != null)
			{
				if(resetForward14IsProperty)
				{
					SetResetForward(17, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward14));
				}
				else if(resetForward14IsShort)
				{
					SetResetForward(17, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward14));
				}
				else
				{
					SetResetForward(17, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward14));
				}
			}
		}
		// InitWhilePlayerInRangeDecorator
		// TickWhilePlayerInRangeDecorator
		// ResetWhilePlayerInRangeDecorator
{
			// WhilePlayerInRange decorator handlers, registered under id 18.
			System.Type targetType15 = target.GetType();
			System.Reflection.MethodInfo initForward15 = null;
			System.Reflection.MethodInfo tickForward15 = null;
			System.Reflection.MethodInfo resetForward15 = null;
			bool initForward15IsShort=false;
			bool tickForward15IsShort=false;
			bool resetForward15IsShort=false;
			bool resetForward15IsProperty= false;
			bool tickForward15IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			initForward15 = targetType15.GetMethod("InitWhilePlayerInRangeDecorator", lookupFlags, null, fullSignature, null);
			if(initForward15 == null || initForward15.ReturnType != typeof(BehaveResult))
			{
				initForward15 = null;
			}
			// Five-parameter Tick lookup for WhilePlayerInRange, independent of the NotInRange
			// lookup in the previous block.
			tickForward15 = targetType15.GetMethod("TickWhilePlayerInRangeDecorator", lookupFlags, null, fullSignature, null);
			if(tickForward15 == null || tickForward15.ReturnType != typeof(BehaveResult))
			{
				tickForward15 = null;
			}
			resetForward15 = targetType15.GetMethod("ResetWhilePlayerInRangeDecorator", lookupFlags, null, fullSignature, null);
			if(resetForward15 == null || resetForward15.ReturnType != typeof(void))
			{
				resetForward15 = null;
			}
			if(initForward15 == null)
			{
				initForward15 = targetType15.GetMethod("InitWhilePlayerInRangeDecorator", lookupFlags, null, shortSignature, null);
				if(initForward15 == null || initForward15.ReturnType != typeof(BehaveResult))
				{
					initForward15 = null;
				}
				initForward15IsShort = initForward15 != null;
			}
			if(tickForward15 == null)
			{
				tickForward15 = targetType15.GetMethod("TickWhilePlayerInRangeDecorator", lookupFlags, null, shortSignature, null);
				if(tickForward15 == null || tickForward15.ReturnType != typeof(BehaveResult))
				{
					tickForward15 = null;
				}
				tickForward15IsShort = tickForward15 != null;
			}
			if(resetForward15 == null)
			{
				resetForward15 = targetType15.GetMethod("ResetWhilePlayerInRangeDecorator", lookupFlags, null, shortSignature, null);
				if(resetForward15 == null || resetForward15.ReturnType != typeof(void))
				{
					resetForward15 = null;
				}
				resetForward15IsShort = resetForward15 != null;
			}
			// Property fallback for tick and reset of id 18.
			wrapProperty = targetType15.GetProperty("WhilePlayerInRangeDecorator", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward15 == null)
				{
					tickForward15 = wrapProperty.GetGetMethod();
					tickForward15IsProperty = true;
				}
				if(resetForward15 == null)
				{
					resetForward15 = wrapProperty.GetSetMethod();
					resetForward15IsProperty = true;
				}
			}
			if(initForward15 != null)
			{
				if(initForward15IsShort)
				{
					// Tree-only Init for id 18.
					SetInitForward(18, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward15));
				}
				else
				{
					SetInitForward(18, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward15));
				}
			}
			if(tickForward15 != null)
			{
				if(tickForward15IsProperty)
				{
					SetTickForward(18, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward15));
				}
				else if(tickForward15IsShort)
				{
					SetTickForward(18, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward15));
				}
				else
				{
					SetTickForward(18, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward15));
				}
			}
			if(resetForward15 != null)
			{
				if(resetForward15IsProperty)
				{
					SetResetForward(18, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward15));
				}
				else if(resetForward15IsShort)
				{
					SetResetForward(18, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward15));
				}
				else
				{
					SetResetForward(18, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward15));
				}
			}
		}
		// InitWhileHealthDecorator
		// TickWhileHealthDecorator
		// ResetWhileHealthDecorator
{
			// WhileHealth decorator handlers, registered under id 19.
			System.Type targetType16 = target.GetType();
			System.Reflection.MethodInfo initForward16 = null;
			System.Reflection.MethodInfo tickForward16 = null;
			System.Reflection.MethodInfo resetForward16 = null;
			bool initForward16IsShort=false;
			bool tickForward16IsShort=false;
			bool resetForward16IsShort=false;
			bool resetForward16IsProperty= false;
			bool tickForward16IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// Init is looked up before tick and reset, but the three members do not depend on each
			// other. A missing init does not stop tick or reset from being bound.
			initForward16 = targetType16.GetMethod("InitWhileHealthDecorator", lookupFlags, null, fullSignature, null);
			if(initForward16 == null || initForward16.ReturnType != typeof(BehaveResult))
			{
				initForward16 = null;
			}
			tickForward16 = targetType16.GetMethod("TickWhileHealthDecorator", lookupFlags, null, fullSignature, null);
			if(tickForward16 == null || tickForward16.ReturnType != typeof(BehaveResult))
			{
				tickForward16 = null;
			}
			resetForward16 = targetType16.GetMethod("ResetWhileHealthDecorator", lookupFlags, null, fullSignature, null);
			if(resetForward16 == null || resetForward16.ReturnType != typeof(void))
			{
				resetForward16 = null;
			}
			if(initForward16 == null)
			{
				initForward16 = targetType16.GetMethod("InitWhileHealthDecorator", lookupFlags, null, shortSignature, null);
				if(initForward16 == null || initForward16.ReturnType != typeof(BehaveResult))
				{
					initForward16 = null;
				}
				initForward16IsShort = initForward16 != null;
			}
			if(tickForward16 == null)
			{
				tickForward16 = targetType16.GetMethod("TickWhileHealthDecorator", lookupFlags, null, shortSignature, null);
				if(tickForward16 == null || tickForward16.ReturnType != typeof(BehaveResult))
				{
					tickForward16 = null;
				}
				tickForward16IsShort = tickForward16 != null;
			}
			if(resetForward16 == null)
			{
				resetForward16 = targetType16.GetMethod("ResetWhileHealthDecorator", lookupFlags, null, shortSignature, null);
				if(resetForward16 == null || resetForward16.ReturnType != typeof(void))
				{
					resetForward16 = null;
				}
				resetForward16IsShort = resetForward16 != null;
			}
			// Property lookup for WhileHealthDecorator with type BehaveResult and no index.
			wrapProperty = targetType16.GetProperty("WhileHealthDecorator", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward16 == null)
				{
					// Getter fills tick for id 19 only when neither TickWhileHealthDecorator form
					// was accepted.
					tickForward16 = wrapProperty.GetGetMethod();
					tickForward16IsProperty = true;
				}
				if(resetForward16 == null)
				{
					resetForward16 = wrapProperty.GetSetMethod();
					resetForward16IsProperty = true;
				}
			}
			if(initForward16 != null)
			{
				if(initForward16IsShort)
				{
					SetInitForward(19, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward16));
				}
				else
				{
					SetInitForward(19, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward16));
				}
			}
			if(tickForward16 != null)
			{
				if(tickForward16IsProperty)
				{
					SetTickForward(19, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward16));
				}
				else if(tickForward16IsShort)
				{
					SetTickForward(19, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward16));
				}
				else
				{
					SetTickForward(19, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward16));
				}
			}
			// Reset registration for id 19.
			if(resetForward16 != null)
			{
				if(resetForward16IsProperty)
				{
					SetResetForward(19, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward16));
				}
				else if(resetForward16IsShort)
				{
					SetResetForward(19, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward16));
				}
				else
				{
					SetResetForward(19, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward16));
				}
			}
		}
		// InitWhileNotHealthDecorator
		// TickWhileNotHealthDecorator
		// ResetWhileNotHealthDecorator
{
			// WhileNotHealth decorator handlers, registered under id 20, the last block of this
			// method.
			System.Type targetType17 = target.GetType();
			System.Reflection.MethodInfo initForward17 = null;
			System.Reflection.MethodInfo tickForward17 = null;
			System.Reflection.MethodInfo resetForward17 = null;
			bool initForward17IsShort=false;
			bool tickForward17IsShort=false;
			bool resetForward17IsShort=false;
			bool resetForward17IsProperty= false;
			bool tickForward17IsProperty= false;
			System.Reflection.PropertyInfo wrapProperty = null;
			// Full-form Init lookup. A method named InitWhileHealthDecorator from the previous
			// block does not match this name.
			initForward17 = targetType17.GetMethod("InitWhileNotHealthDecorator", lookupFlags, null, fullSignature, null);
			if(initForward17 == null || initForward17.ReturnType != typeof(BehaveResult))
			{
				initForward17 = null;
			}
			tickForward17 = targetType17.GetMethod("TickWhileNotHealthDecorator", lookupFlags, null, fullSignature, null);
			if(tickForward17 == null || tickForward17.ReturnType != typeof(BehaveResult))
			{
				tickForward17 = null;
			}
			resetForward17 = targetType17.GetMethod("ResetWhileNotHealthDecorator", lookupFlags, null, fullSignature, null);
			if(resetForward17 == null || resetForward17.ReturnType != typeof(void))
			{
				resetForward17 = null;
			}
			if(initForward17 == null)
			{
				initForward17 = targetType17.GetMethod("InitWhileNotHealthDecorator", lookupFlags, null, shortSignature, null);
				if(initForward17 == null || initForward17.ReturnType != typeof(BehaveResult))
				{
					initForward17 = null;
				}
				initForward17IsShort = initForward17 != null;
			}
			if(tickForward17 == null)
			{
				tickForward17 = targetType17.GetMethod("TickWhileNotHealthDecorator", lookupFlags, null, shortSignature, null);
				if(tickForward17 == null || tickForward17.ReturnType != typeof(BehaveResult))
				{
					tickForward17 = null;
				}
				tickForward17IsShort = tickForward17 != null;
			}
			if(resetForward17 == null)
			{
				resetForward17 = targetType17.GetMethod("ResetWhileNotHealthDecorator", lookupFlags, null, shortSignature, null);
				if(resetForward17 == null || resetForward17.ReturnType != typeof(void))
				{
					resetForward17 = null;
				}
				resetForward17IsShort = resetForward17 != null;
			}
			// Property fallback for the last id, 20.
			wrapProperty = targetType17.GetProperty("WhileNotHealthDecorator", lookupFlags, null, typeof(BehaveResult), noIndex, null);
			if(wrapProperty != null)
			{
				if(tickForward17 == null)
				{
					tickForward17 = wrapProperty.GetGetMethod();
					tickForward17IsProperty = true;
				}
				if(resetForward17 == null)
				{
					// Public setter of WhileNotHealthDecorator, or null when the setter is not
					// public.
					resetForward17 = wrapProperty.GetSetMethod();
					resetForward17IsProperty = true;
				}
			}
			if(initForward17 != null)
			{
				if(initForward17IsShort)
				{
					SetInitForward(20, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, initForward17));
				}
				else
				{
					SetInitForward(20, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, initForward17));
				}
			}
			if(tickForward17 != null)
			{
				if(tickForward17IsProperty)
				{
					SetTickForward(20, (TickForwardProperty)System.Delegate.CreateDelegate(typeof(TickForwardProperty), target, tickForward17));
				}
				else if(tickForward17IsShort)
				{
					SetTickForward(20, (TickForwardShort)System.Delegate.CreateDelegate(typeof(TickForwardShort), target, tickForward17));
				}
				else
				{
					SetTickForward(20, (TickForward)System.Delegate.CreateDelegate(typeof(TickForward), target, tickForward17));
				}
			}
			// The reset for id 20 is the last registration this method can make, after which the
			// method returns.
			if(resetForward17 != null)
			{
				if(resetForward17IsProperty)
				{
					SetResetForward(20, (ResetForwardProperty)System.Delegate.CreateDelegate(typeof(ResetForwardProperty), target, resetForward17));
				}
				else if(resetForward17IsShort)
				{
					SetResetForward(20, (ResetForwardShort)System.Delegate.CreateDelegate(typeof(ResetForwardShort), target, resetForward17));
				}
				else
				{
					// Five-parameter void ResetWhileNotHealthDecorator bound as ResetForward under
					// id 20.
					SetResetForward(20, (ResetForward)System.Delegate.CreateDelegate(typeof(ResetForward), target, resetForward17));
				}
			}
		}
		}
	}
}
