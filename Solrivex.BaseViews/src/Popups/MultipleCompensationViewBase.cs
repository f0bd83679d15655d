/*
 * Wraps a loaded scene root in a node of its own, finds named child nodes under it at
 * construction, and exposes some of them through read-only properties. Construction fails with
 * ViewVerificationException as soon as any lookup returns null, so a built instance holds every
 * field. Clicks on OkBtn and CloseBtn pass through overridable handlers to public events.
 * WinStates_coins_Sync sends a "coins" event to the WinStates state machine, and Dispose detaches
 * the click handlers before base disposal.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
    public class MultipleCompensationViewBase : Node
    {
        /// <summary>
        /// One static logger serves every instance; lifecycle steps log at trace level, and clicks
        /// and sent events log at info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MultipleCompensationViewBase");
        /// <summary>
        /// Scene Root node
        /// </summary>
        protected Node _root;
        /// <summary>
        /// WinStates node
        /// </summary>
        protected Node _winStates;
        public Node WinStates
        {
            get { return _winStates; }
        }

        /// <summary>
        /// BoosterHolder_3 node
        /// </summary>
        protected Node _boosterHolder_3;
        /// <summary>
        /// CompensationText bitmaptext node
        /// </summary>
        protected BitmapTextNode _compensationText;
        public BitmapTextNode CompensationText
        {
            get { return _compensationText; }
        }

        /// <summary>
        /// BoosterHolder_2 node
        /// </summary>
        protected Node _boosterHolder_2;
        /// <summary>
        /// BoosterHolder_1 node
        /// </summary>
        protected Node _boosterHolder_1;
        /// <summary>
        /// BoosterHolder_0 node
        /// </summary>
        protected Node _boosterHolder_0;
        /// <summary>
        /// Ok btn node
        /// </summary>
        protected ButtonNode _okBtn;
        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        /// <summary>
        /// Event arisen when OkBtn button clicked
        /// </summary>
        public event Action OkBtnClicked;
        /// <summary>
        /// Close btn node
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Event arisen when CloseBtn button clicked
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root node</param>
        public MultipleCompensationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper copies the root's bounding rect before taking the root as its child, so
            // both cover the same area.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Every lookup below runs against root, so a scene missing any named node makes this
            // constructor throw and no view is returned.
            this.InitializeComponent(root);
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
        /// Initializes nodes
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._winStates = _root.BfSearch<Node>("WinStates");
            if (this._winStates == null)
                throw new ViewVerificationException("Can not find field _winStates");
            this._boosterHolder_3 = _winStates.BfSearch<Node>("BoosterHolder_3");
            if (this._boosterHolder_3 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_3");
            this._boosterHolder_2 = _winStates.BfSearch<Node>("BoosterHolder_2");
            if (this._boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_2");
            this._compensationText = _winStates.BfSearch<BitmapTextNode>("CompensationText");
            if (this._compensationText == null)
                throw new ViewVerificationException("Can not find field _compensationText");
            this._boosterHolder_1 = _winStates.BfSearch<Node>("BoosterHolder_1");
            if (this._boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_1");
            this._boosterHolder_0 = _winStates.BfSearch<Node>("BoosterHolder_0");
            if (this._boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_0");
            this._okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (this._okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (this._closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            /// Subscribe events
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Throws event "coins" in  scene
        /// </summary>
        public void WinStates_coins_Sync(bool marshal = true)
        {
            // With marshal true (the default), the send is handed to
            // Pulse.ContextMarshaller.Marshal for this.Game; with false it runs inline, for a
            // caller already in that context.
            if (marshal)
            {
                Log.Info("Sending event " + "WinStates coins");
                Pulse.ContextMarshaller.Marshal(this.Game, () =>
                {
                    _winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
                });
            }
            else
            {
                _winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Handler for "OkBtnClicked" event
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            //Handling events thrown on GameComponent
            if (OkBtnClicked != null)
            {
                // The event is raised only when something has subscribed; otherwise the click is
                // just logged.
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Handler for "CloseBtnClicked" event
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            //Handling events thrown on GameComponent
            if (CloseBtnClicked != null)
            {
                // Same rule as OkBtnClicked: with no subscriber, the click only reaches the log.
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes button events and disposes the node
        /// </summary>
        /// <param name="disposing">To free managed resources</param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks let disposal proceed even when a button field was never assigned.
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            // Handlers are removed first, so the buttons keep no delegates pointing at this view
            // once base disposal runs.
            base.Dispose(disposing);
        }
    }
}
