/*
 * Runs a behaviour tree one tick at a time: each TickN evaluates one node and returns Success,
 * Failure or Running, and its paired ResetN restores that node and everything below it. There are
 * four node kinds. Sequences keep a child index across calls. Decorators ask sender.TickAgent for
 * a verdict before ticking their single child. Actions forward an id to sender.TickAgent.
 * References delegate to another tree object and copy its active context. Each node's rst flag
 * records that it was ticked since it last reset, so a reset only touches nodes that ran, and each
 * init flag tells the agent handler whether a call is that node's first since its last reset. No
 * method here calls Tick1 except Tick1 itself, so it is the outermost node, sequencing Tick21,
 * Tick0 and Tick2.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryPrehistoricC1T0 : Behave.Runtime.Tree
{
    /// <summary>
    /// Decorator 18 wrapping the four-child Tick3 sequence. The verdict comes from
    /// sender.TickAgent, given init0, which is true only on the first tick since the last reset. On
    /// Success the child's result passes through. On Running the child is still ticked, but its
    /// completion cannot end this node. On any other verdict the node reports Success without
    /// ticking the child.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        // Set before anything else so that Reset0, reached from the branches below, does real work
        // instead of returning early.
        this.rst0 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 18, this.init0, sender, "", 0f, data);
        // Records decorator 18 on sender after its call; decorators ticked deeper in the same
        // call, such as 19 in Tick4, overwrite this value before the tick returns.
        sender.LastTickedDecorator = 18;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                // Decorator passed: the child's result becomes this node's result, and a finished
                // child resets the whole node so the next call starts with init0 true again.
                switch (this.Tick3(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset0(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        // The child is still working, so clearing init0 tells the decorator
                        // handler on the next call that this is a continuation, not a fresh start.
                        this.init0 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator still running: the child advances anyway, but its Success or Failure is
            // swallowed and the node keeps reporting Running. For example, if Tick23 succeeds
            // here, Tick3 ends with idx3 back at 0, Tick0 returns Running, and the next call
            // begins the sequence again at Tick4.
            case Behave.Runtime.BehaveResult.Running:
                switch (this.Tick3(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset3(agent, sender, data);
                        break;
                }
                this.init0 = false;
                return Behave.Runtime.BehaveResult.Running;
            // Any verdict other than Success or Running, Failure included, resets decorator and
            // child and is reported upward as Success.
            default:
                this.Reset0(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Does nothing unless Tick0 ran since the last reset. It restores init0, asks sender to reset
    /// decorator 18 with the same arguments the tick used, and then resets the child subtree. rst0
    /// is cleared last, so a second call in a row is a no-op.
    /// </summary>
    private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst0)
            return;
        this.init0 = true;
        sender.ResetAgent(agent, 18, sender, "", 0f, data);
        this.Reset3(agent, sender, data);
        this.rst0 = false;
    }

    /// <summary>
    /// Three-child sequence over Tick21 (action 13), Tick0 (decorator 18) and Tick2 (reference
    /// ref2), with idx1 holding the current child across calls. Example: call 1, Tick21 succeeds,
    /// so idx1 becomes 1 and the result is Running; calls 2 and later tick Tick0 until it finishes;
    /// when Tick2 succeeds, idx1 becomes 3, Reset1 runs and the result is Success. A Failure from
    /// any child fails the whole sequence.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst1 = true;
        Behave.Runtime.BehaveResult behaveResult;
        switch (this.idx1)
        {
            case 0:
                behaveResult = this.Tick21(agent, sender, data);
                break;
            case 1:
                behaveResult = this.Tick0(agent, sender, data);
                break;
            case 2:
                behaveResult = this.Tick2(agent, sender, data);
                break;
            // An index outside 0..2 is treated as a finished sequence: it is reset and reported as
            // Success without ticking anything.
            default:
                this.Reset1(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (behaveResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++this.idx1;
                // idx1 reaching 3 means every child succeeded; Reset1 puts it back to 0 before
                // Success goes up.
                if (this.idx1 >= 3)
                {
                    this.Reset1(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                if (this.idx1 - 1 == 2)
                    return this.Tick1(agent, sender, data);
                // A non-final child succeeded; the next child only runs on the next call, so the
                // parent sees Running in the meantime.
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset1(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            // Running leaves idx1 unchanged, so the same child is ticked again on the next call.
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Zeros idx1 and resets each child in order. Each child's reset is guarded by its own rst
    /// flag, so children that never ran since their last reset do nothing.
    /// </summary>
    private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst1)
            return;
        this.idx1 = 0;
        this.Reset21(agent, sender, data);
        this.Reset0(agent, sender, data);
        this.Reset2(agent, sender, data);
        this.rst1 = false;
    }

    /// <summary>
    /// Reference node that delegates the whole tick to ref2 and returns its result unchanged.
    /// Completion resets ref2 so its next tick starts fresh.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst2 = true;
        Behave.Runtime.BehaveResult behaviourResult = this.ref2.Tick(agent, sender, data);
        // activeContext is overwritten on every tick, Running included, and every reference node
        // here writes the same field, so it always holds the context of the reference ticked most
        // recently.
        this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType) this.ref2.ActiveContext;
        switch (behaviourResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset2(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Forwards the reset to ref2 only when Tick2 ran since the last reset, so an untouched
    /// reference is never reset twice.
    /// </summary>
    private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst2)
            return;
        this.ref2.Reset(agent, sender, data);
        this.rst2 = false;
    }

    /// <summary>
    /// Four-child sequence over Tick4, Tick22, Tick6 and Tick23, following the same
    /// one-child-per-call rule as Tick1. It therefore needs at least four calls to succeed: idx3
    /// goes 0 to 4 and then Reset3 fires. A Failure at any index resets it and fails.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst3 = true;
        Behave.Runtime.BehaveResult behaveResult;
        switch (this.idx3)
        {
            case 0:
                behaveResult = this.Tick4(agent, sender, data);
                break;
            case 1:
                behaveResult = this.Tick22(agent, sender, data);
                break;
            case 2:
                behaveResult = this.Tick6(agent, sender, data);
                break;
            case 3:
                behaveResult = this.Tick23(agent, sender, data);
                break;
            default:
                // An index outside 0..3 counts as finished: reset and report Success.
                this.Reset3(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (behaveResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++this.idx3;
                // idx3 reaching 4 means all four children succeeded.
                if (this.idx3 >= 4)
                {
                    this.Reset3(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset3(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Zeros idx3 and resets all four children. Each child reset is a no-op unless that child ran
    /// since its own last reset.
    /// </summary>
    private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst3)
            return;
        this.idx3 = 0;
        this.Reset4(agent, sender, data);
        this.Reset22(agent, sender, data);
        this.Reset6(agent, sender, data);
        this.Reset23(agent, sender, data);
        this.rst3 = false;
    }

    /// <summary>
    /// Decorator 19 around the Tick8 sequence, with the same branch rules as Tick0. The value 20f
    /// is passed unchanged to both TickAgent and ResetAgent, so tick and reset hand the handler
    /// matching arguments.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst4 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 19, this.init4, sender, "", 20f, data);
        sender.LastTickedDecorator = 19;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick8(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset4(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset4(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init4 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator 19 still running: Tick8 advances, a finished Tick8 is reset instead of
            // reported, and the node stays Running.
            case Behave.Runtime.BehaveResult.Running:
                switch (this.Tick8(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset8(agent, sender, data);
                        break;
                }
                this.init4 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                this.Reset4(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Restores init4, resets decorator 19 on sender, then the Tick8 subtree; skipped entirely if
    /// Tick4 has not run since its last reset.
    /// </summary>
    private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst4)
            return;
        this.init4 = true;
        sender.ResetAgent(agent, 19, sender, "", 20f, data);
        this.Reset8(agent, sender, data);
        this.rst4 = false;
    }

    /// <summary>
    /// Decorator 21 around the Tick17 sequence, using 20f like Tick4. It is the third child of
    /// Tick3, so it only runs after Tick4 and Tick22 have both succeeded in the current pass.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst6 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 21, this.init6, sender, "", 20f, data);
        sender.LastTickedDecorator = 21;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick17(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset6(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init6 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator 21 still running: Tick17 keeps advancing, but its completion only resets
            // it and is never reported from here.
            case Behave.Runtime.BehaveResult.Running:
                switch (this.Tick17(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset17(agent, sender, data);
                        break;
                }
                this.init6 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                this.Reset6(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Resets decorator 21 on sender before the child sequence, with the same 20f the tick used.
    /// </summary>
    private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst6)
            return;
        this.init6 = true;
        sender.ResetAgent(agent, 21, sender, "", 20f, data);
        this.Reset17(agent, sender, data);
        this.rst6 = false;
    }

    /// <summary>
    /// Reference node for ref7, reached only through decorator Tick15. It copies ref7's context
    /// into the shared activeContext on every tick.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst7 = true;
        Behave.Runtime.BehaveResult behaviourResult = this.ref7.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType) this.ref7.ActiveContext;
        switch (behaviourResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset7(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets ref7 only if Tick7 ran since its last reset; Reset15 and the Running branch of Tick15
    /// both lead here.
    /// </summary>
    private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst7)
            return;
        this.ref7.Reset(agent, sender, data);
        this.rst7 = false;
    }

    /// <summary>
    /// Three-child sequence over Tick9, Tick10 and Tick13, run as the child of decorator 19. A
    /// success at idx8 0 or 1 returns Running, and idx8 reaching 3 resets the sequence and reports
    /// Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst8 = true;
        Behave.Runtime.BehaveResult behaveResult;
        switch (this.idx8)
        {
            case 0:
                behaveResult = this.Tick9(agent, sender, data);
                break;
            case 1:
                behaveResult = this.Tick10(agent, sender, data);
                break;
            case 2:
                behaveResult = this.Tick13(agent, sender, data);
                break;
            default:
                this.Reset8(agent, sender, data);
                // An index beyond 2 is treated as a finished sequence and reported as Success.
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (behaveResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++this.idx8;
                if (this.idx8 >= 3)
                {
                    this.Reset8(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset8(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Zeros idx8 and resets Tick9, Tick10 and Tick13; each is a no-op if its rst flag is false.
    /// </summary>
    private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst8)
            return;
        this.idx8 = 0;
        this.Reset9(agent, sender, data);
        this.Reset10(agent, sender, data);
        this.Reset13(agent, sender, data);
        this.rst8 = false;
    }

    /// <summary>
    /// Decorator 24 around reference Tick11. Tick15 uses the same decorator id 24 and argument, but
    /// each node keeps its own init and rst flags, so the two positions track first ticks and
    /// resets separately.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst9 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 24, this.init9, sender, "", 0f, data);
        sender.LastTickedDecorator = 24;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick11(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset9(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init9 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator 24 still running: Tick11 advances, and a finished Tick11 is reset without
            // ending this node.
            case Behave.Runtime.BehaveResult.Running:
                switch (this.Tick11(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset11(agent, sender, data);
                        break;
                }
                this.init9 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                this.Reset9(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Restores init9 and resets decorator 24 on sender, then resets ref11 through Reset11.
    /// </summary>
    private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst9)
            return;
        this.init9 = true;
        sender.ResetAgent(agent, 24, sender, "", 0f, data);
        this.Reset11(agent, sender, data);
        this.rst9 = false;
    }

    /// <summary>
    /// Decorator 25 around reference Tick12. Tick16 uses the same id but keeps separate
    /// init10/rst10-style flags of its own.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst10 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 25, this.init10, sender, "", 0f, data);
        sender.LastTickedDecorator = 25;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick12(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset10(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset10(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init10 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator 25 still running: Tick12 advances, and its completion is absorbed as a
            // reset.
            case Behave.Runtime.BehaveResult.Running:
                switch (this.Tick12(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset12(agent, sender, data);
                        break;
                }
                this.init10 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                this.Reset10(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Restores init10, resets decorator 25 on sender, then resets ref12.
    /// </summary>
    private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst10)
            return;
        this.init10 = true;
        sender.ResetAgent(agent, 25, sender, "", 0f, data);
        this.Reset12(agent, sender, data);
        this.rst10 = false;
    }

    /// <summary>
    /// Reference node for ref11, child of decorator Tick9. It updates activeContext on every tick
    /// and resets ref11 once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst11 = true;
        Behave.Runtime.BehaveResult behaviourResult = this.ref11.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType) this.ref11.ActiveContext;
        switch (behaviourResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset11(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset11(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Forwards the reset to ref11 only if Tick11 ran since its last reset.
    /// </summary>
    private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst11)
            return;
        this.ref11.Reset(agent, sender, data);
        this.rst11 = false;
    }

    /// <summary>
    /// Reference node for ref12, child of decorator Tick10, with the same context-copy and
    /// reset-on-completion rules as the other references.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst12 = true;
        Behave.Runtime.BehaveResult behaviourResult = this.ref12.Tick(agent, sender, data);
        this.activeContext = (BLBehaviourLibraryPrehistoric.ContextType) this.ref12.ActiveContext;
        switch (behaviourResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                this.Reset12(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                this.Reset12(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }

    /// <summary>
    /// Forwards the reset to ref12 only if Tick12 ran since its last reset.
    /// </summary>
    private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst12)
            return;
        this.ref12.Reset(agent, sender, data);
        this.rst12 = false;
    }

    /// <summary>
    /// Decorator 29 around action Tick14, and the last child of the Tick8 sequence. It passes 0.1f
    /// unchanged to both TickAgent and ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst13 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 29, this.init13, sender, "", 0.1f, data);
        sender.LastTickedDecorator = 29;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (this.Tick14(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        this.Reset13(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset13(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        this.init13 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator 29 still running: action 14 is ticked anyway, and a finished action is
            // reset instead of reported.
            case Behave.Runtime.BehaveResult.Running:
                switch (this.Tick14(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        this.Reset14(agent, sender, data);
                        break;
                }
                this.init13 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                this.Reset13(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }

    /// <summary>
    /// Restores init13, resets decorator 29 on sender with the same 0.1f, then resets action 14
    /// through Reset14.
    /// </summary>
    private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst13)
            return;
        this.init13 = true;
        sender.ResetAgent(agent, 29, sender, "", 0.1f, data);
        this.Reset14(agent, sender, data);
        this.rst13 = false;
    }

    /// <summary>
    /// Action node 14: sender.TickAgent performs the action with init14 and returns its result
    /// unchanged, and LastTickedAction records the id.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        this.rst14 = true;
        Behave.Runtime.BehaveResult agentResult = sender.TickAgent(agent, 14, this.init14, sender, "", 0f, data);
        sender.LastTickedAction = 14;
        // init14 becomes true as soon as the action finishes and false while it runs. The call
        // after a completion is therefore a first tick even before Reset14 sets the flag again.
        this.init14 = agentResult != Behave.Runtime.BehaveResult.Running;
        if (agentResult == Behave.Runtime.BehaveResult.Success)
        {
            this.Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (agentResult == Behave.Runtime.BehaveResult.Failure)
        {
            this.Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }

    /// <summary>
    /// Restores init14 and asks sender to reset action 14, only if it ran since the last reset.
    /// </summary>
    private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!this.rst14)
            return;
        this.init14 = true;
        sender.ResetAgent(agent, 14, sender, "", 0f, data);
        this.rst14 = false;
    }
    /// <summary>
    /// Decorator 24 around reference Tick7, the first child of the Tick17 sequence. It follows the
    /// same branch rules as Tick9 but keeps its own init15 and rst15.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst15 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 24, init15, sender, "", 0.0f, data);
        sender.LastTickedDecorator = 24;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick7(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset15(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset15(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init15 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator still running: Tick7 advances, and a finished Tick7 is reset without
            // ending this node.
            case Behave.Runtime.BehaveResult.Running:
                switch (Tick7(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset7(agent, sender, data);
                        break;
                }
                init15 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                Reset15(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Restores init15, resets decorator 24 on sender, then ref7 via Reset7.
    /// </summary>
    private void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst15)
            return;
        init15 = true;
        sender.ResetAgent(agent, 24, sender, "", 0.0f, data);
        Reset7(agent, sender, data);
        rst15 = false;
    }
    /// <summary>
    /// Decorator 25 around reference Tick18, the second child of Tick17. It mirrors Tick10 with its
    /// own flags.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst16 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 25, init16, sender, "", 0.0f, data);
        sender.LastTickedDecorator = 25;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick18(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset16(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset16(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init16 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator still running: Tick18 advances, and its completion is absorbed by Reset18.
            case Behave.Runtime.BehaveResult.Running:
                switch (Tick18(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset18(agent, sender, data);
                        break;
                }
                init16 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                Reset16(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Restores init16, resets decorator 25 on sender, then ref18.
    /// </summary>
    private void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst16)
            return;
        init16 = true;
        sender.ResetAgent(agent, 25, sender, "", 0.0f, data);
        Reset18(agent, sender, data);
        rst16 = false;
    }
    /// <summary>
    /// Three-child sequence over Tick15, Tick16 and Tick19, run under decorator 21. Example: Tick15
    /// succeeds, so idx17 becomes 1 and the result is Running; Tick16 succeeds, so idx17 becomes 2
    /// and the result is Running; Tick19 succeeds, so idx17 becomes 3, the sequence resets, and it
    /// reports Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst17 = true;
        Behave.Runtime.BehaveResult behaveResult;
        switch (idx17)
        {
            case 0:
                behaveResult = Tick15(agent, sender, data);
                break;
            case 1:
                behaveResult = Tick16(agent, sender, data);
                break;
            case 2:
                behaveResult = Tick19(agent, sender, data);
                break;
            default:
                // An index beyond 2 is treated as a finished sequence and reported as Success.
                Reset17(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
        switch (behaveResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                ++idx17;
                if (idx17 >= 3)
                {
                    Reset17(agent, sender, data);
                    return Behave.Runtime.BehaveResult.Success;
                }
                return Behave.Runtime.BehaveResult.Running;
            case Behave.Runtime.BehaveResult.Failure:
                Reset17(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Zeros idx17 and resets the three children, each guarded by its own rst flag.
    /// </summary>
    private void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst17)
            return;
        idx17 = 0;
        Reset15(agent, sender, data);
        Reset16(agent, sender, data);
        Reset19(agent, sender, data);
        rst17 = false;
    }
    /// <summary>
    /// Reference node for ref18, child of decorator Tick16. It copies the context on every tick and
    /// resets ref18 once it finishes.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst18 = true;
        Behave.Runtime.BehaveResult behaviourResult = ref18.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryPrehistoric.ContextType) ref18.ActiveContext;
        switch (behaviourResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                Reset18(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
                Reset18(agent, sender, data);
                return Behave.Runtime.BehaveResult.Failure;
            default:
                return Behave.Runtime.BehaveResult.Running;
        }
    }
    /// <summary>
    /// Forwards the reset to ref18 only if Tick18 ran since its last reset.
    /// </summary>
    private void Reset18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst18)
            return;
        ref18.Reset(agent, sender, data);
        rst18 = false;
    }
    /// <summary>
    /// Decorator 27 around action Tick20, the last child of Tick17, using the same branch rules as
    /// the other decorators.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst19 = true;
        Behave.Runtime.BehaveResult decoratorResult = sender.TickAgent(agent, 27, init19, sender, "", 0.0f, data);
        sender.LastTickedDecorator = 27;
        switch (decoratorResult)
        {
            case Behave.Runtime.BehaveResult.Success:
                switch (Tick20(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                        Reset19(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Success;
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset19(agent, sender, data);
                        return Behave.Runtime.BehaveResult.Failure;
                    default:
                        init19 = false;
                        return Behave.Runtime.BehaveResult.Running;
                }
            // Decorator 27 still running: action 14 advances, and a finished action is reset
            // instead of reported.
            case Behave.Runtime.BehaveResult.Running:
                switch (Tick20(agent, sender, data))
                {
                    case Behave.Runtime.BehaveResult.Success:
                    case Behave.Runtime.BehaveResult.Failure:
                        Reset20(agent, sender, data);
                        break;
                }
                init19 = false;
                return Behave.Runtime.BehaveResult.Running;
            default:
                Reset19(agent, sender, data);
                return Behave.Runtime.BehaveResult.Success;
        }
    }
    /// <summary>
    /// Restores init19, resets decorator 27 on sender, then action 14 via Reset20.
    /// </summary>
    private void Reset19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst19)
            return;
        init19 = true;
        sender.ResetAgent(agent, 27, sender, "", 0.0f, data);
        Reset20(agent, sender, data);
        rst19 = false;
    }
    /// <summary>
    /// Action node 14, the same action id as Tick14, but with its own init20 and rst20, so the two
    /// uses start and reset independently.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst20 = true;
        Behave.Runtime.BehaveResult agentResult = sender.TickAgent(agent, 14, init20, sender, "", 0.0f, data);
        sender.LastTickedAction = 14;
        // true after completion and false while Running, so a finished action always begins fresh
        // on its next call.
        init20 = agentResult != Behave.Runtime.BehaveResult.Running;
        if (agentResult == Behave.Runtime.BehaveResult.Success)
        {
            Reset20(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (agentResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset20(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Restores init20 and resets action 14 on sender, only if Tick20 ran since its last reset.
    /// </summary>
    private void Reset20(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst20)
            return;
        init20 = true;
        sender.ResetAgent(agent, 14, sender, "", 0.0f, data);
        rst20 = false;
    }
    /// <summary>
    /// Action node 13 and the first child of Tick1. The string argument is passed unchanged to both
    /// TickAgent and ResetAgent.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst21 = true;
        Behave.Runtime.BehaveResult agentResult = sender.TickAgent(agent, 13, init21, sender, "false", 0.0f, data);
        sender.LastTickedAction = 13;
        // Completion makes the next call a first tick; Running keeps init21 false while the action
        // continues.
        init21 = agentResult != Behave.Runtime.BehaveResult.Running;
        if (agentResult == Behave.Runtime.BehaveResult.Success)
        {
            Reset21(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (agentResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset21(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Resets action 13 on sender with the same string the tick used, only if Tick21 ran since its
    /// last reset.
    /// </summary>
    private void Reset21(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst21)
            return;
        init21 = true;
        sender.ResetAgent(agent, 13, sender, "false", 0.0f, data);
        rst21 = false;
    }
    /// <summary>
    /// Action node 13 as the second child of Tick3, run only after decorator Tick4 has succeeded in
    /// the current pass. It carries its own init22 and rst22 and passes its string unchanged.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick22(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst22 = true;
        Behave.Runtime.BehaveResult agentResult = sender.TickAgent(agent, 13, init22, sender, "False", 0.0f, data);
        sender.LastTickedAction = 13;
        init22 = agentResult != Behave.Runtime.BehaveResult.Running;
        if (agentResult == Behave.Runtime.BehaveResult.Success)
        {
            Reset22(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (agentResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset22(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Restores init22 and resets action 13 on sender with the tick's arguments, only if Tick22 ran
    /// since its last reset.
    /// </summary>
    private void Reset22(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst22)
            return;
        init22 = true;
        sender.ResetAgent(agent, 13, sender, "False", 0.0f, data);
        rst22 = false;
    }
    /// <summary>
    /// Action node 13 as the last child of Tick3. Its success is what lets idx3 reach 4 and the
    /// sequence report Success.
    /// </summary>
    private Behave.Runtime.BehaveResult Tick23(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        rst23 = true;
        Behave.Runtime.BehaveResult agentResult = sender.TickAgent(agent, 13, init23, sender, "False", 0.0f, data);
        sender.LastTickedAction = 13;
        init23 = agentResult != Behave.Runtime.BehaveResult.Running;
        if (agentResult == Behave.Runtime.BehaveResult.Success)
        {
            Reset23(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
        }
        if (agentResult == Behave.Runtime.BehaveResult.Failure)
        {
            Reset23(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
        }
        return Behave.Runtime.BehaveResult.Running;
    }
    /// <summary>
    /// Restores init23 and resets action 13 on sender, only if Tick23 ran since its last reset.
    /// </summary>
    private void Reset23(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
    {
        if (!rst23)
            return;
        init23 = true;
        sender.ResetAgent(agent, 13, sender, "False", 0.0f, data);
        rst23 = false;
    }
}
