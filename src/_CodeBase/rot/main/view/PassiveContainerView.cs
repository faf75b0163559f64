/*
 * Lists the passive skills of one entity as pooled display rows in a table. Show records the
 * entity and adds its active passives. Attach signals for that entity add more, and remove signals
 * drop a matching entry. At most one passive per runtime type is kept, and after every change
 * UpdateData syncs the rows to the list.
 */
using System.Collections.Generic;
using System;
using strange.extensions.mediation.impl;
using rot.main.systems.battle;
using rot.main.components;

namespace rot.main.view
{
    public class PassiveContainerView : View
    {
        public UITable table;

        /*******************
         *
         * PIRVATE
         * = = = = =  */

        private int entityId;

        private UnityEngine.GameObject prefab;

		/// <summary>
		/// Entry i is drawn by passiveViews[i]; the view list only grows, and extra views are
		/// hidden.
		/// </summary>
		private List<thenewskill.PassiveRoutine> passiveData=new List<thenewskill.PassiveRoutine>();
		private List<PassiveDisplayView> passiveViews=new List<PassiveDisplayView>();

        /*******************
         *
         * METHODS
         * = = = = =  */

        private void Awake()
        {
            // The row prefab must be loaded here before Show or UpdateData create rows.
            prefab = UnityEngine.Resources.Load("GUIPrefabs/Ingame/PassiveDisplayView") as UnityEngine.GameObject;
        }

        public void Show(Artemis.Entity entity)
        {
            entityId = entity.Id;
			var passiveComponent=entity.GetComponent<TheNewPassiveComponent>();
			for(int i=0;i<passiveComponent.activePassiveList.Count;i++)
			{
				AddPassive(passiveComponent.activePassiveList[i]);
			}
            UpdateData();
        }

		public void OnAttachPassive(OnAttachPassiveParameters param)
		{
			if(param.target.Id==entityId)
			{
				AddPassive(param.passiveSkill);
			}
		}

		public void OnRemovePassive(OnRemovePassiveParameters param)
		{
			for(int i=0;i<passiveData.Count;i++)
			{
				// A match needs the same owner entity and the same runtime type; only the first
				// match is removed.
				if(passiveData[i].self.Id==param.passiveSkill.self.Id && passiveData[i].GetType()==param.passiveSkill.GetType())
				{
					passiveData.RemoveAt(i);
					UpdateData();
					break;
				}
			}
		}

		private void AddPassive(thenewskill.PassiveRoutine passiveSkill)
		{
			if(!HasPassive(passiveSkill.GetType()))
			{
				passiveData.Add(passiveSkill);
				UpdateData();
			}
		}

        private void UpdateData()
        {
			// Example: 3 passives and 5 rows shows rows 0-2 and hides rows 3-4; 4 passives and 2
			// rows creates rows 2 and 3.
			int dataCount = passiveData.Count > passiveViews.Count ? passiveData.Count : passiveViews.Count;

			for(int i = 0; i < dataCount; i++)
            {
				if(i < passiveData.Count)
				{
					if(i >= passiveViews.Count)
					{
						PassiveDisplayView pdv = NGUITools.AddChild(table.gameObject, prefab).GetComponent<PassiveDisplayView>();
						passiveViews.Add(pdv);
					}
					passiveViews[i].Show(passiveData[i]);
				}
				else
				{
					passiveViews[i].Hide();
				}
			}
			// Reposition lays out the rows again after their visibility changes.
			table.Reposition();
        }

		private bool HasPassive(Type passiveType)
		{
			for(int i=0;i<passiveData.Count;i++)
			{
				if(passiveData[i].GetType()==passiveType)
				{
					return true;
				}
			}
			return false;
		}
	}
}
