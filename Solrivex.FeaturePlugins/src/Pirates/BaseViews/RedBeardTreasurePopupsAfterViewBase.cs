/*
 * Wraps a loaded scene subtree as a popup with a single OK button. The constructor adds the given
 * root as a child and finds Modes, then okBtn inside it, by breadth-first search. It throws
 * ViewVerificationException if either is missing, and hooks okBtn's Clicked event to raise the
 * public okBtnClicked event. The public methods send "show" or "hide" to the Modes state machine
 * and sound events to okBtn's, either through ContextMarshaller or directly. Dispose detaches the
 * click handler.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
	public class RedBeardTreasurePopupsAfterViewBase : Node
	{
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupsAfterViewBase");

		#region Nodes tree
		/// <summary>
		/// SceneRoot
		/// </summary>
		protected Node _root;
		/// <summary>
		/// SceneRoot/Modes
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// SceneRoot/Modes/okBtn
		/// </summary>
		protected ButtonNode _okBtn;
		#endregion

		#region Public fields
		/// <summary>
		/// Root node
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		public Node Modes
		{
			get { return _modes; }
		}
		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}
		#endregion

		#region Events
		public event Action okBtnClicked;
		#endregion

		/// <summary>
		/// As in the other view, the root supplies Game, ContentManager and bounds, and is attached
		/// before the lookups run.
		/// </summary>
		public RedBeardTreasurePopupsAfterViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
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

		/// <summary>
		/// okBtn is searched only under _modes, so Modes must resolve first. The Clicked handler is
		/// attached only after both lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_okBtn.Clicked += OnokBtnClicked;
		}

		#region Generated State Machine API
		/// <summary>
		/// Passes the send to ContextMarshaller.MarshalAsync. The class keeps no visibility flag of
		/// its own, so show and hide are tracked only by the Modes state machine.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal false, the event is sent on the calling thread and the log line is skipped.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => 
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => 
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// The event names here are "sound_play" and "sound_stop", not the "play_sound" form used
		/// by the info popup. Nothing checks them against the state machine.
		/// </summary>
		public void okBtn_sound_play()
		{
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => 
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => 
					_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		public void okBtn_sound_stop()
		{
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => 
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => 
					_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		#endregion Generated State Machine API
		#region Generated code for handling UI events
		/// <summary>
		/// A subclass that overrides this without calling base suppresses okBtnClicked. Nothing is
		/// raised when there are no subscribers.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		#endregion

		#region IDisposable implementation
		/// <summary>
		/// The guard skips unsubscribing when _okBtn was never assigned. Base disposal follows in
		/// either case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}

		#endregion
	}
}
