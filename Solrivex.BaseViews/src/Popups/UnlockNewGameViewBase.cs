/*
 * Wraps a loaded layout node as a popup with a share checkbox, two close buttons, a continue
 * button with its label, a chain node, holder nodes and a nine-patch background, all found by name
 * during construction. Handlers go onto the four clickable nodes only after every lookup has
 * succeeded. Each handler logs and forwards to its own delegate. chain_anim drives the chain
 * node's state machine through ContextMarshaller, and Dispose detaches the four handlers before
 * base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    // ReSharper disable once CheckNamespace
    // ReSharper disable once InconsistentNaming
    public class UnlockNewGameViewBase : Node
    {
        #region Log

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("UnlockNewGameViewBase");

        #endregion

        protected Node _root;
        protected CheckBoxNode _shareCbx;
        protected ButtonNode _closeBtn;
        protected ButtonNode _continueBtn;
        protected BitmapTextNode _btnName;
        protected Node _chain;
        /// <summary>
        /// The holder, chain and background nodes are checked to exist but get no handlers. They
        /// are protected so subclasses can place content in them or drive them.
        /// </summary>
        protected Node _featuredicon_holder;
        protected Node _icon_holder;
        protected Node _gameHolder;
        protected NinePatchNode _background;
        protected ButtonNode _closeBtn2;

        /// <summary>
        /// The bounds are copied from root before it is added, so this wrapper covers the same
        /// rectangle as the layout it holds.
        /// </summary>
        public UnlockNewGameViewBase(Node root)
            : base(root.Game, root.ContentManager)

        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);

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
        /// Lookups run in order and the first missing name throws ViewVerificationException, which
        /// leaves the later fields unassigned. BtnName is searched only under _continueBtn, and
        /// every other search starts at _root.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;

            _shareCbx = _root.BfSearch<CheckBoxNode>("ShareCbx");
            if (_shareCbx == null) throw new ViewVerificationException("Can not find field _shareCbx");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _continueBtn = _root.BfSearch<ButtonNode>("ContinueBtn");
            if (_continueBtn == null) throw new ViewVerificationException("Can not find field _continueBtn");
            _btnName = _continueBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _chain = _root.BfSearch<Node>("chain");
            if (_chain == null) throw new ViewVerificationException("Can not find field _chain");
            _featuredicon_holder = _root.BfSearch<Node>("featuredicon_holder");
            if (_featuredicon_holder == null) throw new ViewVerificationException("Can not find field _featuredicon_holder");
            _icon_holder = _root.BfSearch<Node>("icon_holder");
            if (_icon_holder == null) throw new ViewVerificationException("Can not find field _icon_holder");
            _gameHolder = _root.BfSearch<Node>("gameHolder");
            if (_gameHolder == null) throw new ViewVerificationException("Can not find field _gameHolder");
            _background = _root.BfSearch<NinePatchNode>("Background");
            if (_background == null) throw new ViewVerificationException("Can not find field _background");
            _closeBtn2 = _root.BfSearch<ButtonNode>("CloseBtn2");
            if (_closeBtn2 == null) throw new ViewVerificationException("Can not find field _closeBtn2");

            _shareCbx.Clicked += OnShareCbxClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _continueBtn.Clicked += OnContinueBtnClicked;
            _closeBtn2.Clicked += OnCloseBtn2Clicked;
        }

        /// <summary>
        /// The "anim" event is built and sent inside the lambda handed to MarshalAsync with this
        /// view's Game, not on the calling line, and _chain is read when that lambda runs.
        /// </summary>
        public void chain_anim()
        {
            Log.Info("Sending event chain anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                    {
                        _chain.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    });
        }

        private Action ShareCbxClicked;

        protected virtual void OnShareCbxClicked()
        {
            Log.Info("ShareCbxClicked");

            var handler = ShareCbxClicked;
            if (handler != null) handler();
        }

        public event Action CloseBtnClicked;

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            // Reading the delegate into a local first keeps an unsubscribe racing with this call
            // from turning the null check into a stale one.
            var handler = CloseBtnClicked;
            if (handler != null) handler();
        }

        public event Action ContinueBtnClicked;

        protected virtual void OnContinueBtnClicked()
        {
            Log.Info("ContinueBtnClicked");

            var handler = ContinueBtnClicked;
            if (handler != null) handler();
        }

        public event Action CloseBtn2Clicked;

        protected virtual void OnCloseBtn2Clicked()
        {
            Log.Info("CloseBtn2Clicked");

            var handler = CloseBtn2Clicked;
            if (handler != null) handler();
        }


        #region Dispose
        
        /// <summary>
        /// The null guards let Dispose run without throwing for any field that was never assigned,
        /// and all four subscriptions made in InitializeComponent are undone here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_shareCbx != null) _shareCbx.Clicked -= OnShareCbxClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_continueBtn != null) _continueBtn.Clicked -= OnContinueBtnClicked;
            if (_closeBtn2 != null) _closeBtn2.Clicked -= OnCloseBtn2Clicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
