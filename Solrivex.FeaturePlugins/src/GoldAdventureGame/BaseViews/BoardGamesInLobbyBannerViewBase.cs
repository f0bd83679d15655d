using System;
namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
/// <summary>
/// View.
/// </summary>
/// <remarks>
///This code is generated  using by the Pulse.Toolbelt.exe tool.
/// </remarks>
public class BoardGamesInLobbyBannerViewBase : Pulse.Scene.Node
{	
	/// <summary>
	/// Root.
	/// </summary>
	protected Pulse.Scene.Node _root;

	/// <summary>
	/// Modes.
	/// </summary>
	protected Pulse.Scene.Node _modes;

	/// <summary>
	/// Info Btn.
	/// </summary>
	protected Pulse.Scene.ButtonNode _infoBtn;

	/// <summary>
	/// Banner Controller.
	/// </summary>
	protected Pulse.Scene.Node _bannerController;

	/// <summary>
	/// Play Btn.
	/// </summary>
	protected Pulse.Scene.ButtonNode _playBtn;

	/// <summary>
	/// Render T.
	/// </summary>
	protected Pulse.Scene.RenderTargetOutputNode _renderT;

	/// <summary>
	/// Board Game_pbar.
	/// </summary>
	protected Pulse.Scene.ProgressBarNode _boardGame_pbar;

	/// <summary>
	/// Timer States.
	/// </summary>
	protected Pulse.Scene.Node _timerStates;

	/// <summary>
	/// Timer.
	/// </summary>
	protected Pulse.Scene.BitmapTextNode _timer;

	/// <summary>
	/// Gets the root.
	/// </summary>
	/// <value>The root.</value>
	public Pulse.Scene.Node SceneRoot
	{
		get
		{
			// SceneRoot is the node passed to the constructor, now a child of this view, not the
			// view itself.
			return this._root;
		}
	}	
	/// <summary>
	/// Gets the Modes.
	/// </summary>
	/// <value>The Modes.</value>
	public Pulse.Scene.Node Modes
	{
		get
		{
			return this._modes;
		}
	}
	/// <summary>
	/// Gets the Info Btn.
	/// </summary>
	/// <value>The Info Btn.</value>
	public Pulse.Scene.ButtonNode InfoBtn
	{
		get
		{
			return this._infoBtn;
		}
	}
	/// <summary>
	/// Gets the Banner Controller.
	/// </summary>
	/// <value>The Banner Controller.</value>
	public Pulse.Scene.Node BannerController
	{
		get
		{
			return this._bannerController;
		}
	}
	/// <summary>
	/// Gets the Play Btn.
	/// </summary>
	/// <value>The Play Btn.</value>
	public Pulse.Scene.ButtonNode PlayBtn
	{
		get
		{
			return this._playBtn;
		}
	}
	/// <summary>
	/// Gets the Render T.
	/// </summary>
	/// <value>The Render T.</value>
	public Pulse.Scene.RenderTargetOutputNode RenderT
	{
		get
		{
			return this._renderT;
		}
	}
	/// <summary>
	/// Gets the Board Game_pbar.
	/// </summary>
	/// <value>The Board Game_pbar.</value>
	public Pulse.Scene.ProgressBarNode BoardGame_pbar
	{
		get
		{
			return this._boardGame_pbar;
		}
	}
	/// <summary>
	/// Gets the Timer States.
	/// </summary>
	/// <value>The Timer States.</value>
	public Pulse.Scene.Node TimerStates
	{
		get
		{
			return this._timerStates;
		}
	}
	/// <summary>
	/// Gets the Timer.
	/// </summary>
	/// <value>The Timer.</value>
	public Pulse.Scene.BitmapTextNode Timer
	{
		get
		{
			return this._timer;
		}
	}
	/// <summary>
	/// One static logger is shared by every instance of this view, so log lines from several
	/// banners are not told apart by name.
	/// </summary>
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BoardGamesInLobbyBannerViewBase", null);

    /// <summary>
    /// Occurs when infoBtnClicked.
    /// </summary>
    public event System.Action infoBtnClicked;

    /// <summary>
    /// Occurs when playBtnClicked.
    /// </summary>
    public event System.Action playBtnClicked;

    /// <summary>
    /// Initializes a new instance of the <see cref="Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews.BoardGamesInLobbyBannerViewBase"/> class.
    /// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    /// <param name="root">Root.</param>		
	public BoardGamesInLobbyBannerViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
	{
        Log.Trace("Constructor");
		// The bounds are copied once here; later changes to the root's BoundingRect are not
		// reflected on this view.
		this.BoundingRect = root.BoundingRect;

		// The root node becomes a child of this view before its parts are looked up, so the view
		// owns the scene subtree and its bounds match the root's bounds copied just above.
		this.AddChild(root);

		// Throws ViewVerificationException if any named node is missing, so a construction that
		// returns always has every field set and both click handlers attached.
		InitializeComponent(root);
	}

    /// <summary>
    /// Ons the initialize.
    /// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    protected override void OnInitialize ()
	{	
		Log.Trace("OnInitialize");
        base.OnInitialize ();
	}

    /// <summary>
    /// Ons the deinitialize.
    /// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    protected override void OnDeinitialize ()
	{
		Log.Trace("OnDeinitialize");
		base.OnDeinitialize ();
	}

