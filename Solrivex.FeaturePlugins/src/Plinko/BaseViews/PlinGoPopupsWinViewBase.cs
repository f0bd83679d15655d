/*
 * Wraps the win popup scene in a Node and exposes its elements through read-only properties.
 * Unlike the round-complete view, it has no checkbox and no nested prize scope, so every lookup is
 * a direct child search of Modes. Button clicks reach public events through virtual handlers. Each
 * button also gets four methods that send "sound_play" or "sound_stop" to its state machine,
 * queued, marshalled or sent directly. Fields set in the constructor are shared by these methods
 * and by Dispose.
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
	/// <summary>
	/// Wraps the win popup scene; dropsTxt, prizeTxt, closeBtn and collectBtn are all searched
	/// under Modes, and any missing one throws ViewVerificationException.
	/// </summary>
	public class PlinGoPopupsWinViewBase : Node
	{
		/// <summary>
		/// The logger is static and named after the class, so every instance writes to the same
		/// logger.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoPopupsWinViewBase");
		#region Field declarations
        /// <summary>
        /// Keeps the node handed to the constructor; SceneRoot returns it.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// The two text nodes are found and verified, but no event methods target them, so callers
        /// reach them only through DropsTxt and PrizeTxt.
        /// </summary>
        protected BitmapTextNode _dropsTxt;
        protected BitmapTextNode _prizeTxt;
        protected ButtonNode _closeBtn;
        protected ButtonNode _collectBtn;
		#endregion
		public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public BitmapTextNode DropsTxt { get { return _dropsTxt; } }
        public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
		#region Fields

		/// <summary>
		/// Raised from OncloseBtnClicked and OncollectBtnClicked respectively, only when a
		/// subscriber exists.
		/// </summary>
		public event Action closeBtnClicked;
        public event Action collectBtnClicked;
		#endregion

		/// <summary>
		/// The root is added as a child before lookup, so bounds and children are set even when
		/// verification then throws.
		/// </summary>
		public PlinGoPopupsWinViewBase(Node root) : base(root.Game,root.ContentManager)
		{
			Log.Trace("Constructor");

			// The bounds are copied once here; this code does not follow later changes to the
			// root's bounds.
			BoundingRect = root.BoundingRect;

			AddChild(root);

			// Lookup finishes inside this base constructor, so a subclass constructor body already
			// sees all fields set.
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
		/// Subscriptions to both buttons come after all five lookups pass, so a failed lookup wires
		/// neither handler.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;

            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _dropsTxt = _modes.BfSearch<BitmapTextNode>("dropsTxt");
			if (_dropsTxt == null) throw new ViewVerificationException("Can not find field _dropsTxt");
            _prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
			if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");

			_closeBtn.Clicked+= OncloseBtnClicked;
			_collectBtn.Clicked+= OncollectBtnClicked;
		}

		#region State Machine events

		/// <summary>
		/// The sound event is queued with MarshalAsync and runs later on the game's context.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");

			// The closure reads _closeBtn at the time it runs on the game's context.
			ContextMarshaller.MarshalAsync(Game,
				() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		/// <summary>
		/// With marshal false the event is sent on the caller's thread with no log entry.
		/// </summary>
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
		
		/// <summary>
		/// Counterpart of closeBtn_sound_play; only the event string differs.
		/// </summary>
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
		
		/// <summary>
		/// These methods mirror the close button's pair but address the collect button's state
		/// machine.
		/// </summary>
		public void collectBtn_sound_play()
		{
			Log.Info("Sending event collectBtn sound_play");

			ContextMarshaller.MarshalAsync(Game,
				() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void collectBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event collectBtn sound_play");

				ContextMarshaller.Marshal(Game,
					() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void collectBtn_sound_stop()
		{
			Log.Info("Sending event collectBtn sound_stop");

			ContextMarshaller.MarshalAsync(Game,
				() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void collectBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event collectBtn sound_stop");

				ContextMarshaller.Marshal(Game,
					() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		#endregion


		/// <summary>
		/// A subclass override that skips base suppresses closeBtnClicked; the null check means a
		/// click with no subscribers is only logged.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			if(closeBtnClicked != null) {
				closeBtnClicked();
			}
		}
		/// <summary>
		/// Raises collectBtnClicked only when a handler is attached.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");

			if(collectBtnClicked != null) {
				collectBtnClicked();
			}
		}

		/// <summary>
		/// Each handler is removed only if its button was found, since lookup may have stopped part
		/// way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Removes the handlers added in InitializeComponent, and does so before base disposal
			// runs.
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			base.Dispose(disposing);
		}
	}
}
