/*
 * A request signal carrying a SendUsingMultipleRaidTicketObject, paired with an On signal that
 * carries an ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;

public class SendUseMultipleRaidTicketSignal : Signal<SendUsingMultipleRaidTicketObject> {

}

public class OnUseMultipleRaidTicketSignal : Signal<ISFSObject> {

}
