/*
 * Creates the elite-mode quest panel and keeps it in step with the quest manager's rules. The
 * constructor loads the panel prefab from Resources, adds it under the UI camera for the prefab's
 * layer and shows the current rules once. OnProcess pushes the rules to the view again, and
 * OnFailure forwards to the view.
 */
using Artemis.Interface;
using UnityEngine;

using rot.main.datamanager;
using rot.main.view;

namespace rot.main.components
{
	public class EliteModeQuestComponent : IComponent
	{
		private EliteModeQuestManager questManager;
		private EliteModeQuestView questView;
		
		public EliteModeQuestComponent(EliteModeQuestManager questManager)
		{
			this.questManager = questManager;
			var prefab = Resources.Load<GameObject>("GUIPrefabs/EliteModeQuestPanel");
			var uiCamera = NGUITools.FindCameraForLayer(prefab.layer).transform;
			var instantiate = NGUITools.AddChild(uiCamera.gameObject, prefab);
			
			questView = instantiate.GetComponent<EliteModeQuestView>();
			UpdateProgress();
		}
		
		//==============================================================================================================
		// ACTIONS
		//==============================================================================================================
		public void OnProcess()
		{
			UpdateProgress();
		}

		public void OnFailure()
		{
			questView.OnFailure();
		}
		
		private void UpdateProgress()
		{
			questView.OnUpdateProgress(questManager.rules);
		}
	}
}
