using System.Collections.Generic;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

// An inventory list: ShowInventoryPoupCmd hands it the filtered, sorted items (Show); it lays them out in rows of
// GetNumChildOfRow() cards made from the row prefab at GetRowPath(). CacheShow asks for the same list again after the
// user's data changed, keeping the scroll place when isSavePoint.
public abstract class AbstractInventoryView : View
{
	public UIGrid grid;
	public UIScrollView scrollView;
	public UIWidget inventoryCenterPoint;

	[Inject]
	public ShowInventoryPopupSignal showInventoryPopupSignal { get; set; }

	public List<ICollectData> collectdata = new List<ICollectData>();
	public CollectType collectType;
	public bool isSavePoint;

	protected IGetCollectDataRule rule;
	protected CollectDataComparer comparer;
	protected List<BaseInventoryRowView> rows = new List<BaseInventoryRowView>();

	public abstract string GetRowPath();

	protected abstract int GetNumChildOfRow();

	protected abstract InventoryType GetInventoryType();

	protected abstract void OnShowInventory(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule);

	public void Show(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule, CollectDataComparer comparer)
	{
		this.collectdata = collectData ?? new List<ICollectData>();
		this.collectType = collectType;
		this.rule = rule;
		this.comparer = comparer;

		int perRow = Mathf.Max(1, GetNumChildOfRow());
		int rowCount = (this.collectdata.Count + perRow - 1) / perRow;
		GameObject parent = grid != null ? grid.gameObject : gameObject;
		while (rows.Count < rowCount)
		{
			GameObject obj = NGUITools.AddChild(parent, Resources.Load<GameObject>(GetRowPath()));
			obj.name = "row" + rows.Count;
			BaseInventoryRowView row = obj.GetComponent<BaseInventoryRowView>();
			row.Init(perRow);
			rows.Add(row);
		}
		for (int i = 0; i < rows.Count; i++)
		{
			bool used = i < rowCount;
			NGUITools.SetActive(rows[i].gameObject, used);
			if (used)
			{
				rows[i].Show(this.collectdata, i * perRow);
			}
		}
		if (grid != null)
		{
			grid.Reposition();
		}
		if (!isSavePoint && scrollView != null)
		{
			scrollView.ResetPosition();
		}
		isSavePoint = false;
		OnShowInventory(this.collectdata, collectType, rule);
	}

	public void CacheShow(bool savePoint)
	{
		isSavePoint = savePoint;
		showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(this, collectType, GetInventoryType(), rule, comparer));
	}
}
