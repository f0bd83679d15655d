#pragma warning disable 0109, 0162, 0219, 0414
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    /// <summary>
    /// This is a generated layout base class containing all
    /// nodes added in LayoutCooker.
    /// </summary>
    public class WheelOfWinsPopupsWinPopupViewBase : Node
    {
        /// <summary>
        /// A single logger is shared by all instances and named after this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsPopupsWinPopupViewBase");
        // Node access
        /// <summary>
        /// Returns root node
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Returns Modes node
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Returns ShareChb node
        /// </summary>
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        /// <summary>
        /// Returns winTxt node
        /// </summary>
        public BitmapTextNode WinTxt { get { return _winTxt; } }
        /// <summary>
        /// Returns okBtn node
        /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }
        /// <summary>
        /// Returns closeBtn node
        /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        /// <summary>
        /// Returns closePaidBtn node
        /// </summary>
        public ButtonNode ClosePaidBtn { get { return _closePaidBtn; } }
        // NODE FIELDS
        /// <summary>
        /// Root node
        /// </summary>
        protected Node _root;
        /// <summary>
        /// _modes node
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// ShareChb node
        /// </summary>
        protected CheckBoxNode _shareChb;
        /// <summary>
        /// winTxt node
        /// </summary>
        protected BitmapTextNode _winTxt;
        /// <summary>
        /// okBtn node
        /// </summary>
        protected ButtonNode _okBtn;
        /// <summary>
        /// closeBtn node
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// closePaidBtn node
        /// </summary>
        protected ButtonNode _closePaidBtn;
        /// <summary>
        /// Events fired when button node is clicked
        /// </summary>
        public event Action ShareChbClicked;
        /// <summary>
        /// Events fired when button node is clicked
        /// </summary>
        public event Action okBtnClicked;
        /// <summary>
        /// Events fired when button node is clicked
        /// </summary>
        public event Action closeBtnClicked;
        /// <summary>
        /// Events fired when button node is clicked
        /// </summary>
        public event Action closePaidBtnClicked;
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="root">Root node</param>
        public WheelOfWinsPopupsWinPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Order matters here. BoundingRect is copied from root before root is reparented under
            // this node. The lookups run only after AddChild, so if a required node is missing,
            // the exception leaves root already attached.
            Log.Trace("Constructor");
            // Set some values ...
            this.BoundingRect = root.BoundingRect;
            // Register this instance as parent of root node
            this.AddChild(root);
            // Initialize all child nodes
            InitializeComponent(root);
        }
        /// <summary>
        /// Initialize this node tree.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Overrides must keep the base call so the node tree below is still initialized.
            base.OnInitialize();
        }
        /// <summary>
        /// Deinitialize this node tree
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Overrides must keep the base call so the node tree below is still deinitialized.
            base.OnDeinitialize();
        }
        #region Initialize Method
        /// <summary>
        /// Initializes all nodes.
        /// </summary>
        /// <param name="root">Root node</param>
        private void InitializeComponent(Node root)
        {
            // Find child nodes by name and assign to local fields
            this._root = root;
            this._modes = this._root.BfSearch<Node>("Modes");
            if (this._modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            this._shareChb = this._modes.BfSearch<CheckBoxNode>("ShareChb");
            if (this._shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");
            this._winTxt = this._modes.BfSearch<BitmapTextNode>("winTxt");
            if (this._winTxt == null)
                throw new ViewVerificationException("Can not find field _winTxt");
            this._okBtn = this._modes.BfSearch<ButtonNode>("okBtn");
            if (this._okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            this._closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            this._closePaidBtn = this._modes.BfSearch<ButtonNode>("closePaidBtn");
            if (this._closePaidBtn == null)
                throw new ViewVerificationException("Can not find field _closePaidBtn");
            // Register to events that are defined in nodes
            this._shareChb.Clicked += OnShareChbClicked;
            this._okBtn.Clicked += OnokBtnClicked;
            this._closeBtn.Clicked += OncloseBtnClicked;
            this._closePaidBtn.Clicked += OnclosePaidBtnClicked;
        }
        #endregion
        #region State Machine Methods
        /// <summary>
        /// State machine interface. Sends param event show_paid 
        /// to Modes.
        /// Generated from annotations
        /// </summary>
        public void Modes_show_paid()
        {
            Log.Info("Sending event Modes show_paid");
		    // MarshalAsync returns without waiting, so the event may not have reached the Modes
		    // state machine when this method returns. The log line records the call, not the
		    // delivery.
		    ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                // The event name must match a transition defined on the Modes state machine. These
                // methods only send the event; nothing here checks whether a transition handled
                // it.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid"));
            });
        }
        /// <summary>
        /// State machine interface. Sends param event show_paid 
        /// to Modes.
        /// Generated from annotations
        /// </summary>
        public void Modes_show_paid_Sync(bool marshal=true)
        {
            // With marshal set to false, the event is sent directly on the caller's thread and
            // nothing is logged. Pass false only when already running in the game context.
            if (marshal)
            {
                Log.Info("Sending event Modes show_paid");
		        // Marshal is used instead of MarshalAsync so that callers can depend on the event
		        // having been sent when the method returns.
		        ContextMarshaller.Marshal(this.Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid"));
            }
        }
        /// <summary>
        /// State machine interface. Sends param event hide 
        /// to Modes.
        /// Generated from annotations
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
		    ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
        /// <summary>
        /// State machine interface. Sends param event hide 
        /// to Modes.
        /// Generated from annotations
        /// </summary>
        public void Modes_hide_Sync(bool marshal=true)
        {
            // The same rule applies as for the other Sync methods: passing false skips both
            // marshalling and logging.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
		        ContextMarshaller.Marshal(this.Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// State machine interface. Sends param event show 
        /// to Modes.
        /// Generated from annotations
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
		    ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }
        /// <summary>
        /// State machine interface. Sends param event show 
        /// to Modes.
        /// Generated from annotations
        /// </summary>
        public void Modes_show_Sync(bool marshal=true)
        {
            // The same rule applies as for the other Sync methods: passing false skips both
            // marshalling and logging.
            if (marshal)
            {
                Log.Info("Sending event Modes show");
		        ContextMarshaller.Marshal(this.Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// State machine interface. Sends param event up 
        /// to ShareChb.
        /// Generated from annotations
        /// </summary>
        public void ShareChb_up()
        {
            // This event goes to the checkbox's own state machine, not to Modes. Sending it does
            // not raise ShareChbClicked.
            Log.Info("Sending event ShareChb up");
		    ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        /// <summary>
        /// State machine interface. Sends param event up 
        /// to ShareChb.
        /// Generated from annotations
        /// </summary>
        public void ShareChb_up_Sync(bool marshal=true)
        {
            // The same rule applies as for the other Sync methods: passing false skips both
            // marshalling and logging.
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
		        ContextMarshaller.Marshal(this.Game, () =>
                {
                    _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// State machine interface. Sends param event hide 
        /// to ShareChb.
        /// Generated from annotations
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
		    ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
        /// <summary>
        /// State machine interface. Sends param event hide 
        /// to ShareChb.
        /// Generated from annotations
        /// </summary>
        public void ShareChb_hide_Sync(bool marshal=true)
        {
            // The same rule applies as for the other Sync methods: passing false skips both
            // marshalling and logging.
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
		        ContextMarshaller.Marshal(this.Game, () =>
                {
                    _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// State machine interface. Sends param event sound_play 
        /// to okBtn.
        /// Generated from annotations
        /// </summary>
        public void okBtn_sound_play()
        {
            // The sound events go to okBtn's own state machine; closeBtn and closePaidBtn get no
            // such methods here.
            Log.Info("Sending event okBtn sound_play");
		    ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }
        /// <summary>
        /// State machine interface. Sends param event sound_play 
        /// to okBtn.
        /// Generated from annotations
        /// </summary>
        public void okBtn_sound_play_Sync(bool marshal=true)
        {
            // The same rule applies as for the other Sync methods: passing false skips both
            // marshalling and logging.
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
		        ContextMarshaller.Marshal(this.Game, () =>
                {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        /// <summary>
        /// State machine interface. Sends param event sound_off 
        /// to okBtn.
        /// Generated from annotations
        /// </summary>
        public void okBtn_sound_off()
        {
            Log.Info("Sending event okBtn sound_off");
		    ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_off"));
            });
        }
        /// <summary>
        /// State machine interface. Sends param event sound_off 
        /// to okBtn.
        /// Generated from annotations
        /// </summary>
        public void okBtn_sound_off_Sync(bool marshal=true)
        {
            // The same rule applies as for the other Sync methods: passing false skips both
            // marshalling and logging.
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_off");
		        ContextMarshaller.Marshal(this.Game, () =>
                {
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_off"));
                });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_off"));
            }
        }
        #endregion
        #region Event Callbacks

        /// <summary>
        /// Node event callback method.
        /// Called as the ShareChb's OnClicked event.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            // The click is logged even when no listener is attached.
            Log.Info("ShareChbClicked");
            // With no subscribers the event is null, so the click is dropped after logging.
            // Invoking without this check would throw.
            if (this.ShareChbClicked != null)
            {
                // Pass event to listeners
                this.ShareChbClicked();
            }
        }

        /// <summary>
        /// Node event callback method.
        /// Called as the okBtn's OnClicked event.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            // The click is logged even when no listener is attached. With no subscribers the click
            // is dropped after logging.
            Log.Info("okBtnClicked");
            if (this.okBtnClicked != null)
            {
                // Pass event to listeners
                this.okBtnClicked();
            }
        }

        /// <summary>
        /// Node event callback method.
        /// Called as the closeBtn's OnClicked event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            // The click is logged even when no listener is attached. With no subscribers the click
            // is dropped after logging.
            Log.Info("closeBtnClicked");
            if (this.closeBtnClicked != null)
            {
                // Pass event to listeners
                this.closeBtnClicked();
            }
        }

        /// <summary>
        /// Node event callback method.
        /// Called as the closePaidBtn's OnClicked event.
        /// </summary>
        protected virtual void OnclosePaidBtnClicked()
        {
            // The click is logged even when no listener is attached. With no subscribers the click
            // is dropped after logging.
            Log.Info("closePaidBtnClicked");
            if (this.closePaidBtnClicked != null)
            {
                // Pass event to listeners
                this.closePaidBtnClicked();
            }
        }
#endregion
        // Dispose
        /// <summary>
        /// Disposes all nodes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Deregister for all events
            if (this._shareChb != null) this._shareChb.Clicked -= OnShareChbClicked;
            if (this._okBtn != null) this._okBtn.Clicked -= OnokBtnClicked;
            if (this._closeBtn != null) this._closeBtn.Clicked -= OncloseBtnClicked;
            if (this._closePaidBtn != null) this._closePaidBtn.Clicked -= OnclosePaidBtnClicked;
            // The base call comes last so the nodes are still reachable while handlers are
            // detached above.
            base.Dispose(disposing);
		}
    }
}
#pragma warning restore 0109, 0162, 0219, 0414
