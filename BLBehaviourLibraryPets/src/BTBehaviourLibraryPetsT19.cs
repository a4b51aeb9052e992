using Behave.Runtime;

/// DOG/DogBehaviour: the CAT/CatBehaviour tree under its own name, ticking the DOG subtrees.
public class BTBehaviourLibraryPetsT19 : BTBehaviourLibraryPetsT10 {
internal BTBehaviourLibraryPetsT19(IAgent agent) : base(agent) {
ref12=new BTBehaviourLibraryPetsT23();
ref18=new BTBehaviourLibraryPetsT17();
ref19=new BTBehaviourLibraryPetsT20();
ref22=new BTBehaviourLibraryPetsT17();
ref23=new BTBehaviourLibraryPetsT23();
ref27=new BTBehaviourLibraryPetsT21();
ref28=new BTBehaviourLibraryPetsT22();
ref29=new BTBehaviourLibraryPetsT18();
}
public override string Name { get { return "DOG/DogBehaviour"; } }
}
