/*
 * Runs one behaviour tree as pairs of Tick and Reset methods, one pair per node, all taking the
 * same agent, sender tree and data. Tick0 is the root sequence, and ticking it walks down through
 * sequences, decorators, conditions and one action, each reporting Success, Failure or Running
 * upward. Each node keeps its state in fields: idx counters hold a sequence's current child, init
 * flags hold whether a decorator or the action starts afresh, and rst flags record that a node was
 * ticked since its last reset. Every Reset returns at once unless its rst flag is set, then
 * restores its node's state and resets its children. Decorators and the action run through
 * sender.TickAgent with a numeric id, while conditions run through their own ref objects.
 */
using System;
using Behave.Runtime;

public partial class BTBehaviourLibraryC0T6 : Tree
{
    //----------------------------------------------------------------
    // Node: Sequencer
    //----------------------------------------------------------------
    BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Marking the node as ticked is what lets Reset0 do its work later, since Reset0 returns
        // at once while rst0 is false.
        rst0 = true;
        // idx0 is the index of the child this sequence is waiting on; it persists between ticks,
        // so a child that returns Running is ticked again next call rather than restarting from
        // child 0.
        switch(idx0)
        {
            case 0:
                // Child 0 is the RepeatUntilFailure decorator (Tick12), which must succeed before
                // anything else in the sequence runs.
                switch(Tick12(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    // Any child failing fails the whole sequence, and Reset0 rewinds idx0 to 0 so
                    // the next tick starts again at child 0.
                    case BehaveResult.Failure:
                        Reset0(agent, sender,data);
                        return BehaveResult.Failure;

                    // Running (or any other result) leaves idx0 unchanged, so the same child is
                    // ticked again next call.
                    default:
                        return BehaveResult.Running;
                }
                break;

            case 1:
                // Child 1 is a plain condition (Tick10).
                switch(Tick10(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset0(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            case 2:
                // Child 2 is the action (Tick15) that runs through the sender with id 13.
                switch(Tick15(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset0(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            case 3:
                // Child 3 is the UntilSuccess decorator (Tick1), which wraps the nested sequence
                // Tick14.
                switch(Tick1(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset0(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            case 4:
                // Child 4 is the last condition (Tick11); its success completes the sequence.
                switch(Tick11(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset0(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            // An index outside 0..4 is treated as a finished sequence: the node resets and reports
            // Success.
            default:
                Reset0(agent, sender, data);
                return BehaveResult.Success;
        }

        // Only a child that succeeded reaches this point. For example, with idx0 at 1 and Tick10
        // succeeding, idx0 becomes 2; because idx0-1 equals 1, Tick0 calls itself and ticks the
        // action in the same call rather than returning Running first.
        idx0++;

        // Five children, so once child 4 succeeds and idx0 reaches 5 the sequence has succeeded as
        // a whole and is rewound for its next run.
        if(idx0 >= 5)
        {
            Reset0(agent, sender, data);
            return BehaveResult.Success;
        }

        //Go to next child instantly if the current node has succeeded (prevents waiting for 1 frame before ticking next node).
        if(idx0-1 == 1 )
            return Tick0(agent, sender, data);
        
        if(idx0-1 == 4 )
            return Tick0(agent, sender, data);
        
        // For other completed children the sequence reports Running and ticks the next child on
        // the following call.
        return BehaveResult.Running;
    }

    void Reset0(IAgent agent, Tree sender, object data)
    {
        // Skipping when rst0 is false means a node that was never ticked, or was already reset,
        // does not reset its children again.
        if (rst0==false) return;
        // Rewinding the index is needed so the next run starts at child 0.
        idx0 = 0;
        // Every child's Reset is called, but each returns at once unless that child was ticked
        // since its own last reset.
        Reset12(agent, sender,data);
        Reset10(agent, sender,data);
        Reset15(agent, sender,data);
        Reset1(agent, sender,data);
        Reset11(agent, sender,data);
        // Clearing the flag last means a second Reset0 call before the next tick does nothing.
        rst0=false;
    }

    //----------------------------------------------------------------
    // Node: UntilSuccess
    //----------------------------------------------------------------
    BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        // Setting rst1 is what lets Reset1 do its work later.
        rst1 = true;
        // The decorator with id 16 is evaluated by the sender; init1 is true on the first tick
        // after a reset and false while the node keeps running.
        BehaveResult result1 = sender.TickAgent(agent, 16, init1, sender, string.Empty, 0, data);
        // Records on the sender which decorator was ticked most recently.
        sender.LastTickedDecorator = 16;
        
        switch (result1)
        {
            // The decorator allows its child, so the nested sequence Tick14 is ticked and its
            // completion is passed straight upward.
            case BehaveResult.Success:
                switch(Tick14(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset1(agent, sender,data);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset1(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        // The child is still running, so the next call passes init1 as false to
                        // continue rather than start afresh.
                        init1 = false;
                        return BehaveResult.Running;
                }

            // When the decorator itself reports Failure, the node resets and reports Success to
            // its parent without ticking its child this call.
            case BehaveResult.Failure:
                Reset1(agent, sender,data);
                return BehaveResult.Success;

            // While the decorator reports Running, the child is still ticked, but only its
            // completion is acted upon and the node always reports Running.
            default:
                // A child that finished here is reset alone so it starts over on the next tick;
                // the decorator's own sender state is kept because Reset1 is not called.
                switch(Tick14(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset14(agent, sender,data);
                        break;

                    case BehaveResult.Failure:
                        Reset14(agent, sender,data);
                        break;
                }
                // init1 is cleared so the decorator is not started afresh on the next tick.
                init1 = false;
                return BehaveResult.Running;
        }
    }

    void Reset1(IAgent agent, Tree sender, object data)
    {
        // Same guard as the other Reset methods: nothing happens unless Tick1 ran since the last
        // reset.
        if (rst1==false) return;
        init1 = true;
        // The id 16 and parameter 0 match the ones passed to TickAgent in Tick1, so the sender
        // resets the same decorator it was ticking.
        sender.ResetAgent(agent, 16, sender, string.Empty, 0, data);
        Reset14(agent, sender,data);
        rst1=false;
    }

    //----------------------------------------------------------------
    // Node: TimeLimit
    //----------------------------------------------------------------
    BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        // TimeLimit decorator with id 17 wrapping condition Tick3; it follows the same decorator
        // pattern as Tick1.
        rst2 = true;
        // The parameter 10.0f is passed here and again in Reset2; both calls must carry the same
        // value.
        BehaveResult result2 = sender.TickAgent(agent, 17, init2, sender, string.Empty, 10.0f, data);
        sender.LastTickedDecorator = 17;
        
        switch (result2)
        {
            // On Success the condition's own completion decides this node's result, and either way
            // the decorator is reset.
            case BehaveResult.Success:
                switch(Tick3(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset2(agent, sender, data);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset2(agent, sender, data);
                        return BehaveResult.Failure;

                    default:
                        init2 = false;
                        return BehaveResult.Running;
                }

            // Decorator Failure is reported upward as Success, as in Tick1.
            case BehaveResult.Failure:
                Reset2(agent, sender, data);
                return BehaveResult.Success;

            // While the decorator runs, a condition that completes is reset so it is evaluated
            // afresh on the next tick.
            default:
                switch(Tick3(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset3(agent, sender, data);
                        break;

                    case BehaveResult.Failure:
                        Reset3(agent, sender, data);
                        break;
                }
                init2 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Resets the decorator's init flag and sender state, then the wrapped condition, but only if
    /// Tick2 ran since the last reset.
    /// </summary>
    void Reset2(IAgent agent, Tree sender, object data)
    {
        if (rst2==false) return;
        init2 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
        Reset3(agent, sender,data);
        rst2=false;
    }

    //----------------------------------------------------------------
    // Node: Condition
    //----------------------------------------------------------------
    BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        // Condition node: the result comes from ref3 rather than from the sender.
        rst3 = true;
        BehaveResult result3 = ref3.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref3.ActiveContext; //Use context of ticked condition -> required for node debugging.
        // A completed condition is reset before its result is returned, so the next tick evaluates
        // it afresh.
        switch (result3)
        {
            case BehaveResult.Success:
                Reset3(agent, sender, data);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset3(agent, sender, data);
                return BehaveResult.Failure;

            // A Running condition keeps its state and is ticked again next call.
            default:
                return BehaveResult.Running;
        }
    }

    void Reset3(IAgent agent, Tree sender, object data)
    {
        // Reset3 only forwards to ref3 when the condition was ticked since its last reset.
        if (rst3==false) return;
        ref3.Reset(agent, sender, data);
        rst3=false;
    }

    //----------------------------------------------------------------
    // Node: TimeLimit
    //----------------------------------------------------------------
    BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        // Second TimeLimit decorator, id 18, wrapping the inner sequence Tick5 instead of a single
        // condition.
        rst4 = true;
        BehaveResult result4 = sender.TickAgent(agent, 18, init4, sender, string.Empty, 10.0f, data);
        sender.LastTickedDecorator = 18;
        
        switch (result4)
        {
            case BehaveResult.Success:
                switch(Tick5(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset4(agent, sender, data);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset4(agent, sender, data);
                        return BehaveResult.Failure;

                    // The inner sequence is still working through its children, so this node stays
                    // Running with init4 cleared.
                    default:
                        init4 = false;
                        return BehaveResult.Running;
                }

            // Decorator Failure again becomes Success for the parent sequence Tick14.
            case BehaveResult.Failure:
                Reset4(agent, sender, data);
                return BehaveResult.Success;

            // Completion of the inner sequence while the decorator runs only rewinds that
            // sequence; the decorator keeps running.
            default:
                switch(Tick5(agent, sender, data))
                {
                    case BehaveResult.Success:
                        Reset5(agent, sender, data);
                        break;

                    case BehaveResult.Failure:
                        Reset5(agent, sender, data);
                        break;
                }
                init4 = false;
                return BehaveResult.Running;
        }
    }

    void Reset4(IAgent agent, Tree sender, object data)
    {
        // Reset4 also resets Tick5, which rewinds idx5 and its two repeaters in turn.
        if (rst4==false) return;
        init4 = true;
        sender.ResetAgent(agent, 18, sender, string.Empty, 10f, data);
        Reset5(agent, sender,data);
        rst4=false;
    }

    //----------------------------------------------------------------
    // Node: Sequencer
    //----------------------------------------------------------------
    BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        // Two-child sequence: a repeater over condition ref7, then a repeater over condition ref9.
        rst5 = true;
        // idx5 holds which repeater the sequence is on across calls.
        switch(idx5)
        {
            case 0:
                switch(Tick6(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset5(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            // Child 1 is reached only after child 0 succeeded on an earlier call; this sequence
            // has no same-call advance like Tick0.
            case 1:
                switch(Tick8(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset5(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            // An out-of-range index is treated as a finished sequence.
            default:
                Reset5(agent, sender, data);
                return BehaveResult.Success;
        }

        // Reaching this line means the current child succeeded.
        idx5++;

        // With two children, idx5 reaching 2 means both succeeded, so the sequence succeeds and
        // rewinds.
        if(idx5 >= 2)
        {
            Reset5(agent, sender, data);
            return BehaveResult.Success;
        }

        
        // After child 0 succeeds the sequence reports Running and ticks child 1 on the next call.
        return BehaveResult.Running;
    }

    void Reset5(IAgent agent, Tree sender, object data)
    {
        // The guard keeps repeated resets from touching the children again.
        if (rst5==false) return;
        idx5 = 0;
        Reset6(agent, sender,data);
        Reset8(agent, sender,data);
        rst5=false;
    }

    //----------------------------------------------------------------
    // Node: Repeater
    //----------------------------------------------------------------
    BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        // Repeater decorator with id 19 wrapping condition Tick7, using the same decorator pattern
        // as Tick1.
        rst6 = true;
        // The parameter 0.5f is passed to the sender here and again in Reset6.
        BehaveResult result6 = sender.TickAgent(agent, 19, init6, sender, string.Empty, 0.5f, data);
        sender.LastTickedDecorator = 19;
        
        switch (result6)
        {
            case BehaveResult.Success:
                switch(Tick7(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset6(agent, sender,data);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset6(agent, sender,data);
                        return BehaveResult.Failure;

                    // The condition has not finished, so the repeater stays Running and continues
                    // on the next tick.
                    default:
                        init6 = false;
                        return BehaveResult.Running;
                }

            // Decorator Failure ends this repeater with Success for its parent sequence.
            case BehaveResult.Failure:
                Reset6(agent, sender,data);
                return BehaveResult.Success;

            // While the decorator runs, a condition that finishes is reset and evaluated again on
            // the following tick, and the node reports Running.
            default:
                switch(Tick7(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset7(agent, sender,data);
                        break;

                    case BehaveResult.Failure:
                        Reset7(agent, sender,data);
                        break;
                }
                init6 = false;
                return BehaveResult.Running;
        }
    }

    void Reset6(IAgent agent, Tree sender, object data)
    {
        // The sender state for id 19 is reset with the same 0.5f parameter used when ticking.
        if (rst6==false) return;
        init6 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 0.5f, data);
        Reset7(agent, sender,data);
        rst6=false;
    }

    //----------------------------------------------------------------
    // Node: Condition
    //----------------------------------------------------------------
    BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        // Condition node backed by ref7; it is the child of the repeater Tick6.
        rst7 = true;
        BehaveResult result7 = ref7.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref7.ActiveContext; //Use context of ticked condition -> required for node debugging.
        switch (result7)
        {
            case BehaveResult.Success:
                Reset7(agent, sender, data);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset7(agent, sender, data);
                return BehaveResult.Failure;

            // Any result other than Success or Failure is passed up as Running.
            default:
                return BehaveResult.Running;
        }
    }

    void Reset7(IAgent agent, Tree sender, object data)
    {
        // Only a condition ticked since its last reset is forwarded to ref7.Reset.
        if (rst7==false) return;
        ref7.Reset(agent, sender, data);
        rst7=false;
    }

    //----------------------------------------------------------------
    // Node: Repeater
    //----------------------------------------------------------------
    BehaveResult Tick8(IAgent agent, Tree sender, object data)
    {
        // Repeater decorator with id 20 wrapping condition Tick9; it mirrors Tick6.
        rst8 = true;
        BehaveResult result8 = sender.TickAgent(agent, 20, init8, sender, string.Empty, 0.5f, data);
        sender.LastTickedDecorator = 20;
        
        switch (result8)
        {
            case BehaveResult.Success:
                switch(Tick9(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset8(agent, sender,data);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset8(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        init8 = false;
                        return BehaveResult.Running;
                }

            // Decorator Failure becomes Success, letting the inner sequence Tick5 finish.
            case BehaveResult.Failure:
                Reset8(agent, sender,data);
                return BehaveResult.Success;

            // While the decorator runs, a condition that completes is rewound so it runs again on
            // the following tick.
            default:
                switch(Tick9(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset9(agent, sender,data);
                        break;

                    case BehaveResult.Failure:
                        Reset9(agent, sender,data);
                        break;
                }
                init8 = false;
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Reset8 resets sender id 20 and the condition under it, provided Tick8 ran since its last
    /// reset.
    /// </summary>
    void Reset8(IAgent agent, Tree sender, object data)
    {
        if (rst8==false) return;
        init8 = true;
        sender.ResetAgent(agent, 20, sender, string.Empty, 0.5f, data);
        Reset9(agent, sender,data);
        rst8=false;
    }

    //----------------------------------------------------------------
    // Node: Condition
    //----------------------------------------------------------------
    BehaveResult Tick9(IAgent agent, Tree sender, object data)
    {
        // Condition backed by ref9, the second repeater's child.
        rst9 = true;
        BehaveResult result9 = ref9.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref9.ActiveContext; //Use context of ticked condition -> required for node debugging.
        switch (result9)
        {
            case BehaveResult.Success:
                Reset9(agent, sender, data);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset9(agent, sender, data);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded reset that forwards to ref9 only when Tick9 was ticked.
    /// </summary>
    void Reset9(IAgent agent, Tree sender, object data)
    {
        if (rst9==false) return;
        ref9.Reset(agent, sender, data);
        rst9=false;
    }

    //----------------------------------------------------------------
    // Node: Condition
    //----------------------------------------------------------------
    BehaveResult Tick10(IAgent agent, Tree sender, object data)
    {
        // Condition backed by ref10; it is child 1 of the root sequence, and its success triggers
        // the same-call tick of the action.
        rst10 = true;
        BehaveResult result10 = ref10.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref10.ActiveContext; //Use context of ticked condition -> required for node debugging.
        switch (result10)
        {
            case BehaveResult.Success:
                Reset10(agent, sender, data);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset10(agent, sender, data);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded reset for ref10.
    /// </summary>
    void Reset10(IAgent agent, Tree sender, object data)
    {
        if (rst10==false) return;
        ref10.Reset(agent, sender, data);
        rst10=false;
    }

    //----------------------------------------------------------------
    // Node: Condition
    //----------------------------------------------------------------
    BehaveResult Tick11(IAgent agent, Tree sender, object data)
    {
        // Condition backed by ref11; its success is the final step of the root sequence.
        rst11 = true;
        BehaveResult result11 = ref11.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref11.ActiveContext; //Use context of ticked condition -> required for node debugging.
        switch (result11)
        {
            case BehaveResult.Success:
                Reset11(agent, sender, data);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset11(agent, sender, data);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded reset for ref11.
    /// </summary>
    void Reset11(IAgent agent, Tree sender, object data)
    {
        if (rst11==false) return;
        ref11.Reset(agent, sender, data);
        rst11=false;
    }

    //----------------------------------------------------------------
    // Node: RepeatUntilFailure
    //----------------------------------------------------------------
    BehaveResult Tick12(IAgent agent, Tree sender, object data)
    {
        // RepeatUntilFailure decorator with id 21 wrapping condition Tick13; it is the first child
        // of the root sequence.
        rst12 = true;
        BehaveResult result12 = sender.TickAgent(agent, 21, init12, sender, string.Empty, 0, data);
        sender.LastTickedDecorator = 21;
        
        switch (result12)
        {
            case BehaveResult.Success:
                switch(Tick13(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset12(agent, sender,data);
                        return BehaveResult.Success;

                    case BehaveResult.Failure:
                        Reset12(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        init12 = false;
                        return BehaveResult.Running;
                }

            // Decorator Failure is reported as Success, which lets the root sequence move on to
            // child 1.
            case BehaveResult.Failure:
                Reset12(agent, sender,data);
                return BehaveResult.Success;

            // While the decorator runs, a completed condition is reset so it is evaluated again on
            // the next tick, and the node stays Running.
            default:
                switch(Tick13(agent, sender,data))
                {
                    case BehaveResult.Success:
                        Reset13(agent, sender,data);
                        break;

                    case BehaveResult.Failure:
                        Reset13(agent, sender,data);
                        break;
                }
                init12 = false;
                return BehaveResult.Running;
        }
    }

    void Reset12(IAgent agent, Tree sender, object data)
    {
        if (rst12==false) return;
        init12 = true;
        // Same id 21 and parameter 0 as in Tick12.
        sender.ResetAgent(agent, 21, sender, string.Empty, 0, data);
        Reset13(agent, sender,data);
        rst12=false;
    }

    //----------------------------------------------------------------
    // Node: Condition
    //----------------------------------------------------------------
    BehaveResult Tick13(IAgent agent, Tree sender, object data)
    {
        // Condition backed by ref13 under the RepeatUntilFailure decorator.
        rst13 = true;
        BehaveResult result13 = ref13.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibrary.ContextType)ref13.ActiveContext; //Use context of ticked condition -> required for node debugging.
        switch (result13)
        {
            case BehaveResult.Success:
                Reset13(agent, sender, data);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset13(agent, sender, data);
                return BehaveResult.Failure;

            default:
                return BehaveResult.Running;
        }
    }

    /// <summary>
    /// Guarded reset for ref13.
    /// </summary>
    void Reset13(IAgent agent, Tree sender, object data)
    {
        if (rst13==false) return;
        ref13.Reset(agent, sender, data);
        rst13=false;
    }

    //----------------------------------------------------------------
    // Node: Sequencer
    //----------------------------------------------------------------
    BehaveResult Tick14(IAgent agent, Tree sender, object data)
    {
        rst14 = true;
        // The context is set on every tick of this sequence, before its children run; conditions
        // ticked below then overwrite it with their own context.
        activeContext = BLBehaviourLibrary.ContextType.Agressiive;
        // Two children: TimeLimit Tick2 over a condition, then TimeLimit Tick4 over the repeater
        // sequence.
        switch(idx14)
        {
            case 0:
                switch(Tick2(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset14(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            // Child 1 is reached only after Tick2 succeeded on an earlier call.
            case 1:
                switch(Tick4(agent, sender,data))
                {
                    case BehaveResult.Success:
                        break;

                    case BehaveResult.Failure:
                        Reset14(agent, sender,data);
                        return BehaveResult.Failure;

                    default:
                        return BehaveResult.Running;
                }
                break;

            // An out-of-range index is treated as a finished sequence.
            default:
                Reset14(agent, sender, data);
                return BehaveResult.Success;
        }

        // Only a succeeded child gets here; the index moves to the next child.
        idx14++;

        // Both TimeLimit children succeeded, so this sequence succeeds, which in turn completes
        // the UntilSuccess node Tick1.
        if(idx14 >= 2)
        {
            Reset14(agent, sender, data);
            return BehaveResult.Success;
        }

        
        // The second child is ticked on the next call, not in this one.
        return BehaveResult.Running;
    }

    void Reset14(IAgent agent, Tree sender, object data)
    {
        // Reset14 rewinds idx14 and both TimeLimit children, each of which resets only if it was
        // ticked.
        if (rst14==false) return;
        idx14 = 0;
        Reset2(agent, sender,data);
        Reset4(agent, sender,data);
        rst14=false;
    }

    //----------------------------------------------------------------
    // Node: Action
    //----------------------------------------------------------------
    BehaveResult Tick15(IAgent agent, Tree sender, object data)
    {
        rst15 = true;
        // Action id 13 is run by the sender under the name ChangeNameColor with parameter 0f.
        BehaveResult result15 = sender.TickAgent(agent, 13, init15, sender, "ChangeNameColor", 0f, data);
        // The action id is recorded on the sender as the most recently ticked action.
        sender.LastTickedAction = 13;
        // init15 is false only while the action reports Running, so the next tick continues it;
        // after any other result the next tick passes true and starts it afresh.
        init15 = result15 == BehaveResult.Running ? false : true;
        switch (result15)
        {
            case BehaveResult.Success:
                Reset15(agent, sender, data);
                return BehaveResult.Success;

            case BehaveResult.Failure:
                Reset15(agent, sender, data);
                return BehaveResult.Failure;

            // A Running action is ticked again next call with init15 false.
            default:
                return BehaveResult.Running;
        }
    }

    void Reset15(IAgent agent, Tree sender, object data)
    {
        if (rst15==false) return;
        // Resetting sets init15 back to true and passes the same id, name and parameter to
        // ResetAgent as were used to tick the action.
        init15 = true;
        sender.ResetAgent(agent, 13, sender, "ChangeNameColor", 0f, data);
        rst15=false;
    }
}
