/*
 * Wraps a loaded scene node as a popup view. The constructor adds the given root as a child, finds
 * the Modes node and the close and ok buttons inside it, and throws ViewVerificationException if
 * any of them is missing. Button clicks are passed on as the closeBtnClicked and okBtnClicked
 * events. The other public methods send named string events to the state machines of Modes and the
 * two buttons, either through ContextMarshaller with Game or directly. Dispose removes the
 * handlers attached during lookup.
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
	public class WordsPopupsPlayAgainViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// _root holds the passed-in root, and the other fields hold nodes found beneath it; all
		/// four are non-null once the constructor returns.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.ButtonNode _closeBtn;
		protected Pulse.Scene.ButtonNode _okBtn;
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
		public Pulse.Scene.ButtonNode OkBtn
		{
			get
			{
                return _okBtn;
            }
}
		/// <summary>
		/// Raised from the click handlers below; when nobody has subscribed, a click only writes a
		/// log line.
		/// </summary>
		public event System.Action closeBtnClicked;
		public event System.Action okBtnClicked;
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupsPlayAgainViewBase");
		/// <summary>
		/// Copies the root's BoundingRect so this wrapper covers the same area, adds root as a
		/// child, and then resolves the named parts; a missing part makes the constructor throw.
		/// </summary>
		public WordsPopupsPlayAgainViewBase(Node root):base(root.Game, root.ContentManager)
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
		/// The order matters: both buttons are searched for under _modes, so _modes must be found
		/// first. Each failed lookup throws at once and leaves the later fields unset, and handlers
		/// are attached only after every lookup has succeeded.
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
			_okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
			if(_okBtn == null)	
				throw new ViewVerificationException("Can not find field _okBtn");

			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		/// <summary>
		/// Hands a lambda that sends "default" to the Modes state machine to
		/// ContextMarshaller.MarshalAsync; the event is delivered whenever that lambda runs.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		/// <summary>
		/// With marshal true, the default, this logs and routes the send through
		/// ContextMarshaller.Marshal. With marshal false it sends on the caller's thread and writes
		/// no log, so Modes_default_Sync(false) leaves no trace in the log.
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
		/// Each button method follows the Modes pattern but targets that button's own state machine
		/// with "play_sound" or "stop_sound".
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
		public void okBtn_play_sound()
		{
			Log.Info("Sending event okBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			});
		}
		public void okBtn_play_sound_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event okBtn play_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
				});
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		public void okBtn_stop_sound()
		{
			Log.Info("Sending event okBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			});
		}
		public void okBtn_stop_sound_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event okBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
				});
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// Attached to _closeBtn.Clicked; an override that skips this base call stops
		/// closeBtnClicked from being raised.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}

		/// <summary>
		/// Detaches both click handlers before base disposal; the null checks skip any button field
		/// that was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_closeBtn != null)		_closeBtn.Clicked -= OncloseBtnClicked;
			if(_okBtn != null)		_okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}

	}
}
