using Behave.Runtime;

/// DOG/CollectLoot: the CAT/CatCollectLoot tree under its own name.
public class BTBehaviourLibraryPetsT17 : BTBehaviourLibraryPetsT11 {
internal BTBehaviourLibraryPetsT17() : base() {}
internal BTBehaviourLibraryPetsT17(IAgent agent) : base(agent) {}
public override string Name { get { return "DOG/CollectLoot"; } }
}
