/*
 * Clears interior obstacles from the blackboard map. An obstacle cell is set to NONE when every
 * in-bounds cell of its 3 by 3 block is also an obstacle, so only obstacles that touch a
 * non-obstacle cell remain. For example, a solid 3 by 3 obstacle block on open ground loses only
 * its centre cell.
 */
using System.Collections.Generic;
using Artemis.System;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;

namespace rot.command
{
    public class OptimizeMapDataCmd : Command
    {
        MapData mapData;

        public override void Execute()
        {
            mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
            // All cells are detected before any is removed; clearing them during the scan would
            // make later neighbours fail the check and keep cells that the rule marks for removal.
            var allUnuseCells = DetectAllUnuseCells();
            RemoveUnuseCells(allUnuseCells);
        }

        private CellPos[] DetectAllUnuseCells()
        {
            List<CellPos> result = new List<CellPos>();
            for (int x = 0; x < mapData.lengthX; x++)
            {
                for (int z = 0; z < mapData.lengthZ; z++)
                {
                    var cellData = mapData.GetCellByXZ(x, z);
                    if(cellData.Type == MapCellType.OBSTACLE && CheckUnuseObstacles(cellData.X, cellData.Z))
                    {
                        result.Add(new CellPos(cellData.X, cellData.Z));
                    }
                }
            }
            return result.ToArray();
        }

        private bool CheckUnuseObstacles(int x, int z)
        {
            bool isUnuse = true;

            for (int checkX = x-1; checkX <= x+1; checkX++)
            {
                for (int checkZ = z-1; checkZ <= z+1; checkZ++)
                {
                    // Out-of-range neighbours are skipped, so a border cell is judged only on its
                    // in-bounds neighbours; a corner obstacle needs just three obstacle neighbours
                    // to be removed.
                    if (checkX < 0 || checkX >= mapData.lengthX || checkZ < 0 || checkZ >= mapData.lengthZ)
                    {
                        continue;
                    }

                    if (mapData.GetCellByXZ(checkX, checkZ).Type != MapCellType.OBSTACLE)
                    {
                        isUnuse = false;
                        break;
                    }
                }
            }
            return isUnuse;
        }

        private void RemoveUnuseCells(CellPos[] cells)
        {
            for (int i = 0; i < cells.Length; i++)
            {
                mapData.GetCell(cells[i]).SetCellType(MapCellType.NONE);
            }
        }
    }
}
