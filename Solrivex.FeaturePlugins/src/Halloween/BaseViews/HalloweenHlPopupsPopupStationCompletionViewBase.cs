/*
 * Wraps a prebuilt scene subtree as a popup view. The constructor adopts the given root node,
 * looks up the named child nodes it needs, and hooks their click events. Callers then drive the
 * popup by sending string events ("show", "hide", "up", "fs", "coins" and others) to the state
 * machines of Modes, ShareChb, collectBtn and PrizeStates. Each event can be queued through
 * MarshalAsync, passed through Marshal, or sent directly. Clicks on ShareChb and collectBtn come
 * back out as the ShareChbClicked and collectBtnClicked events until Dispose detaches the
 * handlers.
 */
using System;
using Solrivex.Common.UI;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using MetroLog;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
public class HalloweenHlPopupsPopupStationCompletionViewBase : Node 
{
   		/// <summary>
   		/// Set once in InitializeComponent from the constructor's root. Each protected field is
   		/// exposed through a read-only property, but subclasses can still reassign the field
   		/// itself.
   		/// </summary>
   		protected Node _root;
		public Node SceneRoot => _root;
		protected Node _modes;
		public Node Modes => _modes;
		protected CheckBoxNode _shareChb;
		public CheckBoxNode ShareChb => _shareChb;
		protected ButtonNode _collectBtn;
		public ButtonNode CollectBtn => _collectBtn;
		protected Node _prizeStates;
		public Node PrizeStates => _prizeStates;
		protected BitmapTextNode _fsTxt;
		public BitmapTextNode FsTxt => _fsTxt;
		protected BitmapTextNode _prizeTxt;
		public BitmapTextNode PrizeTxt => _prizeTxt;

		/// <summary>
		/// Raised by OnShareChbClicked each time ShareChb.Clicked fires, and carries no arguments.
		/// </summary>
		public event Action ShareChbClicked;
		public event Action collectBtnClicked;

		#region -----------------------   Constructor public   -----------------------

		/// <summary>
		/// The root's bounds are copied to this wrapper before the root is added as its child. The
		/// node lookups run last, so a missing node throws out of the constructor after the root is
		/// already attached.
		/// </summary>
		public HalloweenHlPopupsPopupStationCompletionViewBase(Node root) : base(root.Game, root.ContentManager)
		{   
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		#endregion

		#region -----------------------     OnInitialize - Deinitialize public     -----------------------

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

		#endregion

		#region -----------------------   private   -----------------------

		/// <summary>
		/// Static, so it exists before the constructor's first Trace call. The logger name is a
		/// fixed string, so subclasses also log under this name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPopupsPopupStationCompletionViewBase");

		/// <summary>
		/// Lookups are nested: Modes is searched under the root; ShareChb, collectBtn and
		/// PrizeStates under Modes; and the two text nodes under PrizeStates. Each search therefore
		/// needs its parent found first. The first missing node throws ViewVerificationException
		/// and skips the rest, and click handlers are attached only after every lookup has
		/// succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node >("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_shareChb = _modes.BfSearch<CheckBoxNode >("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			_collectBtn = _modes.BfSearch<ButtonNode >("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			_prizeStates = _modes.BfSearch<Node >("PrizeStates");
			if (_prizeStates == null) throw new ViewVerificationException("Can not find field _prizeStates");
			_fsTxt = _prizeStates.BfSearch<BitmapTextNode >("FsTxt");
			if (_fsTxt == null) throw new ViewVerificationException("Can not find field _fsTxt");
			_prizeTxt = _prizeStates.BfSearch<BitmapTextNode >("PrizeTxt");
			if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
		}
		/// <summary>
		/// Logs, then queues the "show" event onto the Game's context with MarshalAsync and
		/// returns. Every other method below without the _Sync suffix follows this pattern with its
		/// own node and event name.
		/// </summary>
		public void Modes_show()
{
Log.Info("Sending event Modes show");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
}

/// <summary>
/// With marshal true, the event goes through ContextMarshaller.Marshal instead of MarshalAsync.
/// With marshal false, it is sent on the calling thread and nothing is logged. The other _Sync
/// methods behave the same way.
/// </summary>
public void Modes_show_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event Modes show");
Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
}
else
{
_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
}
}

public void Modes_hide()
{
Log.Info("Sending event Modes hide");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
}

public void Modes_hide_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event Modes hide");
Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
}
else
{
_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
}
}

public void ShareChb_up()
{
Log.Info("Sending event ShareChb up");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
}

public void ShareChb_up_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event ShareChb up");
Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
}
else
{
_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
}
}

public void ShareChb_hide()
{
Log.Info("Sending event ShareChb hide");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
}

public void ShareChb_hide_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event ShareChb hide");
Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
}
else
{
_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
}
}

public void collectBtn_up2()
{
Log.Info("Sending event collectBtn up2");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
}

public void collectBtn_up2_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event collectBtn up2");
Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
}
else
{
_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
}
}

public void collectBtn_up()
{
Log.Info("Sending event collectBtn up");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
}

public void collectBtn_up_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event collectBtn up");
Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
}
else
{
_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
}
}

public void collectBtn_play_sound()
{
Log.Info("Sending event collectBtn play_sound");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
}

public void collectBtn_play_sound_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event collectBtn play_sound");
Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
}
else
{
_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
}
}

public void collectBtn_stop_sound()
{
Log.Info("Sending event collectBtn stop_sound");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
}

public void collectBtn_stop_sound_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event collectBtn stop_sound");
Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
}
else
{
_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
}
}

public void PrizeStates_fs()
{
Log.Info("Sending event PrizeStates fs");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("fs")));
}

public void PrizeStates_fs_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event PrizeStates fs");
Pulse.ContextMarshaller.Marshal(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("fs")));
}
else
{
_prizeStates.StateMachine.SendEvent(new ParamEvent<string>("fs"));
}
}

public void PrizeStates_coins()
{
Log.Info("Sending event PrizeStates coins");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
}

public void PrizeStates_coins_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event PrizeStates coins");
Pulse.ContextMarshaller.Marshal(Game, () => _prizeStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
}
else
{
_prizeStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
}
}

/// <summary>
/// Virtual hook wired to ShareChb.Clicked; an override that skips the base call stops
/// ShareChbClicked from being raised. With no subscribers, a click only writes the log line.
/// </summary>
protected virtual void OnShareChbClicked()
{
	Log.Info("ShareChbClicked");
 	if ( ShareChbClicked != null)
 	{
  		ShareChbClicked();
 	}
}
/// <summary>
/// Same forwarding as OnShareChbClicked, for collectBtn.Clicked and the collectBtnClicked event.
/// </summary>
protected virtual void OncollectBtnClicked()
{
	Log.Info("collectBtnClicked");
 	if ( collectBtnClicked != null)
 	{
  		collectBtnClicked();
 	}
}


		/// <summary>
		/// The null checks let disposal run even if a field was never assigned. Both handlers are
		/// removed before base.Dispose runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			base.Dispose(disposing);
		}
		#endregion 
    }
}
