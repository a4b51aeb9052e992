using Behave.Runtime;

/// DOG/Death: the CAT/Death tree under its own name.
public class BTBehaviourLibraryPetsT18 : BTBehaviourLibraryPetsT12 {
internal BTBehaviourLibraryPetsT18() : base() {}
internal BTBehaviourLibraryPetsT18(IAgent agent) : base(agent) {}
public override string Name { get { return "DOG/Death"; } }
}
