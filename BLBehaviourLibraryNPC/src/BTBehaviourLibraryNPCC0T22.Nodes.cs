/*
 * Runs one fixed behaviour tree as a set of wired node methods. Each TickN advances one node and
 * each ResetN returns it to its start state. Tick0 is a five-step sequence over a
 * decorator-guarded pair of sub-trees, the referenced tree ref7, the action "ChangeNameColor", a
 * nested decorator chain and the referenced tree ref19. Decorators and the action are evaluated by
 * calling sender.TickAgent with a numeric id, an init flag, a name and a float parameter, while
 * referenced trees in refN fields are ticked directly and their ActiveContext is copied into
 * activeContext. Per-node state lives in idxN (the child a sequence resumes at), initN (whether
 * the next agent call is a fresh start) and rstN (whether the node was ticked since its last
 * reset); finishing nodes reset themselves, and that reset cascades into their children.
 */
using Behave.Runtime;
public partial class BTBehaviourLibraryNPCC0T22 : Behave.Runtime.Tree {
  /// <summary>
  /// Ticks the root sequence, whose five children are Tick1, Tick7, Tick8, Tick9 and Tick19 in that
  /// order, selected by idx0. Only one child is ticked per call: a child's Success moves idx0 on
  /// and returns Running. So a pass in which every child succeeds on its first tick takes five
  /// calls, and the fifth returns Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    // Marks this node as touched so that a later Reset0 actually clears idx0 and the children;
    // without it Reset0 would return at its guard.
    rst0 = true;
    // idx0 holds the child to resume, so a child that returned Running is ticked again on the next
    // call rather than the sequence restarting from its first child.
    switch (this.idx0) {
      case 0:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick1(agent, sender, data);
        switch (tmp_0) {
          case Behave.Runtime.BehaveResult.Success:
            // Worked case: with idx0 at 4, Tick19 succeeding makes idx0 5, which reaches the bound
            // of 5, so the sequence resets and reports Success. At idx0 0 the same step gives 1
            // and returns Running.
            this.idx0++;
            if (this.idx0 >= 5) {
              this.Reset0(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          // Any failing child ends the whole sequence at once; the reset puts idx0 back to 0 so
          // the next tick starts again from Tick1.
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset0(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          // A Running child leaves idx0 unchanged, so the same child is resumed on the next call.
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case 1:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick7(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
            this.idx0++;
            if (this.idx0 >= 5) {
              this.Reset0(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset0(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case 2:
      {
        Behave.Runtime.BehaveResult tmp_2 = this.Tick8(agent, sender, data);
        switch (tmp_2) {
          case Behave.Runtime.BehaveResult.Success:
            this.idx0++;
            if (this.idx0 >= 5) {
              this.Reset0(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset0(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case 3:
      {
        Behave.Runtime.BehaveResult tmp_3 = this.Tick9(agent, sender, data);
        switch (tmp_3) {
          case Behave.Runtime.BehaveResult.Success:
            this.idx0++;
            if (this.idx0 >= 5) {
              this.Reset0(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset0(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case 4:
      {
        Behave.Runtime.BehaveResult tmp_4 = this.Tick19(agent, sender, data);
        switch (tmp_4) {
          case Behave.Runtime.BehaveResult.Success:
            this.idx0++;
            if (this.idx0 >= 5) {
              this.Reset0(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset0(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      // Only reached if idx0 is outside 0..4; the sequence then treats itself as finished, resets
      // and succeeds.
      default:
      {
        this.Reset0(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
    }
  }
  /// <summary>
  /// Returns the root sequence and all of its children to their start state. Each child's reset
  /// checks its own rst flag, so only children ticked since their last reset do any work.
  /// </summary>
  private void Reset0(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst0) {
      return;
    }
    // Rewinding idx0 and then the children leaves the sequence pointing at Tick1 for its next
    // tick.
    this.idx0 = 0;
    this.Reset1(agent, sender, data);
    this.Reset7(agent, sender, data);
    this.Reset8(agent, sender, data);
    this.Reset9(agent, sender, data);
    this.Reset19(agent, sender, data);
    // Clearing the flag last makes a second Reset0 before any new tick a no-op.
    this.rst0 = false;
  }
  /// <summary>
  /// Decorator node with id 22 and parameter 0, guarding the sequence in Tick2. On decorator
  /// Success the child is ticked and its finished result is passed up. On decorator Failure the
  /// child is skipped and Success is returned. While the decorator is Running the child is still
  /// ticked, but the node reports Running.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst1 = true;
    // init1 is true on the first call after a reset and false afterwards, which tells the agent
    // whether this is a fresh start of the decorator.
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 22, this.init1, sender, string.Empty, 0, data);
    // Records which decorator id the sender ticked most recently; every decorator node here writes
    // its own id right after its TickAgent call.
    sender.LastTickedDecorator = 22;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick2(agent, sender, data);
        switch (tmp_0) {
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
          default:
          {
            // The child is still running, so later calls must reach the decorator as a
            // continuation rather than as a fresh start.
            this.init1 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      // A failing decorator does not fail the parent sequence: the subtree is skipped, reset and
      // reported as Success, so Tick0 moves on to Tick7.
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset1(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      // Decorator still running: the child keeps running under it, but the node itself returns
      // Running whatever the child returns.
      default:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick2(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            // When the child finishes here, only the child is reset so it can start over on the
            // next tick; the decorator keeps its state and init1 stays false.
            this.Reset2(agent, sender, data);
            break;
          }
        }
        this.init1 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 22 through sender.ResetAgent with the same name and parameter it was ticked
  /// with, then resets the child sequence. Does nothing unless Tick1 ran since the last reset.
  /// </summary>
  private void Reset1(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst1) {
      return;
    }
    // Setting init1 back to true makes the next TickAgent call a fresh start.
    this.init1 = true;
    sender.ResetAgent(agent, 22, sender, string.Empty, 0, data);
    this.Reset2(agent, sender, data);
    this.rst1 = false;
  }
  /// <summary>
  /// Two-child sequence of Tick3 then Tick5, with idx2 as the resume point. It steps like Tick0 but
  /// with a bound of 2, so it needs at least two calls to succeed.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst2 = true;
    switch (this.idx2) {
      case 0:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick3(agent, sender, data);
        switch (tmp_0) {
          case Behave.Runtime.BehaveResult.Success:
            // Example: Tick3 succeeding at idx2 0 gives 1 and returns Running; Tick5 succeeding at
            // idx2 1 gives 2, which meets the bound, so the sequence resets and succeeds.
            this.idx2++;
            if (this.idx2 >= 2) {
              this.Reset2(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case 1:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick5(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
            this.idx2++;
            if (this.idx2 >= 2) {
              this.Reset2(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset2(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      // idx2 outside 0..1 is treated as a completed sequence.
      default:
      {
        this.Reset2(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
    }
  }
  /// <summary>
  /// Rewinds idx2 and resets both decorator children; guarded by rst2 like the other resets here.
  /// </summary>
  private void Reset2(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst2) {
      return;
    }
    this.idx2 = 0;
    this.Reset3(agent, sender, data);
    this.Reset5(agent, sender, data);
    this.rst2 = false;
  }
  /// <summary>
  /// Decorator id 17 with parameter 3f over the referenced tree ticked in Tick4. It branches the
  /// same way as Tick1, including turning a decorator Failure into Success.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst3 = true;
    // The float argument goes to the agent unchanged; id 17 appears again in Tick11 with 10f, so
    // the two nodes differ only in this value and in their child.
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 17, this.init3, sender, string.Empty, 3f, data);
    sender.LastTickedDecorator = 17;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick4(agent, sender, data);
        switch (tmp_0) {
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
          default:
          {
            this.init3 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset3(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      default:
      {
        // Decorator still running: a finished child is reset on its own so it can run again while
        // the decorator continues.
        Behave.Runtime.BehaveResult tmp_1 = this.Tick4(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset4(agent, sender, data);
            break;
          }
        }
        this.init3 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 17 with parameter 3f through the sender, then the referenced tree under it.
  /// </summary>
  private void Reset3(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst3) {
      return;
    }
    this.init3 = true;
    sender.ResetAgent(agent, 17, sender, string.Empty, 3f, data);
    this.Reset4(agent, sender, data);
    this.rst3 = false;
  }
  /// <summary>
  /// Ticks the referenced tree ref4, passes its result up unchanged and resets it when it finishes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst4 = true;
    Behave.Runtime.BehaveResult tmp_0 = this.ref4.Tick(agent, sender, data);
    // The referenced tree's ActiveContext is cast to ContextType and copied into activeContext on
    // every tick, whatever the result, so activeContext follows the most recently ticked
    // referenced tree.
    this.activeContext = (BLBehaviourLibraryNPC.ContextType)this.ref4.ActiveContext;
    switch (tmp_0) {
      case Behave.Runtime.BehaveResult.Success:
      {
        // Resetting on completion leaves ref4 ready to restart the next time this node is reached.
        this.Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset4(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      default:
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Hands the reset to ref4 itself; the rst4 guard keeps an untouched ref4 from being reset again.
  /// </summary>
  private void Reset4(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst4) {
      return;
    }
    this.ref4.Reset(agent, sender, data);
    this.rst4 = false;
  }
  /// <summary>
  /// Decorator id 19 with parameter 3f over the referenced tree in Tick6. It runs only after Tick3
  /// has succeeded, since both sit in the Tick2 sequence.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst5 = true;
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 19, this.init5, sender, string.Empty, 3f, data);
    sender.LastTickedDecorator = 19;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick6(agent, sender, data);
        switch (tmp_0) {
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
          default:
          {
            this.init5 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset5(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      default:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick6(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset6(agent, sender, data);
            break;
          }
        }
        this.init5 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 19 with parameter 3f, then ref6.
  /// </summary>
  private void Reset5(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst5) {
      return;
    }
    this.init5 = true;
    sender.ResetAgent(agent, 19, sender, string.Empty, 3f, data);
    this.Reset6(agent, sender, data);
    this.rst5 = false;
  }
  /// <summary>
  /// Ticks ref6, copies its ActiveContext into activeContext and passes the result up, resetting
  /// ref6 when it finishes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst6 = true;
    Behave.Runtime.BehaveResult tmp_0 = this.ref6.Tick(agent, sender, data);
    this.activeContext = (BLBehaviourLibraryNPC.ContextType)this.ref6.ActiveContext;
    switch (tmp_0) {
      case Behave.Runtime.BehaveResult.Success:
      {
        this.Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset6(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      default:
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  private void Reset6(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst6) {
      return;
    }
    this.ref6.Reset(agent, sender, data);
    this.rst6 = false;
  }
  /// <summary>
  /// Second child of the root sequence: ticks ref7 directly with no decorator, so a Failure here
  /// fails the whole root sequence.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst7 = true;
    Behave.Runtime.BehaveResult tmp_0 = this.ref7.Tick(agent, sender, data);
    this.activeContext = (BLBehaviourLibraryNPC.ContextType)this.ref7.ActiveContext;
    switch (tmp_0) {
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
      default:
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets ref7 only if it was ticked since its last reset.
  /// </summary>
  private void Reset7(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst7) {
      return;
    }
    this.ref7.Reset(agent, sender, data);
    this.rst7 = false;
  }
  /// <summary>
  /// Action node with id 13 named "ChangeNameColor" and parameter 0. Unlike the decorators it
  /// writes LastTickedAction and has no child.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst8 = true;
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 13, this.init8, sender, "ChangeNameColor", 0, data);
    sender.LastTickedAction = 13;
    // init8 stays true after a finished call and turns false only while the action is Running. So
    // the call after Running continues the action, and the call after a result starts it fresh.
    this.init8 = (status != Behave.Runtime.BehaveResult.Running);
    if (status == Behave.Runtime.BehaveResult.Success) {
      // Success and Failure both reset the action before returning, which calls ResetAgent for id
      // 13.
      this.Reset8(agent, sender, data);
      return Behave.Runtime.BehaveResult.Success;
    }
    if (status == Behave.Runtime.BehaveResult.Failure) {
      this.Reset8(agent, sender, data);
      return Behave.Runtime.BehaveResult.Failure;
    }
    return Behave.Runtime.BehaveResult.Running;
  }
  /// <summary>
  /// Resets the action through sender.ResetAgent with the same id, name and parameter used when
  /// ticking it.
  /// </summary>
  private void Reset8(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst8) {
      return;
    }
    this.init8 = true;
    sender.ResetAgent(agent, 13, sender, "ChangeNameColor", 0, data);
    this.rst8 = false;
  }
  /// <summary>
  /// Decorator id 16 with parameter 0 over the nested sequence in Tick10. A decorator Failure skips
  /// that sequence and returns Success, so the root sequence can go on to Tick19.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst9 = true;
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 16, this.init9, sender, string.Empty, 0, data);
    sender.LastTickedDecorator = 16;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick10(agent, sender, data);
        switch (tmp_0) {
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
          default:
          {
            this.init9 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset9(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      default:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick10(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset10(agent, sender, data);
            break;
          }
        }
        this.init9 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 16, then the nested sequence below it, which cascades down to ref12, ref16
  /// and ref18 where they were ticked.
  /// </summary>
  private void Reset9(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst9) {
      return;
    }
    this.init9 = true;
    sender.ResetAgent(agent, 16, sender, string.Empty, 0, data);
    this.Reset10(agent, sender, data);
    this.rst9 = false;
  }
  /// <summary>
  /// Two-child sequence of Tick11 then Tick13, with idx10 as the resume point and a bound of 2.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst10 = true;
    switch (this.idx10) {
      case 0:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick11(agent, sender, data);
        switch (tmp_0) {
          case Behave.Runtime.BehaveResult.Success:
            // idx10 reaching 2 after Tick13 succeeds ends the sequence with Success; after Tick11
            // alone it is 1 and the sequence keeps running.
            this.idx10++;
            if (this.idx10 >= 2) {
              this.Reset10(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case 1:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick13(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
            this.idx10++;
            if (this.idx10 >= 2) {
              this.Reset10(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset10(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      default:
      {
        this.Reset10(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
    }
  }
  /// <summary>
  /// Rewinds idx10 and resets both decorator children in order.
  /// </summary>
  private void Reset10(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst10) {
      return;
    }
    this.idx10 = 0;
    this.Reset11(agent, sender, data);
    this.Reset13(agent, sender, data);
    this.rst10 = false;
  }
  /// <summary>
  /// Decorator id 17 with parameter 10f over ref12, branching the same way as the other decorator
  /// nodes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst11 = true;
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 17, this.init11, sender, string.Empty, 10f, data);
    sender.LastTickedDecorator = 17;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick12(agent, sender, data);
        switch (tmp_0) {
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
          default:
          {
            this.init11 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset11(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      default:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick12(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset12(agent, sender, data);
            break;
          }
        }
        this.init11 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 17 with parameter 10f, then ref12.
  /// </summary>
  private void Reset11(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst11) {
      return;
    }
    this.init11 = true;
    sender.ResetAgent(agent, 17, sender, string.Empty, 10f, data);
    this.Reset12(agent, sender, data);
    this.rst11 = false;
  }
  /// <summary>
  /// Ticks ref12, copies its ActiveContext into activeContext and resets it when it finishes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst12 = true;
    Behave.Runtime.BehaveResult tmp_0 = this.ref12.Tick(agent, sender, data);
    this.activeContext = (BLBehaviourLibraryNPC.ContextType)this.ref12.ActiveContext;
    switch (tmp_0) {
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
      default:
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  private void Reset12(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst12) {
      return;
    }
    this.ref12.Reset(agent, sender, data);
    this.rst12 = false;
  }
  /// <summary>
  /// Decorator id 19 with parameter 10f over the sequence in Tick14; a finished child under a
  /// running decorator is reset alone.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst13 = true;
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 19, this.init13, sender, string.Empty, 10f, data);
    sender.LastTickedDecorator = 19;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick14(agent, sender, data);
        switch (tmp_0) {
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
          default:
          {
            this.init13 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset13(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      default:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick14(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset14(agent, sender, data);
            break;
          }
        }
        this.init13 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 19 with parameter 10f, then the Tick14 sequence.
  /// </summary>
  private void Reset13(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst13) {
      return;
    }
    this.init13 = true;
    sender.ResetAgent(agent, 19, sender, string.Empty, 10f, data);
    this.Reset14(agent, sender, data);
    this.rst13 = false;
  }
  /// <summary>
  /// Innermost sequence of Tick15 then Tick17, with idx14 and a bound of 2; both children are
  /// decorators with parameter 0.1f.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst14 = true;
    switch (this.idx14) {
      case 0:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick15(agent, sender, data);
        switch (tmp_0) {
          case Behave.Runtime.BehaveResult.Success:
            // Example: Tick15 succeeding at idx14 0 gives 1 and Running; Tick17 succeeding at 1
            // gives 2, and the sequence resets and succeeds.
            this.idx14++;
            if (this.idx14 >= 2) {
              this.Reset14(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case 1:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick17(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
            this.idx14++;
            if (this.idx14 >= 2) {
              this.Reset14(agent, sender, data);
              return Behave.Runtime.BehaveResult.Success;
            }
            return Behave.Runtime.BehaveResult.Running;
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset14(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      default:
      {
        this.Reset14(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
    }
  }
  /// <summary>
  /// Rewinds idx14 and resets Tick15 and Tick17 in that order.
  /// </summary>
  private void Reset14(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst14) {
      return;
    }
    this.idx14 = 0;
    this.Reset15(agent, sender, data);
    this.Reset17(agent, sender, data);
    this.rst14 = false;
  }
  /// <summary>
  /// Decorator id 20 with parameter 0.1f over ref16, branching the same way as the other decorator
  /// nodes.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst15 = true;
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 20, this.init15, sender, string.Empty, 0.1f, data);
    sender.LastTickedDecorator = 20;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick16(agent, sender, data);
        switch (tmp_0) {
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
          default:
          {
            this.init15 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset15(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      default:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick16(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset16(agent, sender, data);
            break;
          }
        }
        this.init15 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 20 with parameter 0.1f, then ref16.
  /// </summary>
  private void Reset15(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst15) {
      return;
    }
    this.init15 = true;
    sender.ResetAgent(agent, 20, sender, string.Empty, 0.1f, data);
    this.Reset16(agent, sender, data);
    this.rst15 = false;
  }
  /// <summary>
  /// Ticks ref16, copies its ActiveContext into activeContext and resets it on Success or Failure.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst16 = true;
    Behave.Runtime.BehaveResult tmp_0 = this.ref16.Tick(agent, sender, data);
    this.activeContext = (BLBehaviourLibraryNPC.ContextType)this.ref16.ActiveContext;
    switch (tmp_0) {
      case Behave.Runtime.BehaveResult.Success:
      {
        this.Reset16(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset16(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      default:
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  private void Reset16(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst16) {
      return;
    }
    this.ref16.Reset(agent, sender, data);
    this.rst16 = false;
  }
  /// <summary>
  /// Decorator id 21 with parameter 0.1f over ref18; it is reached only after Tick15 has succeeded.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst17 = true;
    Behave.Runtime.BehaveResult status = sender.TickAgent(agent, 21, this.init17, sender, string.Empty, 0.1f, data);
    sender.LastTickedDecorator = 21;
    switch (status) {
      case Behave.Runtime.BehaveResult.Success:
      {
        Behave.Runtime.BehaveResult tmp_0 = this.Tick18(agent, sender, data);
        switch (tmp_0) {
          case Behave.Runtime.BehaveResult.Success:
          {
            this.Reset17(agent, sender, data);
            return Behave.Runtime.BehaveResult.Success;
          }
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset17(agent, sender, data);
            return Behave.Runtime.BehaveResult.Failure;
          }
          default:
          {
            this.init17 = false;
            return Behave.Runtime.BehaveResult.Running;
          }
        }
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset17(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      default:
      {
        Behave.Runtime.BehaveResult tmp_1 = this.Tick18(agent, sender, data);
        switch (tmp_1) {
          case Behave.Runtime.BehaveResult.Success:
          case Behave.Runtime.BehaveResult.Failure:
          {
            this.Reset18(agent, sender, data);
            break;
          }
        }
        this.init17 = false;
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets decorator 21 with parameter 0.1f, then ref18.
  /// </summary>
  private void Reset17(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst17) {
      return;
    }
    this.init17 = true;
    sender.ResetAgent(agent, 21, sender, string.Empty, 0.1f, data);
    this.Reset18(agent, sender, data);
    this.rst17 = false;
  }
  /// <summary>
  /// Ticks ref18, copies its ActiveContext into activeContext and resets it when finished.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst18 = true;
    Behave.Runtime.BehaveResult tmp_0 = this.ref18.Tick(agent, sender, data);
    this.activeContext = (BLBehaviourLibraryNPC.ContextType)this.ref18.ActiveContext;
    switch (tmp_0) {
      case Behave.Runtime.BehaveResult.Success:
      {
        this.Reset18(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset18(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      default:
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  private void Reset18(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst18) {
      return;
    }
    this.ref18.Reset(agent, sender, data);
    this.rst18 = false;
  }
  /// <summary>
  /// Last child of the root sequence; its Success drives idx0 to 5 and completes Tick0.
  /// </summary>
  private Behave.Runtime.BehaveResult Tick19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    rst19 = true;
    Behave.Runtime.BehaveResult tmp_0 = this.ref19.Tick(agent, sender, data);
    this.activeContext = (BLBehaviourLibraryNPC.ContextType)this.ref19.ActiveContext;
    switch (tmp_0) {
      case Behave.Runtime.BehaveResult.Success:
      {
        this.Reset19(agent, sender, data);
        return Behave.Runtime.BehaveResult.Success;
      }
      case Behave.Runtime.BehaveResult.Failure:
      {
        this.Reset19(agent, sender, data);
        return Behave.Runtime.BehaveResult.Failure;
      }
      default:
      {
        return Behave.Runtime.BehaveResult.Running;
      }
    }
  }
  /// <summary>
  /// Resets ref19 only if it was ticked since its last reset.
  /// </summary>
  private void Reset19(Behave.Runtime.IAgent agent, Behave.Runtime.Tree sender, object data) {
    if (!this.rst19) {
      return;
    }
    this.ref19.Reset(agent, sender, data);
    this.rst19 = false;
  }
}
