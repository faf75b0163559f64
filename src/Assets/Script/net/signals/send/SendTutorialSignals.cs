/*
 * Tutorial signals in Send and On pairs: each Send signal takes one int and each On signal carries
 * one ISFSObject, so the int is the only data a request dispatch passes.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.net;
using rot.net.model.send;

public class SendTutorialSelectLeaderSignal : Signal<int>
{

}

public class OnTutorialSelectLeaderSignal : Signal<ISFSObject>
{

}

public class SendTutorialUpdateProgressSignal : Signal<int>
{

}

public class OnTutorialUpdateProgressSignal : Signal<ISFSObject>
{

}

public class SendTutorialPrepareDataSignal : Signal<int>
{

}

public class OnTutorialPrepareDataSignal : Signal<ISFSObject>
{

}
