/*
 * Runs an NPC behaviour tree as plain tick and reset methods. Tick0 is the root sequence, and each
 * TickN does one of three things: steps a sequence by a stored index, wraps a child in a decorator
 * evaluated through sender.TickAgent, or runs a leaf through sender.TickAgent or a referenced
 * subtree's Tick. Results of Success, Failure or Running pass upward through nested switch
 * statements until they reach Tick0. Each node sets its rstN flag when ticked, and its ResetN acts
 * only while that flag is set: it clears index or init state, resets children recursively, then
 * clears the flag. Referenced subtrees copy their ActiveContext into the shared activeContext
 * field after every tick.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCC0T28 : Tree
{
    /// <summary>
    /// Root sequence over five children, run in order: Tick1, Tick7, Tick8, Tick9, Tick19. idx0
    /// holds the position. A child's Success advances idx0 but still returns Running, so each child
    /// costs at least one tick: if every child succeeds at once, ticks one to four return Running
    /// and the fifth returns Success. A child's Failure resets the sequence and fails it. A child's
    /// Running passes straight up with idx0 unchanged, so the same child resumes on the next tick.
    /// </summary>
    BehaveResult Tick0(IAgent agent, Tree sender, object data)
    {
        // Marks the node as ticked so that Reset0 does real work; if this were dropped, the guard
        // in Reset0 would skip every reset.
        rst0 = true;
        switch(idx0)
        {
            // Child 0 is decorator 22 around a two-step subsequence; it fails only when its
            // decorator succeeds and the subsequence fails.
            case 0: { 
                BehaveResult __decorator_result__ = Tick1(agent, sender, data); 
                switch (__decorator_result__)
                {
                    case BehaveResult.Success: {
                        idx0++;
                        // On the last child idx0 reaches 5, and resetting before returning puts it
                        // back to 0, so the next tick starts the sequence over.
                        if(idx0 >= 5) 
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        // Returning here instead of ticking the next child means the next child
                        // first runs on the following tick.
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        // Resetting on failure clears idx0 and every ticked child, so a later tick
                        // restarts from child 0 and not from the child that failed.
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Child 1 is the referenced subtree ref7, with no decorator around it.
            case 1: { 
                BehaveResult __action_result__ = Tick7(agent, sender, data); 
                switch (__action_result__)
                {
                    case BehaveResult.Success: {
                        idx0++;
                        if(idx0 >= 5) 
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Child 2 is a leaf action run through sender.TickAgent.
            case 2: { 
                BehaveResult __action_result__ = Tick8(agent, sender, data); 
                switch (__action_result__)
                {
                    case BehaveResult.Success: {
                        idx0++;
                        if(idx0 >= 5) 
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Child 3 is decorator 16 wrapping a nested sequence.
            case 3: { 
                BehaveResult __action_result__ = Tick9(agent, sender, data); 
                switch (__action_result__)
                {
                    case BehaveResult.Success: {
                        idx0++;
                        if(idx0 >= 5) 
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Child 4 is the last one: its Success takes idx0 from 4 to 5 and ends the sequence.
            case 4: { 
                BehaveResult __action_result__ = Tick19(agent, sender, data); 
                switch (__action_result__)
                {
                    case BehaveResult.Success: {
                        idx0++;
                        if(idx0 >= 5) 
                        {
                            Reset0(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset0(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Reached only if idx0 is 5 or more on entry; the sequence counts as finished, is
            // reset, and reports Success.
            default: {
                Reset0(agent, sender, data);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Returns at once unless Tick0 has run since the last reset. Otherwise it puts idx0 back to 0,
    /// asks all five children to reset (each child's own rst guard skips any child never ticked),
    /// and clears rst0 last, so a second call in a row does nothing.
    /// </summary>
    void Reset0(IAgent agent, Tree sender, object data)
    {
        if(!rst0)
            return;
        idx0=0;
        Reset1(agent, sender, data);
        Reset7(agent, sender, data);
        Reset8(agent, sender, data);
        Reset9(agent, sender, data);
        Reset19(agent, sender, data);
        rst0 = false;
    }

    /// <summary>
    /// Decorator 22 with parameter 0f around the sequence Tick2. init1 is passed to TickAgent so
    /// that the decorator can tell its first tick after a reset from later ones. The decorator is
    /// evaluated before the child on every tick, and LastTickedDecorator then records 22 on sender.
    /// </summary>
    BehaveResult Tick1(IAgent agent, Tree sender, object data)
    {
        rst1 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 22, init1, sender, string.Empty, 0f, data);
        sender.LastTickedDecorator = 22;
        // Decorator Success makes the child's finished result this node's result. Decorator
        // Failure resets the node and reports Success, so Tick0 advances instead of failing.
        // Decorator Running still ticks the child, and a finished child is reset alone while the
        // node keeps returning Running.
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick2(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset1(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset1(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        // Once this node has returned Running, later TickAgent calls get init1
                        // false until Reset1 sets it back to true.
                        init1 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // The child is not ticked on this path, and the decorator's failure is turned into
            // Success for the parent.
            case BehaveResult.Failure: {
                Reset1(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick2(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // Only the child sequence is reset here, not this node, so init1 stays
                        // false and decorator 22 keeps its state in sender; the child restarts
                        // from idx2 0 on the next tick.
                        Reset2(agent, sender, data);
                        init1 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init1 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init1 back to true and clears decorator 22's state on sender, using the same id, string
    /// and 0f parameter that Tick1 uses, then resets the child. Because of the rst1 guard,
    /// ResetAgent is called only for a node ticked since its last reset.
    /// </summary>
    void Reset1(IAgent agent, Tree sender, object data)
    {
        if(!rst1) 
            return;
        init1 = true;
        sender.ResetAgent(agent, 22, sender, string.Empty, 0f, data);
        Reset2(agent, sender, data);
        rst1 = false;
    }

    /// <summary>
    /// Two-step sequence, Tick3 then Tick5, with idx2 as the position. As in Tick0, finishing the
    /// first step returns Running, so two immediate successes take two ticks: idx2 goes from 0 to 1
    /// and returns Running, then from 1 to 2, which resets the sequence and returns Success.
    /// </summary>
    BehaveResult Tick2(IAgent agent, Tree sender, object data)
    {
        rst2 = true;
        switch(idx2)
        {
            case 0: { 
                BehaveResult __decorator_result__ = Tick3(agent, sender, data); 
                switch (__decorator_result__)
                {
                    case BehaveResult.Success: {
                        idx2++;
                        if(idx2 >= 2) 
                        {
                            Reset2(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        // A failed step resets idx2 to 0, so the whole two-step sequence starts
                        // again the next time Tick1 ticks it.
                        Reset2(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            case 1: { 
                BehaveResult __action_result__ = Tick5(agent, sender, data); 
                switch (__action_result__)
                {
                    case BehaveResult.Success: {
                        idx2++;
                        if(idx2 >= 2) 
                        {
                            Reset2(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset2(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Reached only if idx2 is 2 or more on entry; the sequence counts as finished and
            // resets.
            default: {
                Reset2(agent, sender, data);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Puts idx2 back to 0 and resets both steps, each guarded by its own rst flag, then clears
    /// rst2 so that repeat calls do nothing.
    /// </summary>
    void Reset2(IAgent agent, Tree sender, object data)
    {
        if(!rst2)
            return;
        idx2=0;
        Reset3(agent, sender, data);
        Reset5(agent, sender, data);
        rst2 = false;
    }

    /// <summary>
    /// Decorator 17 with parameter 3f around ref4's subtree, with the same result mapping as Tick1.
    /// The same id 17 is used in Tick11 with 10f, so only the float argument separates the two uses
    /// in this tree.
    /// </summary>
    BehaveResult Tick3(IAgent agent, Tree sender, object data)
    {
        rst3 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 17, init3, sender, string.Empty, 3f, data);
        // Set after the TickAgent call and before the child is ticked, so when nested decorators
        // run in one pass, the innermost one's id is the value left.
        sender.LastTickedDecorator = 17;
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick4(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset3(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset3(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init3 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // Decorator failure skips ref4 and counts as Success, so Tick2 moves on to its second
            // step.
            case BehaveResult.Failure: {
                Reset3(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick4(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // ref4 finished while decorator 17 is still Running, so only ref4 is reset
                        // and it starts over on the next tick within the same decorator run.
                        Reset4(agent, sender, data);
                        init3 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init3 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init3 back to true, clears decorator 17's state on sender with the 3f parameter
    /// matching Tick3, and resets ref4.
    /// </summary>
    void Reset3(IAgent agent, Tree sender, object data)
    {
        if(!rst3) 
            return;
        init3 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 3f, data);
        Reset4(agent, sender, data);
        rst3 = false;
    }

    /// <summary>
    /// Leaf that delegates to the referenced subtree ref4. After every tick, whatever the result,
    /// ref4's ActiveContext is cast to BLBehaviourLibraryNPC.ContextType and stored in
    /// activeContext, so that field follows the subtree ticked most recently.
    /// </summary>
    BehaveResult Tick4(IAgent agent, Tree sender, object data)
    {
        rst4 = true;
        BehaveResult __action_result__ = ref4.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref4.ActiveContext;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                // Resetting on completion lets ref4 start fresh the next time it is ticked; while
                // it is Running nothing is reset, so ref4 continues from where it stopped.
                Reset4(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset4(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Forwards to ref4.Reset only if Tick4 has run since the last reset, then clears rst4.
    /// </summary>
    void Reset4(IAgent agent, Tree sender, object data)
    {
        if(!rst4)
            return;
        ref4.Reset(agent, sender, data);
        rst4 = false;
    }

    /// <summary>
    /// Decorator 19 with parameter 3f around ref6, with the same mapping as Tick1. Id 19 appears
    /// again in Tick13 with 10f.
    /// </summary>
    BehaveResult Tick5(IAgent agent, Tree sender, object data)
    {
        rst5 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 19, init5, sender, string.Empty, 3f, data);
        sender.LastTickedDecorator = 19;
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick6(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset5(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset5(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init5 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // Because decorator failure becomes Success, this second step of Tick2 can fail only
            // when the decorator succeeds and ref6 fails.
            case BehaveResult.Failure: {
                Reset5(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick6(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // ref6 is reset alone while decorator 19 keeps running, so the leaf
                        // repeats under the same decorator run.
                        Reset6(agent, sender, data);
                        init5 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init5 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init5 back to true, clears decorator 19's 3f state on sender, and resets ref6.
    /// </summary>
    void Reset5(IAgent agent, Tree sender, object data)
    {
        if(!rst5) 
            return;
        init5 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 3f, data);
        Reset6(agent, sender, data);
        rst5 = false;
    }

    /// <summary>
    /// Leaf for ref6. Like Tick4, it overwrites activeContext with ref6's ActiveContext on every
    /// tick and resets ref6 once it finishes.
    /// </summary>
    BehaveResult Tick6(IAgent agent, Tree sender, object data)
    {
        rst6 = true;
        BehaveResult __action_result__ = ref6.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref6.ActiveContext;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                Reset6(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset6(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Forwards to ref6.Reset only if Tick6 has run since the last reset.
    /// </summary>
    void Reset6(IAgent agent, Tree sender, object data)
    {
        if(!rst6)
            return;
        ref6.Reset(agent, sender, data);
        rst6 = false;
    }

    /// <summary>
    /// Leaf for ref7, root child 1. It has no decorator, so a Failure from ref7 passes straight to
    /// Tick0 and fails the whole root sequence.
    /// </summary>
    BehaveResult Tick7(IAgent agent, Tree sender, object data)
    {
        rst7 = true;
        BehaveResult __action_result__ = ref7.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref7.ActiveContext;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                Reset7(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset7(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Forwards to ref7.Reset only if Tick7 has run since the last reset.
    /// </summary>
    void Reset7(IAgent agent, Tree sender, object data)
    {
        if(!rst7)
            return;
        ref7.Reset(agent, sender, data);
        rst7 = false;
    }

    /// <summary>
    /// Leaf action 13, run through sender.TickAgent with the name "ChangeNameColor" and parameter
    /// 0f. sender.LastTickedAction records 13, which is separate from LastTickedDecorator.
    /// </summary>
    BehaveResult Tick8(IAgent agent, Tree sender, object data)
    {
        rst8 = true;
        BehaveResult __action_result__ = sender.TickAgent(agent, 13, init8, sender, "ChangeNameColor", 0f, data);
        sender.LastTickedAction = 13;
        // init8 is true after a Success or Failure and false while Running, so the next call after
        // a finished run is flagged as a first tick even before Reset8 runs.
        init8 = __action_result__!=BehaveResult.Running;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                Reset8(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset8(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Sets init8 to true and clears action 13's state on sender with the same name and parameter
    /// that Tick8 passes.
    /// </summary>
    void Reset8(IAgent agent, Tree sender, object data)
    {
        if(!rst8) 
            return;
        init8 = true;
        sender.ResetAgent(agent, 13, sender, "ChangeNameColor", 0f, data);
        rst8 = false;
    }

    /// <summary>
    /// Decorator 16 with parameter 0f around the nested sequence Tick10, with the same mapping as
    /// Tick1. If decorator 16 fails, the whole nested sequence is skipped and the root still
    /// advances to Tick19.
    /// </summary>
    BehaveResult Tick9(IAgent agent, Tree sender, object data)
    {
        rst9 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 16, init9, sender, string.Empty, 0f, data);
        sender.LastTickedDecorator = 16;
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick10(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset9(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset9(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init9 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // Decorator 16 failing yields Success, so Tick0 moves on to its last child without
            // running Tick10.
            case BehaveResult.Failure: {
                Reset9(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick10(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // Resetting Tick10 here sets idx10 back to 0 and resets both of its steps,
                        // while decorator 16 stays in its Running state.
                        Reset10(agent, sender, data);
                        init9 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init9 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init9 back to true, clears decorator 16's state on sender, and resets the nested
    /// sequence.
    /// </summary>
    void Reset9(IAgent agent, Tree sender, object data)
    {
        if(!rst9) 
            return;
        init9 = true;
        sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
        Reset10(agent, sender, data);
        rst9 = false;
    }

    /// <summary>
    /// Two-step sequence, Tick11 then Tick13, with idx10 as the position. It needs at least two
    /// ticks, because finishing Tick11 moves idx10 from 0 to 1 and returns Running.
    /// </summary>
    BehaveResult Tick10(IAgent agent, Tree sender, object data)
    {
        rst10 = true;
        switch(idx10)
        {
            case 0: { 
                BehaveResult __decorator_result__ = Tick11(agent, sender, data); 
                switch (__decorator_result__)
                {
                    case BehaveResult.Success: {
                        idx10++;
                        if(idx10 >= 2) 
                        {
                            Reset10(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset10(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            case 1: { 
                BehaveResult __action_result__ = Tick13(agent, sender, data); 
                switch (__action_result__)
                {
                    case BehaveResult.Success: {
                        idx10++;
                        if(idx10 >= 2) 
                        {
                            Reset10(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset10(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Reached only if idx10 is 2 or more on entry; the sequence counts as finished and
            // resets.
            default: {
                Reset10(agent, sender, data);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Puts idx10 back to 0 and resets both steps, then clears rst10.
    /// </summary>
    void Reset10(IAgent agent, Tree sender, object data)
    {
        if(!rst10)
            return;
        idx10=0;
        Reset11(agent, sender, data);
        Reset13(agent, sender, data);
        rst10 = false;
    }

    /// <summary>
    /// Decorator 17, this time with parameter 10f, around ref12; the mapping matches Tick1.
    /// </summary>
    BehaveResult Tick11(IAgent agent, Tree sender, object data)
    {
        rst11 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 17, init11, sender, string.Empty, 10f, data);
        sender.LastTickedDecorator = 17;
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick12(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset11(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset11(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init11 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // Failure of decorator 17 counts as Success, so Tick10 advances to Tick13 without
            // ticking ref12.
            case BehaveResult.Failure: {
                Reset11(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick12(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // ref12 is reset alone so it restarts while decorator 17 keeps running.
                        Reset12(agent, sender, data);
                        init11 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init11 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init11 back to true, and the ResetAgent call repeats the 10f parameter from Tick11 so
    /// that it matches the decorator's tick.
    /// </summary>
    void Reset11(IAgent agent, Tree sender, object data)
    {
        if(!rst11) 
            return;
        init11 = true;
        sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
        Reset12(agent, sender, data);
        rst11 = false;
    }

    /// <summary>
    /// Leaf for ref12. It copies ref12's ActiveContext into activeContext on every tick and resets
    /// ref12 when it finishes.
    /// </summary>
    BehaveResult Tick12(IAgent agent, Tree sender, object data)
    {
        rst12 = true;
        BehaveResult __action_result__ = ref12.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref12.ActiveContext;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                Reset12(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset12(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Forwards to ref12.Reset only if Tick12 has run since the last reset.
    /// </summary>
    void Reset12(IAgent agent, Tree sender, object data)
    {
        if(!rst12)
            return;
        ref12.Reset(agent, sender, data);
        rst12 = false;
    }

    /// <summary>
    /// Decorator 19 with parameter 10f around the innermost sequence Tick14; the mapping matches
    /// Tick1.
    /// </summary>
    BehaveResult Tick13(IAgent agent, Tree sender, object data)
    {
        rst13 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 19, init13, sender, string.Empty, 10f, data);
        sender.LastTickedDecorator = 19;
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick14(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset13(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset13(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init13 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // Decorator failure skips Tick14 and counts as Success, which completes Tick10 (idx10
            // goes from 1 to 2).
            case BehaveResult.Failure: {
                Reset13(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick14(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // The child here is a sequence, so this reset sets idx14 back to 0 and
                        // resets both of its steps, while decorator 19 keeps running.
                        Reset14(agent, sender, data);
                        init13 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init13 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init13 back to true, clears decorator 19's 10f state on sender, and resets Tick14.
    /// </summary>
    void Reset13(IAgent agent, Tree sender, object data)
    {
        if(!rst13) 
            return;
        init13 = true;
        sender.ResetAgent(agent, 19, sender, string.Empty, 10f, data);
        Reset14(agent, sender, data);
        rst13 = false;
    }

    /// <summary>
    /// Innermost two-step sequence, Tick15 then Tick17, with idx14 as the position; the first
    /// step's Success moves idx14 from 0 to 1 and returns Running.
    /// </summary>
    BehaveResult Tick14(IAgent agent, Tree sender, object data)
    {
        rst14 = true;
        switch(idx14)
        {
            case 0: { 
                BehaveResult __decorator_result__ = Tick15(agent, sender, data); 
                switch (__decorator_result__)
                {
                    case BehaveResult.Success: {
                        idx14++;
                        if(idx14 >= 2) 
                        {
                            Reset14(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset14(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            case 1: { 
                BehaveResult __action_result__ = Tick17(agent, sender, data); 
                switch (__action_result__)
                {
                    case BehaveResult.Success: {
                        idx14++;
                        if(idx14 >= 2) 
                        {
                            Reset14(agent, sender, data);
                            return BehaveResult.Success;
                        }
                        return BehaveResult.Running;
                    }
                    case BehaveResult.Failure: {
                        Reset14(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: { return BehaveResult.Running; }
                }
            }
            // Reached only if idx14 is 2 or more on entry; the sequence counts as finished and
            // resets.
            default: {
                Reset14(agent, sender, data);
                return BehaveResult.Success;
            }
        }
    }

    /// <summary>
    /// Puts idx14 back to 0 and resets both steps, then clears rst14.
    /// </summary>
    void Reset14(IAgent agent, Tree sender, object data)
    {
        if(!rst14)
            return;
        idx14=0;
        Reset15(agent, sender, data);
        Reset17(agent, sender, data);
        rst14 = false;
    }

    /// <summary>
    /// Decorator 20 with parameter 0.5f around ref16; the mapping matches Tick1.
    /// </summary>
    BehaveResult Tick15(IAgent agent, Tree sender, object data)
    {
        rst15 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 20, init15, sender, string.Empty, 0.5f, data);
        sender.LastTickedDecorator = 20;
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick16(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset15(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset15(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init15 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // Decorator 20 failing yields Success, so Tick14 moves on to Tick17.
            case BehaveResult.Failure: {
                Reset15(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick16(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // ref16 is reset alone so it runs again within the same decorator run.
                        Reset16(agent, sender, data);
                        init15 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init15 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init15 back to true, clears decorator 20's 0.5f state on sender, and resets ref16.
    /// </summary>
    void Reset15(IAgent agent, Tree sender, object data)
    {
        if(!rst15) 
            return;
        init15 = true;
        sender.ResetAgent(agent, 20, sender, string.Empty, 0.5f, data);
        Reset16(agent, sender, data);
        rst15 = false;
    }

    /// <summary>
    /// Leaf for ref16. It copies ref16's ActiveContext into activeContext on every tick and resets
    /// ref16 on Success or Failure.
    /// </summary>
    BehaveResult Tick16(IAgent agent, Tree sender, object data)
    {
        rst16 = true;
        BehaveResult __action_result__ = ref16.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref16.ActiveContext;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                Reset16(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset16(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Forwards to ref16.Reset only if Tick16 has run since the last reset.
    /// </summary>
    void Reset16(IAgent agent, Tree sender, object data)
    {
        if(!rst16)
            return;
        ref16.Reset(agent, sender, data);
        rst16 = false;
    }

    /// <summary>
    /// Decorator 21 with parameter 0.5f around ref18, the last step of Tick14. A Success here moves
    /// idx14 from 1 to 2, which completes Tick14 and passes up through Tick13.
    /// </summary>
    BehaveResult Tick17(IAgent agent, Tree sender, object data)
    {
        rst17 = true;
        BehaveResult __decorator_result__ = sender.TickAgent(agent, 21, init17, sender, string.Empty, 0.5f, data);
        sender.LastTickedDecorator = 21;
        switch (__decorator_result__)
        {
            case BehaveResult.Success: {
                switch (Tick18(agent, sender, data))
                {
                    case BehaveResult.Success: {
                        Reset17(agent, sender, data);
                        return BehaveResult.Success;
                    }
                    case BehaveResult.Failure: {
                        Reset17(agent, sender, data);
                        return BehaveResult.Failure;
                    }
                    default: {
                        init17 = false;
                        return BehaveResult.Running;
                    }
                }
            }
            // Decorator 21 failing also counts as Success and completes Tick14.
            case BehaveResult.Failure: {
                Reset17(agent, sender, data);
                return BehaveResult.Success;
            }
            default: {
                switch (Tick18(agent, sender, data))
                {
                    case BehaveResult.Success:
                    case BehaveResult.Failure: {
                        // ref18 is reset alone so it starts over while decorator 21 keeps running.
                        Reset18(agent, sender, data);
                        init17 = false;
                        return BehaveResult.Running;
                    }
                    default: {
                        init17 = false;
                        return BehaveResult.Running;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sets init17 back to true, clears decorator 21's 0.5f state on sender, and resets ref18.
    /// </summary>
    void Reset17(IAgent agent, Tree sender, object data)
    {
        if(!rst17) 
            return;
        init17 = true;
        sender.ResetAgent(agent, 21, sender, string.Empty, 0.5f, data);
        Reset18(agent, sender, data);
        rst17 = false;
    }

    /// <summary>
    /// Leaf for ref18. It copies ref18's ActiveContext into activeContext on every tick and resets
    /// ref18 when it finishes.
    /// </summary>
    BehaveResult Tick18(IAgent agent, Tree sender, object data)
    {
        rst18 = true;
        BehaveResult __action_result__ = ref18.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref18.ActiveContext;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                Reset18(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset18(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Forwards to ref18.Reset only if Tick18 has run since the last reset.
    /// </summary>
    void Reset18(IAgent agent, Tree sender, object data)
    {
        if(!rst18)
            return;
        ref18.Reset(agent, sender, data);
        rst18 = false;
    }

    /// <summary>
    /// Leaf for ref19, the last root child. Its Success takes idx0 from 4 to 5, which makes Tick0
    /// reset everything and return Success. Its Failure fails the root directly, because no
    /// decorator wraps it.
    /// </summary>
    BehaveResult Tick19(IAgent agent, Tree sender, object data)
    {
        rst19 = true;
        BehaveResult __action_result__ = ref19.Tick(agent, sender, data);
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref19.ActiveContext;
        switch (__action_result__)
        {
            case BehaveResult.Success: {
                Reset19(agent, sender, data);
                return BehaveResult.Success;
            }
            case BehaveResult.Failure: {
                Reset19(agent, sender, data);
                return BehaveResult.Failure;
            }
            default: { return BehaveResult.Running; }
        }
    }

    /// <summary>
    /// Forwards to ref19.Reset only if Tick19 has run since the last reset, then clears rst19.
    /// </summary>
    void Reset19(IAgent agent, Tree sender, object data)
    {
        if(!rst19)
            return;
        ref19.Reset(agent, sender, data);
        rst19 = false;
    }
}
