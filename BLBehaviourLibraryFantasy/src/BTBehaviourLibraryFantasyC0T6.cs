// BehaviourLibraryFantasy.cs
using Behave.Runtime;

public partial class BTBehaviourLibraryFantasyC0T6 : Behave.Runtime.Tree
{
    /// <summary>
    /// Runs a compiled behaviour tree as one top-level five-step sequence. Its steps are reference
    /// subtrees, an action, and decorator nodes that wrap nested sequences, more decorators and
    /// further actions and references. Each node is a TickN/ResetN pair: TickN advances the node by
    /// one step and returns Success, Failure or Running, and ResetN puts its state back and
    /// cascades into the node's children. Per-node state is held in fields shared across the pairs:
    /// rstN marks a node ticked since its last reset, initN is passed to sender.TickAgent as a
    /// first-tick flag, idxN is a sequence cursor, and activeContext is overwritten by whichever
    /// reference tree was ticked last. Decorators and actions are delegated to sender.TickAgent and
    /// sender.ResetAgent by numeric id, string and number, while reference trees ref2, ref3, ref8,
    /// ref12, ref14 and ref15 are ticked directly.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Marks the sequence as ticked so that the next Reset0 actually clears it; Reset0 returns
        // at its guard while rst0 is false.
        rst0 = true;
        Behave.Runtime.BehaveResult result;
        // idx0 is the cursor into the five children, in the order Tick1, Tick3, Tick4, Tick5,
        // Tick15; only the child at the cursor is ticked, so one call advances at most one child.
        switch (idx0)
        {
            case 0:
                result = Tick1(agent, sender, data);
                break;
            case 1:
                result = Tick3(agent, sender, data);
                break;
            case 2:
                result = Tick4(agent, sender, data);
                break;
            case 3:
                result = Tick5(agent, sender, data);
                break;
            case 4:
                result = Tick15(agent, sender, data);
                break;
            // A cursor already past the last child is treated as a finished sequence: the state is
            // cleared and Success is reported without ticking any child.
            default:
            {
                this.Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Running, or any result other than Success and Failure, falls through both cases and is
        // returned as Running with the cursor unchanged, so the same child is ticked again on the
        // next call.
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // The next child is not ticked in this call. Example: five children that each
                    // succeed at once give Running, Running, Running, Running, and then Success on
                    // the fifth call, when idx0 reaches 5.
                    this.idx0++;
                    if (this.idx0 >= 5)
                    {
                        this.Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    // One failing child fails the whole sequence, and the reset sets the cursor
                    // back to 0, so the next tick starts again from Tick1.
                    this.Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Clears the cursor and resets all five children, but only if Tick0 has run since the last
    /// reset. Each child reset has its own rst guard, so children that were never ticked do
    /// nothing.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst0)
        {
            return;
        }
        this.idx0 = 0;
        this.Reset1(agent, sender, data);
        this.Reset3(agent, sender, data);
        this.Reset4(agent, sender, data);
        this.Reset5(agent, sender, data);
        this.Reset15(agent, sender, data);
        // The flag is cleared last, so a second Reset0 before the next Tick0 stops at the guard
        // and does not repeat the cascade.
        rst0 = false;
    }

    /// <summary>
    /// Decorator with id 21 around the reference subtree Tick2. The decorator's own result from
    /// sender.TickAgent decides the child's role: Success lets the child's outcome become this
    /// node's outcome, Failure skips the child and reports Success, and Running still ticks the
    /// child but keeps this node Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst1 = true;
        // init1 is true on the first tick after a reset, which tells the agent handler that the
        // decorator is starting. It is cleared after every tick that leaves the node Running.
        var result = sender.TickAgent(agent, 21, init1, sender, string.Empty, 0, data);
        // Records id 21 on the sender as the decorator ticked most recently.
        sender.LastTickedDecorator = 21;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                switch (Tick2(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.Reset1(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        this.Reset1(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                // The child is still running, so init1 is cleared and the next TickAgent call for
                // id 21 is not treated as a fresh start.
                init1 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                // A failing decorator does not fail the parent: this node resets without ticking
                // the child and reports Success, so Tick0 moves on to its next step.
                this.Reset1(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Decorator Running: the child is ticked anyway, but its finishing does not end this node.
        // A finished child is reset on its own, so it starts over on the next tick while the
        // decorator stays Running until it reports Success or Failure.
        switch (Tick2(agent, sender, data))
        {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset2(agent, sender, data);
            } break;
        }
        init1 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init1 so the next TickAgent call is a fresh start. It then asks the sender to reset
    /// decorator 21 with the same string and number that Tick1 passes, and resets the child.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst1)
        {
            return;
        }
        this.init1 = true;
        sender.ResetAgent(agent, 21, sender, string.Empty, 0, data);
        this.Reset2(agent, sender, data);
        rst1 = false;
    }

    /// <summary>
    /// Ticks the reference tree ref2 directly instead of through sender. After every tick
    /// activeContext is overwritten with ref2's context, so the field holds the context of
    /// whichever reference was ticked last.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst2 = true;
        var result = this.ref2.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryFantasy.ContextType)this.ref2.ActiveContext;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset2(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset2(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        // A running reference is left as it is; only a finished one is reset, so it starts over
        // the next time it is ticked.
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref2 only if Tick2 has run since the last reset. Both Reset1 and Tick1's Running
    /// branch reach this.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst2)
        {
            return;
        }
        this.ref2.Reset(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Second step of the top sequence: the reference tree ref3, handled like Tick2 but with no
    /// decorator around it.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst3 = true;
        var result = this.ref3.Tick(agent, sender, data);
        // Overwrites activeContext, replacing any context left by Tick2.
        this.activeContext = (BLBehaviourLibraryFantasy.ContextType)this.ref3.ActiveContext;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset3(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset3(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref3 once per tick-and-reset cycle; Reset0 calls this even when Tick3 was never
    /// reached, and the guard then does nothing.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst3)
        {
            return;
        }
        this.ref3.Reset(agent, sender, data);
        rst3 = false;
    }

    /// <summary>
    /// Action node with id 13 and the string "ChangeNameColor", run through sender.TickAgent. It is
    /// the third step of the top sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst4 = true;
        var result = sender.TickAgent(agent, 13, init4, sender, "ChangeNameColor", 0, data);
        // Records id 13 on the sender as the action ticked most recently.
        sender.LastTickedAction = 13;
        // init4 becomes true as soon as the action finishes, so the next TickAgent call starts it
        // again. While it returns Running, init4 stays false and the action continues.
        init4 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset4(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset4(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init4 and tells the sender to reset the action, using the same id and string as Tick4,
    /// but only if Tick4 ran since the last reset.
    /// </summary>
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst4)
        {
            return;
        }
        this.init4 = true;
        sender.ResetAgent(agent, 13, sender, "ChangeNameColor", 0, data);
        rst4 = false;
    }

    /// <summary>
    /// Fourth step of the top sequence: decorator id 16 around the two-step sequence Tick6. The
    /// branches follow the same rules as Tick1.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst5 = true;
        var result = sender.TickAgent(agent, 16, init5, sender, string.Empty, 0, data);
        sender.LastTickedDecorator = 16;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                switch (Tick6(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.Reset5(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        this.Reset5(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init5 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                // As in Tick1, a failing decorator resets this subtree and reports Success, so the
                // parent sequence continues with Tick15.
                this.Reset5(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Decorator Running: a finished Tick6 is reset with its cursor back to 0, so Tick7 and
        // then Tick9 run again from the start while decorator 16 stays Running.
        switch (Tick6(agent, sender, data))
        {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset6(agent, sender, data);
            } break;
        }
        init5 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init5, resets decorator 16 through the sender, then resets the sequence Tick6, which
    /// cascades into Tick7, Tick9 and their subtrees.
    /// </summary>
    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst5)
        {
            return;
        }
        this.init5 = true;
        sender.ResetAgent(agent, 16, sender, string.Empty, 0, data);
        this.Reset6(agent, sender, data);
        rst5 = false;
    }

    /// <summary>
    /// Two-step sequence, Tick7 and then Tick9, that advances at most one child per call, as Tick0
    /// does.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst6 = true;
        Behave.Runtime.BehaveResult result;
        switch (idx6)
        {
            case 0:
                result = Tick7(agent, sender, data);
                break;
            case 1:
                result = Tick9(agent, sender, data);
                break;
            default:
            {
                this.Reset6(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // Example: Tick7 succeeds, idx6 becomes 1 and Running is returned; Tick9 is
                    // first ticked on the next call, and its Success makes idx6 equal to 2, which
                    // resets the sequence and returns Success.
                    this.idx6++;
                    if (this.idx6 >= 2)
                    {
                        this.Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    // Failure of either child resets idx6 to 0, so Tick7 runs first again on a
                    // later tick.
                    this.Reset6(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Clears the cursor, then resets both decorator children; each of them also resets its own
    /// subtree.
    /// </summary>
    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst6)
        {
            return;
        }
        this.idx6 = 0;
        this.Reset7(agent, sender, data);
        this.Reset9(agent, sender, data);
        rst6 = false;
    }

    /// <summary>
    /// Decorator id 17 around the sequence Tick20. The number 10 is passed unchanged to both
    /// TickAgent and ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst7 = true;
        var result = sender.TickAgent(agent, 17, init7, sender, string.Empty, 10, data);
        sender.LastTickedDecorator = 17;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                switch (Tick20(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.Reset7(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        this.Reset7(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init7 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                // A failure of decorator 17 is turned into Success, so Tick6 moves on to Tick9.
                this.Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Decorator Running: a finished Tick20 has its cursor put back to 0, so its weapon_back
        // action runs again on the next tick.
        switch (Tick20(agent, sender, data))
        {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset20(agent, sender, data);
            } break;
        }
        init7 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 17 with the same id, string and number as Tick7, then resets Tick20.
    /// </summary>
    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst7)
        {
            return;
        }
        this.init7 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 10, data);
        this.Reset20(agent, sender, data);
        rst7 = false;
    }

    /// <summary>
    /// Reference tree ref8, the second child of Tick20. It is ticked only after the weapon_back
    /// action in Tick21 has succeeded.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst8 = true;
        var result = this.ref8.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryFantasy.ContextType)this.ref8.ActiveContext;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset8(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset8(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref8 only if it has been ticked since its last reset.
    /// </summary>
    private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst8)
        {
            return;
        }
        this.ref8.Reset(agent, sender, data);
        rst8 = false;
    }

    /// <summary>
    /// Decorator id 18, with the number 10, around the sequence Tick10; the second step of Tick6.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst9 = true;
        var result = sender.TickAgent(agent, 18, init9, sender, string.Empty, 10, data);
        sender.LastTickedDecorator = 18;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                switch (Tick10(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        this.Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init9 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                // A failing decorator 18 still reports Success, which completes Tick6 with
                // Success.
                this.Reset9(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Decorator Running: when Tick10 finishes it is reset to its first child, so Tick11 and
        // Tick13 repeat under the running decorator.
        switch (Tick10(agent, sender, data))
        {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset10(agent, sender, data);
            } break;
        }
        init9 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 18 and the whole Tick10 subtree beneath it.
    /// </summary>
    private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst9)
        {
            return;
        }
        this.init9 = true;
        sender.ResetAgent(agent, 18, sender, string.Empty, 10, data);
        this.Reset10(agent, sender, data);
        rst9 = false;
    }

    /// <summary>
    /// Two-step sequence, Tick11 and then Tick13, that advances one child per call and returns
    /// Running in between.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst10 = true;
        Behave.Runtime.BehaveResult result;
        switch (idx10)
        {
            case 0:
                result = Tick11(agent, sender, data);
                break;
            case 1:
                result = Tick13(agent, sender, data);
                break;
            default:
            {
                this.Reset10(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    // Tick13 is not started until the next call after Tick11 succeeds.
                    this.idx10++;
                    if (this.idx10 >= 2)
                    {
                        this.Reset10(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset10(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Clears the cursor and resets both decorator children and their sequences.
    /// </summary>
    private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst10)
        {
            return;
        }
        this.idx10 = 0;
        this.Reset11(agent, sender, data);
        this.Reset13(agent, sender, data);
        rst10 = false;
    }

    /// <summary>
    /// Decorator id 19, with the number 0.1f, around the sequence Tick17; the first step of Tick10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst11 = true;
        var result = sender.TickAgent(agent, 19, init11, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 19;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                switch (Tick17(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.Reset11(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        this.Reset11(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init11 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                // Failure of decorator 19 is reported as Success, so Tick10 goes on to Tick13.
                this.Reset11(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Decorator Running: a finished Tick17 is reset, so its weapon_out action starts again on
        // the next tick.
        switch (Tick17(agent, sender, data))
        {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset17(agent, sender, data);
            } break;
        }
        init11 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 19 with the same arguments as Tick11, then resets Tick17, which resets
    /// Tick16 and Tick12.
    /// </summary>
    private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst11)
        {
            return;
        }
        this.init11 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 0.1f, data);
        this.Reset17(agent, sender, data);
        rst11 = false;
    }

    /// <summary>
    /// Reference tree ref12, the second child of Tick17, reached in the same call in which the
    /// weapon_out action succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst12 = true;
        var result = this.ref12.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryFantasy.ContextType)this.ref12.ActiveContext;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset12(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset12(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref12 only if it has been ticked since its last reset.
    /// </summary>
    private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst12)
        {
            return;
        }
        this.ref12.Reset(agent, sender, data);
        rst12 = false;
    }

    /// <summary>
    /// Decorator id 20, with the number 0.1f, around the sequence Tick18; the second step of
    /// Tick10.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst13 = true;
        var result = sender.TickAgent(agent, 20, init13, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 20;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
            {
                switch (Tick18(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    {
                        this.Reset13(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    case Behave.Runtime.BehaveResult.Failure:
                    {
                        this.Reset13(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    }
                }
                init13 = false;
                return Behave.Runtime.BehaveResult.Running;
            }
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset13(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        // Decorator Running: a finished Tick18 is reset, so its weapon_back action runs again on
        // the next tick.
        switch (Tick18(agent, sender, data))
        {
            case Behave.Runtime.BehaveResult.Success:
            case Behave.Runtime.BehaveResult.Failure:
            {
                this.Reset18(agent, sender, data);
            } break;
        }
        init13 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 20 and then Tick18, which cascades into Tick19 and Tick14.
    /// </summary>
    private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst13)
        {
            return;
        }
        this.init13 = true;
        sender.ResetAgent(agent, 20, sender, string.Empty, 0.1f, data);
        this.Reset18(agent, sender, data);
        rst13 = false;
    }

    /// <summary>
    /// Reference tree ref14, the second child of Tick18.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst14 = true;
        var result = this.ref14.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryFantasy.ContextType)this.ref14.ActiveContext;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset14(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset14(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref14 only if it has been ticked since its last reset.
    /// </summary>
    private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst14)
        {
            return;
        }
        this.ref14.Reset(agent, sender, data);
        rst14 = false;
    }

    /// <summary>
    /// Reference tree ref15, the fifth and last step of the top sequence; its Success makes Tick0
    /// report Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst15 = true;
        var result = this.ref15.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryFantasy.ContextType)this.ref15.ActiveContext;
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.Reset15(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset15(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref15 only if it has been ticked since its last reset.
    /// </summary>
    private void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst15)
        {
            return;
        }
        this.ref15.Reset(agent, sender, data);
        rst15 = false;
    }

    /// <summary>
    /// Action with id 1 and the string "weapon_out", the first child of Tick17. Tick19 and Tick21
    /// use the same id 1 with "weapon_back"; each node keeps its own init and rst flags.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst16 = true;
        var result = sender.TickAgent(agent, 1, init16, sender, "weapon_out", 0, data);
        sender.LastTickedAction = 1;
        // True after a finished action, so the following TickAgent call begins it again instead of
        // continuing it.
        init16 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset16(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset16(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init16 and resets the action through the sender with id 1 and "weapon_out", matching
    /// Tick16.
    /// </summary>
    private void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst16)
        {
            return;
        }
        this.init16 = true;
        sender.ResetAgent(agent, 1, sender, "weapon_out", 0, data);
        rst16 = false;
    }

    /// <summary>
    /// Sequence of Tick16 and then Tick12. Unlike Tick0, Tick6 and Tick10, it moves into the second
    /// child within the same call when the first child succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst17 = true;
        Behave.Runtime.BehaveResult result;
        switch (idx17)
        {
            case 0:
                result = Tick16(agent, sender, data);
                break;
            case 1:
                result = Tick12(agent, sender, data);
                break;
            default:
            {
                this.Reset17(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.idx17++;
                    if (this.idx17 >= 2)
                    {
                        this.Reset17(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    // idx17 - 1 == 0 means the child that just succeeded was the first one. Trace:
                    // Tick16 succeeds, idx17 becomes 1, and the recursive call ticks Tick12 at
                    // once. If ref12 is Running, Running is returned and the next call resumes
                    // directly at Tick12; if ref12 succeeds, idx17 reaches 2 inside the inner call
                    // and Success comes back in the same tick.
                    if (this.idx17 - 1 == 0)
                    {
                        return Tick17(agent, sender, data);
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    // Failure of either child sets idx17 back to 0, so weapon_out runs again the
                    // next time Tick17 is ticked.
                    this.Reset17(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Clears the cursor and resets the weapon_out action and ref12, each behind its own guard.
    /// </summary>
    private void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst17)
        {
            return;
        }
        this.idx17 = 0;
        this.Reset16(agent, sender, data);
        this.Reset12(agent, sender, data);
        rst17 = false;
    }

    /// <summary>
    /// Sequence of the weapon_back action Tick19 and then ref14, using the same same-call
    /// continuation as Tick17.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst18 = true;
        Behave.Runtime.BehaveResult result;
        switch (idx18)
        {
            case 0:
                result = Tick19(agent, sender, data);
                break;
            case 1:
                result = Tick14(agent, sender, data);
                break;
            default:
            {
                this.Reset18(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.idx18++;
                    if (this.idx18 >= 2)
                    {
                        this.Reset18(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    // After Tick19 succeeds, the recursion ticks Tick14 at once, so ref14 starts
                    // in the same call in which weapon_back finishes.
                    if (this.idx18 - 1 == 0)
                    {
                        return Tick18(agent, sender, data);
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset18(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Clears the cursor and resets Tick19 and Tick14.
    /// </summary>
    private void Reset18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst18)
        {
            return;
        }
        this.idx18 = 0;
        this.Reset19(agent, sender, data);
        this.Reset14(agent, sender, data);
        rst18 = false;
    }

    /// <summary>
    /// Action with id 1 and the string "weapon_back", the first child of Tick18.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst19 = true;
        var result = sender.TickAgent(agent, 1, init19, sender, "weapon_back", 0, data);
        sender.LastTickedAction = 1;
        // init19 tracks only this node; Tick21 sends the same id and string but keeps its state in
        // init21.
        init19 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset19(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset19(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init19 and resets the action through the sender with id 1 and "weapon_back".
    /// </summary>
    private void Reset19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst19)
        {
            return;
        }
        this.init19 = true;
        sender.ResetAgent(agent, 1, sender, "weapon_back", 0, data);
        rst19 = false;
    }

    /// <summary>
    /// Sequence of the weapon_back action Tick21 and then ref8, continuing into ref8 in the same
    /// call when the action succeeds.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst20 = true;
        Behave.Runtime.BehaveResult result;
        switch (idx20)
        {
            case 0:
                result = Tick21(agent, sender, data);
                break;
            case 1:
                result = Tick8(agent, sender, data);
                break;
            default:
            {
                this.Reset20(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            }
        }
        switch (result)
        {
            case Behave.Runtime.BehaveResult.Success:
                {
                    this.idx20++;
                    if (this.idx20 >= 2)
                    {
                        this.Reset20(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    }
                    if (this.idx20 - 1 == 0)
                    {
                        // The recursive call ticks Tick8 straight away. Example: Tick21 and ref8
                        // both succeed in one call, so idx20 goes 0 to 1 to 2 and Success is
                        // returned without an intervening Running.
                        return Tick20(agent, sender, data);
                    }
                    return Behave.Runtime.BehaveResult.Running;
                }
            case Behave.Runtime.BehaveResult.Failure:
                {
                    this.Reset20(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Failure;
                }
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Clears the cursor and resets Tick21 and Tick8.
    /// </summary>
    private void Reset20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst20)
        {
            return;
        }
        this.idx20 = 0;
        this.Reset21(agent, sender, data);
        this.Reset8(agent, sender, data);
        rst20 = false;
    }

    /// <summary>
    /// Action with id 1 and "weapon_back", the first child of Tick20. It has the same id and string
    /// as Tick19, but its init21 and rst21 flags are separate.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst21 = true;
        var result = sender.TickAgent(agent, 1, init21, sender, "weapon_back", 0, data);
        sender.LastTickedAction = 1;
        init21 = result != Behave.Runtime.BehaveResult.Running;
        if (result == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset21(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (result == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset21(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Calls ResetAgent with id 1 and "weapon_back", the same arguments as Reset19, so resetting
    /// either node sends the sender an identical request.
    /// </summary>
    private void Reset21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst21)
        {
            return;
        }
        this.init21 = true;
        sender.ResetAgent(agent, 1, sender, "weapon_back", 0, data);
        rst21 = false;
    }
}
