/*
 * Wraps a scene subtree as a popup view. The constructor adopts the given root as a child, then
 * finds the "Modes" node and the "collectBtn" button beneath it by name, and fails at once if
 * either is absent. Callers drive the view by sending named string events to those nodes' state
 * machines, either through ContextMarshaller or directly. Button presses come back through the
 * collectBtnClicked event, and Dispose removes that subscription.
 */
#region Generated

using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

#pragma warning disable 1591

namespace Solrivex.BaseViews.Popups {
	public class PopupsLevelUpChallengePopupsLottoSkipPopupViewBase : Node {
		#region Members
		
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _collectBtn;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public Node Modes
		{
			get { return _modes; }
		}

		public ButtonNode CollectBtn
		{
			get { return _collectBtn; }
		}

		#endregion
		
		/// <summary>
		/// Copies the root's bounding rectangle and adds the root as a child before resolving
		/// fields. A missing node makes InitializeComponent throw from here, so construction fails
		/// instead of leaving null fields.
		/// </summary>
		public PopupsLevelUpChallengePopupsLottoSkipPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// "collectBtn" is searched for inside Modes rather than from root, so the button must sit
		/// under Modes in the scene. Either miss throws ViewVerificationException before the click
		/// handler is attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if(_collectBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
			
			_collectBtn.Clicked += OncollectBtnClicked;
		}

		#region FSM interface

		/// <summary>
		/// Queues the "hide" event through ContextMarshaller.MarshalAsync; the lambda reads _modes
		/// when the queued action runs, not when this method is called.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		/// <summary>
		/// With marshal true, logs and dispatches through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With false, sends the event straight away on the calling thread and writes
		/// no log line.
		/// </summary>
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
		
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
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
		
		/// <summary>
		/// Same three-variant pattern as the Modes methods, aimed at the button's own state machine
		/// with the "play_sound" event.
		/// </summary>
		public void collectBtn_play_sound()
		{
			Log.Info("Sending event collectBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		
		public void collectBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else 
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void collectBtn_stop_sound()
		{
			Log.Info("Sending event collectBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		
		public void collectBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else 
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		#endregion
		
		#region Events
		public event Action collectBtnClicked;

		/// <summary>
		/// Logs every press, then raises collectBtnClicked only when at least one handler is
		/// attached. Overriding lets a subclass react without subscribing.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");
			
			if (collectBtnClicked != null)
			{
				collectBtnClicked();
			}
		}
		#endregion
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			// Skips the unsubscribe when _collectBtn was never assigned.
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Static, so one logger serves every instance of this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsLevelUpChallengePopupsLottoSkipPopupViewBase>();
	}
}

#pragma warning restore 1591

#endregion
