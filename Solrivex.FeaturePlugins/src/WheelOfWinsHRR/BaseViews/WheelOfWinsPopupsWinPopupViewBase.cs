/*
 * Wraps a loaded scene subtree as a win popup view. The constructor adopts the given root node and
 * copies its bounds. It then looks up a "Modes" node and five named controls under it, throwing
 * ViewVerificationException if any is missing. Clicks on the checkbox and the three buttons go
 * through overridable handlers to public Action events, and Dispose detaches those handlers. The
 * remaining public methods send named string events to the state machines of the Modes node, the
 * share checkbox or the ok button, either through ContextMarshaller or straight from the caller.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using MetroLog;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public class WheelOfWinsPopupsWinPopupViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor; only the "Modes" lookup starts here.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Found by name under _root; the other five controls are searched only inside this node,
        /// so they must be its descendants in the scene.
        /// </summary>
        protected Node _modes;
        protected CheckBoxNode _shareChb;
        protected BitmapTextNode _winTxt;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _closePaidBtn;

        /// <summary>
        /// Root of the view scene.
        /// </summary>
        public Node SceneRoot  { get { return _root; } }

        public Node Modes  { get { return _modes; } }
        public CheckBoxNode ShareChb  { get { return _shareChb; } }
        public BitmapTextNode WinTxt  { get { return _winTxt; } }
        public ButtonNode OkBtn  { get { return _okBtn; } }
        public ButtonNode CloseBtn  { get { return _closeBtn; } }
        public ButtonNode ClosePaidBtn  { get { return _closePaidBtn; } }

        public event Action ShareChbClicked;
        public event Action okBtnClicked;
        public event Action closeBtnClicked;
        public event Action closePaidBtnClicked;

        /// <summary>
        /// Logs at Trace level for lifecycle steps and at Info level for each marshalled event send
        /// and each click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsPopupsWinPopupViewBase");

        public WheelOfWinsPopupsWinPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Bounds are taken from the wrapped root so this node covers the same rectangle once
            // the root becomes its child.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Because lookups run inside the constructor, a scene lacking any required control
            // fails at construction with ViewVerificationException, not later on first use.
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
        /// Uses a breadth-first search by name and node type, and the order matters: _modes must be
        /// resolved first because every later search runs from it. Handlers are attached only after
        /// all six lookups succeed, so a throwing lookup leaves no Clicked subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
		    if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
		    if (_shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");
            _winTxt = _modes.BfSearch<BitmapTextNode>("winTxt");
		    if (_winTxt == null)
                throw new ViewVerificationException("Can not find field _winTxt");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
		    if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
		    if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _closePaidBtn = _modes.BfSearch<ButtonNode>("closePaidBtn");
		    if (_closePaidBtn == null)
                throw new ViewVerificationException("Can not find field _closePaidBtn");

            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _closePaidBtn.Clicked += OnclosePaidBtnClicked;
        }

        #region State machines

        /// <summary>
        /// Sends "show_paid" through ContextMarshaller.MarshalAsync on Game, whereas the _Sync
        /// variant below uses ContextMarshaller.Marshal.
        /// </summary>
        public void Modes_show_paid()
        {
            Log.Info("Sending event Modes show_paid");
		    ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid") ));
        }

        /// <summary>
        /// With marshal true the send is routed through ContextMarshaller.Marshal and logged. With
        /// false, SendEvent is called directly from the caller's context and nothing is logged. The
        /// same pattern repeats for every _Sync method in this region.
        /// </summary>
        public void Modes_show_paid_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show_paid");
		        ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid") ));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid"));
            }
        }

        /// <summary>
        /// Same pair shape as show_paid, sending "hide" to the Modes state machine.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
		    ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide") ));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
		        ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide") ));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
		    ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show") ));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show");
		        ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show") ));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// These target the share checkbox's own state machine, not Modes, so they act
        /// independently of the popup's mode events.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
		    ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up") ));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ShareChb up");
		        ContextMarshaller.Marshal(Game,() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up") ));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
		    ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide") ));
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ShareChb hide");
		        ContextMarshaller.Marshal(Game,() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide") ));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "sound_play" to the ok button's state machine; "sound_off" below is its
        /// counterpart on the same machine.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
		    ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play") ));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn sound_play");
		        ContextMarshaller.Marshal(Game,() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play") ));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void okBtn_sound_off()
        {
            Log.Info("Sending event okBtn sound_off");
		    ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_off") ));
        }

        public void okBtn_sound_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn sound_off");
		        ContextMarshaller.Marshal(Game,() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_off") ));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_off"));
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Virtual so a subclass can intercept a click before the public event fires. The null
        /// check means a click with no subscribers is only logged.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if(ShareChbClicked != null)
            {
                 ShareChbClicked();
            }
        }

        /// <summary>
        /// Raises okBtnClicked; the lowercase event names are used as they stand by subscribers.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if(okBtnClicked != null)
            {
                 okBtnClicked();
            }
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if(closeBtnClicked != null)
            {
                 closeBtnClicked();
            }
        }

        /// <summary>
        /// The paid close button has its own event, separate from closeBtnClicked, so listeners can
        /// tell the two closes apart.
        /// </summary>
        protected virtual void OnclosePaidBtnClicked()
        {
            Log.Info("closePaidBtnClicked");
            if(closePaidBtnClicked != null)
            {
                 closePaidBtnClicked();
            }
        }

        #endregion

		/// <summary>
		/// Each field is checked for null before unsubscribing, so Dispose does not throw when a
		/// field was never assigned.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            Log.Trace("Dispose");

            if(_shareChb != null)
                _shareChb.Clicked -= OnShareChbClicked;
            
            if(_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;
            
            if(_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            
            if(_closePaidBtn != null)
                _closePaidBtn.Clicked -= OnclosePaidBtnClicked;

			// The base Dispose runs last, after all four click handlers are detached from the
			// child controls.
			base.Dispose(disposing);
		}
    }
}
