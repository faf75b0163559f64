/*
 * UIWrapContent that recycles row views for the borrow list. Setup stores the borrow view and the
 * total row count, refreshes the anchors and child positions, then fills each child with
 * consecutive rows starting at 0. While scrolling, CheckUpdateItem stops recycling at either end,
 * and UpdateItem gives a recycled child the row next to its neighbour's.
 */
using rot.main.view;
using System.Collections.Generic;
using UnityEngine;

public class GuildInnWrapContent : UIWrapContent
{
    private GuildInnBorrowView inventoryView;
    /// <summary>
    /// The number of rows, not items; it bounds the bottom end in CheckUpdateItem.
    /// </summary>
    private int count;

    public virtual void Setup(GuildInnBorrowView inventoryView, List<GuildBorrowItemData> data, int count)
    {
        this.inventoryView = inventoryView;
        this.count = count;

        UIWidget panelBound = GetComponent<UIWidget>();
        panelBound.UpdateAnchors();
        ResetChildPositions();
        InitData();
    }

    private void SetActiveAllChildren()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            NGUITools.SetActive(transform.GetChild(i).gameObject, true);
        }
    }

    private void InitData()
    {
        SortBasedOnScrollMovement();
        // Child i gets row i. If there are more children than rows, the extra children get empty
        // row lists.
        for (int i = 0; i < mChildren.Count; i++)
        {
            GuildBorrowRowItemView guild = mChildren[i].GetComponent<GuildBorrowRowItemView>();
            guild.Show(inventoryView.GetRowData(i), i);
        }
        Start();
    }

    protected override void UpdateItem(Transform item, int index, UpdateItemPivot pivot)
    {
        base.UpdateItem(item, index, pivot);

        GuildBorrowRowItemView guild = item.GetComponent<GuildBorrowRowItemView>();

        int currentRow = -1;

        switch (pivot)
        {
            // top
            case UpdateItemPivot.TOP:
                // The children form a ring. A child moved to the top takes the row just above the
                // child after it, where the last index wraps to 0. Example: with 4 children, child
                // 3 moved up while child 0 shows row 5 gets row 4.
                int lastIndex = index == mChildren.Count - 1 ? 0 : index + 1;
                GuildBorrowRowItemView lastItem = mChildren[lastIndex].GetComponent<GuildBorrowRowItemView>();
                currentRow = lastItem.rowIndex - 1;
                break;
            // bot
            case UpdateItemPivot.BOTTOM:
                // A child moved to the bottom takes the row just below the child before it, where
                // index 0 wraps to the last child.
                int lastIndex2 = index == 0 ? mChildren.Count - 1 : index - 1;
                GuildBorrowRowItemView lastItem2 = mChildren[lastIndex2].GetComponent<GuildBorrowRowItemView>();
                currentRow = lastItem2.rowIndex + 1;
                break;
        }

        List<GuildBorrowItemData> data = inventoryView.GetRowData(currentRow);
        guild.Show(data, currentRow);
    }

    /// <summary>
    /// Refuses a move and sets a lock when the top neighbour already shows row 0 or the bottom
    /// neighbour shows row count - 1, so rows outside 0..count-1 are never requested. A lock in one
    /// direction keeps refusing moves in that direction until a check in the other direction passes
    /// and resets it to NONE.
    /// </summary>
    protected override bool CheckUpdateItem(int index, UpdateItemPivot pivot)
    {
        if (pivot == UpdateItemPivot.TOP)
        {
            int lastIndex = index == mChildren.Count - 1 ? 0 : index + 1;
            GuildBorrowRowItemView lastItem = mChildren[lastIndex].GetComponent<GuildBorrowRowItemView>();
            if (lastItem.rowIndex <= 0 || lockUpdateItem == LockUpdateItem.TOP)
            {
                lockUpdateItem = LockUpdateItem.TOP;
                return false;
            }
        }

        if (pivot == UpdateItemPivot.BOTTOM)
        {
            int lastIndex = index == 0 ? mChildren.Count - 1 : index - 1;
            GuildBorrowRowItemView lastItem = mChildren[lastIndex].GetComponent<GuildBorrowRowItemView>();
            if (lastItem.rowIndex >= count - 1 || lockUpdateItem == LockUpdateItem.BOTTOM)
            {
                lockUpdateItem = LockUpdateItem.BOTTOM;
                return false;
            }
        }
        lockUpdateItem = LockUpdateItem.NONE;
        return true;
    }
}
