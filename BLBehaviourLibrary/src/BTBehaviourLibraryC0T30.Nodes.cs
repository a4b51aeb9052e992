public partial class BTBehaviourLibraryC0T30 : Behave.Runtime.Tree
{
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    // Marks this subtree as ticked, so that the next Reset0 actually clears idx0 and its children
    // rather than returning early.
    rst0 = true;
    Behave.Runtime.BehaveResult result1; //<Sequence>Sequence
    // idx0 keeps its value between ticks, so a child that returned Running is ticked again next
    // time instead of the sequence starting over.
    switch (idx0)
    {
      case 0:
        result1 = Tick1(agent, sender, data);
        break;
      case 1:
        result1 = Tick11(agent, sender, data);
        break;
      // Any index other than 0 or 1 is treated as a finished sequence: the state is reset and
      // Success is reported without ticking a child.
      default:
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }

    switch (result1)
    {
      case Behave.Runtime.BehaveResult.Success:
        // Worked trace: with idx0 at 0 and Tick1 succeeding, idx0 becomes 1 and Running is
        // returned. On a later tick Tick11 runs, and on success idx0 becomes 2. That triggers
        // Reset0, which sets idx0 back to 0, and the sequence reports Success.
        idx0++;
        if (idx0 >= 2)
        {
          Reset0(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        if ((idx0-1) == 1) // started at 0
        {
          return Tick0(agent, sender, data);
        }
        // After the first child succeeds, the second child is not started in the same tick; it
        // runs on the next call.
        return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
        // Any child failure ends the whole sequence. The reset puts idx0 back to 0, so the next
        // tick begins again at Tick1.
        Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    // A Running child leaves idx0 unchanged.
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Puts this sequence back to its first child and clears both child subtrees. Tick0 calls it on
  /// any final result, and it can also be called from outside at any time.
  /// </summary>
  private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    // rst0 is set only by Tick0, so a reset with no tick since the last one returns at once. This
    // keeps repeated resets from parents and children cheap, and it never calls a decorator's
    // ResetAgent twice in a row.
    if(!rst0) { return; }
    idx0 = 0;
    Reset1(agent, sender, data);
    Reset11(agent, sender, data);
    rst0 = false;
  }

  /// <summary>
  /// Wraps the Tick2 subtree in a throttling decorator with id 16. Which path runs depends on what
  /// sender.TickAgent returns for this agent.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst1 = true;
    // The decorator is ticked through the owning tree with id 16. init1 is true until the child
    // has run once without finishing, which lets the tree tell a fresh entry from a continuing
    // one. The same id and float value (here 0f) are passed to ResetAgent in Reset1.
    var result2 = //<Throttler [Cooldown: ]>Throttler [Cooldown: ]
    sender.TickAgent(agent, 16, init1, sender, string.Empty, 0f, data);
    // Records which decorator was ticked last on the sender tree.
    sender.LastTickedDecorator = 16;
    switch (result2)
    {
      case Behave.Runtime.BehaveResult.Success:
        // When the decorator returns Success, the child's final result becomes this node's result,
        // and the whole subtree, including the decorator, is reset.
        var result3 = //<Sequence>Sequence
        ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result4 = Tick2(agent, sender, data);
          switch (result4)
          {
            case Behave.Runtime.BehaveResult.Success:
              Reset1(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
              Reset1(agent, sender, data);
              return Behave.Runtime.BehaveResult.Failure;
          }
          // Reached only when the child is still running, so later ticks report init1 as false to
          // TickAgent until Reset1 sets it back to true.
          init1 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        return result3;
      // A Failure from the decorator is turned into Success for the parent. The child is not
      // ticked, so the parent sequence moves past this branch.
      case Behave.Runtime.BehaveResult.Failure:
        Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      // For any other decorator result, the child is still ticked. Its result is thrown away and
      // this node always reports Running.
      default:
        var result3_ = //<Sequence>Sequence
          ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result3__ = Tick2(agent, sender, data);
          switch (result3__)
          {
            case Behave.Runtime.BehaveResult.Success:
              // Only the child subtree is reset here, not Reset1. The decorator's state and
              // ResetAgent are left alone, and init1 is still set to false below.
              Reset2(agent, sender, data);
              break;
            case Behave.Runtime.BehaveResult.Failure:
              // A child failure is handled exactly like a success: the child subtree is reset.
              goto case Behave.Runtime.BehaveResult.Success;
          }
          init1 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        break;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Resets the decorator first: init1 goes back to true and ResetAgent is called with the same id
  /// and value used when ticking. Then the child subtree is cleared.
  /// </summary>
  private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst1) { return; }
    init1 = true; sender.ResetAgent(agent, 16, sender, string.Empty, 0f, data);
    Reset2(agent, sender, data);
    rst1 = false;
  }

  /// <summary>
  /// A two-child sequence over Tick3 and Tick5, using idx2 the same way Tick0 uses idx0. The second
  /// child always starts on a later tick than the first child's success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst2 = true;
    Behave.Runtime.BehaveResult result5; //<Sequence>Sequence
    switch (idx2)
    {
      case 0:
        result5 = Tick3(agent, sender, data);
        break;
      case 1:
        result5 = Tick5(agent, sender, data);
        break;
      default:
        Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }

    switch (result5)
    {
      case Behave.Runtime.BehaveResult.Success:
        idx2++;
        if (idx2 >= 2)
        {
          Reset2(agent, sender, data);
          return Behave.Runtime.BehaveResult.Success;
        }
        // The sequence returns Running between children, so the parent Tick1 sees Running and
        // leaves the decorator state in place.
        return Behave.Runtime.BehaveResult.Running;
      case Behave.Runtime.BehaveResult.Failure:
        Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst2) { return; }
    idx2 = 0;
    Reset3(agent, sender, data);
    Reset5(agent, sender, data);
    rst2 = false;
  }

  /// <summary>
  /// The same throttler pattern as Tick1, with decorator id 17 and the value 20f; both are repeated
  /// in Reset3. The child is the leaf Tick4.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst3 = true;
    var result6 = //<Throttler [Cooldown: ]>Throttler [Cooldown: ]
    sender.TickAgent(agent, 17, init3, sender, string.Empty, 20f, data);
    sender.LastTickedDecorator = 17;
    switch (result6)
    {
      case Behave.Runtime.BehaveResult.Success:
        var result7 = //<Sequence>Sequence
        ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result8 = Tick4(agent, sender, data);
          switch (result8)
          {
            case Behave.Runtime.BehaveResult.Success:
              Reset3(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
              Reset3(agent, sender, data);
              return Behave.Runtime.BehaveResult.Failure;
          }
          init3 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        // The leaf's Success or Failure passes straight through to the Tick2 sequence.
        return result7;
      case Behave.Runtime.BehaveResult.Failure:
        Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      default:
        var result7_ = //<Sequence>Sequence
          ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result7__ = Tick4(agent, sender, data);
          switch (result7__)
          {
            case Behave.Runtime.BehaveResult.Success:
              // On the non-Success decorator path, a finished leaf only resets ref4 and keeps the
              // decorator state.
              Reset4(agent, sender, data);
              break;
            case Behave.Runtime.BehaveResult.Failure:
              goto case Behave.Runtime.BehaveResult.Success;
          }
          init3 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        break;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst3) { return; }
    // Sets init3 back to true so that the next TickAgent call for decorator 17 reports a fresh
    // entry.
    init3 = true; sender.ResetAgent(agent, 17, sender, string.Empty, 20f, data);
    Reset4(agent, sender, data);
    rst3 = false;
  }

  /// <summary>
  /// Leaf node that passes the agent, sender and data on to the object held in ref4 and returns its
  /// result unchanged.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst4 = true;
    var result9 = //<InverterDecorator>InverterDecorator
    ref4.Tick(agent, sender, data);
    // Each leaf tick overwrites the shared activeContext field with its node's ActiveContext, so
    // the field holds the context of whichever leaf was ticked last.
    activeContext = (BLBehaviourLibrary.ContextType)ref4.ActiveContext; /*ref*/
    switch (result9)
    {
      case Behave.Runtime.BehaveResult.Success:
        // A final result resets ref4 so that it starts fresh on its next tick; a Running result
        // leaves it untouched.
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
        Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    // Only calls ref4.Reset when Tick4 has run since the last reset.
    if(!rst4) { return; }
    ref4.Reset(agent, sender, data);
    rst4 = false;
  }

  /// <summary>
  /// Second step of the Tick2 sequence: a throttler with decorator id 18 and value 20f over the
  /// Tick6 sequence. Its Failure-to-Success rule lets Tick2 finish even when this decorator does
  /// not pass.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst5 = true;
    var result10 = //<Throttler [Cooldown: ]>Throttler [Cooldown: ]
    sender.TickAgent(agent, 18, init5, sender, string.Empty, 20f, data);
    sender.LastTickedDecorator = 18;
    switch (result10)
    {
      case Behave.Runtime.BehaveResult.Success:
        var result11 = //<Sequence>Sequence
        ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result12 = Tick6(agent, sender, data);
          switch (result12)
          {
            case Behave.Runtime.BehaveResult.Success:
              Reset5(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
              Reset5(agent, sender, data);
              return Behave.Runtime.BehaveResult.Failure;
          }
          init5 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        return result11;
      case Behave.Runtime.BehaveResult.Failure:
        Reset5(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      default:
        var result11_ = //<Sequence>Sequence
          ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result11__ = Tick6(agent, sender, data);
          switch (result11__)
          {
            case Behave.Runtime.BehaveResult.Success:
              // A finished inner sequence clears only Tick6's index and children, leaving
              // decorator 18 unreset.
              Reset6(agent, sender, data);
              break;
            case Behave.Runtime.BehaveResult.Failure:
              goto case Behave.Runtime.BehaveResult.Success;
          }
          init5 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        break;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst5) { return; }
    // Resets decorator 18 with the same arguments used in Tick5, then clears the nested sequence
    // under it.
    init5 = true; sender.ResetAgent(agent, 18, sender, string.Empty, 20f, data);
    Reset6(agent, sender, data);
    rst5 = false;
  }

  /// <summary>
  /// An inner sequence of the two throttled leaves Tick7 and Tick9, with idx6 holding its position
  /// between ticks.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst6 = true;
    Behave.Runtime.BehaveResult result13; //<Sequence>Sequence
    switch (idx6)
    {
      case 0:
        result13 = Tick7(agent, sender, data);
        break;
      case 1:
        result13 = Tick9(agent, sender, data);
        break;
      default:
        Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
    }

    switch (result13)
    {
      case Behave.Runtime.BehaveResult.Success:
        // Worked trace: when Tick7 succeeds, idx6 goes from 0 to 1 and Running is returned. When
        // Tick9 later succeeds, idx6 reaches 2, Reset6 sets it back to 0, and Success goes up to
        // Tick5.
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
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst6) { return; }
    idx6 = 0;
    Reset7(agent, sender, data);
    Reset9(agent, sender, data);
    rst6 = false;
  }

  /// <summary>
  /// Throttler with decorator id 19 and value 0.5f over the leaf Tick8. It has the same three
  /// result paths as Tick1.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst7 = true;
    var result14 = //<Throttler [Cooldown: ]>Throttler [Cooldown: ]
    sender.TickAgent(agent, 19, init7, sender, string.Empty, 0.5f, data);
    sender.LastTickedDecorator = 19;
    switch (result14)
    {
      case Behave.Runtime.BehaveResult.Success:
        var result15 = //<Sequence>Sequence
        ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result16 = Tick8(agent, sender, data);
          switch (result16)
          {
            case Behave.Runtime.BehaveResult.Success:
              Reset7(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
              Reset7(agent, sender, data);
              return Behave.Runtime.BehaveResult.Failure;
          }
          init7 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        return result15;
      // The decorator failing counts as success, so the Tick6 sequence moves on to Tick9 on its
      // next tick.
      case Behave.Runtime.BehaveResult.Failure:
        Reset7(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      default:
        var result15_ = //<Sequence>Sequence
          ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result15__ = Tick8(agent, sender, data);
          switch (result15__)
          {
            case Behave.Runtime.BehaveResult.Success:
              Reset8(agent, sender, data);
              break;
            case Behave.Runtime.BehaveResult.Failure:
              goto case Behave.Runtime.BehaveResult.Success;
          }
          init7 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        break;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst7) { return; }
    // Uses the same id 19 and 0.5f as the tick so that the tree's state for this decorator is
    // cleared.
    init7 = true; sender.ResetAgent(agent, 19, sender, string.Empty, 0.5f, data);
    Reset8(agent, sender, data);
    rst7 = false;
  }

  /// <summary>
  /// Leaf node that delegates to ref8 and copies its ActiveContext into the shared field.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst8 = true;
    var result17 = //<InverterDecorator>InverterDecorator
    ref8.Tick(agent, sender, data);
    activeContext = (BLBehaviourLibrary.ContextType)ref8.ActiveContext; /*ref*/
    switch (result17)
    {
      case Behave.Runtime.BehaveResult.Success:
        Reset8(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
        Reset8(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Guarded reset of ref8, skipped unless Tick8 ran since the last reset.
  /// </summary>
  private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst8) { return; }
    ref8.Reset(agent, sender, data);
    rst8 = false;
  }

  /// <summary>
  /// Throttler with decorator id 20 and value 0.5f over the leaf Tick10. It is the last step of the
  /// Tick6 sequence.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst9 = true;
    var result18 = //<Throttler [Cooldown: ]>Throttler [Cooldown: ]
    sender.TickAgent(agent, 20, init9, sender, string.Empty, 0.5f, data);
    sender.LastTickedDecorator = 20;
    switch (result18)
    {
      case Behave.Runtime.BehaveResult.Success:
        var result19 = //<Sequence>Sequence
        ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result20 = Tick10(agent, sender, data);
          switch (result20)
          {
            case Behave.Runtime.BehaveResult.Success:
              Reset9(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            case Behave.Runtime.BehaveResult.Failure:
              Reset9(agent, sender, data);
              return Behave.Runtime.BehaveResult.Failure;
          }
          init9 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        return result19;
      case Behave.Runtime.BehaveResult.Failure:
        Reset9(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      // When decorator 20 neither succeeds nor fails, Tick10 still runs, and its own result never
      // reaches Tick6 from this path.
      default:
        var result19_ = //<Sequence>Sequence
          ((System.Func<Behave.Runtime.BehaveResult>)(() => {
          var result19__ = Tick10(agent, sender, data);
          switch (result19__)
          {
            case Behave.Runtime.BehaveResult.Success:
              Reset10(agent, sender, data);
              break;
            case Behave.Runtime.BehaveResult.Failure:
              goto case Behave.Runtime.BehaveResult.Success;
          }
          init9 = false;
          return Behave.Runtime.BehaveResult.Running;
        }))();
        break;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst9) { return; }
    // Puts init9 back to true and clears decorator 20 through the sender tree before resetting
    // ref10.
    init9 = true; sender.ResetAgent(agent, 20, sender, string.Empty, 0.5f, data);
    Reset10(agent, sender, data);
    rst9 = false;
  }

  /// <summary>
  /// Leaf node delegating to ref10. Its result becomes the result of decorator 20's path.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst10 = true;
    var result21 = //<InverterDecorator>InverterDecorator
    ref10.Tick(agent, sender, data);
    activeContext = (BLBehaviourLibrary.ContextType)ref10.ActiveContext; /*ref*/
    switch (result21)
    {
      case Behave.Runtime.BehaveResult.Success:
        Reset10(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
        Reset10(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Guarded reset of ref10.
  /// </summary>
  private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst10) { return; }
    ref10.Reset(agent, sender, data);
    rst10 = false;
  }

  /// <summary>
  /// Second child of the top sequence. It runs only after the whole Tick1 branch has reported
  /// Success. It delegates to ref11 and updates activeContext.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
     
    rst11 = true;
    var result22 = //<DBAgentSelected>DBAgentSelected
    ref11.Tick(agent, sender, data);
    activeContext = (BLBehaviourLibrary.ContextType)ref11.ActiveContext; /*ref*/
    switch (result22)
    {
      case Behave.Runtime.BehaveResult.Success:
        Reset11(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      case Behave.Runtime.BehaveResult.Failure:
        Reset11(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }

  /// <summary>
  /// Clears ref11 only if Tick11 ran since the last reset; Reset0 calls it along with Reset1.
  /// </summary>
  private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data)
  {
    if(!rst11) { return; }
    ref11.Reset(agent, sender, data);
    rst11 = false;
  }
}
