/*
 * Drives a SmartFoxServer (Sfs2X) client session for the game: it logs in and sends game requests
 * through the inherited Connector members. The constructor subscribes private handlers to the base
 * connection, login and ping events, and registers error-message templates. The login methods all
 * write shared fields (id, pwd, token, socialNetwork, loginMode, userDataSource,
 * userDataSourceSelected, action), then call the parameterless Login. That method packs the fields
 * into an SFSObject and sends a LoginRequest, but only while connectionSuccess is true. That flag
 * is set by the connection event and cleared when the connection is lost. The remaining methods
 * build or receive a request object and hand it to SendExtensionRequest unchanged.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Logging;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using Sfs2X.Util;
using System;
using Assets.Scripts.net;
using drataTo.Utils.Core;
using rot.main.datamanager;
using drataTo.Utils.Diagnostics;
using rot.net.model.send;

namespace rot.net
{
using Logger = drataTo.Utils.Diagnostics.Logger;
	public class ROTConnector : Connector
	{
		/// <summary>
		/// Set only by HandleOnConnectionEvent and cleared by HandleOnConnectionLostEvent. When
		/// false, Login logs and sends nothing, so no login can go out before a successful
		/// connection event or after a lost one.
		/// </summary>
		private bool connectionSuccess;

		/// <summary>
		/// Starts empty rather than null because Login calls pwd.ToUpper(). A password passed as
		/// null through any setter would throw there, so callers must pass an empty string instead.
		/// </summary>
		private string pwd = string.Empty;
		
		/// <summary>
		/// Null by default. Login adds the "token" key only when this is non-null, so null omits
		/// the key. The empty string that GuestLogin stores is still sent as an empty value.
		/// </summary>
		private string token;
		
		/// <summary>
		/// Same null-omits, empty-is-sent rule as token. Holds the SocialNetwork enum name when set
		/// by ReadSocialUserDataOutGame.
		/// </summary>
		private string socialNetwork;
		
		/// <summary>
		/// Follows the same rule as token: null leaves "userDataSource" out of the login
		/// parameters.
		/// </summary>
		private string userDataSource;
		
		/// <summary>
		/// Unlike the string fields, this is sent on every login, defaulting to false.
		/// </summary>
		private bool userDataSourceSelected;
		
		private float timeFetch;
		
		/// <summary>
		/// Hidden from the Unity inspector although public. When it is still empty at login time,
		/// Login substitutes SystemInfo.deviceUniqueIdentifier as the user name, so a plain device
		/// login needs no name.
		/// </summary>
		[HideInInspector]
		public string id = string.Empty;
        public bool overrideDefaultServer = true;
		/// <summary>
		/// Upper-cased and sent under the "permission" key, e.g. "standard" goes out as "STANDARD".
		/// </summary>
		public string profile = "standard";
		/// <summary>
		/// Enum.GetName yields the same text that LoginMode.Guest.ToString() gives elsewhere in
		/// this class. Both the initial value and later assignments therefore produce the same
		/// string form.
		/// </summary>
		private string loginMode = Enum.GetName(typeof(LoginMode), LoginMode.Guest);

		/// <summary>
		/// Defaults to the Login action. The two ReadXxxOutGame methods switch it to ReadUserData;
		/// only GuestLogin and the eight-argument Login set it back. Login(user, pwd) and SetParams
		/// leave whatever action was last stored.
		/// </summary>
		private string action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.Login);
		
		public float fetchServerTimeout = 5.0f;
		
		/// <summary>
		/// Subscribes the handlers once per instance; no unsubscription appears in this class. The
		/// error templates are registered here so they exist before any connect or login reply can
		/// arrive.
		/// </summary>
		public ROTConnector()
		{
			OnConnectionEvent += HandleOnConnectionEvent;
			OnLoginEvent += HandleOnLoginEvent;
			OnLoginErrorEvent += HandleOnLoginErrorEvent;
			OnConnectionLostEvent += HandleOnConnectionLostEvent;
			OnPingPongEvent += HandleOnPingpongEvent;

			setupErrorCodes();
		}
		
		
		/// <summary>
		/// For every ErrorCode member, registers a template with SFSErrorCodes under the member's
		/// integer value. The template is the member name followed by ": '{0}'". For example, a
		/// member Foo with value 7 makes error code 7 read "Foo: '&lt;first error parameter&gt;'"
		/// instead of the client's default text.
		/// </summary>
		private void setupErrorCodes() {
			var en = Enum.GetValues(typeof(ErrorCode));
			foreach (ErrorCode ec in en)
			{
				SFSErrorCodes.SetErrorMessage((int) ec, Enum.GetName(typeof(ErrorCode), ec) + ": '{0}'");
			}
		}
		
		/// <summary>
		/// Stores the target on the inherited serverName/serverPort fields before calling the base
		/// Connect, which reads them. Login still has to wait until HandleOnConnectionEvent reports
		/// success.
		/// </summary>
		public void Connect(string serverName, int port)
		{
			this.serverName = serverName;
			this.serverPort = port;
			this.Connect();
		}

		/// <summary>
		/// Builds the login payload from the current field values and sends it as a system
		/// LoginRequest. Because every entry point funnels here, what is sent is whatever
		/// combination the last setter left in the fields.
		/// </summary>
		public void Login() {
			if (connectionSuccess) {
				ISFSObject param = new SFSObject();
				// Application.platform is a RuntimePlatform enum, so the value is its member name,
				// e.g. "Android".
				param.PutUtfString("platform", Application.platform.ToString());
				param.PutUtfString("action", action);
				param.PutUtfString("permission", profile.ToUpper());
				// The password travels upper-cased inside the parameters under "testCode", not in
				// the LoginRequest password slot. For example, "abc" is sent as "ABC".
				param.PutUtfString("testCode", pwd.ToUpper());
				// The build version always comes from the build-config scriptable object, whatever
				// the callers pass as buildVersion.
				param.PutUtfString("buildVersion", ScriptableObjectData.buildConfigTool.bundleVersion);

				// A null field omits its key entirely, while an empty string is sent as an empty
				// value. The server may therefore see a key as absent or present-but-empty
				// depending on which setter ran last.
				if (token != null) {
					param.PutUtfString("token", token);
				}

				if (socialNetwork != null) {
					param.PutUtfString("socialNetwork", socialNetwork);
				}

				if (loginMode != null) {
					param.PutUtfString("loginMode", loginMode);
				}

				if (userDataSource != null) {
					param.PutUtfString("userDataSource", userDataSource);
				}

				param.PutBool("userDataSourceSelected", userDataSourceSelected);

				// An empty id falls back to the hardware identifier; any non-empty id, including a
				// social user name, is used as given.
				var deviceUniqueIdentifiser = (id == string.Empty) ? SystemInfo.deviceUniqueIdentifier : id;
                // The LoginRequest password argument is always empty; credentials and mode all
                // travel in param. The zone comes from the inherited field.
                this.SendSystemRequest(new LoginRequest(deviceUniqueIdentifiser, string.Empty, zone, param));

                Service.Get<Logger>().DebugFormat("Do Login");
			}
			else
			{
				// The failure path only logs: there is no retry and no event, so the caller must
				// reconnect and call Login again.
				DLog.Log("Connection is unsuccessful, cannot login");
			}
		}

		/// <summary>
		/// Switches to a social-network read of user data. It replaces every login field, including
		/// token with the given access token, and sets action to ReadUserData before logging in at
		/// once. That action stays stored for any later Login(user, pwd) until GuestLogin or the
		/// eight-argument Login resets it.
		/// </summary>
		public void ReadSocialUserDataOutGame(string userName, string password, SocialNetwork social, string accessToken){
			this.id = userName;
			this.pwd = password;
			this.socialNetwork = social.ToString();
			this.userDataSource = string.Empty;
			this.userDataSourceSelected = false;
			this.token = accessToken;
			this.loginMode = LoginMode.SocialNetwork.ToString();
			this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.ReadUserData);

			// Logs only the user name and network; the password and access token are not written
			// to the log.
			DLog.Log("Read User Data out game: username: " + userName + " social: " + social);
			this.Login ();
		}

		/// <summary>
		/// Guest variant of the read-user-data login. It does not touch token, so a token left by
		/// an earlier social call is still sent with this request.
		/// </summary>
		public void ReadGuestUserDataOutGame(string userName, string password){
			this.id = userName;
			this.pwd = password;
			this.socialNetwork = string.Empty;
			this.userDataSource = string.Empty;
			this.userDataSourceSelected = false;
			this.loginMode = LoginMode.Guest.ToString();
			this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.ReadUserData);
			this.Login ();
		}
		
		/// <summary>
		/// Changes only id and pwd. Mode, token, network, data source and action keep the values
		/// from the previous setter or the field defaults.
		/// </summary>
		public void Login(string userName, string password)
		{
			id = userName;
			pwd = password;
			Login();
		}
		
		/// <summary>
		/// Calls the Sfs2X lag monitor with enabled set to true, using the given interval and queue
		/// size. Ping results reach HandleOnPingpongEvent, which the constructor subscribed to
		/// OnPingPongEvent.
		/// </summary>
		public void EnableLagMonitor(int interval, int queueSize)
		{
			smartFox.EnableLagMonitor(true, interval, queueSize);
			DLog.Log("enable");
		}

		/// <summary>
		/// Resets the session to a plain guest login with action Login. It stores empty strings,
		/// not nulls, so "token", "socialNetwork", "loginMode" and "userDataSource" are all present
		/// in the payload.
		/// </summary>
		public void GuestLogin(string userName, string password){
			this.token = string.Empty;
			this.socialNetwork = string.Empty;
			this.loginMode = LoginMode.Guest.ToString();
			this.userDataSource = string.Empty;
			this.userDataSourceSelected = false;
			this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.Login);

			this.Login (userName,password);
		}

		/// <summary>
		/// Stores every argument as given, so null arguments drop their keys from the payload. It
		/// forces action back to Login, then sends through Login(user, pwd). The buildVersion
		/// argument is not stored.
		/// </summary>
		public void Login(string username, string password, string buildVersion, string token, string socialNetwork, string loginMode, string userDataSource, bool userDataSourceSelected) {
			this.token = token;
			this.socialNetwork = socialNetwork;
			this.loginMode = loginMode;
			this.userDataSource = userDataSource;
			this.userDataSourceSelected = userDataSourceSelected;
			this.action = Enum.GetName(typeof(Assets.Scripts.net.Action), Assets.Scripts.net.Action.Login);

			this.Login (username,password);
		}
		
		/// <summary>
		/// Stores the same fields as the eight-argument Login without sending anything and without
		/// changing action. Call Login() afterwards, once connected, to send them.
		/// </summary>
		public void SetParams(string username, string password, string buildVersion, string token, string socialNetwork, string loginMode, string userDataSource, bool userDataSourceSelected) {
			this.id = username;
			this.pwd = password;
			this.token = token;
			this.socialNetwork = socialNetwork;
			this.loginMode = loginMode;
			this.userDataSource = userDataSource;
			this.userDataSourceSelected = userDataSourceSelected;
		}
		
		/// <summary>
		/// Unlike SendJoinRoomRequest, this uses the Sfs2X system JoinRoomRequest with a fixed room
		/// name rather than a game extension command.
		/// </summary>
		public void DoJoinRoom() 
		{
			var request = new JoinRoomRequest("rot.room.test");
			this.SendSystemRequest(request);
		}

		/// <summary>
		/// Clearing the flag makes later Login calls refuse until a new successful connection event
		/// arrives.
		/// </summary>
		void HandleOnConnectionLostEvent (string error)
		{
			connectionSuccess = false;
		}

		/// <summary>
		/// Shows each measured lag in the chat preview through the SignalManager service. For
		/// example, lagValue 42 dispatches the message "[FD0000]Ping: 42ms[-]" with preview type
		/// DISABLE.
		/// </summary>
		private void HandleOnPingpongEvent (int lagValue)
		{
			string lagString = string.Format ("[FD0000]Ping: {0}ms[-]", lagValue);
		
			PublicMessageObject lagObj = new PublicMessageObject ();
			lagObj.message = lagString;
			lagObj.publicMessagePreviewType = PublicMessagePreviewType.DISABLE;
			Service.Get<SignalManager>().showChatPreviewSignal.Dispatch (lagObj);
		}

		/// <summary>
		/// The only place connectionSuccess becomes true; a failed connection stores false here.
		/// </summary>
		void HandleOnConnectionEvent (bool success)
		{
			connectionSuccess = success;
		}

		/// <summary>
		/// Only logs. This class keeps no record of the logged-in user, so anything that needs the
		/// User or reply data must subscribe to OnLoginEvent itself.
		/// </summary>
		void HandleOnLoginEvent (User user, ISFSObject data)
		{
			Service.Get<Logger>().DebugFormat("login ok");
		}

		/// <summary>
		/// Only logs the code and message. connectionSuccess stays true after a rejected login, so
		/// Login can be called again on the same connection.
		/// </summary>
		void HandleOnLoginErrorEvent (int errorCode, string errorMsg)
		{
			Service.Get<Logger>().DebugFormat("login error {0} {1}", errorCode, errorMsg);
		}
		
		/// <summary>
		/// Normal and elite scenario starts share the SendScenarioStartBattle type; only the CmdId
		/// passed in distinguishes them on the wire.
		/// </summary>
		public void SendScenarioStartBattle(int scenarioId, string selectedFriendId, int selectedTeamId) {
			SendScenarioStartBattle battleSendObj = new SendScenarioStartBattle(CmdId.SCENARIO_START_BATTLE, scenarioId, selectedFriendId, selectedTeamId );
		    this.SendExtensionRequest(battleSendObj);
		}
		
		/// <summary>
		/// Wraps the caller's battle-end data with the SCENARIO_END_BATTLE command.
		/// SendScenarioEliteEndRequest uses the same wrapper type with the elite command instead.
		/// </summary>
		public void SendScenarioEndBattle(SendScenarioBattleEndObject battleEndObj) {
			SendScenarioEndBattle battleEndObjSend = new SendScenarioEndBattle(CmdId.SCENARIO_END_BATTLE, battleEndObj );
		    this.SendExtensionRequest(battleEndObjSend);
		}

		public void SendScenarioEliteStartRequest(int scenarioId, string selectedFriendId, int selectedTeamId){
			SendScenarioStartBattle battleSendObj = new SendScenarioStartBattle(CmdId.SCENARIO_ELITE_START_BATTLE, scenarioId, selectedFriendId, selectedTeamId );
		    this.SendExtensionRequest(battleSendObj);
		}

		public void SendScenarioEliteEndRequest(SendScenarioBattleEndObject battleEndObj) {
			DLog.Log("in RotConnector: send elite end request");
			SendScenarioEndBattle battleEndObjSend = new SendScenarioEndBattle(CmdId.SCENARIO_ELITE_END_BATTLE, battleEndObj );
		    this.SendExtensionRequest(battleEndObjSend) ;
		}

		/// <summary>
		/// The command name is read from the caller's object (CmdIdName) rather than from CmdId, so
		/// the caller decides which raid command is sent.
		/// </summary>
		public void SendUsingRaidTicketRequest(SendUsingRaidTicketObject raidTicketObj){
			DLog.Log("on rotConnector: send Using raid ticket request");
			SendUsingRaidTicket raidTicketObjSend = new SendUsingRaidTicket(raidTicketObj.CmdIdName, raidTicketObj.scenarioId);
			this.SendExtensionRequest(raidTicketObjSend);
		}

		/// <summary>
		/// Same pattern as the single raid-ticket request, adding the count taken from the caller's
		/// object.
		/// </summary>
		public void SendUsingMultipleRaidTicketRequest(SendUsingMultipleRaidTicketObject obj){
			var objSend = new SendUsingMultipleRaidTicket (obj.CmdIdName, obj.scenarioId, obj.count);
			this.SendExtensionRequest(objSend);
		}

		/// <summary>
		/// Wraps a free-form text message with the SYVOTO_TEST command.
		/// </summary>
		public void SendSyvotoMessage(String message){
			DLog.Log("in RotConnector: about to send message");
			SendSyvotoTestData syvotoMessage = new SendSyvotoTestData(CmdId.SYVOTO_TEST, message);
			this.SendExtensionRequest(syvotoMessage);
		}

		public void SendScenarioRevive(string battleId) {
			SendScenarioRevive reviveMessage = new SendScenarioRevive(CmdId.SCENARIO_REVIVE, battleId);
			this.SendExtensionRequest(reviveMessage);
		}
		
		public void SendDownloadRequest(string configName) {
			SendDownloadConfig req = new SendDownloadConfig(CmdId.DOWNLOAD_CONFIG, configName);
			this.SendExtensionRequest(req);
		}

		public void SendHeroAddRequest(int collectedHeroId, int positionToAdd, int teamToAdd) {
			var heroAddObj = new SendHeroAdd( CmdId.HERO_ADD, collectedHeroId, positionToAdd, teamToAdd );
		    this.SendExtensionRequest(heroAddObj);
		}
		
		public void SendHeroDismissRequest(SendHeroDismissObject heroDismissObj) {
			var dismissHero = new SendHeroDismiss( CmdId.HERO_DISMISS, heroDismissObj);
		    this.SendExtensionRequest(dismissHero);
		}
		
		public void SendHeroSwitchRequest(SendHeroSwitchObject heroSwitchObj) {
			var switchHero = new SendHeroSwitch( CmdId.HERO_SWITCH, heroSwitchObj);
		    this.SendExtensionRequest(switchHero);
		} 
		
		public void SendHeroUpdateTeamRequest(int[] collectedHeroIds, int teamToUpdate) {
			var updateTeam = new SendHeroUpdateTeam( CmdId.HERO_UPDATE_TEAM, collectedHeroIds, teamToUpdate);
		    this.SendExtensionRequest(updateTeam);
		}
		
		public void SendSellHeroRequest(int[] collectedHeroIds) {
			// These hero constructors take the command as CmdId.X.ToString(), while the ones above
			// take the CmdId value itself. New requests must match the constructor form their type
			// expects.
			var updateTeam = new SendSellHero( CmdId.HERO_SELL.ToString(), collectedHeroIds);
		    this.SendExtensionRequest(updateTeam);
		} 
		
		public void SendCombineHeroRequest(int[] collectedHeroIds) {
			var updateTeam = new SendCombineHero( CmdId.HERO_COMBINE.ToString(), collectedHeroIds);
		    this.SendExtensionRequest(updateTeam);
		} 
		
		/// <summary>
		/// Equip and unequip pass a caller-built request object straight through, so the caller is
		/// responsible for its command and contents.
		/// </summary>
		public void SendHeroUnequipItem(SendHeroUnequipItem param) {
		    this.SendExtensionRequest(param);
		} 
		
		public void SendHeroEquipItem(SendHeroEquipItem param) {
		    this.SendExtensionRequest(param);
		} 
		
		public void SendHeroUpgradeRequest(int collectedHeroId, int [] materialCollectedHeroIds) {
			// The argument order differs from the neighbouring requests: the hero ids come first
			// and the command string last.
			var updateTeam = new SendHeroUpgrade( collectedHeroId, materialCollectedHeroIds, CmdId.HERO_UPGRADE.ToString());
		    this.SendExtensionRequest(updateTeam);
		} 

		public void SendTeamSelectRequest(int teamId) {
			var sendTeamSelect = new SendTeamSelect( teamId, CmdId.TEAM_SELECT.ToString());
			this.SendExtensionRequest(sendTeamSelect);
		}
		
		/// <summary>
		/// No command id is passed here; SendEquipmentSell is built from the ids alone.
		/// </summary>
		public void SendEquipmentSellRequest(int[] collectedEquipmentIds) {
			var updateTeam = new SendEquipmentSell( collectedEquipmentIds );
		    this.SendExtensionRequest(updateTeam);
		} 
		
		public void SendGetSwitchMates() {
			var updateTeam = new SendSwitchMates( CmdId.SWITCH_MATES.ToString() );
		    this.SendExtensionRequest(updateTeam);
		}

		public void SendTowerStart(SendTowerStart send) {
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Tower and PvP end requests take (result, battleId, elapsedFrames), while
		/// SendMineEndAttackRequest takes (battleId, result, elapsedFrames). Keep the order
		/// straight when adding similar calls.
		/// </summary>
		public void SendTowerEndRequest(bool result, string battleId, int elapsedFrames) {
			SendTowerEnd send = new SendTowerEnd(result, battleId, elapsedFrames);
			this.SendExtensionRequest(send);
		}

		public void SendTowerAcquireHeroRequest(int towerId){
			SendTowerAcquireHero send = new SendTowerAcquireHero(towerId);
			this.SendExtensionRequest(send);
		}

		public void SendPvpFindOpponentRequest(){
			// Fully qualified with model.send even though that namespace is imported at the top.
			// Later methods follow the same form.
			model.send.SendPvpFindOpponents send = new model.send.SendPvpFindOpponents();
			this.SendExtensionRequest(send);
		}

		public void SendPvpStartRequest(string opponentId){
			model.send.SendPvpStart send = new model.send.SendPvpStart(opponentId);
			this.SendExtensionRequest(send);
		}

		public void SendPvpEndRequest(bool result, string battleId, int elapsedFrames){
			model.send.SendPvpEnd send = new model.send.SendPvpEnd(result, battleId, elapsedFrames);
			this.SendExtensionRequest(send);
		}

		public void SendUpdateFormationIdRequest(model.send.SendChangeFormation send){
			this.SendExtensionRequest(send);
		}

		public void SendGetLeaderBoardRequest(){
			model.send.SendGetLeaderBoard send = new model.send.SendGetLeaderBoard();
			this.SendExtensionRequest(send);
		}

		public void SendReadMessageRequest(int messageId){
			model.send.SendReadMessage send = new model.send.SendReadMessage(messageId);
			this.SendExtensionRequest(send);
		}

		public void SendAchievementUpdateMetricRequest(int metricId, int value) {
			model.send.SendAchievementUpdateMetric send = new model.send.SendAchievementUpdateMetric(metricId, value);
			this.SendExtensionRequest(send);
		}

		public void SendAchievementClaimRequest(int achievementId) {
			model.send.SendAchievementClaim send = new model.send.SendAchievementClaim(achievementId);
			this.SendExtensionRequest(send);
		}

		public void SendMerchantBuyItemRequest(int itemId){
			model.send.SendMerchantBuyItemData send = new model.send.SendMerchantBuyItemData(itemId);
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Converts the caller's shop data into the wire request type rather than passing it
		/// through.
		/// </summary>
		public void SendChestShopBuyRequest(ChestShopBuyRequestData data){
			model.send.SendChestShopBuyData send = new model.send.SendChestShopBuyData(data);
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Mining start, like the other methods that accept a model.send object, relays the
		/// caller's object without inspecting it.
		/// </summary>
		public void SendMiningStartRequest(model.send.SendMiningStart send){
			this.SendExtensionRequest(send);
		}

		public void SendMiningClaimRewardRequest(int mineId){
			model.send.SendMiningClaimReward send = new model.send.SendMiningClaimReward(mineId);
			this.SendExtensionRequest(send);
		}

		public void SendSearchTargetMineRequest(){
			model.send.SendSearchTargetMine send = new model.send.SendSearchTargetMine();
			this.SendExtensionRequest(send);
		}

		public void SendMineStartAttackRequest(string sessionId){
			model.send.SendMineStartAttack send = new model.send.SendMineStartAttack(sessionId);
			this.SendExtensionRequest(send);
		}

		public void SendMineEndAttackRequest(string battleId, bool result, int elapsedFrames){
			model.send.SendMineEndAttack send = new model.send.SendMineEndAttack(battleId, result, elapsedFrames);
			this.SendExtensionRequest(send);
		}

		public void SendMiningFinishUpdateTeamMemberRequest(int mineId, int[] teamMembers){
			model.send.SendMiningFinishUpdateTeamMember send = new model.send.SendMiningFinishUpdateTeamMember(mineId, teamMembers);
			this.SendExtensionRequest(send);
		}

		public void SendMiningReadDefenseRecordRequest(int recordId){
			model.send.SendMiningReadDefenseRecord send = new model.send.SendMiningReadDefenseRecord(recordId);
			this.SendExtensionRequest(send);
		}

		public void SendBuyItemRequest(model.send.SendBuyItem send){
			this.SendExtensionRequest(send);
		}

		public void SendTutorialSelectLeaderRequest(int configHeroId){
			model.send.SendTutorialSelectLeader send = new model.send.SendTutorialSelectLeader(configHeroId);
			this.SendExtensionRequest(send);
		}

		public void SendTutorialUpdateProgressRequest(int step){
			model.send.SendTutorialUpdateProgress send = new model.send.SendTutorialUpdateProgress(step);
			this.SendExtensionRequest(send);
		}

		public void SendTutorialPrepareDataRequest(int step){
			model.send.SendTutorialPrepareData send = new model.send.SendTutorialPrepareData(step);
			this.SendExtensionRequest(send);
		}

		public void SendFriendRequest(string toUserId){
			model.send.SendFriendRequest send = new model.send.SendFriendRequest(toUserId);
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Accept and decline share one request; the boolean chooses the answer for the given
		/// sender.
		/// </summary>
		public void SendResponseFriendRequest(bool accept, string fromUserId){
			model.send.SendResposeFriendRequest send = new model.send.SendResposeFriendRequest(accept, fromUserId);
			this.SendExtensionRequest(send);
		}

		public void SendUnfriendRequest(string friendId){
			model.send.SendUnfriend send = new model.send.SendUnfriend(friendId);
			this.SendExtensionRequest(send);
		}

		public void SendCloverTo(string friendId){
			model.send.SendClover send = new model.send.SendClover(friendId);
			this.SendExtensionRequest(send);
		}

		public void SendSuggestFriendRequest(){
			model.send.SendSuggestFriend send = new model.send.SendSuggestFriend();
			this.SendExtensionRequest(send);
		}

		public void SendSearchUserRequest(string displayName){
			model.send.SendSearchUser send = new model.send.SendSearchUser(displayName);
			this.SendExtensionRequest(send);
		}

		public void SendReadUserDetailInfoRequest(string userId){
			model.send.SendReadUserDetailInfo send = new model.send.SendReadUserDetailInfo(userId);
			this.SendExtensionRequest(send);
		}

		public void SendReadHeroBookRequest(int[] configHeroIds){
			model.send.SendReadHeroBook send = new model.send.SendReadHeroBook(configHeroIds);
			this.SendExtensionRequest(send);
		}

		public void SendClaimLevelUpGiftEventRequest(int giftId){
			model.send.SendClaimLevelUpGiftEvent send = new model.send.SendClaimLevelUpGiftEvent(giftId);
			this.SendExtensionRequest(send);
		}

		public void SendClaimNewbieGiftRequest(int giftId){
			model.send.SendClaimNewbieGift send = new model.send.SendClaimNewbieGift(giftId);
			this.SendExtensionRequest(send);
		}

		public void SendClaimCheckInGiftRequest(int giftId){
			model.send.SendClaimCheckInGift send = new model.send.SendClaimCheckInGift(giftId);
			this.SendExtensionRequest(send);
		}

		public void SendClaimFreeKeyRequest(){
			model.send.SendClaimFreeKey send = new model.send.SendClaimFreeKey();
			this.SendExtensionRequest(send);
		}

		public void SendChangeDisplayNameRequest(string newName){
			model.send.SendChangeDisplayName send = new model.send.SendChangeDisplayName(newName);
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// roomToLeave defaults to null, letting callers join without naming a room to leave. The
		/// room change goes through the game extension, not the Sfs2X system JoinRoomRequest used
		/// by DoJoinRoom.
		/// </summary>
		public void SendJoinRoomRequest(string roomToJoin, string roomToLeave = null){
			model.send.SendJoinRoom send = new model.send.SendJoinRoom(roomToJoin, roomToLeave);
			this.SendExtensionRequest(send);
		}

		public void SendLeaveRoomRequest(string roomToLeave){
			model.send.SendLeaveRoom send = new model.send.SendLeaveRoom(roomToLeave);
			this.SendExtensionRequest(send);
		}

		public void SendPublicMessageRequest(model.send.SendPublicMessage send){
			this.SendExtensionRequest(send);
		}

		public void SendRoomListRequest(){
			model.send.SendRoomList send = new model.send.SendRoomList();
			this.SendExtensionRequest(send);
		}

		public void SendEquipmentEnhanceRequest(int collectEquipmentId) {
			model.send.SendEquipmentEnhance send = new model.send.SendEquipmentEnhance(collectEquipmentId);
			this.SendExtensionRequest(send);
		}

		public void SendHeroRankUpRequest(int collectHeroId){
			model.send.SendHeroRankUp send = new model.send.SendHeroRankUp(collectHeroId);
			this.SendExtensionRequest(send);
		}

		public void SendEquipmentRankUpRequest(int collectEquipmentId){
			model.send.SendEquipmentRankUp send = new model.send.SendEquipmentRankUp(collectEquipmentId);
			this.SendExtensionRequest(send);
		}

		public void SendPvpEnhanceFormationRequest(int formationConfigId){
			model.send.SendPvpEnhanceFormation send = new model.send.SendPvpEnhanceFormation(formationConfigId);
			this.SendExtensionRequest(send);
		}

		public void SendResetCrusadeRequest(){
			model.send.SendResetCrusade send = new model.send.SendResetCrusade();
			this.SendExtensionRequest(send);
		}

		public void SendStartCrusadeRequest(int nodeId){
			model.send.SendStartCrusade send = new model.send.SendStartCrusade(nodeId);
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Crusade start and treasure take only a node id, but the end request is built by the
		/// caller and passed through unchanged.
		/// </summary>
		public void SendEndCrusadeRequest(model.send.SendEndCrusade send){
			this.SendExtensionRequest(send);
		}

		public void SendOpenCrusadeTreasureRequest(int nodeId){
			model.send.SendOpenCrusadeTreasure send = new model.send.SendOpenCrusadeTreasure(nodeId);
			this.SendExtensionRequest(send);
		}

		public void SendUpdateQuestMetricRequest(model.send.SendUpdateQuestMetric send){
			this.SendExtensionRequest(send);
		}

		public void SendClaimQuestRewardRequest(int questId){
			model.send.SendClaimQuestReward send = new model.send.SendClaimQuestReward(questId);
			this.SendExtensionRequest(send);
		}

		public void SendClaimQuestSerialRewardRequest(int questSerialId){
			model.send.SendClaimQuestSerialReward send = new model.send.SendClaimQuestSerialReward(questSerialId);
			this.SendExtensionRequest(send);
		}

		public void SendRedeemGiftCodeRequest(string code){
			model.send.SendRedeemGiftCode send = new model.send.SendRedeemGiftCode(code);
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// The purchase-success payload is assembled by the caller; this method only forwards it.
		/// </summary>
		public void SendIapSuccessRequest(model.send.SendIapSuccess send){
			this.SendExtensionRequest(send);
		}

		public void SendClaimMonthlyGemDailyRewardRequest(){
			model.send.SendClaimMonthlyGemDailyReward send = new model.send.SendClaimMonthlyGemDailyReward();
			this.SendExtensionRequest(send);
		}

		public void SendSlotMachineDoSpinRequest(){
			model.send.SendSlotMachineDoSpin send = new model.send.SendSlotMachineDoSpin();
			this.SendExtensionRequest(send);
		}

		public void SendSlotMachineResetOngoingSessionRequest(){
			model.send.SendSlotMachineResetOngoingSession send = new model.send.SendSlotMachineResetOngoingSession();
			this.SendExtensionRequest(send);
		}

		public void SendSlotMachinePeriodRequest(){
			model.send.SendSlotMachinePeriod send = new model.send.SendSlotMachinePeriod();
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// The daily boss and defense mode requests all forward caller-built objects without any
		/// checks here.
		/// </summary>
		public void SendDailyBossStartBattleRequest(model.send.SendDailyBossStartBattle send){
			this.SendExtensionRequest(send);
		}

		public void SendDailyBossEndBattleRequest(model.send.SendDailyBossEndBattle send){
			this.SendExtensionRequest(send);
		}

		public void SendDailyBossReviveRequest(model.send.SendDailyBossRevive send){
			this.SendExtensionRequest(send);
		}

		public void SendDefenseModeStartBattleRequest(model.send.SendDefenseModeStartBattle send){
			this.SendExtensionRequest(send);
		}

		public void SendDefenseModeEndBattleRequest(model.send.SendDefenseModeEndBattle send){
			this.SendExtensionRequest(send);
		}

		public void SendDefenseModeKillMonsterRequest(model.send.SendDefenseModeKillMonster send){
			this.SendExtensionRequest(send);
		}

		public void SendDefenseModeUseSkillRequest(model.send.SendDefenseModeUseSkill send){
			this.SendExtensionRequest(send);
		}

		public void SendScrollSummoningRequest(int scrollCollectedId){
			model.send.SendScrollSummoning send = new model.send.SendScrollSummoning(scrollCollectedId);
			this.SendExtensionRequest(send);
		}

		public void SendClaimScenarioStarChestRequest(int chestId){
			model.send.SendClaimScenarioStarChest send = new model.send.SendClaimScenarioStarChest(chestId);
			this.SendExtensionRequest(send);
		}

		public void SendScenarioClearEventClaimRewardRequest(int rewardId){
			model.send.SendScenarioClearEventClaimReward send = new model.send.SendScenarioClearEventClaimReward(rewardId);
			this.SendExtensionRequest(send);
		}

		public void SendGuildCreateRequest(model.send.SendGuildCreate send){
			this.SendExtensionRequest(send);
		}

		public void SendGuildSuggestRequest(model.send.SendGuildSuggest send){
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Guild search and name check each wrap a single string in their request type.
		/// </summary>
		public void SendGuildSearchRequest(string keyword){
			model.send.SendGuildSearch send = new model.send.SendGuildSearch(keyword);
			this.SendExtensionRequest(send);
		}


		public void SendGuildNameCheckRequest(string name){
			model.send.SendGuildNameCheck send = new model.send.SendGuildNameCheck(name);
			this.SendExtensionRequest(send);
		}

		public void SendGuildSendJoiningRequest(int guildId){
			model.send.SendGuildSendJoiningRequest send = new model.send.SendGuildSendJoiningRequest(guildId);
			this.SendExtensionRequest(send);
		}

		public void SendCancelGuildJoiningRequest(string requestId){
			model.send.SendCancelGuildJoining send = new model.send.SendCancelGuildJoining(requestId);
			this.SendExtensionRequest(send);
		}

		public void SendRespondGuildJoiningRequest(string requestId, bool accepted){
			model.send.SendRespondGuildJoining send = new model.send.SendRespondGuildJoining(requestId, accepted);
			this.SendExtensionRequest(send);
		}

		public void SendJoinGuildRequest(int guildId){
			model.send.SendJoinGuild send = new model.send.SendJoinGuild(guildId);
			this.SendExtensionRequest(send);
		}

		public void SendLeaveGuildRequest(model.send.SendLeaveGuild send){
			this.SendExtensionRequest(send);
		}

		public void SendEditGuildInfoRequest(model.send.SendEditGuildInfo send){
			this.SendExtensionRequest(send);
		}


		public void SendKickGuildMemberRequest(string memberUserIdToKick){
			model.send.SendKickGuildMember send = new model.send.SendKickGuildMember(memberUserIdToKick);
			this.SendExtensionRequest(send);
		}

		public void SendDisbandGuildRequest(model.send.SendDisbandGuild send){
			this.SendExtensionRequest(send);
		}

		public void SendWriteGuildNoticeRequest(model.send.SendWriteGuildNotice send){
			this.SendExtensionRequest(send);
		}

		public void SendPromoteGuildMemberRequest(model.send.SendPromoteGuildMember send){
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// The donated amount is wrapped as given; no range check happens here.
		/// </summary>
		public void SendDonateGuildCoinRequest(int amount){
			model.send.SendDonateGuildCoin send = new model.send.SendDonateGuildCoin(amount);
			this.SendExtensionRequest(send);
		}

		public void SendLevelGuildUpRequest(model.send.SendLevelGuildUp send){
			this.SendExtensionRequest(send);
		}

		public void SendCheckInGuildRequest(model.send.SendCheckInGuild send){
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Hero hire and recall requests are constructed inline and sent without a local variable.
		/// </summary>
		public void SendRegisterHeroForHireRequest(int collectedHeroId){
			this.SendExtensionRequest(new model.send.SendRegisterHeroForHire(collectedHeroId));
		}

		public void SendCallHeroBackRequest(string paperId){
			this.SendExtensionRequest(new model.send.SendCallHeroBack(paperId));
		}

		public void SendGetGuildMembersDataRequest(){
			this.SendExtensionRequest(new model.send.SendGetGuildMembersData());
		}

		public void SendStartScenarioGuildBattleRequest(model.send.SendStartScenarioGuildBattle send){
			this.SendExtensionRequest(send);
		}

		public void SendEndScenarioGuildBattleRequest(model.send.SendEndScenarioGuildBattle send){
			this.SendExtensionRequest(send);
		}

		public void SendResetScenarioGuildWorldRequest(int worldConfigId){
			model.send.SendResetScenarioGuildWorld send = new model.send.SendResetScenarioGuildWorld(worldConfigId);
			this.SendExtensionRequest(send);
		}

		public void SendClaimGemAccumulationEventRewardRequest(int accumulationConfigId){
			model.send.SendClaimGemAccumulationEventReward send = new model.send.SendClaimGemAccumulationEventReward(accumulationConfigId);
			this.SendExtensionRequest(send);
		}
		
		public void SendDisassembleHeroRequest(int collectedHeroId){
			this.SendExtensionRequest(new model.send.SendDisassembleHero(collectedHeroId));
		}

		public void SendSellScrollRequest(model.send.SendSellScroll send){
			this.SendExtensionRequest(send);
		}

		public void SendExchangeReleaseNewHeroesRewardsRequest(){
			model.send.SendExchangeReleaseNewHeroesRewards send = new model.send.SendExchangeReleaseNewHeroesRewards();
			this.SendExtensionRequest(send);
		}

		public void SendStartSecondArenaBattleRequest(){
			model.send.SendStartSecondArenaBattle send = new model.send.SendStartSecondArenaBattle();
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// The second-arena end request identifies the battle by session id and a win flag, with no
		/// elapsed-frame count unlike the tower and PvP end requests.
		/// </summary>
		public void SendEndSecondArenaBattleRequest(string sessionId, bool win){
			model.send.SendEndSecondArenaBattle send = new model.send.SendEndSecondArenaBattle(sessionId, win);
			this.SendExtensionRequest(send);
		}

		public void SendClaimSecondArenaEndSeasonRewardRequest(){
			model.send.SendClaimSecondArenaEndSeasonReward send = new model.send.SendClaimSecondArenaEndSeasonReward();
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Takes the season identifier as a model.send.SeasonId value and wraps it for the
		/// leaderboard request.
		/// </summary>
		public void SendCheckOutSecondArenaLeaderBoardRequest(model.send.SeasonId seasonId){
			model.send.SendCheckOutSecondArenaLeaderBoard send = new model.send.SendCheckOutSecondArenaLeaderBoard(seasonId);
			this.SendExtensionRequest(send);
		}

		public void SendReadNewSeasonRankDownGradeNotificationRequest(model.send.SendReadNewSeasonRankDownGradeNotification send){
			this.SendExtensionRequest(send);
		}

		public void SendRandomCouponSamplingRequest(model.send.SendRandomCouponSampling send){
			this.SendExtensionRequest(send);
		}

		public void SendBindSocialAccountRequest(model.send.SendBindSocialAccount send){
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// The socket-gem insert, remove, sell, fuse and replace requests all pass the caller's
		/// object straight to SendExtensionRequest.
		/// </summary>
		public void SendInsertSocketGemToEquipmentRequest(model.send.SendInsertSocketGemToEquipment send){
			this.SendExtensionRequest(send);
		}

		public void SendRemoveSocketGemFromEquipmentRequest(model.send.SendRemoveSocketGemFromEquipment send){
			this.SendExtensionRequest(send);
		}

		public void SendSellSocketGemRequest(model.send.SendSellSocketGem send){
			this.SendExtensionRequest(send);
		}

		public void SendFuseSocketGemRequest(model.send.SendFuseSocketGem send){
			this.SendExtensionRequest(send);
		}

		public void SendReplaceSocketGemRequest(model.send.SendReplaceSocketGem send){
			this.SendExtensionRequest(send);
		}

		public void SendReadSimplifiedUserDataByYoyoTokenRequest(model.send.SendReadSimplifiedUserDataByYoyoToken send){
			this.SendExtensionRequest(send);
		}

		public void SendSecondVipDailyCheckInRequest(model.send.SendSecondVipDailyCheckIn send){
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// The method and request type both carry the name Hopscotchx, while the reset method below
		/// uses Hopscotch.
		/// </summary>
		public void SendHopscotchxRollDiceRequest(model.send.SendHopscotchxRollDice send){
			this.SendExtensionRequest(send);
		}

		public void SendHopscotchResetMapRequest(model.send.SendHopscotchResetMap send){
			this.SendExtensionRequest(send);
		}

		public void SendLockHeroRequest(model.send.SendLockHero send){
			this.SendExtensionRequest(send);
		}

		public void SendUnlockHeroRequest(model.send.SendUnlockHero send){
			this.SendExtensionRequest(send);
		}

		public void SendEnhanceHeroSkillRequest(model.send.SendEnhanceHeroSkill send){
			this.SendExtensionRequest(send);
		}

		/// <summary>
		/// Takes a SendSwithThemeRequestData built by the caller and forwards it unchanged.
		/// </summary>
		public void SendSwitchThemeRequest(SendSwithThemeRequestData send) {
			this.SendExtensionRequest(send);
		}

	}
}
