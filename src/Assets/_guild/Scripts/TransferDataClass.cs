/*
 * Turns a source value into a signed delta for a target attribute, working on boxed int or double
 * values. Both classes compute the same results. Plus passes the source through and Minus negates
 * it. The percent methods take vSource percent of vTarget, and MinusPercent negates the result.
 */
using UnityEngine;

/// <summary>
/// 數值增減處理class, + * 不進行處理(共用資料不進行處理)
/// </summary>
public class TransferDataWithoutMerge : AbsTransferDataParameter {

    public TransferDataWithoutMerge(AbsAbilities source, EntityAbilities target)
        : base(source, target) {

    }

    public override object Plus(object vSource, object vTarget) {
        return vSource;
    }

    public override object Minus(object vSource, object vTarget) {
        // vSource must be a boxed int or double, since any other boxed type fails the unboxing
        // cast.
        object result = (vSource is int) ? ((int)vSource) * -1 : ((double)vSource) * -1;
        return result;
    }


    public override object PlusPercent(object vSource, object vTarget) {
        // For ints the result is truncated toward zero, e.g. 10 percent of 250 gives 25 and 7
        // percent of 15 gives 1. vTarget must be boxed with the same type as vSource.
        object result = (vSource is int) ?
            (int)(((int)vTarget) * ((int)vSource / 100f))
            : ((double)vTarget) * ((double)vSource / 100);
        return result;
    }

    public override object MinusPercent(object vSource, object vTarget) {
        object result = (vSource is int) ?
            ((int)(((int)vTarget) * ((int)vSource / 100f))) * -1
            : ((double)vTarget) * ((double)vSource / 100) * -1;
        return result;
    }
}

/// <summary>
/// 數值增減處理class, + * 相關屬性需要加總(ex 蹲下增加暴擊率10%，技能降低暴擊率20%，蹲下技能會增加-10%, 蹲下技能相同數值類型會併入計算)
/// </summary>
public class TransferDataWithMerge : AbsTransferDataParameter {


    public TransferDataWithMerge(AbsAbilities source, EntityAbilities target)
        : base(source, target) {

    }

    public override object Plus(object vSource, object vTarget) {
        return vSource;
    }

    public override object Minus(object vSource, object vTarget) {
        object result = (vSource is int) ? ((int)vSource) * -1 : ((double)vSource) * -1;
        return result;
    }

    public override object PlusPercent(object vSource, object vTarget) {
        // Same arithmetic as in TransferDataWithoutMerge: 10 percent of a target of 250 gives 25.
        object result = (vSource is int) ?
            (int)(((int)vTarget) * ((int)vSource / 100f))
            : ((double)vTarget) * ((double)vSource / 100);
        return result;
    }

    public override object MinusPercent(object vSource, object vTarget) {
        object result = (vSource is int) ?
            ((int)(((int)vTarget) * ((int)vSource / 100f))) * -1
            : ((double)vTarget) * ((double)vSource / 100) * -1;
        return result;
    }
}
