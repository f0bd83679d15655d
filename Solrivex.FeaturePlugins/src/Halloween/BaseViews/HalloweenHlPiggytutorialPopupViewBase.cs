/*
 * Wraps a loaded scene node as a tutorial popup with a single close button. The button's Clicked
 * is forwarded to the closeBtnClicked event, and named string events are sent to the state
 * machines of the "Modes" node and the button. As with the info popup, each trigger has a plain
 * method that queues the send through ContextMarshaller.MarshalAsync and a _Sync method that uses
 * Marshal or, with marshal false, sends directly. Dispose detaches the one handler attached during
 * construction.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public class HalloweenHlPiggytutorialPopupViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPiggytutorialPopupViewBase");
		/// <summary>
		/// _root is the node passed to the constructor, and _modes is found beneath it; the
		/// properties expose these same references.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public ButtonNode CloseBtn => _closeBtn;
		public event Action closeBtnClicked;
		/// <summary>
		/// root must not be null, because its Game and ContentManager are read in the base call.
		/// The bounds are copied and the root is added as a child before InitializeComponent
		/// searches beneath it.
		/// </summary>
		public HalloweenHlPiggytutorialPopupViewBase(Node root)
		: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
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
		/// _closeBtn is searched only under _modes, so a missing "Modes" throws first. The Clicked
		/// handler is attached only after both lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes") ?? throw new Common.View.ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn") ?? throw new Common.View.ViewVerificationException("Can not find field _closeBtn");
			_closeBtn.Clicked += OncloseBtnClicked;
		}
		/// <summary>
		/// The three Modes triggers differ only in the string sent; the state machine of _modes
		/// decides what each event changes.
		/// </summary>
		public void Modes_tutorial_1_show()
		{
			Log.Info("Sending event Modes tutorial_1_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_show")));
		}
		/// <summary>
		/// With marshal false, the send happens immediately on the calling thread with no log line,
		/// so the caller must already be in the right context.
		/// </summary>
		public void Modes_tutorial_1_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes tutorial_1_show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_show"));
			}
		}
		public void Modes_tutorial_1_end()
		{
			Log.Info("Sending event Modes tutorial_1_end");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
		}
		public void Modes_tutorial_1_end_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes tutorial_1_end");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
			}
		}
		public void Modes_tutorial_empty()
		{
			Log.Info("Sending event Modes tutorial_empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
		}
		public void Modes_tutorial_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes tutorial_empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
			}
		}
		/// <summary>
		/// These strings go to the button's own state machine and match the ones the info popup
		/// sends to its close button.
		/// </summary>
		public void closeBtn_dis()
		{
			Log.Info("Sending event closeBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void closeBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn dis");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		public void closeBtn_up()
		{
			Log.Info("Sending event closeBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void closeBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void closeBtn_spund_play()
		{
			Log.Info("Sending event closeBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}
		public void closeBtn_spund_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}
		public void closeBtn_spund_stop()
		{
			Log.Info("Sending event closeBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}
		public void closeBtn_spund_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}
		/// <summary>
		/// An override that skips base stops closeBtnClicked from being raised; with no subscribers
		/// the null check makes the handler only log.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		/// <summary>
		/// The null check covers the case where the closeBtn lookup failed and the handler was
		/// never attached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
