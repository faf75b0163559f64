using UnityEngine;

// One cell of the map creator's grid. Each recognition pass of MapCreatorGridView activates the cell, and the physics
// reports what the cell's collider overlaps: the ground in the first pass (only ground colliders are on), an obstacle
// in the second (only obstacle colliders are on). A cell with no ground under it, or with an obstacle on it, is an
// obstacle of the map.
public class MapCreatorGridCellView : MonoBehaviour
{
    private bool onGround;
    private bool underObstacle;

    public bool isObstacle
    {
        get { return !onGround || underObstacle; }
    }

    internal void Activate()
    {
        // Switching the collider back on makes the physics report again what it overlaps now.
        Collider cellCollider = GetComponent<Collider>();
        cellCollider.enabled = false;
        cellCollider.enabled = true;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!other.enabled)
        {
            return;
        }
        if (other.tag == "Ground")
        {
            onGround = true;
        }
        else if (other.tag == "Obstacle")
        {
            underObstacle = true;
        }
    }
}
