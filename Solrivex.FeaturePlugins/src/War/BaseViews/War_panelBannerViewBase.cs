using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Media;
using Pulse.Particles;
using Solrivex.Machines;
using Solrivex.Network;
using Solrivex.Common;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// View base class for War_panelBannerViewBase
    /// </summary>
    public class War_panelBannerViewBase : Node
    {
        /// <summary>
        /// Logger of the class
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("War_panelBannerViewBase");

#region Declarations

        /// <summary>
        /// Field Node which represent entire scene
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Container Modes
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// dealBtnClicked: Button of deal btn
        /// </summary>
        protected ButtonNode _dealBtn;

        /// <summary>
        /// Balance txt
        /// </summary>
        protected BitmapTextNode _balanceTxt;

#endregion Declarations
        /// <summary>
        /// Field scene root
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Container Modes
        /// </summary>
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// dealBtnClicked: Button of deal btn
        /// </summary>
        public ButtonNode DealBtn { get { return _dealBtn; } }

        /// <summary>
        /// Balance txt
        /// </summary>
        public BitmapTextNode BalanceTxt { get { return _balanceTxt; } }

        /// <summary>
        /// dealBtnClicked: Button of deal btn
        /// </summary>
        public event Action dealBtnClicked;

        /// <summary>
        /// The root is adopted as a child, and the view copies its bounds so layout matches the
        /// scene root.
        /// </summary>
        public War_panelBannerViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Bounds are copied before AddChild, so the view has its final size from the moment
            // the root is attached.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // This throws ViewVerificationException if a required node is missing, so construction
            // fails instead of producing a half-wired view.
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
        /// All lookups are breadth-first searches by name. The first match wins if names repeat.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _dealBtn = _modes.BfSearch<ButtonNode>("dealBtn");
            if(_dealBtn == null) throw new ViewVerificationException("Can not find field _dealBtn");
            _balanceTxt = _modes.BfSearch<BitmapTextNode>("balanceTxt");
            if(_balanceTxt == null) throw new ViewVerificationException("Can not find field _balanceTxt");

            _dealBtn.Clicked += OndealBtnClicked;
        }

        /// <summary>
        /// Event is sent to state machine of Modes hide
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Event is sent to state machine of Modes hide
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // With marshal set to false, the event is sent on the caller's thread and no log line
            // is written.
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Call this only from the context that owns Game.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Event is sent to state machine of Modes show
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Event is sent to state machine of Modes show
        /// </summary>
        /// <param name="marshal">Forced enable/disable marshaling</param>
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

        /// <summary>
        /// dealBtnClicked: Button of deal btn
        /// </summary>
        protected virtual void OndealBtnClicked()
        {
            // The click is logged even if no handler is subscribed.
            Log.Info("dealBtnClicked");
            if(dealBtnClicked != null)
            {
                dealBtnClicked();
            }
        }

        /// <summary>
        /// _dealBtn is null only if construction threw before the lookup, so the check guards
        /// against partly built instances.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The handler is removed before base disposal.
            if (_dealBtn != null) _dealBtn.Clicked -= OndealBtnClicked;
            base.Dispose(disposing);
        }
    }
}
