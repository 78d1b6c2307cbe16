/*
 * Each frame, sets this object's height to the active terrain's surface while leaving x and z
 * unchanged.
 */
using UnityEngine;

public class AlignWaypoint : MonoBehaviour
{
    void Update()
    {
        if (Terrain.activeTerrain)
        {
            // SampleHeight is measured from the terrain's own position, so the terrain's y is
            // added to get a world height.
            float terrainHeight = Terrain.activeTerrain.SampleHeight(transform.position) + Terrain.activeTerrain.transform.position.y;
            transform.position = new Vector3(transform.position.x, terrainHeight, transform.position.z);
        }
    }
}
