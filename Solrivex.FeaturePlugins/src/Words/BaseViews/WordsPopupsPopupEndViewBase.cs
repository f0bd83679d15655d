/*
 * Wraps a loaded scene node as a popup view with a Modes node and one close button found inside
 * it. Construction throws ViewVerificationException if either is missing. A click on the button is
 * passed on as closeBtnClicked. Public methods send the string events default, show, play_sound
 * and stop_sound to the matching state machine, either marshalled with Game or sent directly.
 * Dispose removes the click handler attached during lookup.
 */
#pragma warning disable 108, 114, 618

using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class WordsPopupsPopupEndViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Set once in InitializeComponent; after the constructor returns, all three fields are
		/// non-null.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.ButtonNode _closeBtn;
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
                return _root;
            }
}
		public Pulse.Scene.Node Modes
		{
			get
			{
                return _modes;
            }
}
		public Pulse.Scene.ButtonNode CloseBtn
		{
			get
			{
                return _closeBtn;
            }
}
		public event System.Action closeBtnClicked;
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupsPopupEndViewBase");
		/// <summary>
		/// Matches the root's BoundingRect, adopts root as a child, and then verifies the required
		/// parts, so a root without Modes or closeBtn never yields a view.
		/// </summary>
		public WordsPopupsPopupEndViewBase(Node root):base(root.Game, root.ContentManager)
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
		/// _closeBtn is searched for only under _modes, so _modes has to be resolved and checked
		/// first.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if(_modes == null)	
				throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if(_closeBtn == null)	
				throw new ViewVerificationException("Can not find field _closeBtn");

			_closeBtn.Clicked += OncloseBtnClicked;
		}

		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		/// <summary>
		/// The default marshal=true logs and goes through ContextMarshaller.Marshal; passing false
		/// sends the event immediately on the calling thread with no log line.
		/// </summary>
		public void Modes_default_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}
		public void Modes_show_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Uses the same async-marshalled pattern as Modes_show, but targets the close button's
		/// state machine.
		/// </summary>
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			});
		}
		public void closeBtn_play_sound_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			});
		}
		public void closeBtn_stop_sound_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// Called for every click on _closeBtn; with no subscribers, only the log line is written.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		/// <summary>
		/// Unsubscribes before calling base.Dispose; the null check covers a button field that was
		/// never set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_closeBtn != null)		_closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}

	}
}
