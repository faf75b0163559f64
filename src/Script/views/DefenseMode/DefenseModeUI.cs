/*
 * The defense mode popup. Awake wires the enter, shop and rule buttons to signal dispatches and
 * requests a header showing gold, gem and DP with a back button. It also subscribes to UserData
 * defense-session updates and loads the background. The chance labels are refreshed on Show and on
 * each update. The mediator below hooks the view to the difficulty-change and hide signals, then
 * calls Init, which broadcasts the stored current difficulty.
 */
using rot.main.defense;
using rot.main.datamanager;
using rot.net;
using drataTo.Utils.Core;

public class DefenseModeUI : BasePopup , Observer<UserData>
{
	public UnityEngine.GameObject btn_enter;
	public UnityEngine.GameObject btn_shop;
    public UnityEngine.GameObject btn_rule;
	public UILabel lb_available;
	public UILabel lb_chance;
    public UITexture bg;

    DefenseModeDifficulty curDifficulty;

    protected override void Awake() {
        base.Awake();

        UIEventListener.Get(btn_enter).onClick += Enter;
        UIEventListener.Get(btn_shop).onClick += Shop;
        UIEventListener.Get(btn_rule).onClick += Rule;

        EventDelegate backButtonOnClickDelegate = new EventDelegate(() => {
            this.BackPopup(null);
        });
        InstantiateUserResourcesPanelParameter param = new InstantiateUserResourcesPanelParameter
        (
          gameObject, new UpdateType[] {
                    UpdateType.GOLD,
                    UpdateType.GEM,
                    UpdateType.DP
                }, LocalizationText.DEFENSEMODE_TITTLE, backButtonOnClickDelegate, UserResourcesLeftCornerType.None
        );
        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);

        // Registered only for DEFENSE_SESSION updates. The matching RemoveObserver in OnDestroy
        // stops UserData from calling back into a destroyed view.
        Service.Get<UserData>().AddObserver(this, (int)UpdateType.DEFENSE_SESSION);

        RotTextureTools.OnGetTextureSuccess callback = delegate(UnityEngine.Texture texture) {
            this.bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, callback);
    }	
	
	protected override void OnDestroy() {
		base.OnDestroy();
		Service.Get<UserData>().RemoveObserver(this);
	}	
	
	
	/// <summary>
	/// Sends the tutorial key each time the popup becomes enabled, not only the first time.
	/// </summary>
	protected override void onEnable() {
        base.onEnable();
        Service.Get<TutorialManager>().Dispatch(TutorialKey.DEFENSEMODE_POPUP);
	}
	

    public void Init() {
		Service.Get<SignalManager>().changeDefenseModeDifficultySignal.Dispatch( Service.Get<DefenseModeDataManager>().CurrentDifficulty);     
    }

    public void Show() {
        NGUITools.SetActive(gameObject, true);
        // Labels are recomputed on every show because the session data may have changed while the
        // popup was hidden.
        UpdateChance();
    }

    void UpdateChance() {
        string text = string.Empty;
        string available = string.Empty;
        // The data manager fills both strings through ref parameters; the empty strings are only
        // their starting values.
        Service.Get<DefenseModeDataManager>().GetBuyMorChanceText(ref text, ref available);        
        lb_available.text = available;
        lb_chance.text = text;
    }

    public void ChangeDifficulty(DefenseModeDifficulty difficulty) {
        this.curDifficulty = difficulty;
    }

    /// <summary>
    /// Entering only asks for team validation through a signal. The view does not start the mode
    /// itself.
    /// </summary>
    void Enter(UnityEngine.GameObject o) {
        Service.Get<SignalManager>().validateDefenseModeTeamSignal.Dispatch();       
    }

    void Shop(UnityEngine.GameObject o) {
        Service.Get<SignalManager>().showDefenseModeShopSignal.Dispatch();
    }

    void Rule(UnityEngine.GameObject o) {
        Service.Get<SignalManager>().showDefenseModeRulePopupSignal.Dispatch();
    }

    /// <summary>
    /// The type argument is ignored, since the only registration is for DEFENSE_SESSION.
    /// </summary>
    public void UpdateObserver(UserData subcriber, int type) {
        UpdateChance();
    }
}

namespace rot.main.defense {
	
	public class DefenseModeUIMediator : strange.extensions.mediation.impl.Mediator
	{
		
		[Inject]
		public HideDefenseModeUISignal hideDefenseModeUiSignal { get; set; }
		
		[Inject]
		public OnChangeDefenseModeDifficultySignal OnChangeDefenseModeDifficultySignal { get; set; }
		
		[Inject]
		public DefenseModeUI view { get; set; }		
		
		/// <summary>
		/// Listeners are attached before Init so the view is already subscribed when the current
		/// difficulty is broadcast.
		/// </summary>
		public override void OnRegister ()
		{
			OnChangeDefenseModeDifficultySignal.AddListener(this.view.ChangeDifficulty);
			hideDefenseModeUiSignal.AddListener(this.view.Hide);
            this.view.Init();
		}
		
		public override void OnRemove ()
		{           
            OnChangeDefenseModeDifficultySignal.RemoveListener(this.view.ChangeDifficulty);
			hideDefenseModeUiSignal.RemoveListener(this.view.Hide);
		}

        /// <summary>
        /// Routing OnDestroy to OnRemove detaches both listeners when the mediator's object is
        /// destroyed.
        /// </summary>
        void OnDestroy() {
            OnRemove();
        }
	}
}
