/*
 * Wraps a loaded scene in a Node, finds its "Modes" node and two ButtonNodes by name, and turns
 * clicks on those buttons into public C# events. The constructor adds the scene as a child and
 * then runs the lookup, which throws ViewVerificationException if any named node is absent. Each
 * action method sends a named string event to one node's state machine. The plain method goes
 * through ContextMarshaller.MarshalAsync with Game, and the _Sync one goes through
 * ContextMarshaller.Marshal, or sends directly on the caller's thread when marshal is false.
 * Dispose detaches the click handlers that the lookup attached.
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
    public class PlinGoPopupsNewCycleViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PlinGoPopupsNewCycleViewBase>();

        /// <summary>
        /// Lookups run in order: "Modes" is searched from the root, then okBtn and closeBtn are
        /// searched only under _modes, so both buttons must sit beneath Modes in the scene. Click
        /// handlers are attached only after all three lookups succeed, so a missing node leaves no
        /// handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += OnokBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }

        // Methods 

        public void Modes_hide()
        {
            Log.Info(@"Sending event Modes hide");
            // The lambda reads _modes when it runs, not when Modes_hide is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        /// <summary>
        /// With marshal true this uses ContextMarshaller.Marshal instead of MarshalAsync; with
        /// false it sends the same "hide" event directly on the calling thread and writes no log
        /// line.
        /// </summary>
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

        /// <summary>
        /// Sends "sound_play" to the ok button's own state machine rather than to Modes.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info(@"Sending event okBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event okBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play"));
            }
        }

        public void okBtn_sound_stop()
        {
            Log.Info(@"Sending event okBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event okBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop"));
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

        // Events
        
		public event System.Action okBtnClicked;

		public event System.Action closeBtnClicked;

        // Event call backs

        protected virtual void OnokBtnClicked()
        {
            Log.Info(@"okBtnClicked");
			// The event is raised only when something has subscribed, while the log line above is
			// written on every click. A subclass that overrides this without calling base stops
			// okBtnClicked from firing.
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info(@"closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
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

		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}

		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}

		/// <summary>
		/// Set once by InitializeComponent and protected so subclasses can reach the nodes without
		/// the getters.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;
		protected ButtonNode _closeBtn;

		/// <summary>
		/// The wrapper takes the scene root's Game and ContentManager for its own base
		/// construction.
		/// </summary>
		public PlinGoPopupsNewCycleViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			// The root becomes a child of this node before the lookup, so it is already attached
			// if InitializeComponent throws.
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
			// The null checks skip any field that is null; each line removes the one handler
			// InitializeComponent added, before base.Dispose runs.
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
