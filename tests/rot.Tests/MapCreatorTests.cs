using System;
using System.IO;
using drataTo.Utils.Core;
using rot.main;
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
		MapCreatorGridView grid;
		readonly string maps = Path.Combine(Application.dataPath, "Resources/Config/Maps");

		public MapCreatorTests()
		{
			Engine.Reset();
			Directory.CreateDirectory(maps);
			// only the map creator's own work goes; the maps the game ships beside it stay
			foreach (string file in Directory.GetFiles(maps, "temp_map*")) File.Delete(file);
			// the cell prefab as the editor holds it: a flat outline, a little smaller than the half-unit cell, with its box
			GameObject cell = Resources.Load<GameObject>("CellOutlineCreator");
			cell.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
			cell.AddComponent<BoxCollider>();
			Resources.Provide("CellOutlineCreator", cell);
			bootstrap = new GameObject("MapBoostrap");
			bootstrap.AddComponent<MapBoostrap>();
			Engine.Frame();
		}

		public void Dispose()
		{
			Engine.Reset();
			Resources.Provide("CellOutlineCreator", null);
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

		// The tool's two views, the dimensions typed in and New map pressed.
		MapCreatorInputView PressReset(int lengthX, int lengthZ, float offsetX)
		{
			var input = AddView<MapCreatorInputView>("MapCreatorInput");
			grid = AddView<MapCreatorGridView>("MapCreatorGrid");
			input.LengthXInput.value = lengthX.ToString();
			input.LengthZInput.value = lengthZ.ToString();
			input.OffsetXInput.value = offsetX.ToString(System.Globalization.CultureInfo.InvariantCulture);
			input.OffsetZInput.value = "0";
			UICamera.Click(input.resetBtn.gameObject);
			Engine.Run(lengthX + 1);
			return input;
		}

		// A scene object with a box collider, tagged as the grid view looks for it.
		static void Place(string tag, Vector3 position, Vector3 size)
		{
			var go = new GameObject(tag) { tag = tag };
			go.transform.position = position;
			go.AddComponent<BoxCollider>().size = size;
		}

		void WriteMap(string obstacles, string spawn, string destination)
		{
			File.WriteAllText(Path.Combine(maps, "temp_map.json"), "{\"lengthx\":6,\"lengthz\":4,\"offsetx\":0,\"offsetz\":0," +
				"\"herospawnposition\":" + spawn + ",\"herodestination\":" + destination + ",\"model_address\":\"Environments/ENVI1\"," +
				"\"objects\":[],\"obstacles\":[" + obstacles + "]}");
		}

		JSONObject ReadMap(string name) { return new JSONObject(File.ReadAllText(Path.Combine(maps, name + ".json"))); }

		static int[] Obstacles(JSONObject map) { return map["obstacles"].list.ConvertAll(o => (int)o.f).ToArray(); }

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
			PressReset(6, 4, 0.5f);

			MapCreatorGridCellView[] cells = grid.GetComponentsInChildren<MapCreatorGridCellView>();
			Assert.Equal(24, cells.Length);
			Assert.Equal(new Vector3(2f, 0f, 1.5f), cells[23].transform.position);
		}

		[Fact]
		public void GenerateSavesTheCellsOffTheGroundOrUnderAnObstacle()
		{
			// ground under the first three columns of a 4 x 3 grid, an obstacle on the cell (1, 1)
			Place("Ground", new Vector3(0.5f, 0f, 0.5f), new Vector3(1.5f, 0.1f, 2f));
			Place("Obstacle", new Vector3(0.5f, 0f, 0.5f), new Vector3(0.2f, 1f, 0.2f));
			var input = PressReset(4, 3, 0f);

			UICamera.Click(input.generateBtn.gameObject);
			Engine.Run(100);

			JSONObject map = ReadMap("temp_map");
			Assert.Equal(4, (int)map["lengthx"].f);
			Assert.Equal(3, (int)map["lengthz"].f);
			Assert.Equal(new[] { 4, 9, 10, 11 }, Obstacles(map));
		}

		[Fact]
		public void FlipLoadsTheMapAndSavesItMirroredAlongX()
		{
			var input = PressReset(6, 4, 0f);
			WriteMap("0,1,2", "{\"x\":0.5,\"z\":0}", "{\"x\":2,\"z\":1}");

			UICamera.Click(input.flipBtn.gameObject);
			Engine.Run(2);

			JSONObject flipped = ReadMap("temp_map_f");
			Assert.Equal(new[] { 20, 21, 22 }, Obstacles(flipped));
			Assert.Equal(-0.5f, flipped["herospawnposition"]["x"].f);
			Assert.Equal(-2f, flipped["herodestination"]["x"].f);
			Assert.Equal(1f, flipped["herodestination"]["z"].f);
		}

		[Fact]
		public void OptimizeDropsObstaclesWalledInByObstacles()
		{
			var input = PressReset(6, 4, 0f);
			WriteMap("0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15", "{\"x\":0,\"z\":0}", "{\"x\":0,\"z\":0.5}");

			UICamera.Click(input.optimizeBtn.gameObject);
			Engine.Run(2);

			Assert.Equal(new[] { 12, 13, 14, 15 }, Obstacles(ReadMap("temp_map")));
		}
	}
}
