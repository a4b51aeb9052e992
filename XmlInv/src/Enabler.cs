/*
 * Mirrors this object's active state onto another object and all its children.
 */
using UnityEngine;

    public class Enabler : MonoBehaviour
    {
        public GameObject enableWith;
        
        private void OnEnable()
        {
            // An unassigned target is skipped.
            if(enableWith != null)
                enableWith.SetActiveRecursively(true);
        }


        private void OnDisable()
        {
            if(enableWith != null)
                enableWith.SetActiveRecursively(false);
        }
    }
