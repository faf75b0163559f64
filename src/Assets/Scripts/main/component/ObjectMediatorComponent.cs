/*
 * Base mediator holding a View; DestroyGameObject delegates to view.Destroy and can be overridden.
 */
using System;
using UnityEngine;

namespace rot.main.components
{
	public class ObjectMediatorComponent
	{
		public View view;
		
		public ObjectMediatorComponent()
		{
		}

		public virtual void DestroyGameObject()
		{
			view.Destroy();
		}
		
		public Boolean HasValidCharacterModel()
		{
			// Valid only for a CharacterView whose heroData exists and has a non-zero CharId;
			// CharacterId returns 0 otherwise.
			return (view is CharacterView) && !ReferenceEquals((view as CharacterView).heroData, null) && (view as CharacterView).heroData.CharId != 0;
		}
		
		public Int32 CharacterId()
		{
			return HasValidCharacterModel() ? (view as CharacterView).heroData.CharId : 0;
		}
	}
}
