/*
 * Builds a conversion popup view around an existing root node. At construction it finds four named
 * child nodes and wires the OK button's click to the public btnOkClicked event. If any child is
 * missing, construction fails with ViewVerificationException. The particle node's state machine
 * can be sent "s1" or "s0" through the Game's ContextMarshaller, or called directly. Dispose
 * detaches the click handler before base disposal.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Input;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsConversionPopupViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _btnOk;
        protected BitmapTextNode _sumPack;
        protected BitmapTextNode _sumCoins;
        protected Node _particles;

        public Node SceneRoot {
            get => _root;
        }
        public ButtonNode BtnOk {
            get => _btnOk;
        }
        public BitmapTextNode SumPack {
            get => _sumPack;
        }
        public BitmapTextNode SumCoins {
            get => _sumCoins;
        }
        public Node Particles {
            get => _particles;
        }

        public event System.Action btnOkClicked;

        public PopupsConversionPopupViewBase(Node root):base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Each child is found with BfSearch by name and type. A null result makes ?? throw, so the
        /// constructor aborts rather than return a view with empty fields. The click handler is
        /// attached only after all four lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _btnOk = _root.BfSearch<ButtonNode>("btnOk")
                ?? throw new ViewVerificationException("Can not find field _btnOk");
            _sumPack = _root.BfSearch<BitmapTextNode>("sumPack")
                ?? throw new ViewVerificationException("Can not find field _sumPack");
            _sumCoins = _root.BfSearch<BitmapTextNode>("sumCoins")
                ?? throw new ViewVerificationException("Can not find field _sumCoins");
            _particles = _root.BfSearch<Node>("particles")
                ?? throw new ViewVerificationException("Can not find field _particles");
            _btnOk.Clicked += OnbtnOkClicked;
        }

        /// <summary>
        /// Hands the s1 send to MarshalAsync and returns without waiting on it; the _Sync variant
        /// uses Marshal instead.
        /// </summary>
        public void particles_s1()
        {
            Log.Info("Sending event particles s1");
            ContextMarshaller.MarshalAsync(Game, () => _particles.StateMachine.SendEvent(new ParamEvent<string>("s1")));
        }

        /// <summary>
        /// With marshal false, the event is sent straight to the state machine on the calling
        /// thread, skipping both the log line and the ContextMarshaller.
        /// </summary>
        public void particles_s1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event particles s1");
                ContextMarshaller.Marshal(Game, () => _particles.StateMachine.SendEvent(new ParamEvent<string>("s1")));
            }
            else
            {
                _particles.StateMachine.SendEvent(new ParamEvent<string>("s1"));
            }
        }

        public void particles_s0()
        {
            Log.Info("Sending event particles s0");
            ContextMarshaller.MarshalAsync(Game, () => _particles.StateMachine.SendEvent(new ParamEvent<string>("s0")));
        }

        public void particles_s0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event particles s0");
                ContextMarshaller.Marshal(Game, () => _particles.StateMachine.SendEvent(new ParamEvent<string>("s0")));
            }
            else
            {
                _particles.StateMachine.SendEvent(new ParamEvent<string>("s0"));
            }
        }
        /// <summary>
        /// Virtual so a derived view can change click handling; the null check lets a click with no
        /// subscribers pass without error.
        /// </summary>
        protected virtual void OnbtnOkClicked()
        {
            Log.Info("btnOkClicked");
            if (btnOkClicked != null)
            {
                btnOkClicked();
            }
        }

        /// <summary>
        /// The null check covers an instance whose InitializeComponent stopped before _btnOk was
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_btnOk != null) _btnOk.Clicked -= OnbtnOkClicked;
            base.Dispose(disposing);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsConversionPopupViewBase");
    }
}
