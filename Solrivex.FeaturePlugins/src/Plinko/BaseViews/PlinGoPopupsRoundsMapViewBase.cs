/*
 * Wraps a loaded scene subtree as a view node. The constructor adopts the given root as a child,
 * copies its bounds, then finds the Modes node and the closeBtn button beneath it, and fails if
 * either is absent. Close button clicks are passed on to the public closeBtnClicked event until
 * disposal unhooks them. The remaining methods send fixed string events to those nodes' state
 * machines, either through ContextMarshaller (asynchronously or synchronously) or directly by the
 * caller.
 */
using System;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

// Part of BaseViews

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
	public class PlinGoPopupsRoundsMapViewBase : Node
	{
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoPopupsRoundsMapViewBase");
		#region Field declarations
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
		#endregion
		public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
		#region Fields

		public event Action closeBtnClicked;
		#endregion

		public PlinGoPopupsRoundsMapViewBase(Node root) : base(root.Game,root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			// The root becomes a child of this view before the component lookups run, so the
			// searched nodes already sit inside this view's subtree.
			AddChild(root);

			// A missing Modes or closeBtn node throws ViewVerificationException here, so
			// construction fails and no half-wired view is returned.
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
		/// closeBtn is searched under _modes, not the whole root, so the button must sit inside the
		/// Modes subtree to be found.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;

            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_closeBtn.Clicked+= OncloseBtnClicked;
		}

		#region State Machine events

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");

			ContextMarshaller.MarshalAsync(Game,
				() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal false, the event is sent directly on the caller's thread and nothing is
		/// logged.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes hide");

				ContextMarshaller.Marshal(Game,
					() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");

			ContextMarshaller.MarshalAsync(Game,
				() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void Modes_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes show");

				ContextMarshaller.Marshal(Game,
					() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");

			ContextMarshaller.MarshalAsync(Game,
				() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_play");

				ContextMarshaller.Marshal(Game,
					() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");

			ContextMarshaller.MarshalAsync(Game,
				() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");

				ContextMarshaller.Marshal(Game,
					() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		#endregion


		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			// With no subscriber, a click is only logged and has no further effect.
			if(closeBtnClicked != null) {
				closeBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// The null check skips unhooking when _closeBtn was never assigned.
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
