/*
 * Adopts a prebuilt popup subtree, finds its Modes, ShareChb, collectBtn and PrizeStates nodes
 * plus the FsTxt and PrizeTxt labels, and lets callers switch their states by sending string
 * events. Unlike the station completion popup, Modes here takes "show_fs" or "show_coins" rather
 * than a single "show", so the caller picks the prize presentation when opening it. PrizeStates
 * separately takes "fs" or "coins". Each event has a queued form using MarshalAsync and a _Sync
 * form that uses Marshal or sends directly. Clicks are re-raised as ShareChbClicked and
 * collectBtnClicked until Dispose detaches them.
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
/// <summary>
/// All lookups and subscriptions happen in the constructor, so a returned instance always has every
/// node field set.
/// </summary>
public class HalloweenHlPopupsPopupWinViewBase : Node 
{
   		/// <summary>
   		/// Protected backing fields, each paired with a read-only public property. Subclasses may
   		/// overwrite a field, but Dispose still unsubscribes through the current _shareChb and
   		/// _collectBtn.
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

		public event Action ShareChbClicked;
		/// <summary>
		/// Parameterless, raised from OncollectBtnClicked; subscribers learn only that a click
		/// happened.
		/// </summary>
		public event Action collectBtnClicked;

		#region -----------------------   Constructor public   -----------------------

		/// <summary>
		/// Order matters: the bounds are copied from the root, the root becomes this node's child,
		/// and then the nodes are resolved. A lookup failure therefore throws after AddChild has
		/// already run.
		/// </summary>
		public HalloweenHlPopupsPopupWinViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Created at type initialization, so it is usable in the constructor. Its fixed name is
		/// shared by any subclass.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPopupsPopupWinViewBase");

		/// <summary>
		/// Each search starts from the node found just before it (root, then Modes, then
		/// PrizeStates), so one missing parent blocks every lookup under it. The first null result
		/// throws ViewVerificationException. The Clicked subscriptions come last, so they exist
		/// only when all six nodes were found.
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
		/// Queues "show_fs" on Modes through MarshalAsync and returns at once. The other methods
		/// here without the _Sync suffix do the same for their node and event.
		/// </summary>
		public void Modes_show_fs()
{
Log.Info("Sending event Modes show_fs");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_fs")));
}

/// <summary>
/// marshal defaults to true, which logs and routes the send through ContextMarshaller.Marshal.
/// Passing false sends on the current thread with no log entry, and every _Sync method here has
/// this same split.
/// </summary>
public void Modes_show_fs_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event Modes show_fs");
Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_fs")));
}
else
{
_modes.StateMachine.SendEvent(new ParamEvent<string>("show_fs"));
}
}

public void Modes_show_coins()
{
Log.Info("Sending event Modes show_coins");
Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_coins")));
}

public void Modes_show_coins_Sync(bool marshal = true)
{
if (marshal)
{
Log.Info("Sending event Modes show_coins");
Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_coins")));
}
else
{
_modes.StateMachine.SendEvent(new ParamEvent<string>("show_coins"));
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

/// <summary>
/// Only switches the PrizeStates state machine to "fs"; it writes neither FsTxt nor PrizeTxt.
/// </summary>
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
/// Bound to ShareChb.Clicked by InitializeComponent. Overrides must call the base to keep raising
/// ShareChbClicked, and a click with no subscribers is only logged.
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
/// Mirrors OnShareChbClicked for collectBtn.Clicked and collectBtnClicked.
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
		/// Detaches both click handlers before base disposal. The null checks cover fields that
		/// were never set.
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
