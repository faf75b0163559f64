/*
 * Represents one owned socket gem and the equipment it sits in, stored as an equipment collection
 * ID where -1 means none. GetData builds a GemData from the two IDs.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class GemCollectData : ICollectData {

    private int equipmentUse = -1;

    public int collectID { get; set; }

     public int ID { get; set; }

    public CollectType collectType { get { return CollectType.SOCKET_GEM;} set{} }

    public GemCollectData() { }

    public GemCollectData( int Id,int collectID )
    {
        Init( Id, collectID );
    }

    public void Init( int Id, int collectID )
    {
        this.collectID = collectID;
        this.ID = Id;
    }

    public GemData GetData()
    {
        return new GemData( ID, collectID );
    }

    /// <summary>
    /// Sets the equipment used
    /// </summary>
    /// <param name="equipmentCollectID">Equipment collect ID.</param>
    public void SetEquipmentUse( int equipmentCollectID, bool validate = true )
    {
        bool canSet = validate ? IsValidEquipment( equipmentCollectID ) : true;
        // -1 always passes, so the link can be cleared. Otherwise the ID must exist in the user
        // collection from Service, unless validate is false.
        if( canSet || equipmentCollectID == -1 ) {
            equipmentUse = equipmentCollectID;
        }
    }

    /// <summary>
    /// Gets the equipment used.
    /// </summary>
    /// <returns>The equipment used. if it's -1, not equipment used</returns>
    public int GetEquipmentUsed()
    {
        return equipmentUse;
    }

    public bool IsAddedToEquipment()
    {
        // Any ID above -1 counts, including 0. The stored ID is not rechecked against the
        // collection here.
        return GetEquipmentUsed() > -1;
    }

    private bool IsValidEquipment( int equipmentCollectID )
    {
        return Service.Get<UserCollectData>().GetEquipmentCollectData( equipmentCollectID ) != null;
    }
}
