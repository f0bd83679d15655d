using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
/// <summary>
/// View wrapper around a loaded scene root. Construction fails with ViewVerificationException
/// unless every named node below exists, so all accessors are non-null once the constructor
/// returns.
/// </summary>
public class CandylandMagicchallengeSceneViewBase : Node
{
	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CandylandMagicchallengeSceneViewBase>();

	public event Action challengeTooltipBtnClicked;

	protected Node _root;
	public Node SceneRoot { get { return _root; } }

	protected Node _modes;
	public Node Modes { get { return _modes; } }

	protected ButtonNode _challengeTooltipBtn;
	public ButtonNode ChallengeTooltipBtn { get { return _challengeTooltipBtn; } }

	protected BitmapTextNode _prizeChallengeText;
	public BitmapTextNode PrizeChallengeText { get { return _prizeChallengeText; } }

	protected Node _challengeTimerStates;
	public Node ChallengeTimerStates { get { return _challengeTimerStates; } }

	protected BitmapTextNode _challengeTimerText;
	public BitmapTextNode ChallengeTimerText { get { return _challengeTimerText; } }

	protected BitmapTextNode _challengeMultText;
	public BitmapTextNode ChallengeMultText { get { return _challengeMultText; } }

	/// <summary>
	/// The root node is adopted as this view's child and its bounds are copied, so this wrapper
	/// occupies the same area as the scene it wraps.
	/// </summary>
	public CandylandMagicchallengeSceneViewBase(Node root) : base(root.Game, root.ContentManager)
	{
		Log.Trace("Constructor");

		BoundingRect = root.BoundingRect;

		// Add Child to this
		AddChild(root);
		// Lookups run after AddChild, and a missing node throws here, leaving a half-built view
		// that should not be used.
		InitializeComponent(root);
	}
	protected override void OnInitialize()
	{
		Log.Trace("OnInitialize");
		base.OnInitialize();
	}
	protected override void OnDeinitialize()
	{
		Log.Trace("OnDeinitialize");
		base.OnDeinitialize();
	}

	/// <summary>
	/// Order matters: Modes must be found first because the other nodes are searched beneath it,
	/// and the timer text is searched only inside challengeTimerStates, so a timer text placed
	/// elsewhere fails verification.
	/// </summary>
	private void InitializeComponent(Node root)
	{
		_root = root;
		_modes = _root.BfSearch<Node>("Modes");
		if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }  // All fields are required, Fix Reel structure if this fails
		_challengeTooltipBtn = _modes.BfSearch<ButtonNode>("challengeTooltipBtn");
		if (_challengeTooltipBtn == null) { throw new ViewVerificationException("Can not find field _challengeTooltipBtn"); }  // All fields are required, Fix Reel structure if this fails
		_prizeChallengeText = _modes.BfSearch<BitmapTextNode>("prizeChallengeText");
		if (_prizeChallengeText == null) { throw new ViewVerificationException("Can not find field _prizeChallengeText"); }  // All fields are required, Fix Reel structure if this fails
		_challengeTimerStates = _modes.BfSearch<Node>("challengeTimerStates");
		if (_challengeTimerStates == null) { throw new ViewVerificationException("Can not find field _challengeTimerStates"); }  // All fields are required, Fix Reel structure if this fails
		_challengeTimerText = _challengeTimerStates.BfSearch<BitmapTextNode>("challengeTimerText");
		if (_challengeTimerText == null) { throw new ViewVerificationException("Can not find field _challengeTimerText"); }  // All fields are required, Fix Reel structure if this fails
		_challengeMultText = _modes.BfSearch<BitmapTextNode>("challengeMultText");
		if (_challengeMultText == null) { throw new ViewVerificationException("Can not find field _challengeMultText"); }  // All fields are required, Fix Reel structure if this fails
		_challengeTooltipBtn.Clicked += OnchallengeTooltipBtnClicked;
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of tooltip_show
	/// </summary>
	public void Modes_tooltip_show()
	{
		Log.Info("Sending event Modes tooltip_show");
		// Queued for the main thread without waiting, so the state change happens later and
		// callers must not read the resulting state right after this returns.
		Game.MarshalAsync(() =>
			_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
		);
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of tooltip_show
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Modes_tooltip_show_Sync(bool marshal = true)
	{
		// Marshal runs the send on the main thread before returning; passing false sends on the
		// calling thread and skips the log line, so only do that when already on the main thread.
		if (marshal)
		{
			Log.Info("Sending event Modes tooltip_show");
			Game.Marshal(() =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"))
			);
		}
		else
		{
			// Unmarshalled path with no logging; assumes the caller is on the main thread.
			_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
		}
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of tooltip_empty
	/// </summary>
	public void Modes_tooltip_empty()
	{
		Log.Info("Sending event Modes tooltip_empty");
		Game.MarshalAsync(() =>
			_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
		);
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of tooltip_empty
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Modes_tooltip_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes tooltip_empty");
			Game.Marshal(() =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"))
			);
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
		}
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_static
	/// </summary>
	public void Modes_challenge_static()
	{
		Log.Info("Sending event Modes challenge_static");
		Game.MarshalAsync(() =>
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_static"))
		);
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_static
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Modes_challenge_static_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes challenge_static");
			Game.Marshal(() =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_static"))
			);
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_static"));
		}
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_hide
	/// </summary>
	public void Modes_challenge_hide()
	{
		Log.Info("Sending event Modes challenge_hide");
		Game.MarshalAsync(() =>
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide"))
		);
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_hide
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Modes_challenge_hide_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes challenge_hide");
			Game.Marshal(() =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide"))
			);
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide"));
		}
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_show
	/// </summary>
	public void Modes_challenge_show()
	{
		Log.Info("Sending event Modes challenge_show");
		Game.MarshalAsync(() =>
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_show"))
		);
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_show
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Modes_challenge_show_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes challenge_show");
			Game.Marshal(() =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_show"))
			);
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_show"));
		}
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_anim
	/// </summary>
	public void Modes_challenge_anim()
	{
		Log.Info("Sending event Modes challenge_anim");
		Game.MarshalAsync(() =>
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim"))
		);
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_anim
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Modes_challenge_anim_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes challenge_anim");
			Game.Marshal(() =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim"))
			);
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim"));
		}
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_empty
	/// </summary>
	public void Modes_challenge_empty()
	{
		Log.Info("Sending event Modes challenge_empty");
		Game.MarshalAsync(() =>
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"))
		);
	}

	/// <summary>
	/// This will send an event to the Modes state machine with a event id of challenge_empty
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void Modes_challenge_empty_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event Modes challenge_empty");
			Game.Marshal(() =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"))
			);
		}
		else
		{
			_modes.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
		}
	}

