/*
 * Wraps an already built scene tree as an end popup with a single close button. The constructor
 * adds the root as a child, copies its bounds, and finds Modes and, beneath it, closeBtn, throwing
 * ViewVerificationException if either is missing. Senders push show or default to Modes and
 * play_sound or stop_sound to closeBtn, either queued, marshalled or sent directly. A closeBtn
 * click is logged and raised as the public closeBtnClicked event, and Dispose removes that
 * subscription.
 */
using MetroLog;
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	public class GalacticAdventurePopupsPopupEndViewBase : Node
	{
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }

		#region Constructor

		/// <summary>
		/// root must be non-null. The root is attached before the lookup, so a missing node throws
		/// after the tree is already a child of this view.
		/// </summary>
		public GalacticAdventurePopupsPopupEndViewBase(Node root)
            : base(root.Game, root.ContentManager)
		{
            Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
	        AddChild(root);

			InitializeComponent(root);
		}

        #endregion

        #region Initialize / Deinitialize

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
		/// closeBtn is searched from _modes, so it must sit inside the Modes subtree. The click
		/// handler is attached only after both lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");

			_closeBtn.Clicked += OncloseBtnClicked;
		}

		#endregion

		#region Event Senders

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// With marshal false, SendEvent runs directly on the calling thread and nothing is logged.
		/// The other *_Sync senders in this class follow the same split.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void Modes_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		#endregion

		#region Event Handlers

			public event Action closeBtnClicked;

			/// <summary>
			/// Virtual; an override that does not call this base method stops closeBtnClicked from
			/// firing. With no subscribers, a click is only logged.
			/// </summary>
			protected virtual void OncloseBtnClicked() 
			{
				Log.Info("closeBtnClicked");
				if(closeBtnClicked != null)
				{
					closeBtnClicked();
				}
			}

		#endregion

		#region Dispose

		/// <summary>
		/// Detaches the click handler before base.Dispose; the null check skips an unassigned
		/// button.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			Log.Trace("Dispose");

			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose (disposing);
		}

		#endregion

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePopupsPopupEndViewBase");
	}
}
