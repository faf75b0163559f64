/*
 * Routes game events to per-entity observers. Callers register an IEventObserverMethod against a
 * GameEvent and an entity id, and NotifyEvent runs each observer registered for that pair with the
 * supplied payload. The delegate overloads wrap _OnStartAttack or _OnAttack callbacks in wrapper
 * objects keyed by delegate and reference-counted by inUsedCount, so a delegate registered
 * repeatedly reuses one wrapper that Unsubscribe can find again. The constructor makes this
 * instance the EventManagerSystem service, replacing any earlier one, and UnloadContent clears
 * every table and the static onAddEntity event.
 */
using System.Collections.Generic;
using System;
using Artemis;
using Artemis.System;
using rot.main.components;
using rot.main.skill;
using UnityEngine;

public class EventManagerSystem : EntitySystemWithTime {

	public delegate void _OnStartAttack(SkillRoutine casterSkill);
	public delegate void _OnAttack(DamageInfo damageInfo);

	public delegate void _OnAddEntity(Entity entity);
	public static event _OnAddEntity onAddEntity;

	/// <summary>
	/// Holds one wrapper per start-attack delegate, and inUsedCount counts the subscribe calls
	/// sharing it. Delegates compare equal by target and method, so two separately created
	/// delegates for the same method on the same object find the same wrapper.
	/// </summary>
	Dictionary<_OnStartAttack, ObserverOnStartAttack> mapOnStartAtkToObject = new Dictionary<_OnStartAttack, ObserverOnStartAttack>();
	Dictionary<_OnAttack, ObserverOnAttack> mapOnAttackToObject = new Dictionary<_OnAttack, ObserverOnAttack>();

	int gameEventCount;

	/// <summary>
	/// Indexed first by the GameEvent cast to int, then by entity id, and each list keeps its
	/// observers in subscription order. A GameEvent whose int value is not below gameEventCount
	/// makes the indexer throw.
	/// </summary>
	List<Dictionary<int, List<IEventObserverMethod>>> eventToSubscriberMethod;

	public EventManagerSystem():base(true)	{
		if (drataTo.Utils.Core.Service.IsSet<EventManagerSystem>()) {
			drataTo.Utils.Core.Service.Unset<EventManagerSystem>();
		}
		drataTo.Utils.Core.Service.Set<EventManagerSystem>(this);

		// Creates one table per enum name; for example, five GameEvent names give table indices 0
		// to 4.
		gameEventCount = Enum.GetNames(typeof(GameEvent)).Length;
		eventToSubscriberMethod = new List<Dictionary<int, List<IEventObserverMethod>>>();
		for (int i=0;i<gameEventCount;++i){
			eventToSubscriberMethod.Add(new Dictionary<int, List<IEventObserverMethod>>());
		}
	}

	/// <summary>
	/// A null entity is ignored. Adding the same observer twice puts it in the list twice, so it
	/// then runs twice per notification.
	/// </summary>
	public void SubscribeEvent( GameEvent gameEvent, Entity e, IEventObserverMethod eventObserverMethod){
		if (e == null) {
			return;
		}
		Dictionary<int, List<IEventObserverMethod>> mapEventObservers =  eventToSubscriberMethod[(int)gameEvent];
		if(!mapEventObservers.ContainsKey(e.Id)){
			mapEventObservers.Add(e.Id, new List<IEventObserverMethod>());
		}
		mapEventObservers[e.Id].Add(eventObserverMethod);
	}

	/// <summary>
	/// List.Remove drops only the first matching entry, so an observer added twice needs two calls
	/// to remove it.
	/// </summary>
	public void UnsubscribeEvent( GameEvent gameEvent, Entity e, IEventObserverMethod eventObserverMethod){
		if (e == null) {
			return;
		}
		Dictionary<int, List<IEventObserverMethod>> mapEventObservers =  eventToSubscriberMethod[(int)gameEvent];
		if(!mapEventObservers.ContainsKey(e.Id)){
			return;
		}
		mapEventObservers[e.Id].Remove(eventObserverMethod);
	}

	/// <summary>
	/// Empties the entity's list for every event but keeps the empty lists stored under its id.
	/// </summary>
	public void UnsubscribeEvent( Entity e ){
		Dictionary<int, List<IEventObserverMethod>> mapEventObservers;
		for ( int i=0; i<gameEventCount; ++i){
			mapEventObservers =  eventToSubscriberMethod[i];
			if(mapEventObservers.ContainsKey(e.Id))
				mapEventObservers[e.Id].Clear();
		}
	}

	/// <summary>
	/// Only the two StartSkill events accept this callback type, and any other event logs an error
	/// and subscribes nothing. Because the wrapper is found by delegate, one wrapper serves every
	/// entity that registers the same delegate.
	/// </summary>
	public void SubscribeEvent(GameEvent gameEvent, Entity e, _OnStartAttack onStartAttack ){

		switch( gameEvent ){
		case GameEvent.All_StartSkill :
		case GameEvent.SelfAsCaster_StartSkill :
			break;
		default :
			DLog.LogError("OnSelfStartAttack only supports method _OnStartAttack(SkillRoutine casterSkill)");
			return;
		}

		ObserverOnStartAttack onStartObserver;
		if(mapOnStartAtkToObject.ContainsKey(onStartAttack)){
			onStartObserver = mapOnStartAtkToObject[onStartAttack];
			++onStartObserver.inUsedCount;
		}else{
			onStartObserver = new ObserverOnStartAttack(onStartAttack);
			mapOnStartAtkToObject.Add(onStartAttack, onStartObserver );
		}

		SubscribeEvent( gameEvent, e, onStartObserver );
	}

