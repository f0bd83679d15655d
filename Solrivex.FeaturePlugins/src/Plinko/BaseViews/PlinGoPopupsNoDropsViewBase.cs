/*
 * Wraps a scene with a "Modes" node and three ButtonNodes (close, goSpin, buy), raising a separate
 * public event for each button click. The constructor copies the root's bounds, adds it as a child
 * and then finds every node by name, throwing ViewVerificationException if one is missing.
 * Modes_show and Modes_hide send "show" and "hide" to the Modes state machine, and each button has
 * methods sending "sound_play" and "sound_stop" to its own state machine. Every action comes in
 * two forms: the plain one hands the send to ContextMarshaller.MarshalAsync with Game, and the
 * _Sync one uses ContextMarshaller.Marshal or sends directly when marshal is false. Dispose
 * removes the three click handlers.
 */
using System;
using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public class PlinGoPopupsNoDropsViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PlinGoPopupsNoDropsViewBase>();

        /// <summary>
        /// Modes is found from the root first because the three buttons are searched only beneath
        /// it. Subscriptions start after the last lookup, so a failure at buyBtn leaves closeBtn
        /// and goSpinBtn unsubscribed as well.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _goSpinBtn = _modes.BfSearch<ButtonNode>("goSpinBtn");
            if (_goSpinBtn == null) throw new ViewVerificationException("Can not find field _goSpinBtn");
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _closeBtn.Clicked += OncloseBtnClicked;
            _goSpinBtn.Clicked += OngoSpinBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }

        // Methods 

        public void Modes_hide()
        {
            Log.Info(@"Sending event Modes hide");
            // "hide" is wrapped in a ParamEvent<String>, and the lambda reads _modes at the time
            // it runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info(@"Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }

        /// <summary>
        /// For example, Modes_show_Sync() logs and calls Marshal, while Modes_show_Sync(false)
        /// calls SendEvent with "show" right here, with no log line and no marshalling.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        public void closeBtn_sound_play()
        {
            Log.Info(@"Sending event closeBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event closeBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play"));
            }
        }

        public void closeBtn_sound_stop()
        {
            Log.Info(@"Sending event closeBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event closeBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop"));
            }
        }

        /// <summary>
        /// goSpinBtn's sound events go to that button's own state machine, not to Modes.
        /// </summary>
        public void goSpinBtn_sound_play()
        {
            Log.Info(@"Sending event goSpinBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _goSpinBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
        }

        public void goSpinBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event goSpinBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _goSpinBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
            }
            else
            {
                _goSpinBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play"));
            }
        }

        public void goSpinBtn_sound_stop()
        {
            Log.Info(@"Sending event goSpinBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _goSpinBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
        }

        public void goSpinBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event goSpinBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _goSpinBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
            }
            else
            {
                _goSpinBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop"));
            }
        }

        public void buyBtn_sound_play()
        {
            Log.Info(@"Sending event buyBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
        }

        /// <summary>
        /// The direct branch makes no use of Game, so the caller alone decides on which thread
        /// SendEvent runs.
        /// </summary>
        public void buyBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event buyBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play"));
            }
        }

        public void buyBtn_sound_stop()
        {
            Log.Info(@"Sending event buyBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
        }

        public void buyBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event buyBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop"));
            }
        }

        // Events
        
		public event System.Action closeBtnClicked;

		public event System.Action goSpinBtnClicked;

		public event System.Action buyBtnClicked;

        // Event call backs

        protected virtual void OncloseBtnClicked()
        {
            Log.Info(@"closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
        }

        protected virtual void OngoSpinBtnClicked()
        {
            Log.Info(@"goSpinBtnClicked");
			// Checked against null before the call, so a click with no subscribers is logged and
			// otherwise ignored. An override that skips base keeps goSpinBtnClicked from firing.
			if (goSpinBtnClicked != null)
			{
				goSpinBtnClicked();
			}
        }

        protected virtual void OnbuyBtnClicked()
        {
            Log.Info(@"buyBtnClicked");
			if (buyBtnClicked != null)
			{
				buyBtnClicked();
			}
        }








		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Modes
		{
			get { return _modes; }
		}

		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}

		public ButtonNode GoSpinBtn
		{
			get { return _goSpinBtn; }
		}

		public ButtonNode BuyBtn
		{
			get { return _buyBtn; }
		}

		/// <summary>
		/// Filled once in InitializeComponent; protected so derived views can use the nodes
		/// directly.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected ButtonNode _goSpinBtn;
		protected ButtonNode _buyBtn;

		public PlinGoPopupsNoDropsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The wrapper takes the scene root's bounding rectangle as its own, and the base call
			// takes the root's Game and ContentManager.
			this.BoundingRect = root.BoundingRect;
			// Added before the lookups run, so a ViewVerificationException leaves root already
			// attached to this node.
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Each unsubscribe matches one subscription in InitializeComponent. The null checks
			// skip fields that are null, and base.Dispose runs last.
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_goSpinBtn != null) _goSpinBtn.Clicked -= OngoSpinBtnClicked;
			if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			base.Dispose(disposing);
		}
	}
}
