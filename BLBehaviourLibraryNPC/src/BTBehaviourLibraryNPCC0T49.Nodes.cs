/*
 * Runs one compiled behaviour tree for an NPC agent. Each node is a pair of private methods: TickN
 * advances the node by one step, and ResetN returns it to its start state. The root Tick0 is a
 * five-step sequence. Some steps are decorator gates that the host tree evaluates through
 * sender.TickAgent. Others call referenced subtrees (refN fields) or run one named action. The
 * state lives in per-node fields: idxN holds a sequence's current child, initN marks a node's
 * first tick since reset, and rstN marks a node as ticked since its last reset. After every
 * referenced-subtree tick, that subtree's ActiveContext is copied into the shared activeContext
 * field.
 */
using Behave.Runtime;

public partial class BTBehaviourLibraryNPCC0T49 : Tree
{
  /// <summary>
  /// Root sequence over Tick1, Tick7, Tick8, Tick9 and Tick19, in that order, with idx0 picking
  /// which child runs on this call. Exactly one child is ticked per call. A child's Success moves
  /// idx0 to the next slot but still reports Running, so the whole sequence needs at least five
  /// calls to succeed. Any child's Failure resets the sequence and fails it at once.
  /// </summary>
  private BehaveResult Tick0(IAgent agent, Tree sender, object data)
  {
    // Setting rst0 here marks the subtree as dirty, so the Reset0 calls below (and a later Reset0
    // from outside) actually clear the state instead of returning at the guard.
    rst0 = true;
    switch( idx0 )
    {
      case 0:
        switch( Tick1(agent, sender, data) )
        {
          case BehaveResult.Success:
            // Worked example: with idx0 at 0, Tick1 succeeds, idx0 becomes 1 and the call returns
            // Running. Tick7 is only ticked on the next call. When Tick19 succeeds, idx0 reaches
            // 5, the check below passes, and the root resets and reports Success.
            idx0++;
            if( idx0 >= 5 )
            {
              Reset0(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            // A failing child aborts the rest of the sequence. Reset0 sets idx0 back to 0, so the
            // next call starts again at Tick1.
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      case 1:
        switch( Tick7(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx0++;
            if( idx0 >= 5 )
            {
              Reset0(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      case 2:
        switch( Tick8(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx0++;
            if( idx0 >= 5 )
            {
              Reset0(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      case 3:
        switch( Tick9(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx0++;
            if( idx0 >= 5 )
            {
              Reset0(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      case 4:
        switch( Tick19(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx0++;
            if( idx0 >= 5 )
            {
              Reset0(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset0(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      // Only reachable if idx0 is outside 0..4. It is treated as a finished sequence: state is
      // cleared and Success is returned.
      default:
        Reset0(agent, sender, data);
        return BehaveResult.Success;
    }
  }

  /// <summary>
  /// Clears the root sequence and then each of its five children. Each ResetN begins with its own
  /// rstN guard, so children already reset when they finished, or never ticked since the last
  /// reset, cost nothing and do not reach the host a second time.
  /// </summary>
  private void Reset0(IAgent agent, Tree sender, object data)
  {
    // Guard against repeated resets: once a reset has run, rst0 stays false until Tick0 runs
    // again.
    if( !rst0 )
    {
      return;
    }
    idx0 = 0;
    Reset1(agent, sender, data);
    Reset7(agent, sender, data);
    Reset8(agent, sender, data);
    Reset9(agent, sender, data);
    Reset19(agent, sender, data);
    // Cleared only after the children, so a reset that is cut short leaves the flag set and can be
    // retried.
    rst0 = false;
  }

  /// <summary>
  /// Decorator gate with host id 22 and float argument 0f around the Tick2 sequence. The
  /// decorator's result decides the outcome. Success runs the child and passes on the child's
  /// result. Failure skips the child and reports Success, so the parent sequence still advances.
  /// Running still ticks the child but keeps the gate Running.
  /// </summary>
  private BehaveResult Tick1(IAgent agent, Tree sender, object data)
  {
    rst1 = true;
    // init1 is true on the first tick after a reset and false afterwards. This lets the host tell
    // a fresh entry apart from a continued one.
    BehaveResult result = sender.TickAgent(agent, 22, init1, sender, string.Empty, 0f, data);
    // Records which decorator id was ticked last on the host tree. This happens before the result
    // is acted on.
    sender.LastTickedDecorator = 22;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick2(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset1(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset1(agent, sender, data);
            return BehaveResult.Failure;
          default:
            // The child is still running, so later ticks of this gate are continuations and not
            // fresh entries.
            init1 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset1(agent, sender, data);
        // Decorator Failure is turned into Success for the parent. Reset1 also resets the host
        // decorator state and the Tick2 subtree, if it was ticked.
        return BehaveResult.Success;
      default:
        // The decorator has not decided yet, but the child is still advanced. If the child
        // finishes here, only the child is reset (Reset2) so it can start over on the next tick.
        // The gate itself keeps its state and reports Running either way.
        switch( Tick2(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset2(agent, sender, data);
            break;
        }
        init1 = false;
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Sets init1 back so the next Tick1 counts as a first entry. It tells the host to reset
  /// decorator 22 with the same arguments used when ticking, then resets the child sequence.
  /// </summary>
  private void Reset1(IAgent agent, Tree sender, object data)
  {
    if( !rst1 )
    {
      return;
    }
    init1 = true;
    sender.ResetAgent(agent, 22, sender, string.Empty, 0f, data);
    Reset2(agent, sender, data);
    rst1 = false;
  }

  /// <summary>
  /// Two-step sequence: Tick3 and then Tick5. It works like Tick0, with idx2 as the cursor and 2 as
  /// the end bound. Each child's Success costs one call before the next child is ticked.
  /// </summary>
  private BehaveResult Tick2(IAgent agent, Tree sender, object data)
  {
    rst2 = true;
    switch( idx2 )
    {
      case 0:
        switch( Tick3(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx2++;
            if( idx2 >= 2 )
            {
              Reset2(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset2(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      case 1:
        switch( Tick5(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx2++;
            if( idx2 >= 2 )
            {
              Reset2(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset2(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      default:
        Reset2(agent, sender, data);
        return BehaveResult.Success;
    }
  }

  /// <summary>
  /// Sets idx2 back to 0 and cascades into both gates. Each gate's rst guard skips the work if that
  /// gate was already reset.
  /// </summary>
  private void Reset2(IAgent agent, Tree sender, object data)
  {
    if( !rst2 )
    {
      return;
    }
    idx2 = 0;
    Reset3(agent, sender, data);
    Reset5(agent, sender, data);
    rst2 = false;
  }

  /// <summary>
  /// Decorator gate with host id 17 and argument 3f around the referenced subtree in Tick4. It
  /// follows the same three-way rule as Tick1: decorator Failure is reported as Success, and
  /// decorator Running still ticks the child.
  /// </summary>
  private BehaveResult Tick3(IAgent agent, Tree sender, object data)
  {
    rst3 = true;
    BehaveResult result = sender.TickAgent(agent, 17, init3, sender, string.Empty, 3f, data);
    sender.LastTickedDecorator = 17;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick4(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset3(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset3(agent, sender, data);
            return BehaveResult.Failure;
          default:
            init3 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset3(agent, sender, data);
        return BehaveResult.Success;
      default:
        switch( Tick4(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset4(agent, sender, data);
            break;
        }
        init3 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset3(IAgent agent, Tree sender, object data)
  {
    if( !rst3 )
    {
      return;
    }
    // Sets init3 back to true before the host reset, so the next Tick3 passes a first-entry flag
    // for id 17.
    init3 = true;
    sender.ResetAgent(agent, 17, sender, string.Empty, 3f, data);
    Reset4(agent, sender, data);
    rst3 = false;
  }

  /// <summary>
  /// Delegates to the referenced subtree ref4 and passes on its result unchanged. ref4's
  /// ActiveContext is copied into activeContext, cast to BLBehaviourLibraryNPC.ContextType, in all
  /// three outcomes, so the shared field tracks whichever referenced subtree was ticked last.
  /// </summary>
  private BehaveResult Tick4(IAgent agent, Tree sender, object data)
  {
    rst4 = true;
    switch( ref4.Tick(agent, sender, data) )
    {
      case BehaveResult.Success:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref4.ActiveContext;
        // ref4 finished, so it is reset now. Its next tick then starts it from the beginning, not
        // from its finished state.
        Reset4(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref4.ActiveContext;
        Reset4(agent, sender, data);
        return BehaveResult.Failure;
      default:
        // While ref4 is Running, its state is kept and no reset happens. Only the context is
        // refreshed.
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref4.ActiveContext;
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Resets ref4 only if Tick4 ran since the last reset. This stops the parent cascade from
  /// resetting ref4 a second time right after Tick4 already did.
  /// </summary>
  private void Reset4(IAgent agent, Tree sender, object data)
  {
    if( !rst4 )
    {
      return;
    }
    ref4.Reset(agent, sender, data);
    rst4 = false;
  }

  /// <summary>
  /// Decorator gate with host id 19 and argument 3f around ref6, the second step of the Tick2
  /// sequence. Its flag and reset handling match Tick3.
  /// </summary>
  private BehaveResult Tick5(IAgent agent, Tree sender, object data)
  {
    rst5 = true;
    BehaveResult result = sender.TickAgent(agent, 19, init5, sender, string.Empty, 3f, data);
    sender.LastTickedDecorator = 19;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick6(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset5(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset5(agent, sender, data);
            return BehaveResult.Failure;
          default:
            init5 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset5(agent, sender, data);
        return BehaveResult.Success;
      default:
        switch( Tick6(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset6(agent, sender, data);
            break;
        }
        init5 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset5(IAgent agent, Tree sender, object data)
  {
    if( !rst5 )
    {
      return;
    }
    // Sets init5 back to true, resets host decorator 19 with argument 3f, then resets ref6 through
    // Reset6.
    init5 = true;
    sender.ResetAgent(agent, 19, sender, string.Empty, 3f, data);
    Reset6(agent, sender, data);
    rst5 = false;
  }

  /// <summary>
  /// Passes ref6's result on unchanged and copies its ActiveContext into activeContext every time.
  /// Like Tick4, it resets ref6 only when ref6 has finished.
  /// </summary>
  private BehaveResult Tick6(IAgent agent, Tree sender, object data)
  {
    rst6 = true;
    switch( ref6.Tick(agent, sender, data) )
    {
      case BehaveResult.Success:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref6.ActiveContext;
        Reset6(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref6.ActiveContext;
        Reset6(agent, sender, data);
        return BehaveResult.Failure;
      default:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref6.ActiveContext;
        return BehaveResult.Running;
    }
  }

  private void Reset6(IAgent agent, Tree sender, object data)
  {
    if( !rst6 )
    {
      return;
    }
    ref6.Reset(agent, sender, data);
    rst6 = false;
  }

  /// <summary>
  /// Second root step: runs the referenced subtree ref7 directly, with no decorator gate. Its
  /// Failure fails the whole root sequence.
  /// </summary>
  private BehaveResult Tick7(IAgent agent, Tree sender, object data)
  {
    rst7 = true;
    switch( ref7.Tick(agent, sender, data) )
    {
      case BehaveResult.Success:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref7.ActiveContext;
        Reset7(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref7.ActiveContext;
        Reset7(agent, sender, data);
        return BehaveResult.Failure;
      default:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref7.ActiveContext;
        return BehaveResult.Running;
    }
  }

  private void Reset7(IAgent agent, Tree sender, object data)
  {
    if( !rst7 )
    {
      return;
    }
    // Resets ref7 only if it was ticked since the last reset. Tick7 already calls this when ref7
    // finishes, so Reset0 usually finds the guard cleared.
    ref7.Reset(agent, sender, data);
    rst7 = false;
  }

  /// <summary>
  /// Third root step: a single host action, id 13, named "ChangeNameColor" with argument 0f.
  /// LastTickedAction is recorded and init8 is cleared on every outcome. After the first tick, the
  /// action is told it is continuing until a reset.
  /// </summary>
  private BehaveResult Tick8(IAgent agent, Tree sender, object data)
  {
    rst8 = true;
    switch( sender.TickAgent(agent, 13, init8, sender, "ChangeNameColor", 0f, data) )
    {
      case BehaveResult.Success:
        sender.LastTickedAction = 13;
        // init8 is cleared before Reset8 runs. Reset8 then sets it back to true, so after a
        // finished action the next tick is a fresh entry again.
        init8 = false;
        Reset8(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        sender.LastTickedAction = 13;
        init8 = false;
        Reset8(agent, sender, data);
        return BehaveResult.Failure;
      default:
        sender.LastTickedAction = 13;
        init8 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset8(IAgent agent, Tree sender, object data)
  {
    if( !rst8 )
    {
      return;
    }
    // Sets the first-entry flag again and resets the host's action 13 with the same name and
    // argument used when ticking.
    init8 = true;
    sender.ResetAgent(agent, 13, sender, "ChangeNameColor", 0f, data);
    rst8 = false;
  }

  /// <summary>
  /// Fourth root step: decorator gate with host id 16 and argument 0f around the nested Tick10
  /// sequence. Failure of the decorator skips that whole sequence and counts as Success for the
  /// root.
  /// </summary>
  private BehaveResult Tick9(IAgent agent, Tree sender, object data)
  {
    rst9 = true;
    BehaveResult result = sender.TickAgent(agent, 16, init9, sender, string.Empty, 0f, data);
    sender.LastTickedDecorator = 16;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick10(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset9(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset9(agent, sender, data);
            return BehaveResult.Failure;
          default:
            init9 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset9(agent, sender, data);
        return BehaveResult.Success;
      default:
        switch( Tick10(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset10(agent, sender, data);
            break;
        }
        init9 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset9(IAgent agent, Tree sender, object data)
  {
    if( !rst9 )
    {
      return;
    }
    // Sets init9 back to true, resets host decorator 16, then cascades through Reset10 into both
    // nested gates.
    init9 = true;
    sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
    Reset10(agent, sender, data);
    rst9 = false;
  }

  /// <summary>
  /// Two-step sequence inside gate 16: Tick11 and then Tick13, with idx10 as the cursor. As in
  /// Tick2, a Success advances the cursor but returns Running, and the sequence ends on the call
  /// after the second child succeeds.
  /// </summary>
  private BehaveResult Tick10(IAgent agent, Tree sender, object data)
  {
    rst10 = true;
    switch( idx10 )
    {
      case 0:
        switch( Tick11(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx10++;
            if( idx10 >= 2 )
            {
              Reset10(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset10(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      case 1:
        switch( Tick13(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx10++;
            if( idx10 >= 2 )
            {
              Reset10(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset10(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      default:
        Reset10(agent, sender, data);
        return BehaveResult.Success;
    }
  }

  private void Reset10(IAgent agent, Tree sender, object data)
  {
    if( !rst10 )
    {
      return;
    }
    // Sets idx10 back to 0 and resets both children. Their guards make this a no-op for any child
    // already reset or never ticked.
    idx10 = 0;
    Reset11(agent, sender, data);
    Reset13(agent, sender, data);
    rst10 = false;
  }

  /// <summary>
  /// Reuses host decorator id 17, also used by Tick3, but with argument 10f and its own init11
  /// flag. The host therefore sees separate first-entry signals for the two uses. The child is
  /// ref12.
  /// </summary>
  private BehaveResult Tick11(IAgent agent, Tree sender, object data)
  {
    rst11 = true;
    BehaveResult result = sender.TickAgent(agent, 17, init11, sender, string.Empty, 10f, data);
    sender.LastTickedDecorator = 17;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick12(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset11(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset11(agent, sender, data);
            return BehaveResult.Failure;
          default:
            init11 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset11(agent, sender, data);
        return BehaveResult.Success;
      default:
        switch( Tick12(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset12(agent, sender, data);
            break;
        }
        init11 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset11(IAgent agent, Tree sender, object data)
  {
    if( !rst11 )
    {
      return;
    }
    // Sets init11 back to true and resets host decorator 17 with argument 10f. Tick3's state is
    // handled separately with 3f through Reset3.
    init11 = true;
    sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
    Reset12(agent, sender, data);
    rst11 = false;
  }

  /// <summary>
  /// Ticks ref12 and passes its result on. activeContext is overwritten with ref12's ActiveContext
  /// on every outcome.
  /// </summary>
  private BehaveResult Tick12(IAgent agent, Tree sender, object data)
  {
    rst12 = true;
    switch( ref12.Tick(agent, sender, data) )
    {
      case BehaveResult.Success:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref12.ActiveContext;
        Reset12(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref12.ActiveContext;
        Reset12(agent, sender, data);
        return BehaveResult.Failure;
      default:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref12.ActiveContext;
        return BehaveResult.Running;
    }
  }

  private void Reset12(IAgent agent, Tree sender, object data)
  {
    if( !rst12 )
    {
      return;
    }
    ref12.Reset(agent, sender, data);
    rst12 = false;
  }

  /// <summary>
  /// Decorator gate with host id 19, shared with Tick5 but here with argument 10f. It guards the
  /// Tick14 sequence. Decorator Failure skips that sequence and counts as Success for Tick10.
  /// </summary>
  private BehaveResult Tick13(IAgent agent, Tree sender, object data)
  {
    rst13 = true;
    BehaveResult result = sender.TickAgent(agent, 19, init13, sender, string.Empty, 10f, data);
    sender.LastTickedDecorator = 19;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick14(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset13(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset13(agent, sender, data);
            return BehaveResult.Failure;
          default:
            init13 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset13(agent, sender, data);
        return BehaveResult.Success;
      default:
        switch( Tick14(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset14(agent, sender, data);
            break;
        }
        init13 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset13(IAgent agent, Tree sender, object data)
  {
    if( !rst13 )
    {
      return;
    }
    // Sets init13 back to true, resets host decorator 19 with argument 10f, then cascades into the
    // Tick14 sequence.
    init13 = true;
    sender.ResetAgent(agent, 19, sender, string.Empty, 10f, data);
    Reset14(agent, sender, data);
    rst13 = false;
  }

  /// <summary>
  /// Innermost two-step sequence: Tick15 and then Tick17, with idx14 as the cursor and 2 as the end
  /// bound. A Failure in either child fails this sequence and, through Tick13, can fail the steps
  /// above it.
  /// </summary>
  private BehaveResult Tick14(IAgent agent, Tree sender, object data)
  {
    rst14 = true;
    switch( idx14 )
    {
      case 0:
        switch( Tick15(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx14++;
            if( idx14 >= 2 )
            {
              Reset14(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset14(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      case 1:
        switch( Tick17(agent, sender, data) )
        {
          case BehaveResult.Success:
            idx14++;
            if( idx14 >= 2 )
            {
              Reset14(agent, sender, data);
              return BehaveResult.Success;
            }
            return BehaveResult.Running;
          case BehaveResult.Failure:
            Reset14(agent, sender, data);
            return BehaveResult.Failure;
          default:
            return BehaveResult.Running;
        }
      default:
        Reset14(agent, sender, data);
        return BehaveResult.Success;
    }
  }

  private void Reset14(IAgent agent, Tree sender, object data)
  {
    if( !rst14 )
    {
      return;
    }
    // Sets the cursor back to 0 and resets both children. This also runs when Tick13's Running
    // branch resets the finished sequence so it can restart on the next tick.
    idx14 = 0;
    Reset15(agent, sender, data);
    Reset17(agent, sender, data);
    rst14 = false;
  }

  /// <summary>
  /// Decorator gate with host id 20 and argument 0.2f around ref16. It follows the same result
  /// mapping as the other gates.
  /// </summary>
  private BehaveResult Tick15(IAgent agent, Tree sender, object data)
  {
    rst15 = true;
    BehaveResult result = sender.TickAgent(agent, 20, init15, sender, string.Empty, 0.2f, data);
    sender.LastTickedDecorator = 20;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick16(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset15(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset15(agent, sender, data);
            return BehaveResult.Failure;
          default:
            init15 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset15(agent, sender, data);
        return BehaveResult.Success;
      default:
        switch( Tick16(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset16(agent, sender, data);
            break;
        }
        init15 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset15(IAgent agent, Tree sender, object data)
  {
    if( !rst15 )
    {
      return;
    }
    // Sets init15 back to true and resets host decorator 20 with argument 0.2f before resetting
    // ref16.
    init15 = true;
    sender.ResetAgent(agent, 20, sender, string.Empty, 0.2f, data);
    Reset16(agent, sender, data);
    rst15 = false;
  }

  /// <summary>
  /// Ticks ref16 and passes its result on, copying its ActiveContext into activeContext each time.
  /// ref16 is reset only once it has finished.
  /// </summary>
  private BehaveResult Tick16(IAgent agent, Tree sender, object data)
  {
    rst16 = true;
    switch( ref16.Tick(agent, sender, data) )
    {
      case BehaveResult.Success:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref16.ActiveContext;
        Reset16(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref16.ActiveContext;
        Reset16(agent, sender, data);
        return BehaveResult.Failure;
      default:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref16.ActiveContext;
        return BehaveResult.Running;
    }
  }

  private void Reset16(IAgent agent, Tree sender, object data)
  {
    if( !rst16 )
    {
      return;
    }
    ref16.Reset(agent, sender, data);
    rst16 = false;
  }

  /// <summary>
  /// Decorator gate with host id 21 and argument 0.2f around ref18, the second step of the Tick14
  /// sequence.
  /// </summary>
  private BehaveResult Tick17(IAgent agent, Tree sender, object data)
  {
    rst17 = true;
    BehaveResult result = sender.TickAgent(agent, 21, init17, sender, string.Empty, 0.2f, data);
    sender.LastTickedDecorator = 21;
    switch( result )
    {
      case BehaveResult.Success:
        switch( Tick18(agent, sender, data) )
        {
          case BehaveResult.Success:
            Reset17(agent, sender, data);
            return BehaveResult.Success;
          case BehaveResult.Failure:
            Reset17(agent, sender, data);
            return BehaveResult.Failure;
          default:
            init17 = false;
            return BehaveResult.Running;
        }
      case BehaveResult.Failure:
        Reset17(agent, sender, data);
        return BehaveResult.Success;
      default:
        switch( Tick18(agent, sender, data) )
        {
          case BehaveResult.Success:
          case BehaveResult.Failure:
            Reset18(agent, sender, data);
            break;
        }
        init17 = false;
        return BehaveResult.Running;
    }
  }

  private void Reset17(IAgent agent, Tree sender, object data)
  {
    if( !rst17 )
    {
      return;
    }
    // Sets init17 back to true and resets host decorator 21, then resets ref18 if it was ticked.
    init17 = true;
    sender.ResetAgent(agent, 21, sender, string.Empty, 0.2f, data);
    Reset18(agent, sender, data);
    rst17 = false;
  }

  /// <summary>
  /// Ticks ref18, copies its ActiveContext into activeContext, and resets it only after Success or
  /// Failure.
  /// </summary>
  private BehaveResult Tick18(IAgent agent, Tree sender, object data)
  {
    rst18 = true;
    switch( ref18.Tick(agent, sender, data) )
    {
      case BehaveResult.Success:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref18.ActiveContext;
        Reset18(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref18.ActiveContext;
        Reset18(agent, sender, data);
        return BehaveResult.Failure;
      default:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref18.ActiveContext;
        return BehaveResult.Running;
    }
  }

  private void Reset18(IAgent agent, Tree sender, object data)
  {
    if( !rst18 )
    {
      return;
    }
    ref18.Reset(agent, sender, data);
    rst18 = false;
  }

  /// <summary>
  /// Last root step: runs ref19 directly with no gate. Its Success is what lets idx0 reach 5 and
  /// the root report Success.
  /// </summary>
  private BehaveResult Tick19(IAgent agent, Tree sender, object data)
  {
    rst19 = true;
    switch( ref19.Tick(agent, sender, data) )
    {
      case BehaveResult.Success:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref19.ActiveContext;
        Reset19(agent, sender, data);
        return BehaveResult.Success;
      case BehaveResult.Failure:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref19.ActiveContext;
        Reset19(agent, sender, data);
        return BehaveResult.Failure;
      default:
        activeContext = (BLBehaviourLibraryNPC.ContextType)ref19.ActiveContext;
        return BehaveResult.Running;
    }
  }

  /// <summary>
  /// Final leaf reset. It calls ref19.Reset only if Tick19 ran since the last reset, and then
  /// clears the flag.
  /// </summary>
  private void Reset19(IAgent agent, Tree sender, object data)
  {
    if( !rst19 )
    {
      return;
    }
    ref19.Reset(agent, sender, data);
    rst19 = false;
  }
}
