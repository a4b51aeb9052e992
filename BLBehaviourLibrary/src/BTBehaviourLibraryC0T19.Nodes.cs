public partial class BTBehaviourLibraryC0T19 : Behave.Runtime.Tree
{
    /// <summary>
    /// Runs the root as a sequence of two children, Tick1 then Tick11, keeping the position in idx0
    /// between ticks. When a child succeeds, the sequence moves on at the next tick, not the same
    /// one. So finishing both takes at least two ticks: idx0 0 succeeds and returns Running, then
    /// idx0 1 succeeds, idx0 becomes 2, and the whole node resets and returns Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Marks this subtree as touched so that Reset0 does real work later; without it Reset0
        // would return at once and idx0 would never be cleared.
        rst0 = true;
        Behave.Runtime.BehaveResult childResult;
        switch (idx0)
        {
            case 0:
                childResult = Tick1(agent, sender, data);
                break;
            case 1:
                childResult = Tick11(agent, sender, data);
                break;
            // An index outside 0..1 counts as already finished. The node resets and reports
            // Success without ticking any child.
            default:
                Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }

        // Only Success and Failure are terminal. Any other result, such as Running, leaves idx0
        // unchanged so the same child is ticked again next time.
        switch (childResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Advances to the next child; reaching 2, the count of children, means every child
                // has succeeded.
                idx0++;
                if (idx0 >= 2)
                {
                    Reset0(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            // The first failing child ends the whole sequence, and the reset returns idx0 to 0 so
            // a later tick starts again from Tick1.
            case Behave.Runtime.BehaveResult.Failure:
                Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Clears the sequence position and cascades into both children. The rst0 guard makes the call
    /// a no-op when nothing has been ticked since the last reset, so repeated or nested resets do
    /// not reach the children again.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst0)
        {
            return;
        }
        idx0 = 0;
        Reset1(agent, sender, data);
        Reset11(agent, sender, data);
        // Cleared last, after the children, so a further Reset0 before the next Tick0 stops at the
        // guard.
        rst0 = false;
    }

    /// <summary>
    /// Wraps Tick2 in decorator 16, which the tree evaluates through sender.TickAgent. init1 tells
    /// it whether this is its first tick since the last reset. Decorator Success passes the child's
    /// terminal result up. Decorator Failure skips the child and reports Success. Any other
    /// decorator result still ticks the child but always reports Running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst1 = true;
        // The id 16 and the 0f argument must match the ones Reset1 passes to ResetAgent, so that
        // the same decorator state is reset.
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 16, init1, sender, string.Empty, 0f, data);
        // Recorded on every tick, before the child runs, so the tree holds the id of the innermost
        // decorator reached on this pass.
        sender.LastTickedDecorator = 16;

        if (decoratorResult == Behave.Runtime.BehaveResult.Success)
        {
            Behave.Runtime.BehaveResult childResult = Tick2(agent, sender, data);
            // A finished child finishes the decorator too. Reset1 resets the decorator and the
            // child, and sets init1 back to true for the next run.
            if (childResult == Behave.Runtime.BehaveResult.Success || childResult == Behave.Runtime.BehaveResult.Failure)
            {
                Reset1(agent, sender, data);
                return childResult;
            }
            // Later ticks of the same run reach the decorator with init1 false until a reset sets
            // it back to true.
            init1 = false;
            return Behave.Runtime.BehaveResult.Running;
        }

        // A failing decorator is not passed on as failure: the node resets and reports Success, so
        // the parent sequence moves on.
        if (decoratorResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset1(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        // The child still advances while the decorator has not decided. If the child finishes
        // here, only the child is reset, so it restarts, and the decorator keeps its state and the
        // node stays Running.
        Behave.Runtime.BehaveResult runningChildResult = Tick2(agent, sender, data);
        if (runningChildResult == Behave.Runtime.BehaveResult.Success || runningChildResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset2(agent, sender, data);
        }
        init1 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init1 back to true and resets decorator 16 before its subtree. Like every Reset method
    /// here, it is guarded by its own rst flag.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst1)
        {
            return;
        }
        init1 = true;
        sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
        Reset2(agent, sender, data);
        rst1 = false;
    }

    /// <summary>
    /// Same sequence pattern as Tick0, with the position in idx2 and the children Tick3 and Tick5,
    /// each a decorator. Success needs both to succeed on separate ticks. The first failure resets
    /// idx2 and returns Failure.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst2 = true;
        Behave.Runtime.BehaveResult childResult;
        switch (idx2)
        {
            case 0:
                childResult = Tick3(agent, sender, data);
                break;
            case 1:
                childResult = Tick5(agent, sender, data);
                break;
            default:
                // Out-of-range index: treated as a finished sequence, reset, and reported as
                // Success.
                Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (childResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx2++;
                if (idx2 >= 2)
                {
                    Reset2(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the nested sequence: idx2 back to 0, then both decorated children, then the flag
    /// cleared.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst2)
        {
            return;
        }
        idx2 = 0;
        Reset3(agent, sender, data);
        Reset5(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Decorator 17 over the reference node Tick4, with the same result mapping as Tick1. Its extra
    /// argument is 8f instead of 0f, used in both tick and reset.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst3 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 17, init3, sender, string.Empty, 8f, data);
        sender.LastTickedDecorator = 17;

        if (decoratorResult == Behave.Runtime.BehaveResult.Success)
        {
            Behave.Runtime.BehaveResult childResult = Tick4(agent, sender, data);
            if (childResult == Behave.Runtime.BehaveResult.Success || childResult == Behave.Runtime.BehaveResult.Failure)
            {
                Reset3(agent, sender, data);
                return childResult;
            }
            init3 = false;
            return Behave.Runtime.BehaveResult.Running;
        }

        // Reports Success after a decorator failure, so the enclosing sequence idx2 advances
        // rather than failing.
        if (decoratorResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset3(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        // While decorator 17 is undecided, a finished Tick4 is restarted through Reset4 alone, and
        // Running is returned.
        Behave.Runtime.BehaveResult runningChildResult = Tick4(agent, sender, data);
        if (runningChildResult == Behave.Runtime.BehaveResult.Success || runningChildResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset4(agent, sender, data);
        }
        init3 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Reset3 calls Reset4 even when Tick4 has just reset itself. The rst4 guard turns that second
    /// call into a no-op, so ref4.Reset runs once.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst3)
        {
            return;
        }
        init3 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 8f, data);
        Reset4(agent, sender, data);
        rst3 = false;
    }

    /// <summary>
    /// Delegates to the node held in ref4. After every tick, including a Running one, its
    /// ActiveContext is copied into activeContext, so the last reference node ticked sets the
    /// tree's context.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst4 = true;
        Behave.Runtime.BehaveResult result = ref4.Tick(agent, sender, data);
        // The raw ActiveContext is cast to BLBehaviourLibrary.ContextType with no range check.
        activeContext = (BLBehaviourLibrary.ContextType)ref4.ActiveContext;
        if (result == Behave.Runtime.BehaveResult.Success || result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset4(agent, sender, data);
            return result;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Passes the reset to the referenced node only if it was ticked since its last reset.
    /// </summary>
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst4)
        {
            return;
        }
        ref4.Reset(agent, sender, data);
        rst4 = false;
    }

    /// <summary>
    /// Decorator 18, with argument 8f, over the inner sequence Tick6. Its results are mapped the
    /// same way as in Tick1 and Tick3.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst5 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 18, init5, sender, string.Empty, 8f, data);
        sender.LastTickedDecorator = 18;

        if (decoratorResult == Behave.Runtime.BehaveResult.Success)
        {
            Behave.Runtime.BehaveResult childResult = Tick6(agent, sender, data);
            if (childResult == Behave.Runtime.BehaveResult.Success || childResult == Behave.Runtime.BehaveResult.Failure)
            {
                Reset5(agent, sender, data);
                return childResult;
            }
            init5 = false;
            return Behave.Runtime.BehaveResult.Running;
        }

        if (decoratorResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset5(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        // When decorator 18 has not decided, a finished inner sequence is reset through Reset6 so
        // it restarts from its first child.
        Behave.Runtime.BehaveResult runningChildResult = Tick6(agent, sender, data);
        if (runningChildResult == Behave.Runtime.BehaveResult.Success || runningChildResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset6(agent, sender, data);
        }
        init5 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 18 and the inner sequence; init5 becomes true so the next TickAgent call is
    /// treated as a fresh start.
    /// </summary>
    private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst5)
        {
            return;
        }
        init5 = true;
        sender.ResetAgent(agent, 18, sender, string.Empty, 8f, data);
        Reset6(agent, sender, data);
        rst5 = false;
    }

    /// <summary>
    /// Innermost sequence: Tick7 then Tick9, position in idx6. The result rules are the same as in
    /// Tick0 and Tick2.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst6 = true;
        Behave.Runtime.BehaveResult childResult;
        switch (idx6)
        {
            case 0:
                childResult = Tick7(agent, sender, data);
                break;
            case 1:
                childResult = Tick9(agent, sender, data);
                break;
            default:
                Reset6(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }

        switch (childResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                idx6++;
                if (idx6 >= 2)
                {
                    Reset6(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset6(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Clears idx6 and resets both decorated reference nodes below it.
    /// </summary>
    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst6)
        {
            return;
        }
        idx6 = 0;
        Reset7(agent, sender, data);
        Reset9(agent, sender, data);
        rst6 = false;
    }

    /// <summary>
    /// Decorator 19, with argument 0.1f, over the reference node Tick8. A decorator failure here
    /// yields Success, so idx6 still advances.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst7 = true;
        // The id 19 and the 0.1f argument are repeated unchanged in Reset7's ResetAgent call.
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 19, init7, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 19;

        if (decoratorResult == Behave.Runtime.BehaveResult.Success)
        {
            Behave.Runtime.BehaveResult childResult = Tick8(agent, sender, data);
            if (childResult == Behave.Runtime.BehaveResult.Success || childResult == Behave.Runtime.BehaveResult.Failure)
            {
                Reset7(agent, sender, data);
                return childResult;
            }
            init7 = false;
            return Behave.Runtime.BehaveResult.Running;
        }

        if (decoratorResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset7(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        Behave.Runtime.BehaveResult runningChildResult = Tick8(agent, sender, data);
        if (runningChildResult == Behave.Runtime.BehaveResult.Success || runningChildResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset8(agent, sender, data);
        }
        init7 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets decorator 19 first, then ref8 through Reset8.
    /// </summary>
    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst7)
        {
            return;
        }
        init7 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 0.1f, data);
        Reset8(agent, sender, data);
        rst7 = false;
    }

    /// <summary>
    /// Ticks ref8 and publishes its ActiveContext, so activeContext changes while this branch is
    /// running.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst8 = true;
        Behave.Runtime.BehaveResult result = ref8.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref8.ActiveContext;
        if (result == Behave.Runtime.BehaveResult.Success || result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset8(agent, sender, data);
            return result;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst8)
        {
            return;
        }
        ref8.Reset(agent, sender, data);
        rst8 = false;
    }

    /// <summary>
    /// Decorator 20, with argument 0.1f, over reference node Tick10. It is the second child of the
    /// innermost sequence, so it runs only after Tick7 has succeeded on an earlier tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst9 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 20, init9, sender, string.Empty, 0.1f, data);
        sender.LastTickedDecorator = 20;

        if (decoratorResult == Behave.Runtime.BehaveResult.Success)
        {
            Behave.Runtime.BehaveResult childResult = Tick10(agent, sender, data);
            if (childResult == Behave.Runtime.BehaveResult.Success || childResult == Behave.Runtime.BehaveResult.Failure)
            {
                Reset9(agent, sender, data);
                return childResult;
            }
            init9 = false;
            return Behave.Runtime.BehaveResult.Running;
        }

        if (decoratorResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset9(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }

        // Undecided decorator: a finished Tick10 is reset so ref10 starts over on the next tick,
        // and Running is returned.
        Behave.Runtime.BehaveResult runningChildResult = Tick10(agent, sender, data);
        if (runningChildResult == Behave.Runtime.BehaveResult.Success || runningChildResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset10(agent, sender, data);
        }
        init9 = false;
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Sets init9 back to true, resets decorator 20, then ref10.
    /// </summary>
    private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst9)
        {
            return;
        }
        init9 = true;
        sender.ResetAgent(agent, 20, sender, string.Empty, 0.1f, data);
        Reset10(agent, sender, data);
        rst9 = false;
    }

    /// <summary>
    /// Ticks ref10 and copies its ActiveContext, like Tick4 and Tick8.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst10 = true;
        Behave.Runtime.BehaveResult result = ref10.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref10.ActiveContext;
        if (result == Behave.Runtime.BehaveResult.Success || result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset10(agent, sender, data);
            return result;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst10)
        {
            return;
        }
        ref10.Reset(agent, sender, data);
        rst10 = false;
    }

    /// <summary>
    /// Second child of the root sequence, with no decorator. It is reached only after the whole
    /// decorated subtree under Tick1 has reported Success, which includes the case where decorator
    /// 16 failed.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst11 = true;
        Behave.Runtime.BehaveResult result = ref11.Tick(agent, sender, data);
        // The context is overwritten on each tick of this node, so any value set earlier by ref4,
        // ref8 or ref10 is replaced once this branch runs.
        activeContext = (BLBehaviourLibrary.ContextType)ref11.ActiveContext;
        if (result == Behave.Runtime.BehaveResult.Success || result == Behave.Runtime.BehaveResult.Failure)
        {
            Reset11(agent, sender, data);
            return result;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Resets ref11 only if it was ticked since its last reset. Reset0 reaches it even when the
    /// sequence failed before idx0 got to 1, and the guard makes that call a no-op.
    /// </summary>
    private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst11)
        {
            return;
        }
        ref11.Reset(agent, sender, data);
        rst11 = false;
    }
}