    /// <summary>
    /// Initializes the component.
    /// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    /// <param name="root">Root.</param>
	private void InitializeComponent(Pulse.Scene.Node root)
	{
		_root = root;

        _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
        if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
        
        _infoBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
        if (_infoBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
        
        _bannerController = _modes.BfSearch<Pulse.Scene.Node>("bannerController");
        if (_bannerController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bannerController");
        
        _playBtn = _bannerController.BfSearch<Pulse.Scene.ButtonNode>("playBtn");
        if (_playBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playBtn");
        
        _renderT = _bannerController.BfSearch<Pulse.Scene.RenderTargetOutputNode>("renderT");
        if (_renderT == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _renderT");
        
        _boardGame_pbar = _renderT.BfSearch<Pulse.Scene.ProgressBarNode>("boardGame_pbar");
        if (_boardGame_pbar == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boardGame_pbar");
        
        _timerStates = _bannerController.BfSearch<Pulse.Scene.Node>("timerStates");
        if (_timerStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
        
        _timer = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timer");
        if (_timer == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timer");
        
        _infoBtn.Clicked += OninfoBtnClicked;
        _playBtn.Clicked += OnplayBtnClicked;
    }

    #region state machine

	/// <summary>
    /// Sends the Modes hide event to the state machine
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void Modes_hide()
    {
        Log.Info("Sending event Modes hide");
        // MarshalAsync queues the send on the game's context and returns at once, so the state
        // machine may not have changed yet when this method returns.
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
    }

	/// <summary>
    /// Sends the Modes hide event to the state machine (sync)
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void Modes_hide_Sync(bool marshal = true)
    {
		if (marshal)
		{
	        Log.Info("Sending event Modes hide");
			// Marshal runs the send on the game's context and, unlike the async variant, the
			// caller gets control back only after that call.
			Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}
		else
		{
			// With marshal set to false the event is sent on the calling thread and nothing is
			// logged, so callers must already be on the game's context.
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
		}
    }

	/// <summary>
    /// Sends the Modes show event to the state machine
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void Modes_show()
    {
        Log.Info("Sending event Modes show");
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
    }

	/// <summary>
    /// Sends the Modes show event to the state machine (sync)
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void Modes_show_Sync(bool marshal = true)
    {
		if (marshal)
		{
	        Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}
		else
		{
			_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
		}
    }

	/// <summary>
    /// Sends the bannerController finished event to the state machine
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void bannerController_finished()
    {
        Log.Info("Sending event bannerController finished");
        // The event name is matched by string against the state machine; renaming it here or in
        // the scene breaks the transition without a compile error.
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bannerController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("finished")));
    }

	/// <summary>
    /// Sends the bannerController finished event to the state machine (sync)
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void bannerController_finished_Sync(bool marshal = true)
    {
		if (marshal)
		{
	        Log.Info("Sending event bannerController finished");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _bannerController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("finished")));
		}
		else
		{
			_bannerController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("finished"));
		}
    }

	/// <summary>
    /// Sends the bannerController active event to the state machine
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void bannerController_active()
    {
        Log.Info("Sending event bannerController active");
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _bannerController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
    }

	/// <summary>
    /// Sends the bannerController active event to the state machine (sync)
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void bannerController_active_Sync(bool marshal = true)
    {
		if (marshal)
		{
	        Log.Info("Sending event bannerController active");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _bannerController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
		}
		else
		{
			_bannerController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
		}
    }

	/// <summary>
    /// Sends the timerStates last_day_timer event to the state machine
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void timerStates_last_day_timer()
    {
        Log.Info("Sending event timerStates last_day_timer");
        // last_day_timer and default_timer are separate events on the timerStates machine; the
        // view does not decide which applies, the caller does.
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
    }

	/// <summary>
    /// Sends the timerStates last_day_timer event to the state machine (sync)
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void timerStates_last_day_timer_Sync(bool marshal = true)
    {
		if (marshal)
		{
	        Log.Info("Sending event timerStates last_day_timer");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer")));
		}
		else
		{
			_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("last_day_timer"));
		}
    }

	/// <summary>
    /// Sends the timerStates default_timer event to the state machine
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void timerStates_default_timer()
    {
        Log.Info("Sending event timerStates default_timer");
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
    }

	/// <summary>
    /// Sends the timerStates default_timer event to the state machine (sync)
	/// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    public void timerStates_default_timer_Sync(bool marshal = true)
    {
		if (marshal)
		{
	        Log.Info("Sending event timerStates default_timer");
			Pulse.ContextMarshaller.Marshal(this.Game, () => _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer")));
		}
		else
		{
			_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_timer"));
		}
    }

    #endregion

    #region internal event handlers

    /// <summary>
    /// Handle Info Btn OnClicked.
    /// </summary>
    protected virtual void OninfoBtnClicked()
    {
        Log.Info("infoBtnClicked");

        // With no subscribers a click is only logged and otherwise ignored.
        if (infoBtnClicked != null)
        {
            infoBtnClicked();                
        }
    }

    /// <summary>
    /// Handle Play Btn OnClicked.
    /// </summary>
    protected virtual void OnplayBtnClicked()
    {
        Log.Info("playBtnClicked");

        if (playBtnClicked != null)
        {
            playBtnClicked();                
        }
    }
	
    #endregion

    /// <summary>
    /// Dispose the specified disposing.
    /// </summary>
    /// <remarks>
    /// This code is generated  using by the Pulse.Toolbelt.exe tool.
    /// </remarks>
    /// <param name="disposing">If set to <c>true</c> disposing.</param>
    protected override void Dispose(bool disposing)
    {	
        Log.Trace("Dispose");
		// The null checks cover a view whose construction failed part way, where some buttons were
		// never found and no handler was attached.
		if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
		if (_playBtn != null) _playBtn.Clicked -= OnplayBtnClicked;
		// Handlers are detached before the base disposes the subtree, so a click arriving during
		// disposal no longer reaches this view's events.
		base.Dispose(disposing);
    }
}
}
