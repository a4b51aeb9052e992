public partial class BTBehaviourLibraryC0T6 : Behave.Runtime.Tree {
	/// <summary>
	/// Binds handlers found on target to the forward slots of this tree, one block per node name.
	/// Each block looks up Init, Tick and Reset methods for its name, falls back to a BehaveResult
	/// property for tick and reset, and hands whatever was found to SetInitForward, SetTickForward
	/// and SetResetForward under that node's index. The blocks run in a fixed order, indices 1 to
	/// 13 and then 15 to 21. A slot is only touched when a handler was found for it.
	/// </summary>
	public override void ReflectForwards(object target) {
		// With a null target there is nothing to search, so the whole body is skipped, no
		// exception is raised and none of the Set*Forward methods is called. Slots whose handlers
		// are not found on a non-null target are likewise never passed to a setter, so this method
		// does not clear anything an earlier call registered.
		if (target != null) {
			// GetType returns the object's concrete runtime class. No DeclaredOnly flag is used
			// below, so public instance members that class inherits from its base classes are
			// found as well as its own.
			System.Type type = target.GetType();
			// All node blocks share these locals. Each block assigns the three methods and the
			// property unconditionally with its first lookups, so a handler found for one node
			// cannot carry over into the next, even when the new lookup returns null.
			System.Reflection.MethodInfo initMethod, tickMethod, resetMethod;
			System.Reflection.PropertyInfo property;
			// The flags record which form was accepted for each handler, and that alone picks the
			// delegate type at binding time. Short marks the overload taking a single Tree,
			// Property marks a property accessor, and neither marks the five-parameter overload. A
			// block only ever sets them to true, which is why they are all cleared again at the
			// start of every later block.
			bool isInitShort = false, isTickShort = false, isResetShort = false, isTickProperty = false, isResetProperty = false;
			// The preferred init form takes Tree, string, float, IAgent and object, in that order.
			// Only public instance methods are searched, and the name must match exactly,
			// including case, since IgnoreCase is not given. A private, protected or static
			// InitStartAnimationAction is therefore not seen, and this node gets no init of that
			// form.
			initMethod = type.GetMethod("InitStartAnimationAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// A method with this name and these parameters but a return type other than
			// BehaveResult is dropped here. The short overload below then still gets its chance,
			// instead of a delegate being built from a method whose result does not fit.
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickStartAnimationAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// Tick follows the same rule as init: five parameters and a BehaveResult result. It is
			// searched independently of whether an init method was found.
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetStartAnimationAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			// Reset is the one handler that must return void. A five-parameter
			// ResetStartAnimationAction returning BehaveResult is discarded here. The search then
			// falls through to the one-parameter overload and after that to the property setter.
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			// The single-parameter overload is only tried when the five-parameter search came back
			// empty. When a type declares both, the longer one is bound and the shorter one is
			// never looked at.
			if (initMethod == null) {
				initMethod = type.GetMethod("InitStartAnimationAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				// isInitShort turns true only if this second lookup succeeds. A long-form hit
				// leaves it false, and the binding step below relies on that difference to pick
				// TickForwardShort or TickForward.
				if (initMethod != null) { isInitShort = true; }
			}
			// As for init, the single-Tree overload of tick is only a fallback, and isTickShort
			// records that it was the one used.
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickStartAnimationAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			// The reset fallback keeps the void requirement. A ResetStartAnimationAction(Tree)
			// returning anything else is also rejected, which leaves reset to the property setter.
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetStartAnimationAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// The last resort is a property named after the node itself, without the Init, Tick or
			// Reset prefix. It must be public, per instance, of type BehaveResult and take no
			// index parameters. A property of any other type, or an indexer of that name, leaves
			// property null, and this fallback then does nothing.
			property = type.GetProperty("StartAnimationAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				// The getter only stands in for tick when neither method form of tick was
				// accepted. Init has no property fallback at all, so a node backed only by a
				// property never receives an init handler.
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					// GetSetMethod with no argument returns only a public setter. For a read-only
					// property, or one whose setter is not public, resetMethod stays null even
					// though isResetProperty is set on the next line. The null check before
					// binding then skips reset, and the stale flag is cleared at the start of the
					// next block.
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// Init reuses the tick delegate types: TickForwardShort for the one-parameter overload
			// and TickForward for the five-parameter one, since both kinds of handler return
			// BehaveResult. No property delegate is ever used for init.
			if (initMethod != null) {
				if (isInitShort) {
					// CreateDelegate binds the found method to target as its instance, so the
					// stored delegate keeps target reachable for as long as the tree holds it. If
					// the method cannot be bound to the delegate type, CreateDelegate throws
					// ArgumentException. The exception propagates out of this method, and every
					// later handler and node stays unbound.
					SetInitForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				// isTickProperty and isTickShort are never both true. The property flag is only
				// set when no tick method of either form was found, and the short flag only when
				// the short one was. Each accepted tick handler therefore falls into exactly one
				// of these three branches.
				if (isTickProperty) {
					SetTickForward(1, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(1, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					// Reaching this branch means the first lookup accepted
					// TickStartAnimationAction with all five parameters and the BehaveResult
					// result.
					SetTickForward(1, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// Reset is bound in the same three ways as tick, only with the ResetForward delegate
			// types. Example: a target whose only reset member is a public void
			// ResetStartAnimationAction(Tree) reaches the short lookup and sets isResetShort. It
			// is then registered here as a ResetForwardShort in slot 1.
			if (resetMethod != null) {
				if (isResetProperty) {
					// The getter takes no parameters and the setter takes a single BehaveResult,
					// so neither has the shape of the method forms. That is why the property cases
					// use delegate types of their own, on both the tick and the reset side.
					SetResetForward(1, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(1, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(1, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			// Clearing the flags is needed because blocks only ever set them to true. Suppose
			// StartAnimationAction had been served by its property getter. Without this line
			// isTickProperty would still be true, and a five-parameter TickWalkRandomDirAction
			// found below would reach CreateDelegate as a TickForwardProperty, a delegate type
			// chosen for the previous node's form.
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WalkRandomDirAction goes through the first node's search under slot 2. These three
			// lookups simply overwrite the method locals, so only the flags needed clearing above.
			initMethod = type.GetMethod("InitWalkRandomDirAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWalkRandomDirAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWalkRandomDirAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWalkRandomDirAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWalkRandomDirAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWalkRandomDirAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: a target whose only matching member is public BehaveResult
			// WalkRandomDirAction { get; set; }. It gets no init handler, its getter becomes a
			// TickForwardProperty and its setter a ResetForwardProperty, both under slot 2.
			property = type.GetProperty("WalkRandomDirAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// The index passed to each setter is what ties a handler to its node. All three calls
			// in this block pass 2, so a handler found under one name is never registered for
			// another node.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			// Binding runs init, then tick, then reset. If CreateDelegate throws for the tick of
			// slot 2, the init already registered for it stays in place, while its reset and every
			// later node are left unbound.
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(2, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(2, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(2, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(2, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(2, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(2, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WaitAction is bound to slot 3. Each of the three handlers is searched on its own, so
			// one node may mix forms, such as a five-parameter init, a one-parameter tick and a
			// property setter for reset.
			initMethod = type.GetMethod("InitWaitAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWaitAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWaitAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWaitAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWaitAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWaitAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: TickWaitAction(Tree) returning BehaveResult together with a property
			// WaitAction that has a public getter and setter. The short tick is accepted first, so
			// the getter is not used. No reset method exists, so only the setter is taken. Slot 3
			// then gets a TickForwardShort and a ResetForwardProperty.
			property = type.GetProperty("WaitAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(3, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(3, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(3, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// When resetMethod is null here, no reset call is made for slot 3, and the flags have
			// no effect. That happens when nothing was found, or when the property branch ran but
			// WaitAction has no public setter.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(3, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(3, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(3, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// StopAction fills slot 4. Type.GetMethod picks the overload by the parameter types it
			// is given, so other overloads of InitStopAction with unrelated parameters do not
			// disturb either lookup.
			initMethod = type.GetMethod("InitStopAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickStopAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetStopAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitStopAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			// Example: a public BehaveResult TickStopAction(Tree, string, float, IAgent, object)
			// is accepted by the first lookup, so tickMethod is already set. This branch is then
			// skipped, isTickShort stays false, and slot 4 is given a TickForward.
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickStopAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetStopAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			property = type.GetProperty("StopAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// Worked trace for init: with only InitStopAction(Tree) returning BehaveResult, the
			// long lookup yields null. The short lookup succeeds and sets isInitShort, and this
			// branch registers a TickForwardShort as the init forward of slot 4.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(4, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(4, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(4, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(4, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(4, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(4, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// RandomRotateAction goes to slot 5 with the same lookup order: long method, short
			// method, then the property for tick and reset.
			initMethod = type.GetMethod("InitRandomRotateAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickRandomRotateAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			// Example: a ResetRandomRotateAction(Tree, string, float, IAgent, object) returning
			// BehaveResult is rejected by the void check below. If a void
			// ResetRandomRotateAction(Tree) also exists, it is accepted at the short lookup and
			// bound as a ResetForwardShort in slot 5. Otherwise the property setter, if any, is
			// tried.
			resetMethod = type.GetMethod("ResetRandomRotateAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitRandomRotateAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickRandomRotateAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetRandomRotateAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// This property lookup runs even when every method handler was found. Its result then
			// goes unused, because the getter and setter are only consulted when tickMethod or
			// resetMethod is still null.
			property = type.GetProperty("RandomRotateAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(5, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(5, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(5, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(5, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(5, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(5, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(5, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(5, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// SeekPlayerAction is searched under slot 6. Nothing from RandomRotateAction survives
			// into this block: the flags were cleared on the line above, and the locals are
			// reassigned here.
			initMethod = type.GetMethod("InitSeekPlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickSeekPlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetSeekPlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitSeekPlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickSeekPlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetSeekPlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: SeekPlayerAction is a get-only BehaveResult property and no Tick or Reset
			// method of that name exists. Tick then gets the getter as a TickForwardProperty in
			// slot 6, while reset stays unbound because GetSetMethod returns null.
			property = type.GetProperty("SeekPlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// Init for slot 6 is only registered when InitSeekPlayerAction exists as a method;
			// nothing in this block can give it a property-based init.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(6, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(6, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(6, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(6, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(6, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(6, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// AttackAction fills slot 7. A method is accepted only when the class exposes it
			// publicly, so an AttackAction handler written as an explicit interface member is not
			// found by these lookups.
			initMethod = type.GetMethod("InitAttackAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickAttackAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetAttackAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitAttackAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			// Example: TickAttackAction(Tree) returning BehaveResult together with a void
			// ResetAttackAction(Tree, string, float, IAgent, object). Tick misses the long lookup
			// and is taken here, setting isTickShort. Reset is taken by the long lookup, so
			// isResetShort stays false. Slot 7 gets a TickForwardShort and a ResetForward.
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickAttackAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetAttackAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			property = type.GetProperty("AttackAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(7, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(7, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(7, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// Forms are tracked per handler. In the example above, reset is bound with
			// ResetForward even though tick in the same block was bound with TickForwardShort.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(7, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(7, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(7, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// EvadePlayerAction is bound under slot 8. Each handler costs up to two method lookups
			// before the shared property lookup. All of this runs again on every call to
			// ReflectForwards, since no lookup result is kept between calls.
			initMethod = type.GetMethod("InitEvadePlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickEvadePlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetEvadePlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitEvadePlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickEvadePlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetEvadePlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: a target with InitEvadePlayerAction(Tree) returning void and nothing else
			// for this node. The long init lookup finds nothing, and the short one finds the
			// method but the return check discards it. initMethod is then null, isInitShort stays
			// false, and slot 8 receives no handler of any kind.
			property = type.GetProperty("EvadePlayerAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(8, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(8, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(8, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// An accepted reset for slot 8 is registered exactly once here. The three branches are
			// exclusive, because isResetProperty is only set when both method lookups for reset
			// failed.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(8, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(8, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(8, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// DestroyAction goes to slot 9, searched first as InitDestroyAction, TickDestroyAction
			// and ResetDestroyAction with the five parameters.
			initMethod = type.GetMethod("InitDestroyAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickDestroyAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetDestroyAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitDestroyAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickDestroyAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetDestroyAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// If a property named DestroyAction exists but is declared with another type, such as
			// bool, the returnType argument excludes it. property is then null, and tick and reset
			// for slot 9 depend only on the method lookups above.
			property = type.GetProperty("DestroyAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// Worked trace: a five-parameter InitDestroyAction returning BehaveResult is accepted
			// by the first lookup and isInitShort stays false, so slot 9 receives a TickForward as
			// its init forward.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(9, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(9, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(9, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(9, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(9, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(9, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// NotifyDeathAction fills slot 10, searched through the same two method shapes and the
			// property.
			initMethod = type.GetMethod("InitNotifyDeathAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickNotifyDeathAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetNotifyDeathAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitNotifyDeathAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickNotifyDeathAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			// Example: a public void ResetNotifyDeathAction() with no parameters matches neither
			// lookup, since one asks for five parameters and the other for a single Tree. Reset
			// for slot 10 then falls back to the property setter or stays unbound.
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetNotifyDeathAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			property = type.GetProperty("NotifyDeathAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(10, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(10, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(10, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(10, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(10, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// Slot 10's reset can come from three places, and only the first one found is used:
			// the five-parameter method, then the Tree-only method, then the public setter.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(10, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(10, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(10, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// AdjustExperienceAction fills slot 11. The lookups use the runtime type captured once
			// at the top, so every block searches the same class.
			initMethod = type.GetMethod("InitAdjustExperienceAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickAdjustExperienceAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetAdjustExperienceAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitAdjustExperienceAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickAdjustExperienceAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetAdjustExperienceAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: TickAdjustExperienceAction(Tree, string, float, IAgent, object) returning
			// BehaveResult, plus a property AdjustExperienceAction with public get and set. Tick
			// takes the method, so isTickProperty stays false. Reset has no method, so the setter
			// is taken and isResetProperty becomes true. Slot 11 gets a TickForward and a
			// ResetForwardProperty.
			property = type.GetProperty("AdjustExperienceAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// An init is registered for slot 11 only when one of the two
			// InitAdjustExperienceAction methods passed its BehaveResult return check.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(11, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(11, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(11, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(11, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(11, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(11, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(11, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(11, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// DieEffectAction fills slot 12, with the flags from slot 11 already cleared on the
			// line above.
			initMethod = type.GetMethod("InitDieEffectAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickDieEffectAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetDieEffectAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitDieEffectAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickDieEffectAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetDieEffectAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Only the getter and setter returned by this property are ever used. When tick and
			// reset were both found as methods, the property has no influence on slot 12.
			property = type.GetProperty("DieEffectAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(12, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(12, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(12, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(12, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(12, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// Whichever branch runs, SetResetForward is called at most once for slot 12 in this
			// block, and not at all when resetMethod is null.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(12, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(12, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(12, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// SendMessageAction fills slot 13, the last of the consecutive indices that start at
			// 1.
			initMethod = type.GetMethod("InitSendMessageAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickSendMessageAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetSendMessageAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitSendMessageAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickSendMessageAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetSendMessageAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: a TickSendMessageAction(Tree) that returns void is rejected by the return
			// check. If SendMessageAction also exists as a BehaveResult property with a public
			// getter, tick for slot 13 is then served by that getter as a TickForwardProperty.
			property = type.GetProperty("SendMessageAction", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(13, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(13, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(13, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(13, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(13, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// As in every block, a reset found for slot 13 is bound only after its init and tick,
			// so a failure while binding an earlier handler keeps this one from being registered.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(13, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(13, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(13, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			// Slot indices jump from 13 to 15 at this block. No block in this method passes 14 to
			// any of the setters, so ReflectForwards never registers a handler for index 14.
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// DurationDecorator is searched with the same Init, Tick and Reset prefixes as the
			// action nodes. The lookup treats the Action and Decorator suffixes alike, as plain
			// parts of the name.
			initMethod = type.GetMethod("InitDurationDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickDurationDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetDurationDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitDurationDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickDurationDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetDurationDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: with no DurationDecorator methods at all and a public BehaveResult
			// DurationDecorator property with getter and setter, slot 15 gets a
			// TickForwardProperty and a ResetForwardProperty and no init.
			property = type.GetProperty("DurationDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// Init for slot 15 uses the tick delegate types, like every other node; the index 15
			// here matches the tick and reset calls that follow.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(15, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(15, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(15, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(15, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(15, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(15, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(15, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(15, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WhileAliveDecorator is bound under slot 16. Its init lookup asks for a BehaveResult
			// result just as for the action nodes, so a decorator init that returns void is
			// ignored.
			initMethod = type.GetMethod("InitWhileAliveDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWhileAliveDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWhileAliveDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWhileAliveDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWhileAliveDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWhileAliveDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: only a public BehaveResult WhileAliveDecorator { get; } exists. Init stays
			// null. Tick is still null after both method lookups, so the getter is used and
			// isTickProperty becomes true. The setter is missing, so reset is skipped, and slot 16
			// receives only a TickForwardProperty.
			property = type.GetProperty("WhileAliveDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(16, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(16, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(16, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(16, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(16, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// Reset for slot 16 needs a void ResetWhileAliveDecorator in one of the two method
			// shapes, or a public setter on the property. Without one of these, no reset is
			// registered.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(16, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(16, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(16, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WhilePlayerNotInRangeDecorator fills slot 17. Its names differ from those of the
			// next block only by Not, and the lookups compare whole names, so handlers for one
			// node never serve the other.
			initMethod = type.GetMethod("InitWhilePlayerNotInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWhilePlayerNotInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWhilePlayerNotInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			// Example: TickWhilePlayerNotInRangeDecorator(Tree) returning BehaveResult and no
			// other matching member. The long lookup returns null, this lookup succeeds and sets
			// isTickShort. Slot 17 then gets a TickForwardShort for tick and nothing for init or
			// reset.
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWhilePlayerNotInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			property = type.GetProperty("WhilePlayerNotInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// Slot 17's init is bound in the short form only when the five-parameter
			// InitWhilePlayerNotInRangeDecorator was absent or had the wrong return type.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(17, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(17, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(17, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(17, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(17, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(17, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(17, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(17, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WhilePlayerInRangeDecorator goes to slot 18, after the flags set for slot 17 were
			// cleared.
			initMethod = type.GetMethod("InitWhilePlayerInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWhilePlayerInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWhilePlayerInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWhilePlayerInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWhilePlayerInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWhilePlayerInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: a property WhilePlayerInRangeDecorator with public getter and setter,
			// together with a void ResetWhilePlayerInRangeDecorator(Tree). Reset is already set by
			// the short lookup, so only the getter is taken from the property. Slot 18 gets a
			// TickForwardProperty and a ResetForwardShort.
			property = type.GetProperty("WhilePlayerInRangeDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(18, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(18, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(18, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(18, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(18, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// In the example above, isResetProperty stays false because resetMethod was non-null
			// when the property was checked, so the short branch is the one taken here.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(18, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(18, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(18, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WhileHealthDecorator fills slot 19, using the same public instance lookups as every
			// earlier block.
			initMethod = type.GetMethod("InitWhileHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWhileHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWhileHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWhileHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWhileHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWhileHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// The property fallback for slot 19 only applies to tick and reset. A BehaveResult
			// WhileHealthDecorator property cannot supply an init, whatever accessors it has.
			property = type.GetProperty("WhileHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			// Example for slot 19: both InitWhileHealthDecorator(Tree) and the five-parameter
			// InitWhileHealthDecorator return BehaveResult. The five-parameter one is accepted
			// first, the short lookup is skipped and isInitShort stays false, so the init forward
			// is a TickForward.
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(19, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(19, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(19, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(19, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(19, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(19, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(19, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(19, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WhileNotHealthDecorator goes to slot 20. It is looked up separately from
			// WhileHealthDecorator, so each of the two nodes needs its own handlers.
			initMethod = type.GetMethod("InitWhileNotHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWhileNotHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWhileNotHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWhileNotHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWhileNotHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWhileNotHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: if tick and reset were both found as five-parameter methods, this property
			// lookup still runs. Neither accessor is taken, and both flags stay false for slot 20.
			property = type.GetProperty("WhileNotHealthDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(20, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(20, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(20, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(20, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(20, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// For slot 20, reset is registered only if one of the three sources produced a
			// non-null method. A read-only property leaves it unset even though the property
			// lookup succeeded.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(20, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(20, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(20, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
			isInitShort = false; isTickShort = false; isResetShort = false; isTickProperty = false; isResetProperty = false;
			// WhileNotHitDecorator is the last node and fills slot 21.
			initMethod = type.GetMethod("InitWhileNotHitDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
			tickMethod = type.GetMethod("TickWhileNotHitDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
			resetMethod = type.GetMethod("ResetWhileNotHitDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
			if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
			if (initMethod == null) {
				initMethod = type.GetMethod("InitWhileNotHitDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (initMethod == null || initMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { initMethod = null; }
				if (initMethod != null) { isInitShort = true; }
			}
			if (tickMethod == null) {
				tickMethod = type.GetMethod("TickWhileNotHitDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (tickMethod == null || tickMethod.ReturnType != typeof(Behave.Runtime.BehaveResult)) { tickMethod = null; }
				if (tickMethod != null) { isTickShort = true; }
			}
			if (resetMethod == null) {
				resetMethod = type.GetMethod("ResetWhileNotHitDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, new System.Type[] { typeof(Behave.Runtime.Tree) }, null);
				if (resetMethod == null || resetMethod.ReturnType != typeof(void)) { resetMethod = null; }
				if (resetMethod != null) { isResetShort = true; }
			}
			// Example: WhileNotHitDecorator as a BehaveResult property with a private setter and a
			// public getter. GetGetMethod returns the getter, so tick is bound. GetSetMethod
			// returns null for the private setter, so reset for slot 21 stays unbound.
			property = type.GetProperty("WhileNotHitDecorator", (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod), null, typeof(Behave.Runtime.BehaveResult), new System.Type[0] { }, null);
			if (property != null) {
				if (tickMethod == null) {
					tickMethod = property.GetGetMethod();
					isTickProperty = true;
				}
				if (resetMethod == null) {
					resetMethod = property.GetSetMethod();
					isResetProperty = true;
				}
			}
			if (initMethod != null) {
				if (isInitShort) {
					SetInitForward(21, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, initMethod));
				} else {
					SetInitForward(21, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, initMethod));
				}
			}
			if (tickMethod != null) {
				if (isTickProperty) {
					SetTickForward(21, (Behave.Runtime.TickForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, tickMethod));
				} else if (isTickShort) {
					SetTickForward(21, (Behave.Runtime.TickForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, tickMethod));
				} else {
					SetTickForward(21, (Behave.Runtime.TickForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, tickMethod));
				}
			}
			// This is the final binding in the method; after it ReflectForwards returns, and the
			// flags are not cleared again since no lookup follows.
			if (resetMethod != null) {
				if (isResetProperty) {
					SetResetForward(21, (Behave.Runtime.ResetForwardProperty)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, resetMethod));
				} else if (isResetShort) {
					SetResetForward(21, (Behave.Runtime.ResetForwardShort)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, resetMethod));
				} else {
					SetResetForward(21, (Behave.Runtime.ResetForward)System.Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, resetMethod));
				}
			}
		}
	}
}