	/// <summary>
	/// Accepts every event except the two StartSkill ones, which are served by the _OnStartAttack
	/// overload instead.
	/// </summary>
	public void SubscribeEvent(GameEvent gameEvent, Entity e, _OnAttack onAttack ){
		switch( gameEvent ){
		case GameEvent.All_StartSkill :
		case GameEvent.SelfAsCaster_StartSkill :
			DLog.LogError("OnSelfStartAttack do not supports method _OnAttack( DamageInfo damageInfo)");
			return;
		default :
			break;
		}

		ObserverOnAttack onAtkObserver;
		if(mapOnAttackToObject.ContainsKey(onAttack)){
			onAtkObserver = mapOnAttackToObject[onAttack];
			++onAtkObserver.inUsedCount;
		}else{
			onAtkObserver = new ObserverOnAttack(onAttack);
			mapOnAttackToObject.Add(onAttack, onAtkObserver );
		}

		SubscribeEvent( gameEvent, e, onAtkObserver );
	}
	/// <summary>
	/// Decrements the shared wrapper's count and forgets the wrapper at zero, then removes it from
	/// this entity's list. For example, a delegate subscribed for two entities has a count of 2, so
	/// unsubscribing one leaves 1 and keeps the map entry.
	/// </summary>
	public void UnsubscribeEvent( GameEvent gameEvent, Entity e, _OnStartAttack onStartAttack ){
		if(!mapOnStartAtkToObject.ContainsKey(onStartAttack)){
			return;
		}
		ObserverOnStartAttack onStartObserver = mapOnStartAtkToObject[onStartAttack];
		--onStartObserver.inUsedCount;
		if (onStartObserver.inUsedCount<=0){
			mapOnStartAtkToObject.Remove(onStartAttack);
		}
		UnsubscribeEvent( gameEvent, e, onStartObserver );
	}

	public void UnsubscribeEvent( GameEvent gameEvent, Entity e, _OnAttack onAttack ){
		if(!mapOnAttackToObject.ContainsKey(onAttack)){
			return;
		}
		ObserverOnAttack onAtkObserver = mapOnAttackToObject[onAttack];
		--onAtkObserver.inUsedCount;
		if (onAtkObserver.inUsedCount<=0){
			mapOnAttackToObject.Remove(onAttack);
		}
		UnsubscribeEvent( gameEvent, e, onAtkObserver );
	}

	/// <summary>
	/// Runs observers from the last subscribed to the first, and each one receives o unchanged.
	/// Nothing runs when the entity has no list or an empty one.
	/// </summary>
	public void NotifyEvent( GameEvent gameEvent, Entity e, object o )	{
		if (e == null) {
			return;
		}
		Dictionary<int, List<IEventObserverMethod>> methods = eventToSubscriberMethod[(int)gameEvent];

		if (methods.ContainsKey (e.Id) && methods [e.Id].Count > 0) {
			// Start from end to avoid error when deleting item while traveling
			for ( int methodIndex = methods[e.Id].Count-1; methodIndex>=0; --methodIndex ) {
				methods[e.Id][methodIndex].Execute(o);
			}
		}
	}

	/// <summary>
	/// Events are dispatched synchronously by NotifyEvent, so there is no per-frame work.
	/// </summary>
	public override void Process (float deltaTime){
	}

	public override void UnloadContent() {
		if(eventToSubscriberMethod != null){
			for (int i=0;i<gameEventCount;++i){
				eventToSubscriberMethod[i].Clear();
			}
		}
		mapOnAttackToObject.Clear ();
		mapOnStartAtkToObject.Clear ();
		// The event is static, so setting it to null drops every onAddEntity handler, including
		// handlers attached through other instances.
		onAddEntity = null;
		base.UnloadContent ();
	}

	/// <summary>
	/// Invokes every attached onAddEntity handler with e, or does nothing when none is attached.
	/// </summary>
	public void NotifyAddEntity(Entity e ){
		if ( onAddEntity != null) {
			onAddEntity(e);
		}
	}

}

/// <summary>
/// Adapts an _OnStartAttack delegate to IEventObserverMethod. inUsedCount starts at 1 for the
/// subscribe call that created the wrapper.
/// </summary>
public class ObserverOnStartAttack : IEventObserverMethod {
	private EventManagerSystem._OnStartAttack onStartAttack;
	public int inUsedCount = 1;
	public ObserverOnStartAttack(EventManagerSystem._OnStartAttack onStartAttack ){
		this.onStartAttack = onStartAttack;
	}
	public void Execute(object o){
		// The "as" cast yields null for a payload that is not a SkillRoutine, so the callback then
		// receives null.
		Execute (o as SkillRoutine);
	}
	public virtual void Execute(SkillRoutine skill){
		onStartAttack (skill);
	}
}

public class ObserverOnAttack : IEventObserverMethod {
	private EventManagerSystem._OnAttack onAttack;
	public int inUsedCount = 1;
	public ObserverOnAttack(EventManagerSystem._OnAttack onAttack ){
		this.onAttack = onAttack;
	}
	public void Execute(object o){
		// The "as" cast yields null for a payload that is not a DamageInfo, so the callback then
		// receives null.
		Execute (o as DamageInfo);
	}
	public virtual void Execute(DamageInfo damageInfo){
		onAttack (damageInfo);
	}
}
