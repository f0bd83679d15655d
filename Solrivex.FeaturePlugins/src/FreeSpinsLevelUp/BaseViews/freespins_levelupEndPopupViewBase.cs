/*
 * Wraps a loaded scene subtree as an end popup view. The constructor adopts the root, copies its
 * bounds, and finds Modes, okBtn, a btn_progress bar inside okBtn, and the FS_count and
 * Level_count text nodes; it throws ViewVerificationException if any of them is missing. Modes
 * accepts "show" and "hide" and okBtn accepts "sound_play" and "sound_stop", each offered as a
 * MarshalAsync method and a _Sync method. Clicks on okBtn are re-raised through okBtnClicked until
 * Dispose unsubscribes.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews
{
	public class freespins_levelupEndPopupViewBase :	Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("freespins_levelupEndPopupViewBase");
	
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;
		protected ProgressBarNode _btn_progress;
		protected BitmapTextNode _fS_count;
		protected BitmapTextNode _level_count;
		
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode OkBtn { get { return _okBtn; } }
		public ProgressBarNode Btn_progress { get { return _btn_progress; } }
		public BitmapTextNode FS_count { get { return _fS_count; } }
		public BitmapTextNode Level_count { get { return _level_count; } }
		
		public event Action okBtnClicked;
		
		public freespins_levelupEndPopupViewBase(Node root) : base (root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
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
		/// btn_progress is searched under _okBtn, not _modes, so it must be a descendant of the
		/// button, and _okBtn has to be resolved before it. The other text nodes are searched under
		/// _modes.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");	
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");	
			_btn_progress = _okBtn.BfSearch<ProgressBarNode>("btn_progress");
			if (_btn_progress == null) throw new ViewVerificationException("Can not find field _btn_progress");	
			_fS_count = _modes.BfSearch<BitmapTextNode>("FS_count");
			if (_fS_count == null) throw new ViewVerificationException("Can not find field _fS_count");	
			_level_count = _modes.BfSearch<BitmapTextNode>("Level_count");
			if (_level_count == null) throw new ViewVerificationException("Can not find field _level_count");	

			_okBtn.Clicked += OnokBtnClicked;
		}

		#region Animation commands
		
		// Send events
		
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal. With false, both the
		/// marshaller and the log line are skipped and the event goes straight to the state machine
		/// from the caller; the other _Sync methods do the same.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		// Send events
		
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		// Send events
		
		public void okBtn_sound_play()
		{
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
		
		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		// Send events
		
		public void okBtn_sound_stop()
		{
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
		
		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		#endregion
		
		/// <summary>
		/// Virtual so a derived popup can change how clicks are passed on; with no subscribers only
		/// the log line runs.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{		
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null check covers _okBtn never having been assigned; unsubscribing stops clicks
			// from reaching a disposed popup.
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;	
	
			base.Dispose(disposing);
		}
	}
}
