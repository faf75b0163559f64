/*
 * Mirrors the blackboard map along the X axis in place. It adds an _f suffix to the name,
 * recomputes the X offset, mirrors the hero spawn and destination X, then swaps each cell with its
 * mirror cell.
 */
using Artemis.System;
using rot.main.datamanager;
using rot.utils;
using strange.extensions.command.impl;

namespace rot.command
{
    public class FlipMapDataCmd : Command
    {
        MapData mapData;

        public override void Execute()
        {
            mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
            mapData.mapName += "_f";
            FlipDimension();
            FlipHeroPos();
            FlipObjects();
        }

        private void FlipDimension()
        {
            // Example: lengthX 30 and offsetX 0 give 30*0.5 - 0 - 0.5 = 14.5.
            mapData.offsetX = mapData.lengthX*0.5f - mapData.offsetX - 0.5f;
        }

        private void FlipHeroPos()
        {
            mapData.heroSpawnPos.X = FlipX(mapData.heroSpawnPos.X);
            mapData.heroDestination.X = FlipX(mapData.heroDestination.X);
        }

        private void FlipObjects()
        {
            // Only the left half is visited because each swap moves two cells; with an odd lengthX
            // such as 31, x runs from 0 to 14 and column 15 maps onto itself and is left as is.
            for (int x = 0; x < mapData.lengthX/2; x++)
            {
                for (int z = 0; z < mapData.lengthZ; z++)
                {
                    FlipCellPos(new CellPos(x, z));
                }
            }
        }

        private void FlipCellPos(CellPos pos)
        {
            var fromData = mapData.GetCell(pos);
            var toData = mapData.GetCell(new CellPos(FlipX(pos.X), pos.Z));
            // The copy keeps the target cell's data after fromData takes its slot; each moved cell
            // gets coordinates that match its new slot.
            var tempToData = new MapCellData(toData);

            tempToData.SetCellPos(fromData.X, fromData.Z);
            fromData.SetCellPos(toData.X, toData.Z);

            mapData.mapBoard[toData.X, toData.Z] = fromData; 
            mapData.mapBoard[tempToData.X, tempToData.Z] = tempToData;
        }

        private int FlipX(int x)
        {
            // Example: lengthX 30 maps 0 to 29 and 29 to 0.
            return mapData.lengthX - x - 1;
        }
    }
}
