/*
 * Inventory entry for collected equipment that can be converted into EquipmentCollectData.
 */
namespace rot.net {
	
	public class EquipmentCollectItem : InventoryItem {
		public const int EMPTY_SLOT = -1;

		public EquipmentConfigId uncompressedConfigId;
		public int enhanceExp;
		public int enhanceLevel;
		public int[] sockets = new int[0];

		public EquipmentCollectItem(){}
		/// <summary>
		/// type is parsed by name into CollectType, so a string that is not a CollectType name
		/// throws; the sockets array is shared with the result, not copied.
		/// </summary>
		public EquipmentCollectData ToEquipmentCollectData() {
			return new EquipmentCollectData() {
				collectID = this.collectId,
				collectType = (CollectType)System.Enum.Parse(typeof(CollectType),this.type),
				enhanceExp = this.enhanceExp,
				enhanceLv = this.enhanceLevel,
				sockets = this.sockets
			};
		}
	}
}