	/// <summary>
	/// This will send an event to the ChallengeTooltipBtn state machine with a event id of dis
	/// </summary>
	public void challengeTooltipBtn_dis()
	{
		// The button has its own state machine separate from Modes, so disabling it here does not
		// change the Modes state.
		Log.Info("Sending event challengeTooltipBtn dis");
		Game.MarshalAsync(() =>
			_challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
		);
	}

	/// <summary>
	/// This will send an event to the ChallengeTooltipBtn state machine with a event id of dis
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void challengeTooltipBtn_dis_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event challengeTooltipBtn dis");
			Game.Marshal(() =>
				_challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))
			);
		}
		else
		{
			_challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
		}
	}

	/// <summary>
	/// This will send an event to the ChallengeTooltipBtn state machine with a event id of up
	/// </summary>
	public void challengeTooltipBtn_up()
	{
		Log.Info("Sending event challengeTooltipBtn up");
		Game.MarshalAsync(() =>
			_challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
		);
	}

	/// <summary>
	/// This will send an event to the ChallengeTooltipBtn state machine with a event id of up
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void challengeTooltipBtn_up_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event challengeTooltipBtn up");
			Game.Marshal(() =>
				_challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
			);
		}
		else
		{
			_challengeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
	}

	/// <summary>
	/// This will send an event to the ChallengeTimerStates state machine with a event id of last_day_timer
	/// </summary>
	public void challengeTimerStates_last_day_timer()
	{
		// Timer states live on challengeTimerStates, not Modes; sending these ids to Modes would
		// target a different state machine.
		Log.Info("Sending event challengeTimerStates last_day_timer");
		Game.MarshalAsync(() =>
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))
		);
	}

	/// <summary>
	/// This will send an event to the ChallengeTimerStates state machine with a event id of last_day_timer
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void challengeTimerStates_last_day_timer_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event challengeTimerStates last_day_timer");
			Game.Marshal(() =>
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))
			);
		}
		else
		{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
		}
	}

	/// <summary>
	/// This will send an event to the ChallengeTimerStates state machine with a event id of hide_timer
	/// </summary>
	public void challengeTimerStates_hide_timer()
	{
		Log.Info("Sending event challengeTimerStates hide_timer");
		Game.MarshalAsync(() =>
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"))
		);
	}

	/// <summary>
	/// This will send an event to the ChallengeTimerStates state machine with a event id of hide_timer
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void challengeTimerStates_hide_timer_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event challengeTimerStates hide_timer");
			Game.Marshal(() =>
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"))
			);
		}
		else
		{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
		}
	}

	/// <summary>
	/// This will send an event to the ChallengeTimerStates state machine with a event id of default_timer
	/// </summary>
	public void challengeTimerStates_default_timer()
	{
		Log.Info("Sending event challengeTimerStates default_timer");
		Game.MarshalAsync(() =>
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))
		);
	}

	/// <summary>
	/// This will send an event to the ChallengeTimerStates state machine with a event id of default_timer
	/// </summary>
	/// <param name="marshal">Whether or not to marshal onto the main thread</param>
	public void challengeTimerStates_default_timer_Sync(bool marshal = true)
	{
		if (marshal)
		{
			Log.Info("Sending event challengeTimerStates default_timer");
			Game.Marshal(() =>
				_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))
			);
		}
		else
		{
			_challengeTimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
		}
	}

	/// <summary>
	/// Raises the public event with no arguments. The null check avoids a NullReferenceException
	/// when nothing is subscribed; overrides should call base to keep subscribers notified.
	/// </summary>
	protected virtual void OnchallengeTooltipBtnClicked()
	{
		Log.Info("challengeTooltipBtnClicked");
		if (challengeTooltipBtnClicked != null)
		{
			challengeTooltipBtnClicked();
		}
	}

	/// <summary>
	/// Detaches the click handler before base disposal so the button no longer holds a reference to
	/// this view; the null check covers a constructor that threw before the button was found.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		Log.Trace("Dispose");


		if (_challengeTooltipBtn != null) _challengeTooltipBtn.Clicked -= OnchallengeTooltipBtnClicked;
		base.Dispose(disposing);
	}
}
}
