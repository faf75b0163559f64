/*
 * Declares a signal carrying a ChatGroupType, and that three-value enum, outside the namespace.
 */
using strange.extensions.signal.impl;    
namespace rot.main.signals
{
    public class ShowChatPopupSignal : Signal<ChatGroupType>{}
}
    public enum ChatGroupType
    {
        PERSONAL,
        NORMAL,
        GUILD
    }
