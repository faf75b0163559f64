using System;
using System.Collections;
using System.Collections.Generic;
using core.drataTo.Network;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

namespace drataTo.Utils.Core
{
	// Holds the SmartFox client: connects to serverName:serverPort, pumps its events each frame
	// and turns them into plain C# events, and sends system and extension requests.
	public class Connector : MonoBehaviour
	{
		public string serverName = "127.0.0.1";
		public int serverPort = 9933;
		public string zone = "rot";

		protected SmartFox smartFox;

		public event Action<bool> OnConnectionEvent;
		public event Action<string> OnConnectionLostEvent;
		public event Action<User, ISFSObject> OnLoginEvent;
		public event Action<int, string> OnLoginErrorEvent;
		public event Action<int> OnPingPongEvent;
		public event Action<User, ArrayList> OnUserUpdateVariablesEvent;
		public event Action<Room> OnRoomJoinEvent;
		public event Action<Room, User> OnUserEnterRoomEvent;
		public event Action<Room, User> OnUserExitRoomEvent;
		public event Action<string, int, ISFSObject, long> OnExtensionResponseEvent;
		public event Action<string> OnSendRequestEvent;

		// The scene's connector serves every later scene (MainContext binds it once).
		protected virtual void Awake()
		{
			DontDestroyOnLoad(gameObject);
		}

		public void Connect()
		{
			if (smartFox != null && smartFox.IsConnected)
			{
				// already connected (e.g. a second try after a login error): go on as a fresh connection would
				if (OnConnectionEvent != null)
				{
					OnConnectionEvent(true);
				}
				return;
			}
			if (smartFox == null)
			{
				smartFox = new SmartFox();
				smartFox.AddEventListener(SFSEvent.CONNECTION, OnConnection);
				smartFox.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
				smartFox.AddEventListener(SFSEvent.LOGIN, OnLogin);
				smartFox.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
				smartFox.AddEventListener(SFSEvent.PING_PONG, OnPingPong);
				smartFox.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariablesUpdate);
				smartFox.AddEventListener(SFSEvent.ROOM_JOIN, OnRoomJoin);
				smartFox.AddEventListener(SFSEvent.USER_ENTER_ROOM, OnUserEnterRoom);
				smartFox.AddEventListener(SFSEvent.USER_EXIT_ROOM, OnUserExitRoom);
				smartFox.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
			}
			smartFox.Connect(serverName, serverPort);
		}

		public void Disconect()
		{
			if (smartFox != null && smartFox.IsConnected)
			{
				smartFox.Disconnect();
			}
		}

		public bool IsConnected()
		{
			return smartFox != null && smartFox.IsConnected;
		}

		public void SendSystemRequest(IRequest request)
		{
			smartFox.Send(request);
		}

		public void SendExtensionRequest(BaseReq request)
		{
			smartFox.Send(new ExtensionRequest(request.cmd, request.GetParams()));
			if (OnSendRequestEvent != null)
			{
				OnSendRequestEvent(request.cmd);
			}
		}

		public Dictionary<string, object> MySelfProperties()
		{
			return smartFox.MySelf.Properties;
		}

		public void DebugLog(string message)
		{
			DLog.Log(message);
		}

		protected virtual void Update()
		{
			if (smartFox != null)
			{
				smartFox.ProcessEvents();
			}
		}

		void OnConnection(BaseEvent evt)
		{
			if (OnConnectionEvent != null)
			{
				OnConnectionEvent((bool)evt.Params["success"]);
			}
		}

		void OnConnectionLost(BaseEvent evt)
		{
			if (OnConnectionLostEvent != null)
			{
				OnConnectionLostEvent(evt.Params["reason"] as string);
			}
		}

		void OnLogin(BaseEvent evt)
		{
			if (OnLoginEvent != null)
			{
				OnLoginEvent(evt.Params["user"] as User, evt.Params["data"] as ISFSObject);
			}
		}

		void OnLoginError(BaseEvent evt)
		{
			if (OnLoginErrorEvent != null)
			{
				OnLoginErrorEvent(Convert.ToInt32(evt.Params["errorCode"]), evt.Params["errorMessage"] as string);
			}
		}

		void OnPingPong(BaseEvent evt)
		{
			if (OnPingPongEvent != null)
			{
				OnPingPongEvent(Convert.ToInt32(evt.Params["lagValue"]));
			}
		}

		void OnUserVariablesUpdate(BaseEvent evt)
		{
			if (OnUserUpdateVariablesEvent != null)
			{
				ICollection changedVars = evt.Params["changedVars"] as ICollection;
				OnUserUpdateVariablesEvent(evt.Params["user"] as User, changedVars == null ? null : new ArrayList(changedVars));
			}
		}

		void OnRoomJoin(BaseEvent evt)
		{
			if (OnRoomJoinEvent != null)
			{
				OnRoomJoinEvent(evt.Params["room"] as Room);
			}
		}

		void OnUserEnterRoom(BaseEvent evt)
		{
			if (OnUserEnterRoomEvent != null)
			{
				OnUserEnterRoomEvent(evt.Params["room"] as Room, evt.Params["user"] as User);
			}
		}

		void OnUserExitRoom(BaseEvent evt)
		{
			if (OnUserExitRoomEvent != null)
			{
				OnUserExitRoomEvent(evt.Params["room"] as Room, evt.Params["user"] as User);
			}
		}

		void OnExtensionResponse(BaseEvent evt)
		{
			if (OnExtensionResponseEvent != null)
			{
				object sourceRoom = evt.Params["sourceRoom"];
				object packetId = evt.Params["packetId"];
				OnExtensionResponseEvent(evt.Params["cmd"] as string,
					sourceRoom == null ? -1 : Convert.ToInt32(sourceRoom),
					evt.Params["params"] as ISFSObject,
					packetId == null ? -1L : Convert.ToInt64(packetId));
			}
		}
	}
}
