/*
 * Builds a physical rope from this object to target as a chain of generated joint objects, each
 * with a Rigidbody, SphereCollider and CharacterJoint linked to the previous one. The first joint
 * is linked to this object's Rigidbody, and target gets a CharacterJoint linked to the last joint.
 * BuildRope must be called after target is set. LateUpdate then draws the LineRenderer through the
 * chain while the rope exists, and DestroyRope removes the joints and the target's joint.
 */
using UnityEngine;

[RequireComponent (typeof (Rigidbody))]
[RequireComponent (typeof (LineRenderer))]
public class RopeScript : MonoBehaviour {
 
    public Transform target;
    public float resolution = 0.5f;
    public float ropeDrag = 0.1f;
    public float ropeMass = 0.1f;
    public float ropeColRadius = 0.5f;
     
    public Vector3 swingAxis = new Vector3(1.0f,1.0f,1.0f);
    public float lowTwistLimit = -100f;
    public float highTwistLimit =  100f;                
    public float swing1Limit = 20f;
     
    private Vector3[] segmentPos;
    /// <summary>
    /// The build loop starts at 1, so joints[0] is never filled.
    /// </summary>
    private GameObject[] joints;
    private CharacterJoint targetJoint;
  
    private LineRenderer line;
     
    private int segments;
    private bool rope;
 
    void Awake(){
        line = gameObject.GetComponent<LineRenderer>();
    }
     
    void Update () { }
 
    /// <summary>
    /// The first vertex is this object, the last is target, and the ones in between follow the
    /// joint objects, so the line matches their positions for the frame.
    /// </summary>
    void LateUpdate () {
        if(rope){
            for(int i = 0; i < segments; i++){
                if(i == 0){
                    line.SetPosition(i, this.transform.position);
                }else if(i == segments - 1){
                    line.SetPosition(i, target.transform.position);
                }else{
                    line.SetPosition(i, (joints[i].transform.position));
                }
            }
 
            line.enabled = true;
        }else{
            line.enabled = false;
        }
    }
     
 
    //This Function creates the rope and sets it up
    public void BuildRope(int segments){
 
        // segments must be at least 2: with 1, the step below divides by zero, and with 0, index
        // -1 throws.
        this.segments = segments;
        line = gameObject.GetComponent<LineRenderer>();
        line.SetVertexCount(segments);
 
        segmentPos = new Vector3[segments];
        joints = new GameObject[segments];
 
        //start and end of the rope.     
        segmentPos[0] = this.transform.position;
        segmentPos[(segments - 1)] = target.position;
         
        //find distance between
        int r = (segments - 1);
        // Even spacing, e.g. 5 segments from (0,0,0) to (8,0,0) give a step of (2,0,0) and points
        // at x = 2, 4, 6, 8.
        Vector3 tDif = (target.position - this.transform.position) / r;
 
        //create rope points and create joints inbetween them
        for(int i=1; i<segments; i++){
            Vector3 tPos = (tDif*i) + this.transform.position;
 
            segmentPos[i] = tPos;
             
            AddJointPhysics(i);
         
        }
         
        CharacterJoint cj = target.gameObject.AddComponent<CharacterJoint>();
        targetJoint = cj;
        // The target's joint connects to the last generated joint's Rigidbody.
        cj.connectedBody = joints[(joints.Length-1)].transform.GetComponent<Rigidbody>();
        cj.swingAxis = swingAxis;
         
        // SoftJointLimit is a struct, so each limit is copied, changed and assigned back.
        SoftJointLimit t = cj.lowTwistLimit;
        t.limit = lowTwistLimit;
        cj.lowTwistLimit = t;
                     
        t = cj.highTwistLimit;
        t.limit = highTwistLimit;
        cj.highTwistLimit = t;
             
        t = cj.swing1Limit;
        t.limit = swing1Limit;
        cj.swing1Limit = t;             
         
        rope = true;
    }
     
    void AddJointPhysics(int n){
        joints[n] = new GameObject("Joint_" + n);
        joints[n].transform.parent = this.transform;
 
        //add the physics
        Rigidbody r = joints[n].AddComponent<Rigidbody>();
         
        //add collider to each rope JOINT
        SphereCollider sr = joints[n].AddComponent<SphereCollider>();
         
        CharacterJoint j = joints[n].AddComponent<CharacterJoint>();
         
        j.swingAxis = swingAxis;
         
        SoftJointLimit t = j.lowTwistLimit;
        t.limit = lowTwistLimit;
        j.lowTwistLimit = t;
                     
        t = j.highTwistLimit;
        t.limit = highTwistLimit;
        j.highTwistLimit = t;
             
        t = j.swing1Limit;
        t.limit = swing1Limit;
        j.swing1Limit = t;
 
        // The joint is moved to its precomputed point along the straight line between the ends.
        joints[n].transform.position = segmentPos[n];
         
        //setup physics
        r.drag = ropeDrag;
        r.mass = ropeMass;
        sr.radius = ropeColRadius;
                 
        //root joints
        if(n == 1){
            // The first joint links to this object's Rigidbody, which the RequireComponent
            // attribute guarantees.
            j.connectedBody = this.transform.GetComponent<Rigidbody>();
        }else{
            //All other joints in the rope !ROOT
            j.connectedBody = joints[(n-1)].GetComponent<Rigidbody>();
        }
    }
     
    public void DestroyRope() {
        // Clearing rope first makes LateUpdate hide the line; the empty arrays make later calls
        // loop over nothing.
        rope = false;
        for(int i=0; i<joints.Length; i++){
            Destroy(joints[i]);
        }
        Destroy(targetJoint);
        targetJoint = null;
         
        segmentPos = new Vector3[0];
        joints = new GameObject[0];
         
        segments = 0;
    }
}
