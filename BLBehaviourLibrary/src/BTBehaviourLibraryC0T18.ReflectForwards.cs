/*
 * Binds the handler slots of BTBehaviourLibraryC0T18 to members found by reflection on any target
 * object. ReflectForwards walks a fixed list of twenty action and decorator names. For each name
 * it looks for Init, Tick and Reset methods on the target's own type, first with a five-parameter
 * signature and then with a Tree-only signature. For Tick and Reset it can also fall back to a
 * BehaveResult property of the same name. Each member found is wrapped by Delegate.CreateDelegate
 * in the delegate type matching the form found, then passed to SetInitForward, SetTickForward or
 * SetResetForward under a fixed integer index. Five local flags record which form each lookup used
 * and are cleared between names.
 */
using System;
using UnityEngine;
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T18 : Tree {
        /// <summary>
        /// Accepts any object and binds whatever handlers its runtime type declares; a null target
        /// skips everything and no Set call is made. Every name block runs the same stages in the
        /// same order: five-parameter lookups, Tree-only fallbacks, property fallback, then
        /// delegate creation. Only slots with a match are written, so a slot with no match keeps
        /// whatever it held before this call. Delegate.CreateDelegate throws ArgumentException when
        /// a member cannot be bound to the requested delegate type. Nothing here catches it, so
        /// slots bound earlier in the call stay bound and the later ones are never reached.
        /// </summary>
        public override void ReflectForwards(object target) {
                if (target != null) {
			// The object's runtime type is searched, not a declared type. Combined with
			// DeclaredOnly below, a subclass instance is probed only on members that subclass
			// itself declares, not on members it inherits.
			Type type_878A874F468C484BB69B2ACC18E83F25 = target.GetType();
			// Three working slots, one each for the Init, Tick and Reset candidates of the current
			// name. Each is overwritten without a guard at the top of every name block, so no
			// MethodInfo from an earlier name can reach a later binding.
			System.Reflection.MethodInfo method_56FE59108BD24985B4E118DDABC54DCF = null;
			System.Reflection.MethodInfo method_652907C75D914C4082959579D2910880 = null;
			System.Reflection.MethodInfo method_341F4AF693724D9499F20DC2898F8F23 = null;
			// ctx_398C11EB5ABD40A68A6E2E98B6E26B41, ctx_08E0367283F941718E66A5BC8137C591 and
			// ctx_1765F64636B844B19E3510405E957814 become true when Init, Tick or Reset came from
			// the Tree-only overload. ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 and
			// ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 mark Tick taken from a property getter and
			// Reset taken from a property setter. Together they choose the delegate type at
			// binding time.
			bool ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			bool ctx_08E0367283F941718E66A5BC8137C591 = false;
			bool ctx_1765F64636B844B19E3510405E957814 = false;
			bool ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			bool ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// StartAnimationAction, slot index 1. The first attempt wants a public instance method
			// declared on the target's own type, taking Tree, string, float, IAgent and object in
			// that order. Static, non-public and inherited methods are not returned under these
			// binding flags. Names are matched case-sensitively, so tickStartAnimationAction would
			// not be found.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			// A method with the right name and parameters but a return type other than
			// BehaveResult is thrown away here. For example, a void InitStartAnimationAction with
			// the five parameters is not bound; control falls to the Tree-only lookup instead.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			// Tick uses the same five-parameter signature and the same BehaveResult return rule as
			// Init. A mismatch in either leaves the local null for the fallbacks to fill.
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			// Reset is the one handler that must return void. A ResetStartAnimationAction with the
			// five parameters that returns BehaveResult is rejected on the next line and left to
			// the Tree-only and property fallbacks.
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// The Tree-only fallback runs only when the five-parameter Init was missing or
			// rejected. When a type declares both overloads, the five-parameter one wins, this
			// lookup never runs, and the Init flag stays false.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				// The flag is set only here, so it is true exactly when this Tree-only lookup
				// found a BehaveResult-returning method. The negated null comparison is an
				// ordinary not-null test.
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			// Tick's Tree-only attempt, again only after the five-parameter form failed. If this
			// fails too, the property getter below is the last source for slot 1's Tick.
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			// The Tree-only Reset must also return void. For example, void
			// ResetStartAnimationAction(Tree t) is found here and sets the Reset short flag, which
			// later selects ResetForwardShort.
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property fallback: a public instance property named StartAnimationAction, of type
			// BehaveResult, with an empty index list, declared on the target's own type. Only Tick
			// and Reset can come from it; Init has no property form.
			System.Reflection.PropertyInfo info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				// The getter is taken only if neither Tick method was found. A declared
				// TickStartAnimationAction method therefore always beats the property, and the
				// Tick property flag and Tick short flag can never both be true for one name.
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				// The setter stands in for a missing Reset; it takes a BehaveResult and returns
				// void, matching the void rule for Reset methods. GetSetMethod returns null when
				// the property has no public setter. The flag is still raised in that case, but
				// the null check at binding skips Reset for slot 1.
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Init binding has only two outcomes because Init has no property form. The Init
			// delegates reuse the Tick delegate types TickForwardShort and TickForward rather than
			// having types of their own.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					// CreateDelegate binds the method to target itself, so each resulting delegate
					// holds a reference to that object and calls the method on it. Index 1 is
					// passed in every Set call of this block.
					SetInitForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			if (method_652907C75D914C4082959579D2910880 != null) {
				// The property flag is tested before the Tree-only flag. Since the getter is
				// consulted only after both Tick lookups failed, at most one of the two is true
				// here.
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(1, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					// Worked case: public BehaveResult TickStartAnimationAction(Tree t) fails the
					// five-parameter lookup and passes the Tree-only one. That sets the Tick short
					// flag, and TickForwardShort is bound in slot 1. Had the five-parameter
					// overload been declared instead, neither flag would be set and TickForward
					// would be used.
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(1, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(1, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				// Reset mirrors Tick with its own three delegate types. A StartAnimationAction
				// property with a public setter, and no Reset method, yields ResetForwardProperty
				// here.
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(1, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					// This branch is reached only when Reset came from a method. The short flag
					// then separates the Tree-only form, which gets ResetForwardShort, from the
					// five-parameter form, which gets ResetForward.
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(1, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(1, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// All five flags are cleared before the next name because each one is written only
			// inside a conditional branch. Suppose a Tree-only Init was found for
			// StartAnimationAction; its flag would stay true. A five-parameter
			// InitWalkRandomDirAction would then be wrapped in the Tree-only delegate type, and
			// CreateDelegate throws when a method does not fit the requested type.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WalkRandomDirAction, slot index 2. The MethodInfo locals are assigned here with no
			// null guard. Whatever was found for StartAnimationAction is replaced even when
			// nothing is found now, which is why only the flags needed explicit clearing above.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// If InitWalkRandomDirAction exists only on a base class of the target's type, this
			// lookup and the five-parameter one both return null because of DeclaredOnly. Slot 2
			// then gets no Init delegate from this call.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			// A Reset method found by this Tree-only lookup but returning BehaveResult is nulled
			// on the next line. The Reset short flag then ends false, and the WalkRandomDirAction
			// property setter, if there is one, gets its chance.
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// The PropertyInfo local from the previous name is simply overwritten. A
			// WalkRandomDirAction property of another type, or one with index parameters, does not
			// match the requested BehaveResult type and empty index list, and is ignored.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Worked case: a target whose only member for this name is public BehaveResult
			// InitWalkRandomDirAction(Tree, string, float, IAgent, object) leaves the Init flag
			// false. TickForward is bound as slot 2's Init. Tick and Reset stay unbound because
			// neither a method nor a property supplies them.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// For slot 2, Tick ends up as one of three delegate types, or no call at all when the
			// tick local is still null.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(2, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(2, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(2, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 2, traced two ways. With public BehaveResult WalkRandomDirAction {
			// get; set; } and no Reset method, the setter is used and ResetForwardProperty is
			// chosen. With public void ResetWalkRandomDirAction(Tree t), the short flag picks
			// ResetForwardShort instead.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(2, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(2, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(2, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Clearing here gives WaitAction the same all-false starting state that the first name
			// had from the declarations. No flag is ever meant to be read across two names.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WaitAction, slot index 3. The search is the same three-stage search used before.
			// Only the seven name strings and the index in the eight Set calls differ, so adding
			// or moving a node means changing all of them together.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Only instance methods are requested. A public static BehaveResult
			// InitWaitAction(Tree t) is missed here just as by the five-parameter lookup, so slot
			// 3 gets no Init from it.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			// Parameter lists must match one of the two shapes exactly in count. A
			// ResetWaitAction(Tree, string) is found by neither lookup, and Reset then depends on
			// a WaitAction property setter.
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// If the target declares both a Tick method and a WaitAction property, the getter is
			// ignored, but the setter can still fill a missing Reset. One name can therefore mix a
			// method-based Tick with a property-based Reset.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Init for slot 3 calls SetInitForward only when one of the two lookups succeeded.
			// With neither, index 3 receives no Init call from this method.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Trace for slot 3: no TickWaitAction overloads and a public get-only WaitAction
			// property. The getter is used, the property Tick flag is set, and TickForwardProperty
			// is bound. The same property leaves Reset null because GetSetMethod finds no public
			// setter.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(3, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(3, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(3, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 3 follows the same precedence as Tick: the property form first, then
			// the Tree-only form, then the five-parameter form.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(3, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(3, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(3, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// The flags are reset before StopAction for the same reason as before each earlier
			// name. The method and property locals need no reset because the next block assigns
			// them unconditionally.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// StopAction, slot index 4. The five types are requested in this exact order, so a
			// method that takes the same types in a different order is not returned and is left to
			// the fallbacks.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// The Init fallback for slot 4. When both InitStopAction overloads exist, this line is
			// never reached, because the five-parameter match left the local non-null.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// A set-only StopAction property is accepted by GetProperty. GetGetMethod then returns
			// null, so the Tick flag is raised with a null method, and the null check at binding
			// keeps slot 4's Tick unset.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 4's Init: TickForwardShort when the Tree-only flag was set by the fallback
			// above, otherwise TickForward for the five-parameter form.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(4, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(4, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Tick for slot 4 is skipped entirely when every source failed, including the set-only
			// property case, where the getter is null.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(4, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(4, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(4, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// If CreateDelegate throws for slot 4's Reset, slots 1 to 4's earlier bindings from
			// this call remain in place, and no later name in the list is processed.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(4, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(4, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(4, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Cleared before RandomRotateAction; the StopAction flags must not steer its delegate
			// choices.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// RandomRotateAction, slot index 5. Methods that differ only in letter case, such as
			// initRandomRotateAction, are not found, because these lookups use no IgnoreCase flag.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Example for slot 5: a target with both public BehaveResult
			// InitRandomRotateAction(Tree t) and a five-parameter version never reaches this
			// branch. The five-parameter one was kept, and the Init flag stays false.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property lookup for RandomRotateAction. Like the method lookups, it ignores a
			// property inherited from a base type of the target.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("RandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Init bind for slot 5. The chosen delegate type depends only on the Init short flag,
			// since Init has no property source.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(5, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(5, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Worked trace for slot 5's Tick: TickRandomRotateAction returning void with five
			// parameters is rejected. A Tree-only version returning BehaveResult is accepted. The
			// short flag then selects TickForwardShort here.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(5, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(5, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(5, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 5 is bound only when the reset local is non-null. The flag choice
			// cannot produce a bind for a missing method.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(5, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(5, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(5, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Flags cleared ahead of SeekPlayerAction.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// SeekPlayerAction, slot index 6. A non-public InitSeekPlayerAction is not returned,
			// because only Public is requested; private or internal handlers are ignored for every
			// name.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			// Tick fallback for slot 6, reached only when the five-parameter TickSeekPlayerAction
			// lookup returned null or was rejected for its return type.
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// For slot 6, the property is the only route by which a handler can be supplied
			// without declaring any Tick or Reset method.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("SeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 6 Init binding. SetInitForward receives index 6 and a delegate already bound to
			// target.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(6, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(6, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Three-way choice for slot 6's Tick. Exactly one branch runs when the tick local is
			// non-null.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(6, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(6, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(6, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Three-way choice for slot 6's Reset. The property setter form takes priority when
			// the Reset property flag is set.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(6, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(6, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(6, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// AttackAction, slot index 7. The lookups here are independent of one another, so Init
			// can come from the five-parameter form while Tick and Reset come from the Tree-only
			// form or the property.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			// Reset fallback for slot 7. The same void rule applies, and the flag records success
			// only for this Tree-only form.
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Worked case for slot 7: public BehaveResult AttackAction { get; set; } with no Tick
			// or Reset methods. The getter fills Tick and the setter fills Reset, both flags are
			// raised, and the bindings below become TickForwardProperty and ResetForwardProperty.
			// Init is unaffected, because it has no property route.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("AttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 7's Init keeps its own two-type choice, whatever the property found above.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(7, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(7, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// If the getter was used for slot 7, TickForwardProperty is requested; otherwise the
			// short flag separates the two method forms.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(7, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(7, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(7, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 7's Reset. With both a declared ResetAttackAction method and a settable
			// AttackAction property, the method is used, because the setter is only consulted when
			// Reset was still null.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(7, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(7, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(7, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Reset before EvadePlayerAction.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// EvadePlayerAction, slot index 8. Each GetMethod call builds a new Type array
			// describing the requested parameters, so changing one signature here affects only
			// this single lookup.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Init fallback for slot 8. Its flag depends solely on this lookup's result, which is
			// why it must start false.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Slot 8 property fallback. Property and method sources are combined per handler, not
			// per name.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("EvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Init for slot 8. A non-null Init always comes from one of the two method lookups.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(8, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(8, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Tick for slot 8, bound with the type matching whichever source filled it.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(8, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(8, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(8, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 8. Passing a setter to a ResetForward type instead of
			// ResetForwardProperty is prevented by checking the property flag first.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(8, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(8, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(8, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// DestroyAction, slot index 9. The BehaveResult check means a Tick or Init method
			// returning bool, int or any other type is never bound, even if its name and
			// parameters match.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			// Tick fallback for slot 9. A BehaveResult TickDestroyAction(Tree t) found here sets
			// the Tick short flag and blocks the property getter below.
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// DestroyAction property, used for slot 9 only where a Tick or Reset method is still
			// missing.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("DestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Init binding for slot 9.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(9, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(9, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(9, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(9, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(9, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 9. When nothing supplied Reset, SetResetForward is not called with
			// index 9, and any earlier Reset held for that slot is left alone.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(9, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(9, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(9, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Cleared before NotifyDeathAction.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// NotifyDeathAction, slot index 10.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Example for slot 10: a public BehaveResult InitNotifyDeathAction(Tree t) declared on
			// the target's type is found here, and the Init flag becomes true.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property fallback for slot 10; Init never reads this PropertyInfo.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("NotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// With the Init flag true from the example above, slot 10's Init becomes a
			// TickForwardShort bound to target.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(10, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(10, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Tick for slot 10.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(10, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(10, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(10, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 10.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(10, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(10, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(10, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// AdjustExperienceAction, slot index 11.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			// Reset fallback for slot 11. A void ResetAdjustExperienceAction(Tree t) here wins
			// over any AdjustExperienceAction property setter.
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// A get-only AdjustExperienceAction property can still supply Tick even when Reset
			// came from a method.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("AdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 11 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(11, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(11, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Tick for slot 11: property form first, then Tree-only, then the five-parameter form.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(11, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(11, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(11, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 11.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(11, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(11, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(11, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Flags reset before DieEffectAction.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// DieEffectAction, slot index 12.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			// Tick fallback for slot 12, attempted only after the five-parameter form failed.
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// DieEffectAction property lookup for slot 12.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("DieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 12 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(12, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(12, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Slot 12 Tick.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(12, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(12, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(12, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 12 Reset.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(12, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(12, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(12, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// SendMessageAction, slot index 13.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitSendMessageAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickSendMessageAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetSendMessageAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Init fallback for slot 13.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitSendMessageAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickSendMessageAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetSendMessageAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// SendMessageAction property for slot 13; a property of any type other than
			// BehaveResult is ignored.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("SendMessageAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Init for slot 13.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(13, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(13, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Tick for slot 13.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(13, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(13, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(13, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Reset for slot 13.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(13, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(13, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(13, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Cleared before DurationDecorator, the first decorator name; decorators go through
			// exactly the same lookup stages as actions.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// DurationDecorator, slot index 15. From here on the names end in Decorator, and the
			// handler names are built the same way: Init, Tick or Reset followed by the node name.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Init fallback for slot 15.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Worked case for slot 15: public BehaveResult TickDurationDecorator(Tree t, string s,
			// float f, IAgent a, object o) was already found. The getter is ignored, but a public
			// setter on a DurationDecorator property still fills a missing Reset.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("DurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 15 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(15, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(15, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Following the example above, slot 15's Tick has neither flag set and becomes
			// TickForward.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(15, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(15, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(15, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Following the same example, slot 15's Reset has the property flag set and becomes
			// ResetForwardProperty.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(15, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(15, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(15, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WhileAliveDecorator, slot index 16.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			// Tick fallback for slot 16.
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// WhileAliveDecorator property for slot 16.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 16 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(16, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(16, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Slot 16 Tick.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(16, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(16, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(16, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 16 Reset.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(16, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(16, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(16, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Cleared before WhilePlayerNotInRangeDecorator.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WhilePlayerNotInRangeDecorator, slot index 17.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			// Reset fallback for slot 17.
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property lookup for slot 17.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 17 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(17, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(17, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Slot 17 Tick.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(17, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(17, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(17, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 17 Reset.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(17, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(17, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(17, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WhilePlayerInRangeDecorator, slot index 18.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Init fallback for slot 18.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property lookup for slot 18.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 18 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(18, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(18, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Slot 18 Tick.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(18, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(18, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(18, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 18 Reset.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(18, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(18, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(18, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Cleared before WhileHealthDecorator.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WhileHealthDecorator, slot index 19.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			// Tick fallback for slot 19.
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property lookup for slot 19.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 19 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(19, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(19, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Slot 19 Tick.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(19, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(19, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(19, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 19 Reset.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(19, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(19, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(19, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WhileNotHealthDecorator, slot index 20.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			// Reset fallback for slot 20.
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property lookup for slot 20.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 20 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(20, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(20, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Slot 20 Tick.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(20, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(20, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(20, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 20 Reset.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(20, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(20, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(20, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
			// Cleared before the final name, WhileNotHitDecorator.
			ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = false;
			ctx_08E0367283F941718E66A5BC8137C591 = false;
			ctx_1765F64636B844B19E3510405E957814 = false;
			ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = false;
			ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = false;
			// WhileNotHitDecorator, slot index 21, the last name processed. No flag clearing
			// follows this block, because the locals go out of scope when the method returns.
			method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileNotHitDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
				method_56FE59108BD24985B4E118DDABC54DCF = null;
			}
			method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileNotHitDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
				method_652907C75D914C4082959579D2910880 = null;
			}
			method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileNotHitDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree), typeof(string), typeof(float), typeof(IAgent), typeof(object) }, null);
			if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
				method_341F4AF693724D9499F20DC2898F8F23 = null;
			}
			// Init fallback for slot 21.
			if (method_56FE59108BD24985B4E118DDABC54DCF == null) {
				method_56FE59108BD24985B4E118DDABC54DCF = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("InitWhileNotHitDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_56FE59108BD24985B4E118DDABC54DCF == null || method_56FE59108BD24985B4E118DDABC54DCF.ReturnType != typeof(BehaveResult)) {
					method_56FE59108BD24985B4E118DDABC54DCF = null;
				}
				ctx_398C11EB5ABD40A68A6E2E98B6E26B41 = !(method_56FE59108BD24985B4E118DDABC54DCF == null);
			}
			if (method_652907C75D914C4082959579D2910880 == null) {
				method_652907C75D914C4082959579D2910880 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("TickWhileNotHitDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_652907C75D914C4082959579D2910880 == null || method_652907C75D914C4082959579D2910880.ReturnType != typeof(BehaveResult)) {
					method_652907C75D914C4082959579D2910880 = null;
				}
				ctx_08E0367283F941718E66A5BC8137C591 = !(method_652907C75D914C4082959579D2910880 == null);
			}
			if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
				method_341F4AF693724D9499F20DC2898F8F23 = type_878A874F468C484BB69B2ACC18E83F25.GetMethod("ResetWhileNotHitDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[] { typeof(Tree) }, null);
				if (method_341F4AF693724D9499F20DC2898F8F23 == null || method_341F4AF693724D9499F20DC2898F8F23.ReturnType != typeof(void)) {
					method_341F4AF693724D9499F20DC2898F8F23 = null;
				}
				ctx_1765F64636B844B19E3510405E957814 = !(method_341F4AF693724D9499F20DC2898F8F23 == null);
			}
			// Property lookup for slot 21.
			info_FE506B779A504D51B6610A4E1A1058AF = type_878A874F468C484BB69B2ACC18E83F25.GetProperty("WhileNotHitDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly, null, typeof(BehaveResult), new Type[0], null);
			if (info_FE506B779A504D51B6610A4E1A1058AF != null) {
				if (method_652907C75D914C4082959579D2910880 == null) {
					method_652907C75D914C4082959579D2910880 = info_FE506B779A504D51B6610A4E1A1058AF.GetGetMethod();
					ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4 = true;
				}
				if (method_341F4AF693724D9499F20DC2898F8F23 == null) {
					method_341F4AF693724D9499F20DC2898F8F23 = info_FE506B779A504D51B6610A4E1A1058AF.GetSetMethod();
					ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6 = true;
				}
			}
			// Slot 21 Init.
			if (method_56FE59108BD24985B4E118DDABC54DCF != null) {
				if (ctx_398C11EB5ABD40A68A6E2E98B6E26B41) {
					SetInitForward(21, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
				else {
					SetInitForward(21, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_56FE59108BD24985B4E118DDABC54DCF));
				}
			}
			// Slot 21 Tick.
			if (method_652907C75D914C4082959579D2910880 != null) {
				if (ctx_1BE9FDE266D04E4EBBF3D744F8A22FB4) {
					SetTickForward(21, (TickForwardProperty) Delegate.CreateDelegate(typeof(TickForwardProperty), target, method_652907C75D914C4082959579D2910880));
				}
				else {
					if (ctx_08E0367283F941718E66A5BC8137C591) {
						SetTickForward(21, (TickForwardShort) Delegate.CreateDelegate(typeof(TickForwardShort), target, method_652907C75D914C4082959579D2910880));
					}
					else {
						SetTickForward(21, (TickForward) Delegate.CreateDelegate(typeof(TickForward), target, method_652907C75D914C4082959579D2910880));
					}
				}
			}
			// Slot 21 Reset, the final possible binding. If its CreateDelegate throws, every
			// earlier slot bound in this call is already set.
			if (method_341F4AF693724D9499F20DC2898F8F23 != null) {
				if (ctx_27F6F5B60AA2492F8FDB7F3FD5CADAF6) {
					SetResetForward(21, (ResetForwardProperty) Delegate.CreateDelegate(typeof(ResetForwardProperty), target, method_341F4AF693724D9499F20DC2898F8F23));
				}
				else {
					if (ctx_1765F64636B844B19E3510405E957814) {
						SetResetForward(21, (ResetForwardShort) Delegate.CreateDelegate(typeof(ResetForwardShort), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
					else {
						SetResetForward(21, (ResetForward) Delegate.CreateDelegate(typeof(ResetForward), target, method_341F4AF693724D9499F20DC2898F8F23));
					}
				}
			}
                }
        }
}
