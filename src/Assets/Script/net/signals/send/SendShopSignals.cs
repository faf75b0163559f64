/*
 * Shop signals: a request carrying a SendBuyItem, plus two signals that each carry one ISFSObject.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using rot.net.model.send;

public class SendBuyItemSignal : Signal<SendBuyItem>
{
}
public class OnBuyItemSignal : Signal<ISFSObject>
{
}
public class OnSecretShopAppearSignal : Signal<ISFSObject>
{
}
