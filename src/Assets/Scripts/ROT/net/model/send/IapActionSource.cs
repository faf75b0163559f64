/*
 * Purchase action origins; Unknow is 0 and therefore the default value.
 */
namespace rot.net.model.send {
    public enum IapActionSource {
        Unknow,
        Old_BuyGem,
        Special_Treasure,
        Event_Package
    }
}
