/*
 * Broadcasts each status passed to AddNewStatus to On_AddNewStatus subscribers; the constructor's
 * empty handler keeps the event non-null for that call.
 */
using Artemis.Interface;

using rot.main;

namespace rot.main.components
{
	public class CharacterStatusComponent : IComponent
	{
		public event OnAddNewStatus On_AddNewStatus;
		
		public delegate void OnAddNewStatus(CharacterStatus status);
		
		public CharacterStatusComponent()
		{
			On_AddNewStatus += status =>
				{
				return;
				};
		}

		public void AddNewStatus(CharacterStatus status)
		{
			On_AddNewStatus(status);
		}
	}
}
