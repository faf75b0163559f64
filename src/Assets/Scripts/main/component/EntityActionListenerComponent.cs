/*
 * Lets handlers subscribe through Add and Remove, and AwakeAction calls all of them; the
 * constructor's empty handler keeps the event non-null.
 */
using Artemis.Interface;

using rot.utils;

public class EntityActionListenerComponent : IComponent
{
	public delegate void OnCallBack(EntityAction action);
	    
	private event OnCallBack On_Callback;
    
	public EntityActionListenerComponent()
	{
		On_Callback += action =>
        {
            return;
        };
	}

	public void Add(OnCallBack onCallBack)
	{
		On_Callback += onCallBack;
	}
	
	public void Remove(OnCallBack onCallBack)
	{
		On_Callback -= onCallBack;
	}

	public void AwakeAction(EntityAction action)
	{
		On_Callback(action);
	}
}
