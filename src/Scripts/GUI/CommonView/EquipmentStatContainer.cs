/*
 * Lays out a column of property rows beside an anchor widget and fills them with equipment
 * properties and their comparison values. Init needs the rows that Awake collects. Show fills rows
 * in order and clears every row past the end of the given properties.
 */
using UnityEngine;
using rot.main.view;

public class EquipmentStatContainer : MonoBehaviour 
{	
	PropertyInfoView[] propertyInfoViews;
	UIPanel panel;
	UITable table;

	void Awake()
	{
		propertyInfoViews = GetComponentsInChildren<PropertyInfoView>();		
		panel = GetComponentInChildren<UIPanel>();
		table = GetComponentInChildren<UITable>();	
	}

	void OnEnable()
	{
		Utils.ShowPanelWithNextDepth(panel);
	}

	public void Init(UIWidget anchor)
	{
		UIWidget widget = transform.GetComponent<UIWidget>();
		widget.SetAnchor(anchor.gameObject, 0, 0, 0, 0);		
		for (int i = 0; i < propertyInfoViews.Length; i++) {
			// Each row's table is moved right to just inside the anchor, 13 units short of its
			// width.
			propertyInfoViews[i].table.transform.localPosition = new Vector3(anchor.width - 13, 0, 0);
		}		
	}
	public void Show(EquipmentPropertyInfo[] propertyInfos, int[] comparer)
	{				
		for (int i = 0; i < propertyInfoViews.Length; i++) {
			if(i < propertyInfos.Length){
				propertyInfoViews[i].SetProperty(propertyInfos[i], GetComparer(comparer, i));
			}else{
				propertyInfoViews[i].SetProperty(null, 0);
			}
		}
		table.Reposition();
	}	

	int GetComparer(int[] comparer, int index)
	{
		if(comparer != null && index < comparer.Length)
			return comparer[index];
		return 0;
	}
	
}
