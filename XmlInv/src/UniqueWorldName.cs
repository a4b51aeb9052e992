/*
 * Puts into the label the lowest-numbered "My World N" name that no listed world already has.
 */
using System.Linq;
using UnityEngine;

public class UniqueWorldName : MonoBehaviour 
{
    public WorldManager worldManager;
    public UILabel label;

    void OnEnable()
    {
        var worlds = worldManager.List();
        var nameSet = new System.Collections.Generic.HashSet<string>(worlds.Select(w => w.name));

        var candidate = "My World 1";
        var i = 2;
        // With "My World 1" and "My World 2" taken, this yields "My World 3".
        while (nameSet.Contains(candidate))
        {
            candidate = "My World " + i;
            ++i;
        }

        label.text = candidate;
    }
}
