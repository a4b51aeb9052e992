/*
 * Public tree type for ALIENDOG/FollowPlayer whose constructors pass each argument set unchanged
 * to BTBehaviourLibraryPetsT6.
 */
using Behave.Runtime;

/// ALIENDOG/FollowPlayer
public class BTBehaviourLibraryPets : BTBehaviourLibraryPetsT6 {
public BTBehaviourLibraryPets() : base() {}
public BTBehaviourLibraryPets(IAgent agent) : base(agent) {}
public BTBehaviourLibraryPets(IAgent agent, bool reflectAgent) : base(agent, reflectAgent) {}
}
