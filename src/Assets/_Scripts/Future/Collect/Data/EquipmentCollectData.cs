/*
 * Represents one owned piece of equipment and its links, by collection ID, to a hero and to gems.
 * The user collection is fetched from Service on first use unless it was set, and each link is
 * checked against it, so a hero or gem that is no longer found reads back as -1. GetEquipmentData
 * uses the custom config ID when one was set, otherwise the one stored for this collectID.
 */
using UnityEngine;
using drataTo.Utils.Core;

public class EquipmentCollectData : ICollectData
{
    rot.net.EquipmentConfigId customConfigId;
    UserCollectData userCollectData;
    /// <summary>
    /// Each entry is a gem collection ID, or -1 for empty. The array starts with no sockets, so the
    /// gem methods do nothing until a sized array is assigned.
    /// </summary>
    public int[] sockets = new int[] {};
    private int heroUse = -1;

    public int collectID { get; set; }

    public int ID { get; set; }

    /// <summary>
    /// enchancment level
    /// </summary>
    public int enhanceLv { get; set; }

    public int enhanceExp { get; set; }

    public CollectType collectType { get { return CollectType.EQUIPMENT;} set{} }

    public EquipmentCollectData() { }

    public void SetCustomConfigId( rot.net.EquipmentConfigId custom )
    {
        customConfigId = custom;
    }

    public void SetCustomConfigId( int id )
    {
        ID = id;
        SetCustomConfigId( Service.Get<ConfigManager>().GetIEquipmentConfig().GetEquipmentConfigId( id ) );
    }

    public void Init( int collectID )
    {
        this.collectID = collectID;
    }

    public UserCollectData UserCollectData 
    { 
        get 
        {
            if( userCollectData == null ) {
                userCollectData = Service.Get<UserCollectData>();
            }
            return userCollectData;
        }
        set
        {
            userCollectData = value;
        }
    }

    public EquipmentData GetEquipmentData(  )
    {
        rot.net.EquipmentConfigId config = null;
        if( customConfigId != null ) {
            config = customConfigId;
        } else {
            config = this.UserCollectData.GetEquipmentConfigId( this.collectID );
        }
        EquipmentData data = new EquipmentData(config, this.collectID, this.enhanceLv );
        data.SetGem( this.sockets );
        return data;
    }

    /// <summary>
    /// Gets the current hero used, -1 is nothing
    /// </summary>
    public int GetCurrentHeroUse()
    {
        // An invalid hero is cleared in place, so after a hero leaves the collection it is never
        // reported again.
        bool validate = IsValidateHeroUse( heroUse );
        if( !validate ) {
            heroUse = -1;
        }
        return heroUse;
    }

    /// <summary>
    /// Sets the hero using this equipment
    /// </summary>
    /// <param name="heroCollectID">Hero collect ID.</param>
    public void SetHeroUse( int heroCollectID, bool validate = true )
    {
        bool canSet = validate ? IsValidateHeroUse( heroCollectID ) : true;
        // -1 always passes, so the link can be cleared even though -1 is not a hero. With validate
        // false, any ID is stored without a check.
        if( canSet || heroCollectID == -1 ) {
            heroUse = heroCollectID;
        }
    }

    public int GetCurrentGemAdded( int socketIndex = 0 )
    {
        if( !HasSocket( socketIndex) ){
            return -1;
        }

        // This clears itself in the same way: a gem that is missing from the collection is
        // overwritten with -1 in its socket.
        if( !IsValidGem( sockets[socketIndex] ) ) {
            sockets[socketIndex] = -1;
        }
        return sockets[socketIndex];
    }

    public bool HasGem( )
    {
        bool ret = false;
        for( int i = 0; i < this.sockets.Length; ++i ) {
            if( GetCurrentGemAdded( i ) != -1 ) {
                ret = true;
            }
        }
        return ret;
    }

    public void AddGem( int gemCollectID, int socketIndex = 0, bool validate = true )
    {
        bool canSet = validate ? IsValidGem( gemCollectID ) : true;
        if( canSet || gemCollectID == -1 ) {

            // An index at or past the socket count is ignored without error.
            if( socketIndex < sockets.Length ) {
                sockets[socketIndex] = gemCollectID;
            }
        }

    }

    public bool HasSocket( int socketIndex = 0 )
    {
        return sockets != null && sockets.Length > socketIndex;
    }

    private bool IsValidateHeroUse( int heroCollectID )
    {
        return this.UserCollectData.GetHeroCollectData( heroCollectID ) != null;
    }

    private bool IsValidGem( int gemCollectID )
    {
        return this.UserCollectData.GetGemCollectData( gemCollectID ) != null;
    }
}
