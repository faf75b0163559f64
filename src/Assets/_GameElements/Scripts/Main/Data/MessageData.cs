/*
 * Two list-row data types for the message screen. MessageItemData copies a network message and
 * sorts it into the draw or resources tab by its first gift's type. MessageGiftData parses a gift
 * string of the form type:value or type:value:collectID and sorts it the same way by gift kind.
 */
using System;
using UnityEngine;
using rot.net.model;
using rot.main.view;
namespace rot.main.datamanager
{
	public class MessageItemData : WrapContentData
	{
		public int id;
		public long receiveTimeInSeconds;
		public string title;
		public string content;
		public string sender;
		public ItemInfo gift;
		public MessageTabType tabType;
		
		public MessageItemData():base()
		{
			
		}

		public void MapValue(rot.net.Message mess)
		{
			this.id = mess.id;
			this.receiveTimeInSeconds = mess.receiveTime();
			this.title = mess.title;
			this.content = mess.content;
			this.sender = mess.sender;
			// Only the first gift is kept and decides the tab, so the message needs at least one
			// gift.
			this.gift = mess.gifts[0];
			// Has to run after gift is assigned, because GetTabType reads it.
			this.tabType = this.GetTabType();
		}
		
		
		private MessageTabType GetTabType()
		{
			MessageTabType messageTabType;
			switch (gift.type)
            {
                case ItemInfo.Type.RandomCoupon:
                case ItemInfo.Type.Hero:
                case ItemInfo.Type.Equipment:
                case ItemInfo.Type.SocketGem:
				{
					messageTabType = MessageTabType.DRAW;
					break;
				}
				default:
				{
					messageTabType = MessageTabType.RESOURCES;
					break;
				}
			}
			
			return messageTabType;
		}
	}
	
	
	
	public class MessageGiftData: WrapContentData
	{
		public rot.net.Message.Gift type;
		public int value;
		public int collectID;
		
		/// <summary>
		/// For example, "Hero:5:12" gives type Hero, value 5 and collectID 12, and without the
		/// third part collectID stays 0. Enum.Parse and int.Parse throw on a name or number they
		/// cannot read.
		/// </summary>
		public MessageGiftData(string data)
		{
			DLog.Log(data);
			string[] arrData = data.Split(':');
			type = (rot.net.Message.Gift)Enum.Parse(typeof(rot.net.Message.Gift), arrData[0]);
			value = int.Parse(arrData[1]);
			if(arrData.Length>2)
			{
				collectID = int.Parse(arrData[2]);
			}
		}

		public MessageTabType GetTabType()
		{
			MessageTabType messageTabType;
			switch (type)
			{
				case rot.net.Message.Gift.Hero:
				case rot.net.Message.Gift.Item:
				case rot.net.Message.Gift.RandomCoupon:
				{
					messageTabType = MessageTabType.DRAW;
					break;
				}
				default:
				{
					messageTabType = MessageTabType.RESOURCES;
					break;
				}
			}
			
			return messageTabType;
		}
	}
	
	
}
