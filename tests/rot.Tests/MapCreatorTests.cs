using System;
using System.IO;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main;
using rot.main.datamanager;
using rot.main.gamestate;
using rot.utils;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace rot.Tests
{
	// The map creator, started from its bootstrap as the host does, with its views put in as a scene would.
	public class MapCreatorTests : IDisposable
	{
		readonly GameObject bootstrap;
		readonly string maps = Path.Combine(Application.dataPath, "Resources/Config/Maps");

		public MapCreatorTests()
		{
			Engine.Reset();
			Directory.CreateDirectory(maps);
			// only the map creator's own work goes; the maps the game ships beside it stay
			foreach (string file in Directory.GetFiles(maps, "temp_map*")) File.Delete(file);
			bootstrap = new GameObject("MapBoostrap");
			bootstrap.AddComponent<MapBoostrap>();
			Engine.Frame();
		}

		public void Dispose()
		{
			Engine.Reset();
		}

		static MapCreatorSignalManager Signals { get { return Service.Get<MapCreatorSignalManager>(); } }

		T AddView<T>(string prefab) where T : Component
		{
			GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab));
			go.transform.parent = bootstrap.transform;
			T view = go.GetComponent<T>();
			Engine.Frame();
			return view;
		}

		string WriteMap(string name, int lengthX, int lengthZ, string obstacles)
		{
			string path = Path.Combine(maps, name + ".json");
			File.WriteAllText(path, "{\"lengthx\":" + lengthX + ",\"lengthz\":" + lengthZ + ",\"offsetx\":0,\"offsetz\":0," +
				"\"herospawnposition\":{\"x\":0,\"z\":0},\"herodestination\":{\"x\":0,\"z\":0.5},\"model_address\":\"Environments/ENVI1\"," +
				"\"objects\":[],\"obstacles\":[" + obstacles + "]}");
			return path;
		}

		static JSONObject ReadMap(string path) { return new JSONObject(File.ReadAllText(path)); }

		[Fact]
		public void StartSignalSequenceRunsToTheMapGenerator()
		{
			Assert.NotNull(Signals);
			Assert.NotNull(Service.Get<IRoutineRunner>());
			Assert.NotNull(Service.Get<Artemis.EntityWorld>());
			Assert.Empty(Engine.Exceptions);
		}

		[Fact]
		public void NewDimensionsBuildACellForEachPlaceOfTheGrid()
		{
			var input = AddView<MapCreatorInputView>("MapCreatorInput");
			var grid = AddView<MapCreatorGridView>("MapCreatorGrid");
			input.LengthXInput.value = "6";
			input.LengthZInput.value = "4";
			input.OffsetXInput.value = "0";
			input.OffsetZInput.value = "0";

			UICamera.Click(input.resetBtn.gameObject);
			Engine.Run(10);

			Assert.Equal(24, grid.GetComponentsInChildren<MapCreatorGridCellView>().Length);
		}

		[Fact]
		public void GenerateSavesTheGridAsAMap()
		{
			var input = AddView<MapCreatorInputView>("MapCreatorInput");
			AddView<MapCreatorGridView>("MapCreatorGrid");
			Signals.resetDimensionSignal.Dispatch(new Vector4(3, 2, 0, 0));
			Engine.Run(5);

			UICamera.Click(input.generateBtn.gameObject);
			Engine.Run(120);

			JSONObject map = ReadMap(Path.Combine(maps, "temp_map.json"));
			Assert.Equal(3, (int)map["lengthx"].f);
			Assert.Equal(2, (int)map["lengthz"].f);
			Assert.Equal(6, map["obstacles"].list.Count);
		}

		[Fact]
		public void FlipMirrorsTheMapAlongX()
		{
			var input = AddView<MapCreatorInputView>("MapCreatorInput");
			AddView<MapCreatorGridView>("MapCreatorGrid");
			Signals.resetDimensionSignal.Dispatch(new Vector4(4, 2, 0, 0));
			Engine.Run(5);
			WriteMap("temp_map", 4, 2, "0,1,2");

			UICamera.Click(input.flipBtn.gameObject);
			Engine.Run(2);

			JSONObject flipped = ReadMap(Path.Combine(maps, "temp_map_f.json"));
			Assert.Equal(new[] { 4, 6, 7 }, flipped["obstacles"].list.ConvertAll(o => (int)o.f).ToArray());
		}

		[Fact]
		public void OptimizeDropsObstaclesWalledInByObstacles()
		{
			var input = AddView<MapCreatorInputView>("MapCreatorInput");
			AddView<MapCreatorGridView>("MapCreatorGrid");
			Signals.resetDimensionSignal.Dispatch(new Vector4(6, 4, 0, 0));
			Engine.Run(8);
			WriteMap("temp_map", 6, 4, "0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15");

			UICamera.Click(input.optimizeBtn.gameObject);
			Engine.Run(2);

			JSONObject optimized = ReadMap(Path.Combine(maps, "temp_map.json"));
			Assert.Equal(new[] { 12, 13, 14, 15 }, optimized["obstacles"].list.ConvertAll(o => (int)o.f).ToArray());
		}

		[Fact]
		public void SaveWritesTheBlackboardMapAndLoadReadsItBack()
		{
			var mapData = new MapData(3, 3, 0, 0);
			mapData.mapName = "saved";
			mapData.mapModelAddress = "Environments/ENVI1";
			mapData.heroSpawnPos = new CellPos(0, 0);
			mapData.heroDestination = new CellPos(2, 2);
			mapData.mapBoard[1, 1].SetCellType(MapCellType.OBSTACLE);
			EntitySystem.BlackBoard.SetEntry("MapData", mapData);

			Signals.saveMapSignal.Dispatch();
			EntitySystem.BlackBoard.SetEntry("MapData", new MapData { mapName = "saved" });
			new rot.command.LoadMapCmd().Execute();

			MapData loaded = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			Assert.Equal(3, loaded.lengthX);
			Assert.Equal(MapCellType.OBSTACLE, loaded.GetCellByXZ(1, 1).Type);
			Assert.Equal(new CellPos(2, 2), loaded.heroDestination);
		}
	}
}
