/*
 * Debug helper: releasing the O key logs how many MeshFilters exist in the scene and warns about
 * each one whose mesh has no vertices. The filter is passed as log context so it can be selected.
 */
using UnityEngine;

public class MeshSearch : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.O))
        {
            SearchEmptyMesh();
        }
    }

    void SearchEmptyMesh()
    {
        MeshFilter[] meshFilterArray = FindObjectsOfType(typeof(MeshFilter)) as MeshFilter[];

        Debug.LogWarning("Found " + meshFilterArray.Length + " meshes");

        foreach (MeshFilter mf in meshFilterArray)
        {
            if (mf.mesh != null && mf.mesh.vertexCount < 1)
                Debug.LogWarning("Found empty mesh: " + mf.mesh, mf);
        }
    }
}
