/*
 * Wraps a loaded scene node as a popup view with a share checkbox, a Modes node, a prize text
 * node, and ok and close buttons. Construction throws ViewVerificationException for the first
 * missing part. Clicks on the checkbox and both buttons are passed on as ShareChbClicked,
 * okBtnClicked and closeBtnClicked. The public methods send named string events to the checkbox,
 * Modes and button state machines, each in an async-marshalled, sync-marshalled and direct form.
 * Dispose detaches the three click handlers that lookup attached.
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
	public class WordsPopupswordChampionPopupViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Resolved in InitializeComponent and non-null after successful construction; _prizeTxt is
		/// only exposed through PrizeTxt, and nothing in this class writes to it or subscribes to
		/// it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.CheckBoxNode _shareChb;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.BitmapTextNode _prizeTxt;
		protected Pulse.Scene.ButtonNode _okBtn;
		protected Pulse.Scene.ButtonNode _closeBtn;
		public Pulse.Scene.Node SceneRoot
		{
			get
			{
                return _root;
            }
}
		public Pulse.Scene.CheckBoxNode ShareChb
		{
			get
			{
                return _shareChb;
            }
}
		public Pulse.Scene.Node Modes
		{
			get
			{
                return _modes;
            }
}
		public Pulse.Scene.BitmapTextNode PrizeTxt
		{
			get
			{
                return _prizeTxt;
            }
}
		public Pulse.Scene.ButtonNode OkBtn
		{
			get
			{
                return _okBtn;
            }
}
		public Pulse.Scene.ButtonNode CloseBtn
		{
			get
			{
                return _closeBtn;
            }
}
		/// <summary>
		/// Raised when the checkbox is clicked; this class does not read the checkbox state, so
		/// subscribers have to query ShareChb themselves.
		/// </summary>
		public event System.Action ShareChbClicked;
		public event System.Action okBtnClicked;
		public event System.Action closeBtnClicked;
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupswordChampionPopupViewBase");
		/// <summary>
		/// Takes the root's BoundingRect, adds root as a child, and then looks up the parts, so the
		/// view has the root's size and contents from the start.
		/// </summary>
		public WordsPopupswordChampionPopupViewBase(Node root):base(root.Game, root.ContentManager)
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
		/// ShareChb is searched for from _root, while the prize text and both buttons are searched
		/// for from _modes, so the checkbox need not sit beneath Modes. _modes must be found before
		/// the three lookups that depend on it. Any null lookup throws at once, and handlers are
		/// attached only after all five lookups have succeeded.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;
			_shareChb = _root.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
			if(_shareChb == null)	
				throw new ViewVerificationException("Can not find field _shareChb");
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if(_modes == null)	
				throw new ViewVerificationException("Can not find field _modes");
			_prizeTxt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("PrizeTxt");
			if(_prizeTxt == null)	
				throw new ViewVerificationException("Can not find field _prizeTxt");
			_okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
			if(_okBtn == null)	
				throw new ViewVerificationException("Can not find field _okBtn");
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if(_closeBtn == null)	
				throw new ViewVerificationException("Can not find field _closeBtn");

			_shareChb.Clicked += OnShareChbClicked;
			_okBtn.Clicked += OnokBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}

		/// <summary>
		/// Passes a lambda sending "up" to the checkbox state machine to
		/// ContextMarshaller.MarshalAsync with Game; the event arrives when that lambda runs.
		/// </summary>
		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		/// <summary>
		/// marshal=true logs and goes through ContextMarshaller.Marshal, while marshal=false sends
		/// on the caller's thread without logging; for example, ShareChb_up_Sync(false) is silent
		/// in the log.
		/// </summary>
		public void ShareChb_up_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event ShareChb up");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		public void ShareChb_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event ShareChb hide");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Targets the Modes state machine, not the checkbox, so "hide" here does not reach
		/// ShareChb; ShareChb_hide exists for that.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		public void Modes_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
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
		/// The okBtn and closeBtn methods repeat the same three delivery forms with "play_sound"
		/// and "stop_sound" on each button's own state machine.
		/// </summary>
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
		/// Virtual hook on _shareChb.Clicked; an override that does not call base suppresses
		/// ShareChbClicked, and with no subscribers only the log line remains.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			if(ShareChbClicked != null)
			{
				ShareChbClicked();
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
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		/// <summary>
		/// Removes all three click handlers before base disposal; each null check skips a field
		/// that was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_shareChb != null)		_shareChb.Clicked -= OnShareChbClicked;
			if(_okBtn != null)		_okBtn.Clicked -= OnokBtnClicked;
			if(_closeBtn != null)		_closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}

	}
}
