/*
 * Gear worn by a crusade opponent hero: a config id and enhance level.
 */
namespace rot.net {
	
	public class CrusadeEquipment {
		public EquipmentConfigId configId;
		public int enhanceLevel;

		public CrusadeEquipment(){}
	}
}
