/*
 * Holds a serialized list of traits and looks one up by exact, case-sensitive name. It returns the
 * first match, or null when the name is null or not found.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using RAIN.Core;

namespace RAIN.Personality
{
    [Serializable]
    public class PersonalityContext
    {
        public PersonalityContext()
        {
        }

        public Trait GetTrait(string name)
        {
            if (name == null)
            {
                return null;
            }

            for (int i=0;i<_traits.Count;i++)
            {
                if (_traits[i].Name == name)
                {
                    return _traits[i];
                }
            }
            
            return null;
        }
        
        /// <summary>
        /// SerializeField lets Unity save this private list with the object.
        /// </summary>
        [SerializeField]
        private List<Trait> _traits = new List<Trait>();
    }
}
