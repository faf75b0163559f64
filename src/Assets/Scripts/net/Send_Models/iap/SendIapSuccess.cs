/*
 * Reports a completed in-app purchase under IAP_SUCCESS. One constructor records only the action
 * source and the purchase time, and it works out the store name from the running platform. The
 * other constructor copies every field of a Purchase, takes the store name from its argument and
 * recovers the source from the developer payload. GetParams sends eleven values, with the store
 * name as a string. The action source is not sent; it is only exposed through the IapActionSource
 * property.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace rot.net.model.send
{
	public class SendIapSuccess : BaseReq
	{
        public enum StoreName
        {
            Unknown,
            GooglePlay,
            AppStore
        }

        /// <summary>
        /// Maps the running platform to its store. Only Android and IPhonePlayer have entries, so
        /// any other platform resolves to Unknown in the first constructor.
        /// </summary>
        public static Dictionary<RuntimePlatform, StoreName> RuntimePlatformAndStoreNameLookUpTable;

        static SendIapSuccess() {
            RuntimePlatformAndStoreNameLookUpTable = new Dictionary<RuntimePlatform, StoreName>();
            RuntimePlatformAndStoreNameLookUpTable.Add(RuntimePlatform.Android, StoreName.GooglePlay);
            RuntimePlatformAndStoreNameLookUpTable.Add(RuntimePlatform.IPhonePlayer, StoreName.AppStore);
        }

        /// <param name="source">source.</param>
        /// <param name="purchaseTimeMilisecond">in milisecond</param>
        public SendIapSuccess(IapActionSource source, long purchaseTimeMilisecond) : base(CmdId.IAP_SUCCESS.ToString())
        {
            StoreName name;
            // The indexer throws KeyNotFoundException for an unmapped platform, and that exception
            // is caught here. For example, running in the editor gives Unknown.
            try{
                name = RuntimePlatformAndStoreNameLookUpTable[Application.platform];
            }catch(Exception){
                name = StoreName.Unknown;
            }
            
            // The other purchase fields keep their defaults, so this instance sends empty strings
            // and a purchaseState of 0.
            appStoreName = name.ToString();
            purchaseTime = purchaseTimeMilisecond;
            this.source = source;
        }

        public SendIapSuccess(Purchase purchase, StoreName storeName) : base(CmdId.IAP_SUCCESS.ToString())
        {
            itemType = purchase.ItemType;
            orderId = purchase.OrderId;
            packageName = purchase.PackageName;
            sku = purchase.Sku;
            // PurchaseTime arrives as text. A non-numeric value makes long.Parse throw
            // FormatException, which aborts construction.
            purchaseTime = long.Parse(purchase.PurchaseTime);
            purchaseState = purchase.PurchaseState;
            developerPayload = purchase.DeveloperPayload;
            token = purchase.Token;
            originalJson = purchase.OriginalJson;
            signature = purchase.Signature;
            appStoreName = storeName.ToString();

            // The action source is recovered from the developer payload instead of being passed
            // in.
            source = Utils.GetSourceFormPayload(developerPayload);
            DLog.Log("purchase time: " + purchaseTime + "  " + RotTime.GetCurrentTimeInMiliseconds());
        }

        #region setters & getters
		public string ItemType {
			get {
				return this.itemType;
			}
			set {
				itemType = value;
			}
		}
		public string OrderId {
			get {
				return this.orderId;
			}
			set {
				orderId = value;
			}
		}
		public string PackageName {
			get {
				return this.packageName;
			}
			set {
				packageName = value;
			}
		}
		public string Sku {
			get {
				return this.sku;
			}
			set {
				sku = value;
			}
		}
		public long PurchaseTime {
			get {
				return this.purchaseTime;
			}
			set {
				purchaseTime = value;
			}
		}
		public int PurchaseState {
			get {
				return this.purchaseState;
			}
			set {
				purchaseState = value;
			}
		}
		public string DeveloperPayload {
			get {
				return this.developerPayload;
			}
			set {
				developerPayload = value;
			}
		}
		public string Token {
			get {
				return this.token;
			}
			set {
				token = value;
			}
		}
		public string OriginalJson {
			get {
				return this.originalJson;
			}
			set {
				originalJson = value;
			}
		}
		public string Signature {
			get {
				return this.signature;
			}
			set {
				signature = value;
			}
		}
        /// <summary>
        /// The store is held as its enum name, so the getter parses it back. Both constructors set
        /// a valid name, but an empty or unknown string would make Enum.Parse throw
        /// ArgumentException.
        /// </summary>
        public StoreName AppStoreName {
			get {
				return (StoreName)Enum.Parse(typeof(StoreName), appStoreName);
			}
			set {
				appStoreName = value.ToString();
			}
		}
        #endregion setters & getters

		public override ISFSObject GetParams()
		{
			ISFSObject param = base.GetParams();
			param.PutUtfString("itemType", itemType);
			param.PutUtfString("orderId", orderId);
			param.PutUtfString("packageName", packageName);
			param.PutUtfString("sku", sku);
			param.PutLong("purchaseTime", purchaseTime);
			param.PutInt("purchaseState", purchaseState);
			param.PutUtfString("developerPayload", developerPayload);
			param.PutUtfString("token", token);
			param.PutUtfString("originalJson", originalJson);
			param.PutUtfString("signature", signature);
			param.PutUtfString("appStoreName", appStoreName);
			return param;
		}

        public IapActionSource IapActionSource
        {
            get
            {
                return source;
            }
        }

        /// <summary>
        /// Strings start empty rather than null, so a field left unset is sent as an empty string.
        /// </summary>
        string itemType = string.Empty;
        string orderId = string.Empty;
        string packageName = string.Empty;
        string sku = string.Empty;
        long purchaseTime;
        int purchaseState;
        string developerPayload = string.Empty;
        string token = string.Empty;
        string originalJson = string.Empty;
        string signature = string.Empty;
        string appStoreName = string.Empty;

        IapActionSource source;
    }
}
