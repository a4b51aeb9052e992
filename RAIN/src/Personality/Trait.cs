/*
 * A named, serialized trait whose influence is computed from a stored base value and core value.
 */
using System;
using UnityEngine;

namespace RAIN.Personality
{
    [Serializable]
    public class Trait
    {
        public Trait()
        {
            
        }
        
        public String Name
        {
            get {
                return _traitName;
            }
        }
        
        /// <summary>
        /// Returns one plus base times core. A base of 0.5 with core 1 gives 1.5, and a zero base
        /// always gives exactly 1.
        /// </summary>
        public float Influence()
        {
            return _baseInfluence * _core + 1;
        }

        [SerializeField]
        private String _traitName;
        [SerializeField]
        private float _baseInfluence;
        [SerializeField]
        private float _core = 1f;
    }
}
