/*
 * Wraps a loaded scene-node tree. The constructor attaches the given root as a child and then
 * looks up named nodes in a fixed chain: popup states, modes, the timer text, three progress bars
 * with their holders, and the toast with its OK button and avatar states. It throws
 * ViewVerificationException as soon as any of these is missing. Callers drive the popup, mode and
 * toast state machines by sending string events, either through ContextMarshaller or directly.
 * Clicks on the info and OK buttons go through virtual handlers, and those handlers are detached
 * on dispose.
 */
#pragma warning disable 168,219,414,1591

using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Particles;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Solrivex.BaseViews.Panels.ChiliChase
{
	public class ChiliChaseViewBase : Pulse.Scene.Node
	{
		protected ScreenAlignmentNode _root;
		protected Pulse.Scene.Node _popupStates;
		public Pulse.Scene.Node PopupStates { get {return _popupStates; } }
		protected Pulse.Scene.Node _modes;
		public Pulse.Scene.Node Modes { get {return _modes; } }
		protected ButtonNode _infoBtn;
		public event Action InfoBtnClicked;
		protected BitmapTextNode _timerTxt;
		public BitmapTextNode TimerTxt { get {return _timerTxt; } }
		protected ProgressBarNode _mildProgress;
		public ProgressBarNode MildProgress { get {return _mildProgress; } }
		protected Pulse.Scene.Node _mildProgressHolder;
		public Pulse.Scene.Node MildProgressHolder { get {return _mildProgressHolder; } }
		protected ProgressBarNode _mediumProgress;
		public ProgressBarNode MediumProgress { get {return _mediumProgress; } }
		protected Pulse.Scene.Node _mediumProgressHolder;
		public Pulse.Scene.Node MediumProgressHolder { get {return _mediumProgressHolder; } }
		protected ProgressBarNode _hotProgress;
		public ProgressBarNode HotProgress { get {return _hotProgress; } }
		protected Pulse.Scene.Node _hotProgressHolder;
		public Pulse.Scene.Node HotProgressHolder { get {return _hotProgressHolder; } }
		protected Pulse.Scene.Node _chiliToast;
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn { get {return _okBtn; } }
		protected Pulse.Scene.Node _avatarStates;
		/// <summary>
		/// Takes the root's bounding rectangle as this node's own and attaches the root beneath it
		/// before resolving fields. An exception thrown from InitializeComponent propagates out of
		/// the constructor, so no view is returned.
		/// </summary>
		public ChiliChaseViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) 
		{
			Log.Trace("Constructor");
			base.BoundingRect = root.BoundingRect;
			base.AddChild(root);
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
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ChiliChaseViewBase>();
		/// <summary>
		/// The root must be a ScreenAlignmentNode, or the cast throws InvalidCastException. Each
		/// lookup searches under a node found by an earlier one: Modes under PopupStates, each
		/// Holder under its progress bar, and OkBtn and avatarStates under chiliToast. Reordering
		/// the steps therefore breaks the chain, and the null check after each call stops before a
		/// null is searched. Button handlers are attached only after every lookup has succeeded.
		/// </summary>
		void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = (ScreenAlignmentNode)(object)root;

			_popupStates = _root.BfSearch<Pulse.Scene.Node>("PopupStates");
			if (_popupStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _popupStates");
			}
			_modes = _popupStates.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			}

			_infoBtn = _modes.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
			}

			_timerTxt = _modes.BfSearch<BitmapTextNode>("TimerTxt");
			if (_timerTxt == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerTxt");
			}

			_mildProgress = _modes.BfSearch<ProgressBarNode>("mildProgress");
			if (_mildProgress == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mildProgress");
			}
			_mildProgressHolder = _mildProgress.BfSearch<Pulse.Scene.Node>("Holder");
			if (_mildProgressHolder == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mildProgressHolder");
			}
			_mediumProgress = _modes.BfSearch<ProgressBarNode>("mediumProgress");
			if (_mediumProgress == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mediumProgress");
			}
			_mediumProgressHolder = _mediumProgress.BfSearch<Pulse.Scene.Node>("Holder");
			if (_mediumProgressHolder == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mediumProgressHolder");
			}
			_hotProgress = _modes.BfSearch<ProgressBarNode>("hotProgress");
			if (_hotProgress == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotProgress");
			}
			_hotProgressHolder = _hotProgress.BfSearch<Pulse.Scene.Node>("Holder");
			if (_hotProgressHolder == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotProgressHolder");
			}
			_chiliToast = _modes.BfSearch<Pulse.Scene.Node>("chiliToast");
			if (_chiliToast == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chiliToast");
			}

			_okBtn = _chiliToast.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
			}

			_avatarStates = _chiliToast.BfSearch<Pulse.Scene.Node>("avatarStates");
			if (_avatarStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _avatarStates");
			}


			_infoBtn.Clicked += OnInfoBtnClicked;

			_okBtn.Clicked += OnOkBtnClicked;

		}

		/// <summary>
		/// With marshal true, the event is logged and handed to ContextMarshaller together with
		/// Game. With marshal false, it is sent at once on the caller's thread and is not logged.
		/// The other *_Sync methods follow the same pattern for their own events.
		/// </summary>
		public void PopupStates_hide_anim_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event PopupStates hide_anim");
				ContextMarshaller.Marshal(
					Game, 
					() => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"))
				);
			}
			else 
			{
				_popupStates.StateMachine.SendEvent (new ParamEvent<string>("hide_anim"));
			}
		}

		public void PopupStates_show_anim_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event PopupStates show_anim");
				ContextMarshaller.Marshal(
					Game, 
					() => _popupStates.StateMachine.SendEvent(new ParamEvent<string>("show_anim"))
				);
			}
			else 
			{
				_popupStates.StateMachine.SendEvent (new ParamEvent<string>("show_anim"));
			}
		}

		public void Modes_medium_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event Modes medium");
				ContextMarshaller.Marshal(
					Game, 
					() => _modes.StateMachine.SendEvent(new ParamEvent<string>("medium"))
				);
			}
			else 
			{
				_modes.StateMachine.SendEvent (new ParamEvent<string>("medium"));
			}
		}

		public void Modes_hot_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hot");
				ContextMarshaller.Marshal(
					Game, 
					() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hot"))
				);
			}
			else 
			{
				_modes.StateMachine.SendEvent (new ParamEvent<string>("hot"));
			}
		}

		public void Modes_mild_Sync(bool marshal = true) 
		{
			if (marshal)
			{
				Log.Info("Sending event Modes mild");
				ContextMarshaller.Marshal(
					Game, 
					() => _modes.StateMachine.SendEvent(new ParamEvent<string>("mild"))
				);
			}
			else 
			{
				_modes.StateMachine.SendEvent (new ParamEvent<string>("mild"));
			}
		}

		/// <summary>
		/// Unlike the *_Sync methods, this always logs and goes through MarshalAsync, with no
		/// option to send directly.
		/// </summary>
		public void chiliToast_hide() 
		{
			Log.Info("Sending event chiliToast hide");
			ContextMarshaller.MarshalAsync(
				Game, 
				() => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("hide"))
			);
		}

		public void chiliToast_show() 
		{
			Log.Info("Sending event chiliToast show");
			ContextMarshaller.MarshalAsync(
				Game, 
				() => _chiliToast.StateMachine.SendEvent(new ParamEvent<string>("show"))
			);
		}

		private Action OkBtnClicked;

		/// <summary>
		/// Raises InfoBtnClicked only when it has a subscriber. An override that skips the base
		/// call suppresses the event.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info ("InfoBtnClicked");
			if (InfoBtnClicked != null)
			{
				InfoBtnClicked();
			}
		}
		/// <summary>
		/// Calls the private OkBtnClicked delegate only when it is set. Subclasses can override
		/// this to react to the OK button.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info ("OkBtnClicked");
			if (OkBtnClicked != null)
			{
				OkBtnClicked();
			}
		}

		/// <summary>
		/// Detaches both click handlers before base disposal. The null checks cover a view whose
		/// lookups threw before the buttons were assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace ("Dispose");
			if (_infoBtn != null)
			{
				_infoBtn.Clicked -= OnInfoBtnClicked;
			}
			if (_okBtn != null)
			{
				_okBtn.Clicked -= OnOkBtnClicked;
			}
			base.Dispose(disposing);
		}
	}
}
