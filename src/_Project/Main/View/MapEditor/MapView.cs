/*
 * Builds and edits a grid map in the map editor. Initialization must run first: it sizes the
 * surface and decorator grids and stores the centering offsets that every other method uses.
 * Generate then spawns one clickable outline cell per grid square across several frames, and
 * reports PLAY once all cells exist. The placement methods then act on a grid position: rocks,
 * decorators with optional floating labels, obstacle tints and resets. Each maps grid coordinates
 * to world space at half a unit per cell minus the centering offset. Cell clicks come back through
 * Callback, and Clear destroys everything along with the view itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using rot.utils;

namespace rot.main.view
{
	public class MapView : MonoBehaviour, ICallback {
		
		#region Members
		internal const string CLICK_EVENT = "CLICK_EVENT";
		public ICallback mediatorCallback { get; set; }

		private GameObject environment;
		private GameObject[,] surfaces;
		private GameObject[,] decorators;
		private GameObject uiRoot;
		/// <summary>
		/// Grid size in cells, copied from Initialization and used as the Generate loop bounds.
		/// </summary>
		private int lenX;
		private int lenZ;
		/// <summary>
		/// World-space shift subtracted from every cell position to center the grid.
		/// </summary>
		private float offCenterX;
		private float offCenterZ;
		#endregion
		
		#region Initialization
		internal void Initialization(int lenX, int lenZ, float offCenterX, float offCenterZ) {
			this.surfaces = new GameObject[lenX, lenZ];
			this.decorators = new GameObject[lenX, lenZ];
			this.uiRoot = GameObject.Find("UI Root");
			this.lenX = lenX;
			this.lenZ = lenZ;
			this.offCenterX = offCenterX;
			this.offCenterZ = offCenterZ;
		}
		#endregion 
		
		public void Generate() {
			this.StartCoroutine(this.GenerateEditorView());
		}

		private IEnumerator GenerateEditorView() {
			int x = 0, y = 0;
			// i and j step in world units of half a cell while x and y count cells. For example,
			// lenX = 4 gives i = 0, .5, 1, 1.5 and x = 0..3, so each grid index gets exactly one
			// outline.
			for (float i = 0; i < this.lenX * .5f; i += .5f, x++) {
				for (float j = 0; j < this.lenZ * .5f; j += .5f, y++) {
					// The outline sits at height .03, just above the map surface, and is rotated
					// flat below.
					GameObject cell = Instantiate(Resources.Load("CellOutline"), new Vector3(i - offCenterX, .03f, j - offCenterZ), Quaternion.identity) as GameObject;
					cell.transform.eulerAngles = new Vector3(90, 0, 0);	
					cell.transform.parent = this.gameObject.transform;
					this.surfaces[x, y] = cell;
					ClickDetector clicker = cell.AddComponent<ClickDetector>();
					// Each cell remembers its grid coordinates and reports clicks back to this
					// view, which forwards them to the mediator.
					clicker.Initialization(x, y);
					clicker.viewCallback = this;
				}
				// The inner loop only ever increments y, so it must be rewound before the next
				// column.
				y = 0;
				// Yields once per column, so a grid lenX cells wide takes lenX frames to build.
				yield return null;
			}
			// Reached only after every cell exists, so the mediator can rely on the full surfaces
			// grid from here on.
			this.Callback(ActionType.PLAY, null);
		}

		public void Clear() {
			GameObject decorator;
			int decoX = this.decorators.GetLength(0);
			int decoY = this.decorators.GetLength(1);
			for (int i = 0; i < decoX; i++) {
				for (int k = 0; k < decoY; k++) {
					decorator = this.decorators[i, k];
					Destroy(decorator);
				}
			}

			GameObject surface;
			int surfX = this.surfaces.GetLength(0);
			int surfY = this.surfaces.GetLength(1);
			for (int i = 0; i < surfX; i++) {
				for (int k = 0; k < surfY; k++) {
					surface = this.surfaces[i, k];
					Destroy(surface);
				}
			}
			Destroy(this.gameObject);
		}

		public void LoadMapModel(string modelAddress) {
			if (this.environment != null) Destroy(this.environment);
			// Only one environment model is kept; any earlier one is destroyed first.
			this.environment = Instantiate(Resources.Load(modelAddress))as GameObject;
			environment.transform.parent = this.gameObject.transform;
		}
		
		public void AddRockCube(Vector3 pos) {
			// The rock is placed a quarter unit below the scaled position. For example, pos
			// (2,1,3) with offsets 1 and 1 puts it at (0, .25, .5).
			GameObject rock = Instantiate(Resources.Load("RockCube"), pos * .5f + 
										  new Vector3(-offCenterX, -.25f, -offCenterZ), 
										  Quaternion.identity) as GameObject;
			rock.transform.parent = this.gameObject.transform;
			
			// Truncated to ints for indexing, so pos must lie inside the grid or the array access
			// throws.
			int x = (int)pos.x;
			int z = (int)pos.z;
			// The outline and any decorator are moved to the scaled height of pos, keeping them
			// .03 and .05 above that level so they stay visible on the raised cell.
			surfaces[x, z].transform.position = pos * .5f + new Vector3(-offCenterX, .03f, -offCenterZ);
			if (this.decorators[x, z] != null) {
				this.decorators[x, z].transform.position = pos * .5f + new Vector3(-offCenterX, .05f, -offCenterZ);
			}
		}
		
		public void AddDecorator(Vector3 pos, string name, string subInfo) {
			int x = (int)pos.x;
			int z = (int)pos.z;
			// A cell holds at most one decorator; placing a new one destroys the old one.
			if (this.decorators[x, z] != null) {
				Destroy(decorators[x, z]);
			}
			
			this.decorators[x, z] = Instantiate(Resources.Load(name),
											    pos * .5f + new Vector3(-offCenterX, .05f, -offCenterZ), 
												Quaternion.identity) as GameObject;
			this.decorators[x, z].transform.eulerAngles = new Vector3(90, 0, 0);
			
			// A label is shown only for non-empty subInfo. It is parented under UI Root, not the
			// decorator, and is tied to the decorator only through the two tracking components.
			if (subInfo != null && subInfo != string.Empty) {
				GameObject go = NGUITools.AddChild(uiRoot, Resources.Load("CellLabel") as GameObject);
				go.AddComponent<AutoRemoveTrackingObj>().target = decorators[x, z];
				go.AddComponent<UIFollowTarget>().target = decorators[x, z].transform;
				UILabel label = go.transform.transform.GetChild(0).GetComponent<UILabel>();
				label.text = subInfo;
			}
		}
		
		public void AddObstacle(Vector3 pos) {
			// Obstacles are shown only by tinting the cell outline; no object is spawned.
			surfaces[(int)pos.x, (int)pos.z].renderer.material.color = Color.red;
		}
		
		public void Reset(Vector3 pos) {
			int x = (int)pos.x;
			int z = (int)pos.z;
			// Restores the outline to its height above pos, undoing any lift from AddRockCube.
			surfaces[x, z].transform.position = pos * .5f + new Vector3(-offCenterX, .03f, -offCenterZ);
			// The components are written on a 0–255 scale and divided by 255 into Unity's 0–1
			// range.
			surfaces[x, z].renderer.material.color = new Color(30, 24, 103, 255) / 255.0f;
			if (this.decorators[x, z] != null) {
				Destroy(decorators[x, z]);
			}
		}

		public void Callback(ActionType action, params object[] cookie) {
			this.mediatorCallback.Callback(action, cookie);
		}
		
		#region Cleanup
		private void OnDestroy()
		{
			// Drops references so the destroyed view does not keep the grids or callback alive.
			this.mediatorCallback = null;
			this.environment = null;
			this.surfaces = null;
			this.decorators = null;
		}
		#endregion
	}
}
