/*
 * Runs the map editor's toolbar. Initialization instantiates the editor prefab under "UI Root" and
 * binds the popup list and the reset button. It must run before any other method, because it sets
 * every UI field. Popup changes map the item text to an ActionType and report it through
 * MediatorCallback, which must be assigned first. DisplayItemByAction does the reverse lookup to
 * select an item.
 */
using UnityEngine;
using rot.utils;
using rot.views;

namespace rot.main.view
{
	public class EditorToolView : MonoBehaviour{
		EditorUIConfig  EditorTool                    ;
        UIPopupList 	EditorToolPopuplist          ;
        UIButton    	ResetMapBtn                  ;
        ActionType      currentAction               ; 
		
		public rot.utils.ICallback MediatorCallback
        {
            get;
            set;
        }
		
		public void Initialization () {
			GameObject ui_root = GameObject.Find("UI Root");
			
			GameObject prefabs = Resources.Load("Prefabs/EditorToolView") as GameObject;
			                                                         						
			EditorTool = NGUITools.AddChild(ui_root, prefabs).GetComponent<EditorUIConfig>();
			
			EditorToolPopuplist = EditorTool.PopUpList.GetComponent<UIPopupList>();
			
			ResetMapBtn = EditorTool.ResetBtn.GetComponent<UIButton>();
			
			// NGUI binds these delegates by method name, so renaming OnUIActionTypeChange or
			// OnGUIResetMap breaks the binding.
			EditorToolPopuplist.onChange.Add(new EventDelegate(this, "OnUIActionTypeChange")); 
			ResetMapBtn.onClick.Add(new EventDelegate(this, "OnGUIResetMap")); 
		}		     
		
		/// <summary>
		/// Item texts must match these literals exactly. An unmatched value keeps the previous
		/// currentAction and still reports it, with null arguments.
		/// </summary>
		public void OnUIActionTypeChange(){
			
			if(string.Equals(EditorToolPopuplist.value, "Add hero spawn point")){                      
               currentAction = ActionType.ADD_HERO_SPAWN;          
            }
			else if(string.Equals(EditorToolPopuplist.value, "Add enemy spawn point")){
			   currentAction = ActionType.ADD_ENEMY_SPAWN;
			}
			else if(string.Equals(EditorToolPopuplist.value, "Add obstacle")){
			   currentAction = ActionType.ADD_OBSTACLE;
			}
			else if(string.Equals(EditorToolPopuplist.value, "Add hero destination")){
			   currentAction = ActionType.ADD_HERO_DES;
			}
			else if(string.Equals(EditorToolPopuplist.value, "Add trigger enemy spawn")){
			   currentAction = ActionType.ADD_TRIGGER_ENEMY;
			}
			else if(string.Equals(EditorToolPopuplist.value, "Add mystic chest spawn point")) {
				currentAction = rot.utils.ActionType.ADD_MYSTIC_CHEST_SPAWN;
			}
			else if(string.Equals(EditorToolPopuplist.value, "Clear cell")){
			   currentAction = ActionType.CLEAR_CELL;
			}
			else if(string.Equals(EditorToolPopuplist.value, "Save")){
			   currentAction = ActionType.SAVE;
			   // Save passes the map name and the model address. Load passes only the map name,
			   // and both return early so the null-argument call below is skipped.
			   MediatorCallback.Callback(currentAction, new object[]{EditorTool.MapNameInput.value, EditorTool.ModelAddress.value});
			   return; 
			}
			else if(string.Equals(EditorToolPopuplist.value, "Load")){
			   currentAction = ActionType.LOAD;
			   MediatorCallback.Callback(currentAction, new object[]{EditorTool.MapNameInput.value});
			   return;
			}
			
			MediatorCallback.Callback(currentAction, null);	
		}		
		
		public void OnGUIResetMap () {
		    currentAction = ActionType.RESET_MAP_DIMENSION;
		    // The four dimension entries go into x, y, z and w in index order. They are sent
		    // together with the model address.
		    Vector4 mapConstraint = new Vector4(EditorTool.GetMapDimension()[0], EditorTool.GetMapDimension()[1], EditorTool.GetMapDimension()[2], EditorTool.GetMapDimension()[3]);
		    MediatorCallback.Callback(currentAction, new object[]{mapConstraint, EditorTool.ModelAddress.value});	
		}
		
		public int GetTriggerWave() {
			return EditorTool.Wave;
		}
		
		public int GetRotation() {
			return EditorTool.GetRotation();
		}
		
		/// <summary>
		/// MYSTIC_CHEST_SPAWN, SAVE, LOAD and RESET_MAP_DIMENSION have no case here, so the current
		/// selection stays unchanged for them.
		/// </summary>
		public void DisplayItemByAction(ActionType action){
			switch(action){			
			    case ActionType.ADD_ENEMY_SPAWN:				   
				   DisplayItemInList("Add enemy spawn point");
				   break;
				case ActionType.ADD_HERO_DES:
				   DisplayItemInList("Add hero destination");
				   break;
				case ActionType.ADD_HERO_SPAWN:
				   DisplayItemInList("Add hero spawn point");
				   break;
				case ActionType.ADD_OBSTACLE:
				   DisplayItemInList("Add obstacle");
				   break;
				case ActionType.ADD_TRIGGER_ENEMY:
				   DisplayItemInList("Add trigger enemy spawn");
				   break;
				case ActionType.CLEAR_CELL:
				   DisplayItemInList("Clear cell");
				   break;
			}
		}
		
		/// <summary>
		/// A linear search selects the first matching item. If the item is absent, index ends equal
		/// to the item count and the indexer throws.
		/// </summary>
		private void DisplayItemInList(string item){
			int index = 0;
			foreach(string i in EditorToolPopuplist.items){
				if(string.Equals(i, item)){
					break;
				}
				index++;
			}
			EditorToolPopuplist.value = EditorToolPopuplist.items[index];
		}
		
		
		/// <summary>
		/// Removes the first matching item and then selects the first remaining one. An absent item
		/// throws here as above, and so does a list left empty after removal.
		/// </summary>
		private void DeletePopupListItem(string item){
		    int index = 0;
			foreach(string i in EditorToolPopuplist.items){
				if(string.Equals(i, item)){
					break;
				}
				index++;
			}
			EditorToolPopuplist.items.RemoveAt(index);
			EditorToolPopuplist.value = EditorToolPopuplist.items[0]; 
		}
	}
}
