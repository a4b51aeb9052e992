/// <summary>
/// This file contains enumerations of the available behaviour trees, nodes and sub-nodes as defined
/// in the behaviour tree library, detailed below. It also provides a static factory method to
/// create behaviour trees.
///
/// Contents of Behaviour Tree Library:
///
/// COUNTRYSIDE:
///     Behaviour Trees: (Counts) SheepDeath SheepBehaviour SheepEvade SheeptHit SheepWander DeerBehaviour DeerDeath DeerEvade DeerHit DeerWander
///
/// BYRDS:
///     Behaviour Trees: (Counts) ChickenBehaviour ChickenDeath ChickenWander ChickenEvade
///
/// </summary>
public class BLBehaviourLibraryCountryside
{      
    public enum TreeType
    {
        COUNTRYSIDE_SheepDeath,
        COUNTRYSIDE_SheepBehaviour,
        COUNTRYSIDE_SheepEvade,
        COUNTRYSIDE_SheeptHit,
        COUNTRYSIDE_SheepWander,
        COUNTRYSIDE_DeerBehaviour,
        COUNTRYSIDE_DeerDeath,
        COUNTRYSIDE_DeerEvade,
        COUNTRYSIDE_DeerHit,
        COUNTRYSIDE_DeerWander,
        BYRDS_ChickenBehaviour,
        BYRDS_ChickenDeath,
        BYRDS_ChickenWander,
        BYRDS_ChickenEvade,
        Unknown,
    }

    public enum ContextType
    {
        Unknown = 0,
    }

    public enum ActionType
    {
        /// <summary>
        /// Action IDs start at 1, so 0 is never an action ID. Inserting a value here shifts every
        /// later action and every decorator ID.
        /// </summary>
        Wait = 1,
        Destroy = Wait + 1,
        Stop = Destroy + 1,
        NotifyDeath = Stop + 1,
        AdjustExperience = NotifyDeath + 1,
        DieEffect = AdjustExperience + 1,
        StartAnimation = DieEffect + 1,
        WalkRandomDir = StartAnimation + 1,
        RandomRotate = WalkRandomDir + 1,
        EvadePlayer = RandomRotate + 1,
        Unknown = EvadePlayer + 1,
    }

    public enum DecoratorType
    {
        /// <summary>
        /// Decorator IDs continue directly after ActionType.Unknown (11), so WhileAlive is 12 and
        /// Unknown is 18. This keeps action and decorator IDs in one shared integer space without
        /// overlap.
        /// </summary>
        WhileAlive = ActionType.Unknown + 1,
        WhilePlayerNotInRange = WhileAlive + 1,
        Duration = WhilePlayerNotInRange + 1,
        WhilePlayerInRange = Duration + 1,
        WhileHealth = WhilePlayerInRange + 1,
        WhileNotHealth = WhileHealth + 1,
        Unknown = WhileNotHealth + 1,
    }

    public enum PriorityType
    {
        /// <summary>
        /// Priority IDs start at 0 and are numbered independently of the action and decorator IDs.
        /// </summary>
        PriorityOutput1 = 0,
        PriorityOutput2 = PriorityOutput1 + 1,
        PriorityOutput3 = PriorityOutput2 + 1,
        Unknown = PriorityOutput3 + 1,
    }

#if BEHAVE_FACTORY // the factory builds once every tree it names exists (most are missing): see README
    public static Behave.Runtime.Tree InstantiateTree(TreeType treeType, Behave.Runtime.IAgent agent)
    {
        // Each tree type maps to one generated class. C0 classes are the COUNTRYSIDE collection
        // and C1 classes are BYRDS, with T numbered in enum order.
        switch (treeType)
        {
            case TreeType.COUNTRYSIDE_SheepDeath:      return new BTBehaviourLibraryCountrysideC0T0(agent);
            case TreeType.COUNTRYSIDE_SheepBehaviour:  return new BTBehaviourLibraryCountrysideC0T1(agent);
            case TreeType.COUNTRYSIDE_SheepEvade:      return new BTBehaviourLibraryCountrysideC0T2(agent);
            case TreeType.COUNTRYSIDE_SheeptHit:       return new BTBehaviourLibraryCountrysideC0T3(agent);
            case TreeType.COUNTRYSIDE_SheepWander:     return new BTBehaviourLibraryCountrysideC0T4(agent);
            case TreeType.COUNTRYSIDE_DeerBehaviour:   return new BTBehaviourLibraryCountrysideC0T5(agent);
            case TreeType.COUNTRYSIDE_DeerDeath:       return new BTBehaviourLibraryCountrysideC0T6(agent);
            case TreeType.COUNTRYSIDE_DeerEvade:       return new BTBehaviourLibraryCountrysideC0T7(agent);
            case TreeType.COUNTRYSIDE_DeerHit:         return new BTBehaviourLibraryCountrysideC0T8(agent);
            case TreeType.COUNTRYSIDE_DeerWander:      return new BTBehaviourLibraryCountrysideC0T9(agent);
            case TreeType.BYRDS_ChickenBehaviour:      return new BTBehaviourLibraryCountrysideC1T0(agent);
            case TreeType.BYRDS_ChickenDeath:          return new BTBehaviourLibraryCountrysideC1T1(agent);
            case TreeType.BYRDS_ChickenWander:         return new BTBehaviourLibraryCountrysideC1T2(agent);
            case TreeType.BYRDS_ChickenEvade:          return new BTBehaviourLibraryCountrysideC1T3(agent);
        }
        // TreeType.Unknown and any unlisted value give null, so callers must check the result
        // before using it.
        return null;
    }
#endif

    public static bool IsAction(int id)
    {
        // The range 1 to 11 includes ActionType.Unknown. IDs 0 and anything above 11 are not
        // actions.
        return ((id >= (int)ActionType.Wait) && (id <= (int)ActionType.Unknown));
    }

    public static bool IsDecorator(int id)
    {
        // The range 12 to 18 includes DecoratorType.Unknown. Because it starts after
        // ActionType.Unknown, no ID passes both IsAction and IsDecorator.
        return ((id >= (int)DecoratorType.WhileAlive) && (id <= (int)DecoratorType.Unknown));
    }
};
