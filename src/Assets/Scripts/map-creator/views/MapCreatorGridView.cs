/*
 * A map editor tool. It lays a grid of cell outline objects over a level and finds obstacle cells
 * by switching collider sets on and off. The result is written as MapData to the blackboard under
 * "MapData", after which a save signal is dispatched. Initialization clears any old grid and
 * builds a new one over several frames. GenerateData then checks the cells once with only ground
 * colliders on and once with only obstacle colliders on, and then saves. Start, end and portal
 * markers become cell positions in the saved data.
 */
using System.Collections;
using static Artemis.System.EntitySystem;
using rot.main.datamanager;
using rot.utils;
using UnityEngine;

using mediation = strange.extensions.mediation.impl;

public class MapCreatorGridView : mediation.View {
    private MapCreatorGridCellView[,] surfaces;
    public GameObject startPoint;
    public GameObject endPoint;
    public GameObject portalPoint;
    /// <summary>
    /// Cell counts along each axis, which are also the bounds of surfaces.
    /// </summary>
    private int lenX;
    private int lenZ;
    private float offCenterX;
    private float offCenterZ;

    public string fileName = "temp_map";
    public string mapModelAddress = "Environments/ENVI1";

    #region group property
    private GameObject[] ground;
    private GameObject[] obstacle;

    #endregion

    internal void Initialization(int lenX, int lenZ, float offCenterX, float offCenterZ)
    {
        // Clear uses the previous lenX and lenZ, so it has to run before they are overwritten. On
        // the first call both are 0 and nothing is destroyed.
        Clear();
        surfaces = new MapCreatorGridCellView[lenX, lenZ];
        this.lenX = lenX;
        this.lenZ = lenZ;
        this.offCenterX = offCenterX;
        this.offCenterZ = offCenterZ;

        // Tagged ground and obstacle objects are looked up once and cached for later calls.
        if (this.ground == null)
        {
            this.ground = GameObject.FindGameObjectsWithTag("Ground");
        }

        if (this.obstacle == null)
        {
            this.obstacle = GameObject.FindGameObjectsWithTag("Obstacle");
        }

        ActivateGround(true);
        ActivateObstacle(false);

        StartCoroutine(GenerateGrid());
    }

    internal IEnumerator GenerateData()
    {
        RecognizeGrid();

        // The passes are separated by one-second waits, and between the two passes the colliders
        // are swapped from ground to obstacles.
        yield return new WaitForSeconds(1);

        ActivateGround(false);
        ActivateObstacle(true);

        yield return new WaitForSeconds(1);

        RecognizeGrid();

        yield return new WaitForSeconds(1);

        SaveGrid();
    }

    internal void CreatMapData()
    {
        // Builds a MapData with only the dimensions, name and model address, without cell types or
        // marker positions.
        var mapData = new MapData(lenX, lenZ, offCenterX, offCenterZ);
        mapData.mapName = this.fileName;
        mapData.mapModelAddress = this.mapModelAddress;

        BlackBoard.SetEntry("MapData", mapData);
    }

    private IEnumerator GenerateGrid()
    {
        int x = 0, y = 0;
        // Cells are 0.5 world units apart, and one column is created per frame. For example, lenX
        // = 4 gives i = 0, 0.5, 1 and 1.5, each shifted by -offCenterX.
        for (var i = 0f; i < lenX * 0.5f; i += 0.5f)
        {
            for (var j = 0f; j < lenZ * 0.5f; j += 0.5f)
            {
                GameObject cell = Instantiate(Resources.Load("CellOutlineCreator"), new Vector3(i - this.offCenterX, 0, j - this.offCenterZ), Quaternion.identity) as GameObject;
                // The outline is rotated 90 degrees about X so it lies flat on the ground.
                cell.transform.eulerAngles = new Vector3(90, 0, 0);
                cell.transform.parent = gameObject.transform;
                this.surfaces[x, y] = cell.AddComponent<MapCreatorGridCellView>();
                y++;
            }
            x++;
            y = 0;

            yield return null;
        }
    }

    private void RecognizeGrid()
    {
        for(int i = 0; i < lenX; i++)
        {
            for(int j = 0; j < lenZ; j++)
            {
                this.surfaces[i, j].Activate();
            }
        }
    }

    private void Clear()
    {
        for (int i = 0; i < lenX; i++)
        {
            for (int j = 0; j < lenZ; j++)
            {
                // Destroys each cell's GameObject from the old grid before the array reference is
                // dropped.
                Destroy(this.surfaces[i, j].gameObject);
            }
        }

        this.surfaces = null;
    }

    private void SaveGrid()
    {
        MapData mapData = new MapData(lenX, lenZ, offCenterX, offCenterZ);
        mapData.mapName = this.fileName;
        mapData.mapModelAddress = this.mapModelAddress;

        for (int i = 0; i < lenX; i++)
        {
            for (int j = 0; j < lenZ; j++)
            {
                // Only cells flagged isObstacle after the passes are changed; every other cell
                // keeps the MapData default type.
                if (this.surfaces[i, j].isObstacle)
                {
                    mapData.mapBoard[i, j].SetCellType(MapCellType.OBSTACLE);
                }
            }
        }

        // The centre offset is added back so marker positions are measured from the grid origin
        // before conversion to a cell position. Start and end use localPosition, and the portal
        // uses its world position.
        var offsetPosition = new Vector3(this.offCenterX, 0, this.offCenterZ);

        if (this.startPoint.activeSelf)
        {
            mapData.heroSpawnPos = Tools.Vector3ToCellPos(this.startPoint.transform.localPosition + offsetPosition);
        }
        if (this.endPoint.activeSelf)
        {
            mapData.heroDestination = Tools.Vector3ToCellPos(this.endPoint.transform.localPosition + offsetPosition);
        }
        // The portal is optional and is saved only if it is assigned and active.
        if (this.portalPoint != null && this.portalPoint.activeSelf)
        {
            mapData.portalPos = Tools.Vector3ToCellPos(this.portalPoint.transform.position + offsetPosition);
            DLog.Log(mapData.portalPos.ToString());
        }

        BlackBoard.SetEntry("MapData", mapData);
        // The save signal is dispatched after the blackboard entry is written, so listeners can
        // read the finished data.
        Service.Get<MapCreatorSignalManager>().saveMapSignal.Dispatch();
    }


    private void ActivateGround(bool value)
    {
        for (int i = 0; i < ground.Length; i++)
        {
            ground[i].GetComponent<Collider>().enabled = value;
        }
    }

    private void ActivateObstacle(bool value)
    {
        for (int i = 0; i < obstacle.Length; i++)
        {
            obstacle[i].GetComponent<Collider>().enabled = value;
        }
    }
}
