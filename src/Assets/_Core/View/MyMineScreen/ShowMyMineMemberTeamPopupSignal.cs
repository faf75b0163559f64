/*
 * Declares a global-namespace signal that dispatches one ShowMyMineMemberParameter to its
 * listeners.
 */
using strange.extensions.signal.impl;

public class ShowMyMineMemberTeamPopupSignal : Signal<ShowMyMineMemberParameter>{}
