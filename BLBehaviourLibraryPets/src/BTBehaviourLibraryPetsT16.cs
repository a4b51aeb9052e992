using Behave.Runtime;

/// CAT/Wander: the DOG/Wander tree under its own name.
public class BTBehaviourLibraryPetsT16 : BTBehaviourLibraryPetsT23 {
internal BTBehaviourLibraryPetsT16() : base() {}
internal BTBehaviourLibraryPetsT16(IAgent agent) : base(agent) {}
public override string Name { get { return "CAT/Wander"; } }
}
