/*
 * Wraps a scene subtree for a coin-reward popup. The constructor adopts the given root as a child
 * and copies its bounds. It then looks up the collect button, its label, a results container and
 * the coins text by name, and fails if any is missing. A click on the button goes through a
 * virtual handler to the public CollectBtnClicked event, and Dispose detaches that handler. The
 * other public methods send fixed string events to the state machine of the root or of the button,
 * either through ContextMarshaller with the Game or directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

#pragma warning disable 108 // hides inherited member (base is base)
#pragma warning disable 114 // hides inherited member (base is base)
namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// Auto-generated class: Solrivex.BaseViews.Popups.PopupsPopupsCoinsRewardViewBase
    /// </summary>
    public class PopupsPopupsCoinsRewardViewBase : Node {
        /// <summary>
        /// One logger is shared by all instances; lifecycle methods write trace lines to it, and
        /// events and clicks write info lines.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsCoinsRewardViewBase");

        protected Node _root;
        protected ButtonNode _collectBtn;
        protected BitmapTextNode _btnName;
        protected Node _resultStates;
        protected BitmapTextNode _coinsText;

        public Node SceneRoot {
            get {
                return _root;
            }
        }

        public ButtonNode CollectBtn {
            get {
                return _collectBtn;
            }
        }

        public BitmapTextNode BtnName {
            get {
                return _btnName;
            }
        }

        public Node ResultStates {
            get {
                return _resultStates;
            }
        }

        public BitmapTextNode CoinsText {
            get {
                return _coinsText;
            }
        }

        public event System.Action CollectBtnClicked;

        #region Constructors
        /// <summary>
        /// The base is built from the root's Game and ContentManager, so root must not be null. The
        /// bounds are copied and the root attached before any lookup runs. Because a missing node
        /// throws ViewVerificationException, a constructed view has all five node fields set.
        /// </summary>
        public PopupsPopupsCoinsRewardViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Lifecycle events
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
        #endregion

        #region Setup and search
        /// <summary>
        /// The lookups are chained: BtnName is searched inside the collect button and CoinsText
        /// inside resultStates, so each parent must be resolved first. The click handler is
        /// attached last, only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;

            _collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");

            _btnName = _collectBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");

            _resultStates = _root.BfSearch<Node>("resultStates");
            if (_resultStates == null)
                throw new ViewVerificationException("Can not find field _resultStates");

            _coinsText = _resultStates.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null)
                throw new ViewVerificationException("Can not find field _coinsText");

            _collectBtn.Clicked += OnCollectBtnClicked;
        }
        #endregion

        #region State machine events (generated)
        /// <summary>
        /// Sends "with_collect" to the root's state machine through ContextMarshaller.MarshalAsync,
        /// logging before the call; the _Sync variant below uses Marshal instead.
        /// </summary>
        public void Root_with_collect()
        {
            Log.Info("Sending event Root with_collect");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("with_collect")));
        }

        /// <summary>
        /// With marshal true this behaves like the method above but calls
        /// ContextMarshaller.Marshal. With marshal false the event goes straight to the state
        /// machine in the calling context, and no log line is written.
        /// </summary>
        public void Root_with_collect_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root with_collect");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("with_collect")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("with_collect"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Follows the same pattern as the root events, but targets the collect button's own state
        /// machine instead of the root's.
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
            Log.Info("Sending event CollectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CollectBtn_click_sound_default()
        {
            Log.Info("Sending event CollectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        #endregion

        #region local event handlers

        /// <summary>
        /// Raises CollectBtnClicked only when there is a subscriber, since invoking a null delegate
        /// would throw. An override that skips this base method stops the event from reaching
        /// subscribers.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }


        #endregion

        #region IDisposable
        /// <summary>
        /// Removes the click handler added in InitializeComponent. The null check covers a view
        /// whose button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_collectBtn != null)
                _collectBtn.Clicked -= OnCollectBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}

#pragma warning restore 108
#pragma warning restore 114
