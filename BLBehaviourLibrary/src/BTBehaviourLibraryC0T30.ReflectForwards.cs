/*
 * Binds public instance members of a target object, found by name through reflection, to numbered
 * init, tick and reset slots of this behaviour tree. It handles eighteen node names, such as
 * StartAnimationAction at index 1, DieEffectAction at 12, DurationDecorator at 15 and
 * WhileNotHealthDecorator at 20. For each one it tries Init, Tick and Reset methods with the full
 * five-parameter signature, then with a single Tree parameter. It then falls back to a public
 * BehaveResult property of the bare node name, but only for Tick and Reset. Each member found
 * becomes a delegate bound to the target and is passed, with the node's index, to SetInitForward,
 * SetTickForward or SetResetForward. The local shape flags are shared by all the blocks and are
 * cleared after each one, so a node's delegate types depend only on its own lookups.
 */
using System;
using Behave.Runtime;
using UnityEngine;
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T30 : Behave.Runtime.Tree 
{
    /// <summary>
    /// Overrides the Tree hook and returns nothing, so a node whose members are absent or have the
    /// wrong return type is simply left without a delegate from this call. Every node goes through
    /// the same steps in a fixed order: look up the full forms, look up the short forms for any
    /// that are still empty, consult the property for Tick and Reset, bind whatever was found, then
    /// clear the flags. Calling it again with another target repeats all lookups against that
    /// target's runtime type.
    /// </summary>
    public override void ReflectForwards(object target)
    {
        // A null target skips all the work: no lookup runs and none of SetInitForward,
        // SetTickForward or SetResetForward is called.
        if (target != null)
        {
            // Only the runtime type is inspected, so members of a class derived from the target's
            // declared type are found even though the parameter is typed object. Every lookup
            // below passes Public and Instance but not NonPublic, Static or IgnoreCase, so only
            // public, non-static members whose names match exactly, including case, are
            // candidates.
            System.Type type = target.GetType();

            // Holds the Init candidate for the current node. It is reassigned at the start of
            // every node's block, so it never needs clearing between nodes.
            System.Reflection.MethodInfo method;
            // Holds the Tick candidate: either a Tick method of the full or short form, or the
            // property getter when neither method was found.
            System.Reflection.MethodInfo getMethod;
            // Holds the Reset candidate: either a void Reset method of the full or short form, or
            // the property setter when neither method was found.
            System.Reflection.MethodInfo setMethod;

            // Holds the current node's BehaveResult property, used only to fill Tick and Reset
            // slots that are still empty after both method lookups. It is reassigned for every
            // node.
            System.Reflection.PropertyInfo property;

            // True only when the Init method found takes a single Tree parameter. It makes binding
            // use TickForwardShort instead of TickForward.
            bool shortInit = false;
            // True only when the Tick method found takes a single Tree parameter, which selects
            // TickForwardShort for the tick slot.
            bool shortGet = false;
            // True only when the Reset method found takes a single Tree parameter, which selects
            // ResetForwardShort for the reset slot.
            bool shortReset = false;

            // True when getMethod was taken from the property. It is tested before shortGet during
            // binding, so a getter is wrapped as TickForwardProperty whatever shortGet holds.
            bool isGetProperty = false;
            // True when setMethod was taken from the property. It is set even if the property has
            // no public setter, in which case setMethod is null and binding skips it.
            bool isSetProperty = false;

            // First choice for Init is a method named Init plus the node name that takes (Tree,
            // string, float, IAgent, object), in that order. Passing an explicit parameter array
            // restricts the match to a method with this parameter list, so a same-named overload
            // with a different count is not returned here.
            method = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            // A same-named method whose return type is anything other than BehaveResult is
            // discarded. Discarding it leaves method null, so the single-Tree form is still tried
            // below.
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // The full Tick form uses the same parameter list and the same BehaveResult return
            // rule as Init. A match here takes priority over both the short form and the property
            // getter.
            getMethod = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            // A Tick method with the full parameters but the wrong return type counts as absent,
            // and the short form is then tried.
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            // Reset uses the same five parameters but must return void, unlike Init and Tick,
            // which must return BehaveResult.
            setMethod = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            // A Reset method that returns a value is treated as absent, so the short Reset and
            // then the property setter still get a chance.
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            // The short Init form is tried only when no full form survived. A target that declares
            // both gets the full one, and shortInit stays false.
            if (method == null)
            {
                // Second choice: the same name with a single Tree parameter.
                method = type.GetMethod("InitStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                // The return type rule is the same as for the full form. shortInit is set only on
                // the success branch, where the assignment always yields true because method is
                // known to be non-null there.
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // The short Tick form is tried only if the full one was missing or had the wrong
            // return type.
            if (getMethod == null)
            {
                // Takes only the Tree, so a method of this shape is bound with TickForwardShort
                // rather than TickForward.
                getMethod = type.GetMethod("TickStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                // shortGet becomes true only when this short form is the one kept.
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            // The short Reset form is tried only if no void full-form Reset was found.
            if (setMethod == null)
            {
                // Takes only the Tree and must still return void.
                setMethod = type.GetMethod("ResetStartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                // shortReset becomes true only when this short form is the one kept.
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // Last fallback, for Tick and Reset only: a public instance property named exactly
            // after the node, with returnType BehaveResult and an empty index array, so indexers
            // are excluded. Init has no property fallback, so when neither Init method exists no
            // SetInitForward call is made for index 1.
            property = type.GetProperty("StartAnimationAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            // If no such property exists, the two slots keep whatever the method lookups produced,
            // which may be null.
            if (property != null)
            {
                // The getter is used only when both Tick lookups failed, so a Tick method always
                // wins over the property.
                if (getMethod == null)
                {
                    // GetGetMethod() with no argument returns only a public getter, or null. A
                    // property with a non-public getter therefore leaves getMethod null, and Tick
                    // stays unbound even though isGetProperty is set.
                    getMethod = property.GetGetMethod();
                    // Marks the getter path, so that binding chooses TickForwardProperty whatever
                    // shortGet holds.
                    isGetProperty = true;
                }
                // The setter is used only when both Reset lookups failed.
                if (setMethod == null)
                {
                    // GetSetMethod() returns null for a read-only property or one with a
                    // non-public setter. In that case Reset stays unbound, because the null check
                    // below skips it.
                    setMethod = property.GetSetMethod();
                    // Marks the setter path, so that binding chooses ResetForwardProperty.
                    isSetProperty = true;
                }
            }

            // Init binds with the tick delegate types, chosen by the shape found. For example, if
            // the target declares only BehaveResult InitStartAnimationAction(Tree t), the full
            // lookup returns null, the short lookup succeeds, shortInit becomes true, and a
            // TickForwardShort closed over target is passed to SetInitForward with index 1. A
            // full-form match instead produces a TickForward.
            if (method != null)
                if (shortInit)
                    SetInitForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick binding tests isGetProperty first, then shortGet, and otherwise uses the full
            // form. For example, if the target has only a public BehaveResult StartAnimationAction
            // { get; }, both Tick lookups fail, the getter fills getMethod, isGetProperty is true,
            // and SetTickForward(1, ...) receives a TickForwardProperty bound to target.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(1, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(1, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(1, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset binding mirrors the Tick binding with the reset delegate types. For example, a
            // public void ResetStartAnimationAction(Tree t) fails the five-parameter lookup and
            // passes the short one, so shortReset is true and a ResetForwardShort goes to
            // SetResetForward at index 1. The property setter is reached only when neither method
            // exists.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(1, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(1, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(1, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // All five flags are cleared before the next node. Otherwise a true flag would carry
            // over: a one-parameter TickStartAnimationAction leaves shortGet true, and a full-form
            // TickWalkRandomDirAction would then be handed to CreateDelegate as TickForwardShort
            // instead of TickForward. The MethodInfo and PropertyInfo locals need no clearing
            // because the next block assigns each of them before reading it.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            // The property flags must be cleared too, because they are tested before the short
            // flags when Tick and Reset are bound.
            isGetProperty = false;
            isSetProperty = false;

            // The second node, WalkRandomDirAction, goes through the same sequence as the first
            // and is bound at index 2. The Init, Tick and Reset names are built as the prefix plus
            // the node name, so renaming a handler on the target silently unbinds it.
            method = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            // For example, a TickWalkRandomDirAction with the full parameters that returns bool is
            // dropped here, the single-Tree form is tried next, and if that also fails the
            // WalkRandomDirAction property getter is consulted.
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                // The short Init lookup runs only after the full one produced null. Because
                // shortInit was cleared at the end of the previous block, false here means either
                // that no Init was found or that the full form was.
                method = type.GetMethod("InitWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetWalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // Property fallback for index 2. The property is consulted only for slots that are
            // still null after both method lookups, so a getter and a Reset method may be bound
            // together.
            property = type.GetProperty("WalkRandomDirAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // Init delegate for index 2. If method is null, as when no Init method of either form
            // exists, SetInitForward is not called for this index.
            if (method != null)
                if (shortInit)
                    SetInitForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick delegate for index 2. The property test comes first because getMethod from a
            // getter takes no parameters of its own, unlike either Tick method form.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(2, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(2, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(2, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset delegate for index 2. A void ResetWalkRandomDirAction with the full parameters
            // yields a ResetForward, since both isSetProperty and shortReset stay false.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(2, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(2, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(2, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared again so that the WaitAction lookups start from false.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The third node, WaitAction, is bound at index 3 with the same sequence.
            method = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // If the target declares both a full-form and a single-Tree TickWaitAction returning
            // BehaveResult, this lookup finds the full one, the short lookup below is skipped,
            // shortGet stays false, and a TickForward is bound.
            getMethod = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            // Because this branch runs only when method is null, a full-form Init always shadows a
            // short one of the same name.
            if (method == null)
            {
                method = type.GetMethod("InitWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                // Reached only when no usable full-form Tick exists, so TickForwardShort is used
                // only for a target whose sole Tick method takes a single Tree.
                getMethod = type.GetMethod("TickWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetWaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // Property fallback for index 3. Init is still not covered by the property, so a
            // target exposing only a WaitAction property gets tick and reset slots but no init
            // slot from this call.
            property = type.GetProperty("WaitAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // Init for index 3: TickForwardShort when shortInit is true, TickForward otherwise,
            // and no call when method is null.
            if (method != null)
                if (shortInit)
                    SetInitForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 3. The delegate type follows the precedence property getter, then
            // short method, then full method, as in the earlier blocks.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(3, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(3, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(3, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset for index 3, using ResetForwardProperty, ResetForwardShort or ResetForward by
            // the same precedence.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(3, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(3, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(3, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the StopAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The fourth node, StopAction, is bound at index 4.
            method = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            // For example, suppose the target has a public void ResetStopAction(Tree t) and a
            // public BehaveResult StopAction { get; set; }. This five-parameter lookup returns
            // null, and the short lookup below then finds the method.
            setMethod = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            // In that example this branch runs, finds ResetStopAction(Tree), and sets shortReset
            // to true.
            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetStopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // In the same example the property is found, but setMethod is already non-null, so the
            // setter is ignored and isSetProperty stays false. Methods have priority per slot.
            property = type.GetProperty("StopAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                // If no TickStopAction method of either form exists, the getter fills the tick
                // slot while the reset slot keeps the short method, so one node can mix property
                // and method bindings.
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                // This is skipped in the example above because a Reset method was already found.
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // In the example, the tick slot at index 4 gets a TickForwardProperty from the getter,
            // provided no Tick method existed.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(4, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(4, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(4, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // In the example, shortReset is true and isSetProperty is false, so a
            // ResetForwardShort is passed to SetResetForward at index 4.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(4, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(4, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(4, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the RandomRotateAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The fifth node, RandomRotateAction, is bound at index 5.
            method = type.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            // Suppose no ResetRandomRotateAction exists in either form and the target has only a
            // get-only BehaveResult RandomRotateAction property. This lookup and the short one
            // both return null.
            setMethod = type.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            // In that case this branch runs and finds nothing, so shortReset stays false.
            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetRandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // The property is found and the getter fills the tick slot if no Tick method exists.
            property = type.GetProperty("RandomRotateAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                // In that example setMethod is still null, so this block runs.
                if (setMethod == null)
                {
                    // For a get-only property GetSetMethod() returns null, so setMethod stays null
                    // even though isSetProperty becomes true.
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(5, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(5, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(5, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(5, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(5, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // The null check is what keeps that case from calling SetResetForward: index 5
            // receives no reset delegate, and the true isSetProperty flag has no effect.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(5, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(5, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(5, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared here. Without this, the stale isSetProperty from a get-only
            // property would make the next node's Reset method bind as ResetForwardProperty.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The sixth node, SeekPlayerAction, is bound at index 6.
            method = type.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            // If the target declares no SeekPlayerAction members at all, each of the six method
            // lookups returns null, each flag stays false, and the property lookup below also
            // returns null.
            if (method == null)
            {
                method = type.GetMethod("InitSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetSeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // The property lookup only fills slots; when it returns null, the three candidates
            // stay exactly as the method lookups left them.
            property = type.GetProperty("SeekPlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // In the no-members case all three null checks fail, so nothing is passed for index 6.
            // Any forward already held at that index is not touched by this call.
            if (method != null)
                if (shortInit)
                    SetInitForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 6 is bound only when a Tick method or a public getter was found.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(6, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(6, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(6, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset for index 6 is bound only when a void Reset method or a public setter was
            // found.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(6, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(6, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(6, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the AttackAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The seventh node, AttackAction, is bound at index 7.
            method = type.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            // The full-form Reset must return void. A five-parameter ResetAttackAction returning
            // BehaveResult is rejected on the next line.
            setMethod = type.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            // The short Reset form is tried when the full one is absent or was rejected for its
            // return type.
            if (setMethod == null)
            {
                // For example, a public void ResetAttackAction(Tree t) matches here.
                setMethod = type.GetMethod("ResetAttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                // With that method, the return type check passes and shortReset becomes true.
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // The property is consulted afterwards, but in that example its setter cannot replace
            // the short Reset method.
            property = type.GetProperty("AttackAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(7, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(7, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(7, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(7, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(7, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // In the example, isSetProperty is false and shortReset is true, so a
            // ResetForwardShort bound to target is passed to SetResetForward with index 7.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(7, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(7, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(7, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the EvadePlayerAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The eighth node, EvadePlayerAction, is bound at index 8.
            method = type.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            // The short Init form is the last option for Init. Unlike Tick and Reset, Init never
            // falls back to the property.
            if (method == null)
            {
                // If this also returns null, method stays null and index 8 gets no init delegate,
                // even when an EvadePlayerAction property exists.
                method = type.GetMethod("InitEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetEvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // For example, a target with only a public BehaveResult EvadePlayerAction { get; set;
            // } gets a TickForwardProperty and a ResetForwardProperty at index 8 but no
            // SetInitForward call.
            property = type.GetProperty("EvadePlayerAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // Init for index 8 is bound only from a method: TickForwardShort for the single-Tree
            // form, TickForward for the full form.
            if (method != null)
                if (shortInit)
                    SetInitForward(8, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(8, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 8, with the property getter taking precedence in the delegate choice
            // only when it was the source of getMethod.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(8, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(8, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(8, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(8, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(8, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(8, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the DestroyAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The ninth node, DestroyAction, is bound at index 9.
            method = type.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // Because the flags name Instance and not Static, a static TickDestroyAction is not
            // returned by either Tick lookup. A public instance method inherited from a base class
            // of the target is returned.
            getMethod = type.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // The short Tick lookup has the same instance-only rule, so a static single-Tree
            // TickDestroyAction also yields null here.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetDestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // In the static-only case, the tick slot can still be filled from a public instance
            // DestroyAction property getter.
            property = type.GetProperty("DestroyAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // Init for index 9. The delegate is created with target as its instance, so it calls
            // the method on that object.
            if (method != null)
                if (shortInit)
                    SetInitForward(9, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(9, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 9, wrapped according to isGetProperty, then shortGet.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(9, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(9, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(9, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(9, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(9, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(9, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the NotifyDeathAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The tenth node, NotifyDeathAction, is bound at index 10.
            method = type.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // Only public members are searched, so a private or protected TickNotifyDeathAction,
            // even one with the exact parameters and return type, yields null here.
            getMethod = type.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // The same rule applies to the short form, so a non-public Tick of either shape leads
            // on to the property fallback.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetNotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // If the property exists, its public getter supplies the tick slot in place of the
            // non-public method.
            property = type.GetProperty("NotifyDeathAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(10, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(10, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 10: a getter-derived getMethod becomes a TickForwardProperty, a
            // single-Tree method a TickForwardShort, and a full method a TickForward.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(10, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(10, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(10, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset for index 10, with the same three-way choice over the reset delegate types.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(10, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(10, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(10, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the AdjustExperienceAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The eleventh node, AdjustExperienceAction, is bound at index 11.
            method = type.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // The parameter count must be five here and one in the short lookup. A
            // TickAdjustExperienceAction(Tree, float) has two parameters and matches neither.
            getMethod = type.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // Reached when the full Tick is absent, including the two-parameter case above.
            if (getMethod == null)
            {
                // A two-parameter overload is not returned here either, so getMethod stays null
                // and the property is the only remaining source for the tick slot.
                getMethod = type.GetMethod("TickAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetAdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // Property fallback for index 11. If it is also absent, the tick slot for this node is
            // left unbound by this call.
            property = type.GetProperty("AdjustExperienceAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(11, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(11, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 11 is bound only if one of the three sources produced a method.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(11, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(11, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(11, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(11, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(11, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(11, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the DieEffectAction lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The twelfth node, DieEffectAction, is bound at index 12.
            method = type.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            // The full-form Reset lookup for DieEffectAction. Only a void return survives the
            // check on the next line.
            setMethod = type.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            // The short Reset form is tried next.
            if (setMethod == null)
            {
                // For example, a public BehaveResult ResetDieEffectAction(Tree t) is found by name
                // and parameters here.
                setMethod = type.GetMethod("ResetDieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                // In that example the return type is not void, so setMethod is reset to null and
                // shortReset stays false.
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // In that case the DieEffectAction property is the only remaining source for Reset.
            property = type.GetProperty("DieEffectAction", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                // If the property has a public setter, it fills the reset slot and isSetProperty
                // becomes true.
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(12, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(12, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(12, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(12, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(12, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // In the example, a property with a public setter yields a ResetForwardProperty at
            // index 12. Without one, no reset delegate is passed.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(12, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(12, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(12, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the decorator lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The first decorator, DurationDecorator, is bound at index 15. The index comes from
            // the node and not from the block's position: the previous block used 12, and this one
            // passes 15 to all three Set calls. Decorators use exactly the same name prefixes and
            // signatures as actions.
            method = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // The full-form Tick for the decorator, with the same five parameters and BehaveResult
            // return as the action Tick methods.
            getMethod = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // The short Tick form for the decorator, still required to return BehaveResult.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetDurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // The decorator property fallback works as for actions: public, named exactly
            // DurationDecorator, with returnType BehaveResult and no index parameters.
            property = type.GetProperty("DurationDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // Init for index 15, using the same tick delegate types as action Init.
            if (method != null)
                if (shortInit)
                    SetInitForward(15, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(15, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 15. A single-Tree TickDurationDecorator, for example, yields a
            // TickForwardShort here.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(15, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(15, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(15, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset for index 15.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(15, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(15, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(15, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the WhileAliveDecorator lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The WhileAliveDecorator node is bound at index 16.
            method = type.GetMethod("InitWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // Suppose the target has both a full-form TickWhileAliveDecorator and a
            // WhileAliveDecorator property. This lookup succeeds, so getMethod is non-null before
            // the property step.
            getMethod = type.GetMethod("TickWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // In that case this branch is skipped and shortGet stays false.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetWhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // The property is still found, but only slots that are still null can take from it.
            property = type.GetProperty("WhileAliveDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                // In the example getMethod is already set, so the getter is ignored and
                // isGetProperty stays false. The setter can still fill the reset slot if no Reset
                // method exists.
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(16, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(16, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // In the example the tick slot at index 16 gets a TickForward from the method and not
            // the property's getter.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(16, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(16, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(16, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(16, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(16, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(16, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the WhilePlayerNotInRangeDecorator lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The WhilePlayerNotInRangeDecorator node is bound at index 17.
            method = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            getMethod = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            // As a mixed example, a full-form InitWhilePlayerNotInRangeDecorator skips this
            // branch, leaving shortInit false.
            if (method == null)
            {
                method = type.GetMethod("InitWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // In the same example, a single-Tree TickWhilePlayerNotInRangeDecorator is found here,
            // and shortGet becomes true.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetWhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // If that target has no Reset method but a property with a public setter, the setter
            // fills the reset slot while the getter stays unused.
            property = type.GetProperty("WhilePlayerNotInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // In the mixed example, SetInitForward(17, ...) receives a TickForward.
            if (method != null)
                if (shortInit)
                    SetInitForward(17, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(17, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // In the mixed example, SetTickForward(17, ...) receives a TickForwardShort.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(17, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(17, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(17, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // In the mixed example, SetResetForward(17, ...) receives a ResetForwardProperty. Each
            // slot is bound independently by its own flags.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(17, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(17, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(17, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the WhilePlayerInRangeDecorator lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The WhilePlayerInRangeDecorator node is bound at index 18. Its names differ from the
            // previous node's only by the missing "Not".
            method = type.GetMethod("InitWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // The name must match exactly and with the same case, so
            // TickWhilePlayerNotInRangeDecorator is never returned for this node, and this node's
            // methods never satisfy index 17.
            getMethod = type.GetMethod("TickWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // The short Tick lookup follows the same exact-name rule.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetWhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // The property must be named WhilePlayerInRangeDecorator. A property named after the
            // other range decorator is not a match.
            property = type.GetProperty("WhilePlayerInRangeDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(18, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(18, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 18, bound with the same precedence of property getter, then short
            // form, then full form.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(18, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(18, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(18, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset for index 18.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(18, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(18, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(18, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the WhileHealthDecorator lookups.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The WhileHealthDecorator node is bound at index 19. As with the range pair, its
            // names and those of WhileNotHealthDecorator are matched exactly, so the two never
            // share members.
            method = type.GetMethod("InitWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // The full-form Tick for index 19, kept only if it returns BehaveResult.
            getMethod = type.GetMethod("TickWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            if (method == null)
            {
                method = type.GetMethod("InitWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // The single-Tree Tick form for index 19, tried only when the full form was not kept.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetWhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // Property fallback for index 19, named WhileHealthDecorator.
            property = type.GetProperty("WhileHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            if (method != null)
                if (shortInit)
                    SetInitForward(19, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(19, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 19.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(19, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(19, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(19, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(19, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(19, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(19, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 

            // The flags are cleared before the final node so that it starts from false like every
            // other node.
            shortInit = false;
            shortGet = false;
            shortReset = false;

            isGetProperty = false;
            isSetProperty = false;

            // The last node, WhileNotHealthDecorator, is bound at index 20.
            method = type.GetMethod("InitWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                method = null;

            // The full-form Tick for index 20, with the same BehaveResult return rule.
            getMethod = type.GetMethod("TickWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                getMethod = null;

            setMethod = type.GetMethod("ResetWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree), typeof(string), typeof(float), typeof(Behave.Runtime.IAgent), typeof(object) }, null);
            if (setMethod == null || setMethod.ReturnType != typeof (void))
                setMethod = null;

            // The short Init form for index 20, tried only when the full one is absent.
            if (method == null)
            {
                method = type.GetMethod("InitWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree) }, null);
                if (method == null || method.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    method = null;
                else 
                    shortInit = method != null;
            }

            // The short Tick form for index 20.
            if (getMethod == null)
            {
                getMethod = type.GetMethod("TickWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (getMethod == null || getMethod.ReturnType != typeof (Behave.Runtime.BehaveResult))
                    getMethod = null;
                else 
                    shortGet = getMethod != null;
            }

            // The short Reset form for index 20, which must still return void.
            if (setMethod == null)
            {
                setMethod = type.GetMethod("ResetWhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, new Type[] { typeof(Behave.Runtime.Tree)  }, null);
                if (setMethod == null || setMethod.ReturnType != typeof (void))
                    setMethod = null;
                else 
                    shortReset = setMethod != null;
            }

            // Property fallback for index 20. It fills only the Tick and Reset slots that are
            // still empty.
            property = type.GetProperty("WhileNotHealthDecorator", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null, typeof (Behave.Runtime.BehaveResult), new Type[] { }, null);
            if (property != null)
            {
                if (getMethod == null)
                {
                    getMethod = property.GetGetMethod();
                    isGetProperty = true;
                }
                if (setMethod == null)
                {
                    setMethod = property.GetSetMethod();
                    isSetProperty = true;
                }
            }

            // Init for index 20.
            if (method != null)
                if (shortInit)
                    SetInitForward(20, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, method));
                else
                    SetInitForward(20, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, method));

            // Tick for index 20.
            if (getMethod != null)
                if (isGetProperty)
                    SetTickForward(20, (Behave.Runtime.TickForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardProperty), target, getMethod));
                else if (shortGet)
                    SetTickForward(20, (Behave.Runtime.TickForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForwardShort), target, getMethod));
                else
                    SetTickForward(20, (Behave.Runtime.TickForward)Delegate.CreateDelegate(typeof(Behave.Runtime.TickForward), target, getMethod));

            // Reset for index 20 is the last binding. The flags are not cleared afterwards because
            // they are locals that go out of scope when the method returns.
            if (setMethod != null)
                if (isSetProperty)
                    SetResetForward(20, (Behave.Runtime.ResetForwardProperty)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardProperty), target, setMethod)); 
                else if (shortReset)
                    SetResetForward(20, (Behave.Runtime.ResetForwardShort)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForwardShort), target, setMethod)); 
                else
                    SetResetForward(20, (Behave.Runtime.ResetForward)Delegate.CreateDelegate(typeof(Behave.Runtime.ResetForward), target, setMethod)); 
        }
    }
}
