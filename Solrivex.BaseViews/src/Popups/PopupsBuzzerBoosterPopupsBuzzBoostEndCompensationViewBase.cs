/*
 * Wraps an already built scene node: the constructor adopts the node's bounds, adds it as a child
 * and resolves the named child nodes with BfSearch, throwing ViewVerificationException as soon as
 * one is missing. The resolved nodes are exposed as read-only properties. Clicks on the checkbox
 * and the collect button are relayed as the class's own events. Each Modes_, ShareContainer_ and
 * collectBtn_ method sends one fixed string event to that node's StateMachine through
 * ContextMarshaller for the Game, and the _Sync variants can instead call the state machine
 * directly. Dispose detaches the two click handlers before base disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using System;
    using Pulse;
    using Pulse.Scene;
    using Solrivex.Common.View;
    using MetroLog;
    using static MetroLog.LogManagerFactory;
    using Pulse.Events;

    /// <summary>
    /// view
    /// </summary>
    public class PopupsBuzzerBoosterPopupsBuzzBoostEndCompensationViewBase: Node
    {
        /// <summary>
        /// One static logger is shared by every instance of this view, and each log line carries
        /// the class name.
        /// </summary>
        private static readonly ILogger Log = DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostEndCompensationViewBase");

        /// <summary>
        /// All node fields are assigned only in InitializeComponent, so after a successful
        /// construction none of them is null.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _shareContainer;
        /// <summary>
        /// Resolved under _shareContainer, not directly under _modes, so its lookup depends on the
        /// container having been found first.
        /// </summary>
        protected CheckBoxNode _shareChb;
        protected BitmapTextNode _winTxt;
        protected ButtonNode _collectBtn;
	
        public Node SceneRoot => _root;
		public Node Modes => _modes;
		public Node ShareContainer => _shareContainer;
		public CheckBoxNode ShareChb => _shareChb;
		public BitmapTextNode WinTxt => _winTxt;
		public ButtonNode CollectBtn => _collectBtn;
		
        /// <summary>
        /// Occurs when ShareChb triggered Clicked event.
        /// </summary>
        public event System.Action ShareChbClicked;
        
        /// <summary>
        /// Occurs when CollectBtn triggered Clicked event.
        /// </summary>
        public event System.Action collectBtnClicked;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PopupsBuzzerBoosterPopupsBuzzBoostEndCompensationViewBase"
        /// /> class.
        /// </summary>
        /// <param name="root">Root node for build.</param>
		public PopupsBuzzerBoosterPopupsBuzzBoostEndCompensationViewBase(Pulse.Scene.Node root): 
			base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
		
            // The bounds are copied from the root before it is attached, so this wrapper node
            // covers the same rectangle as the content it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
			// Lookup runs inside the constructor, so a scene missing any named node fails
			// construction with ViewVerificationException instead of yielding a partly wired view.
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
		/// Each search is scoped to a node found by an earlier step: Modes is searched from the
		/// root; ShareContainer, winTxt and collectBtn from Modes; ShareChb from ShareContainer.
		/// Handlers are attached only after every lookup has succeeded, so a throw leaves no
		/// subscriptions behind.
		/// </summary>
		private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_shareContainer = _modes.BfSearch<Node>("ShareContainer");
			if (_shareContainer == null) throw new ViewVerificationException("Can not find field _shareContainer");
			_shareChb = _shareContainer.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			_winTxt = _modes.BfSearch<BitmapTextNode>("winTxt");
			if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
			_collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
        }
		
        /// <summary>
        /// send event "show" to node "Modes"
        /// </summary>
        public void Modes_show()
        {
			Log.Info("Sending event Modes show");
			// The lambda reads the _modes field when the marshalled delegate runs, not when this
			// method is called.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		
		/// <summary>
        /// send event "show" to node "Modes"
        /// </summary>
        public void Modes_show_Sync(bool marshal=true)
        {
			// With the default marshal = true, the send goes through ContextMarshaller.Marshal.
			// With false, the state machine is called on the caller's thread, which fits only code
			// that already runs in the Game's context.
			if (marshal)
            {
					Log.Info("Sending event Modes show");
                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
			else
			{
				// This direct branch writes no log entry, unlike the marshalled branch.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
        /// <summary>
        /// send event "default" to node "Modes"
        /// </summary>
        public void Modes_default()
        {
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		/// <summary>
        /// send event "default" to node "Modes"
        /// </summary>
        public void Modes_default_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event Modes default");
                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
        /// <summary>
        /// send event "hide_cbh" to node "ShareContainer"
        /// </summary>
        public void ShareContainer_hide_cbh()
        {
			Log.Info("Sending event ShareContainer hide_cbh");
			// The cbh events go to ShareContainer's own state machine, not to Modes, so they
			// affect only the share area.
			ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
		}
		
		/// <summary>
        /// send event "hide_cbh" to node "ShareContainer"
        /// </summary>
        public void ShareContainer_hide_cbh_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event ShareContainer hide_cbh");
                    ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
            }
			else
			{
				_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh"));
			}
		}
		
        /// <summary>
        /// send event "show_cbh" to node "ShareContainer"
        /// </summary>
        public void ShareContainer_show_cbh()
        {
			Log.Info("Sending event ShareContainer show_cbh");
			ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
		}
		
		/// <summary>
        /// send event "show_cbh" to node "ShareContainer"
        /// </summary>
        public void ShareContainer_show_cbh_Sync(bool marshal=true)
        {
			if (marshal)
            {
					Log.Info("Sending event ShareContainer show_cbh");
                    ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
            }
			else
			{
				_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh"));
			}
		}
		
        /// <summary>
        /// send event "play_sound" to node "collectBtn"
        /// </summary>
        public void collectBtn_play_sound()
        {
			Log.Info("Sending event collectBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		
		/// <summary>
        /// send event "play_sound" to node "collectBtn"
        /// </summary>
        public void collectBtn_play_sound_Sync(bool marshal=true)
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
		
        /// <summary>
        /// send event "stop_sound" to node "collectBtn"
        /// </summary>
        public void collectBtn_stop_sound()
        {
			Log.Info("Sending event collectBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		
		/// <summary>
        /// send event "stop_sound" to node "collectBtn"
        /// </summary>
        public void collectBtn_stop_sound_Sync(bool marshal=true)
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
		
        /// <summary>
        /// On ShareChb triggered Clicked event.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            // The null check turns a click with no subscribers into a no-op. An override that
            // skips the base call stops the public event from firing.
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }
				
        /// <summary>
        /// On CollectBtn triggered Clicked event.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            // The log line is written even when nobody is subscribed, so clicks still show up in
            // the trace.
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }
				
        /// <summary>
        /// Disposes all event handlers
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover a view whose InitializeComponent threw before these fields
            // were assigned. Unsubscribing stops the button from calling back into a disposed
            // view.
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            // Base disposal runs last, after this view's handlers are detached from the child
            // nodes.
            base.Dispose(disposing);
        }
    }
}
