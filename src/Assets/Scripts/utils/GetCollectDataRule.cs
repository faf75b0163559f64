using LitJson2;
using drataTo.Utils.Core;
using rot.config;

public class DailyBossGetHeroRule : IGetCollectDataRule
{
    public DailyBossGetHeroRule()
    {

    }
    public bool IsSuitableConditions(ICollectData collectData)
    {
        return true;
    }
}
public class DefaultGetCollectDataRule : IGetCollectDataRule
{
    public DefaultGetCollectDataRule()
    {
        
    }
    public bool IsSuitableConditions(ICollectData collectData)
    {
        return true;
    }
}
public class GetAllEquipmentWithOutUse : IGetCollectDataRule
{
    public GetAllEquipmentWithOutUse() { }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        return (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
    }
}
public class GetCombineScrollWithStarRule : DefaultGetScrollCollectDataRule
{
    public int star;
    public GetCombineScrollWithStarRule(int star)
    {
        this.star = star;
    }
    public new bool IsSuitableConditions(ICollectData collectData)
    {
        CombineScrollInfo info = (collectData as CombineScrollCollectData).GetScrollInfo();
        return base.IsSuitableConditions(collectData) && info.GetResultId(star).Count > 0 && (collectData as CombineScrollCollectData).quantity > 0;
    }
}
public class GetEquipmentCollectDataRule : IGetCollectDataRule
{
    private EquipmentType type;

    public GetEquipmentCollectDataRule(EquipmentType type)
    {
        this.type = type;
    }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        EquipmentData eData = (collectData as EquipmentCollectData).GetEquipmentData();
        bool dress = (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
        bool sameType = EquipmentTools.IsSameType(eData.GetConfigId().type, type);
        return dress && sameType;
    }
}

public class GetEquipmentEnhanceRule : IGetCollectDataRule
{
    private EquipmentType type;
    private int excepId;

    public GetEquipmentEnhanceRule(EquipmentType type, int exceptID)
    {
        this.type = type;
        excepId = exceptID;
    }
    public bool IsSuitableConditions(ICollectData collectData)
    {
        EquipmentData eData = (collectData as EquipmentCollectData).GetEquipmentData();
        bool dress = (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
        return dress && eData.GetEquipmentType() == type && collectData.collectID != excepId;
    }
}
public class GetEquipmentMaterialRule : IGetCollectDataRule
{
    public GetEquipmentMaterialRule() { }

    public bool IsSuitableConditions(ICollectData collectData)
    {
        return (collectData as EquipmentCollectData).GetEquipmentData().GetGrade() < 6 && (collectData as EquipmentCollectData).GetCurrentHeroUse() == -1;
    }
}
