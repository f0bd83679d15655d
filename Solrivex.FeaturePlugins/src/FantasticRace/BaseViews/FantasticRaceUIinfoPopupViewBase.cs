/*
 * Wraps a loaded popup node tree as a view. The constructor makes the given root a child of this
 * node and copies its bounding rectangle. It then looks up five named descendants breadth-first
 * and fails with ViewVerificationException if any is missing. Clicks on the three buttons pass
 * through protected virtual handlers to public Action events, so subclasses can override them and
 * outside code can subscribe. The other public methods send fixed string events to the state
 * machines of the root, the sounds node and the two paging buttons, through
 * ContextMarshaller.MarshalAsync, ContextMarshaller.Marshal, or directly on the calling thread.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceUIinfoPopupViewBase : Node
    {
        #region * LOGGING *

        /// <summary>
        /// One logger is shared by all instances and named with a fixed string. Lifecycle steps log
        /// at Trace level, while sent events and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceUIinfoPopupViewBase");

        #endregion
        #region Private Fields

        #region instance child nodes

        /// <summary>
        /// Holds the tree passed to the constructor, assigned in InitializeComponent. Every child
        /// lookup below searches under it, and the Root_ methods send their events to its state
        /// machine.
        /// </summary>
        protected Node _root;

        protected Node _soundsController;

        protected ButtonNode _infocloseBtn;

        protected Node _page;

        protected ButtonNode _next;

        protected ButtonNode _back;
        #endregion

        #endregion

        #region Public Properties

        /// <summary>
        /// Exposes the wrapped tree itself, not this wrapper node.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node SoundsController
        {
            get { return _soundsController; }
        }
        public ButtonNode InfocloseBtn
        {
            get { return _infocloseBtn; }
        }
        public Node Page
        {
            get { return _page; }
        }
        public ButtonNode Next
        {
            get { return _next; }
        }
        public ButtonNode Back
        {
            get { return _back; }
        }
        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Construct the Scene.
        /// </summary>
        public FantasticRaceUIinfoPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the wrapped tree's bounds onto this node, so the wrapper reports the same
            // area as its content.
            this.BoundingRect = root.BoundingRect;

            this.AddChild(root);
            // If any lookup throws, the root has already been added as a child. The click handlers
            // are attached only after all five lookups succeed, so a failed constructor leaves no
            // subscriptions behind.
            InitializeComponent(root);

        }
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Only adds a trace line and defers to the base lifecycle. The same holds for
            // OnDeinitialize.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }


        /// <summary>
        /// Initialize the component.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _soundsController = _root.BfSearch<Node>("soundsController");
            if (_soundsController == null) throw new ViewVerificationException("Can not find field _soundsController");
            _infocloseBtn = _root.BfSearch<ButtonNode>("infocloseBtn");
            if (_infocloseBtn == null) throw new ViewVerificationException("Can not find field _infocloseBtn");
            _page = _root.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");
            _next = _root.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");
            _back = _root.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");
            _infocloseBtn.Clicked += OninfocloseBtnClicked;
            _next.Clicked += OnnextClicked;
            _back.Clicked += OnbackClicked;
        }

        #endregion

        #region View control interface

        /// <summary>
        /// Sends event "hideInfo" to Root
        /// </summary>
        public void Root_hideInfo()
        {
            Log.Info("Sending event Root hideInfo");
            // The lambda reads _root when the marshaller runs it, not when this method is called.
            // The state machine therefore sees the field's value at that later time.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("hideInfo")));
        }
        /// <summary>
        /// Sync version of Root_hideInfo
        /// </summary>
        public void Root_hideInfo_Sync(bool marshal = true)
        {
            // When marshal is true, the event is logged and sent through the synchronous Marshal
            // call. When it is false, both the marshaller and the log line are skipped, so the
            // event is sent on whatever thread calls this method.
            if (marshal)
            {
                Log.Info("Sending event Root hideInfo");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("hideInfo")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("hideInfo"));
            }
        }

        /// <summary>
        /// Sends event "showInfo" to Root
        /// </summary>
        public void Root_showInfo()
        {
            Log.Info("Sending event Root showInfo");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("showInfo")));
        }
        /// <summary>
        /// Sync version of Root_showInfo
        /// </summary>
        public void Root_showInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root showInfo");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("showInfo")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("showInfo"));
            }
        }

        /// <summary>
        /// Sends event "btn_sound_play" to soundsController
        /// </summary>
        public void soundsController_btn_sound_play()
        {
            Log.Info("Sending event soundsController btn_sound_play");
            // Uses the same async pattern as Root_hideInfo, but the event goes to the sounds
            // node's state machine instead of the root's.
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
        }
        /// <summary>
        /// Sync version of soundsController_btn_sound_play
        /// </summary>
        public void soundsController_btn_sound_play_Sync(bool marshal = true)
        {
            // Uses the same marshal switch as Root_hideInfo_Sync. The stop variant below follows
            // the same pattern.
            if (marshal)
            {
                Log.Info("Sending event soundsController btn_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
        }

        /// <summary>
        /// Sends event "btn_sound_stop" to soundsController
        /// </summary>
        public void soundsController_btn_sound_stop()
        {
            Log.Info("Sending event soundsController btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
        }
        /// <summary>
        /// Sync version of soundsController_btn_sound_stop
        /// </summary>
        public void soundsController_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsController btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
        }

        /// <summary>
        /// Sends event "dis" to next
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            // Sends the string "dis" to the next button's own state machine. What that event does
            // is decided there, not in this class.
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Sync version of next_dis
        /// </summary>
        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends event "up" to next
        /// </summary>
        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Sync version of next_up
        /// </summary>
        public void next_up_Sync(bool marshal = true)
        {
            // With marshal set to false, "up" goes straight to the next button's state machine
            // without a log line.
            if (marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends event "up" to back
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            // Mirrors next_up for the back button. Each button receives its events independently.
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Sync version of back_up
        /// </summary>
        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends event "dis" to back
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// Sync version of back_dis
        /// </summary>
        public void back_dis_Sync(bool marshal = true)
        {
            // Follows the same branch structure as the other Sync methods: logged and marshalled,
            // or sent directly.
            if (marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event raised on infocloseBtn Clicked.
        /// </summary>
        public event Action infocloseBtnClicked;

        /// <summary>
        /// Event raised on next Clicked.
        /// </summary>
        public event Action nextClicked;

        /// <summary>
        /// Event raised on back Clicked.
        /// </summary>
        public event Action backClicked;
        /// <summary>
        /// Called by the button's Clicked event. The null check covers the case where nothing has
        /// subscribed. An exception thrown by a subscriber propagates back into the button's click
        /// dispatch. A subclass that overrides this method without calling base stops the public
        /// event from being raised.
        /// </summary>
        protected virtual void OninfocloseBtnClicked()
        {
            Log.Info("infocloseBtnClicked");
            if (infocloseBtnClicked != null)
            {
                infocloseBtnClicked();
            }
        }
        /// <summary>
        /// Logs, then raises nextClicked if anything has subscribed. No paging state is kept in
        /// this class.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (nextClicked != null)
            {
                nextClicked();
            }
        }
        /// <summary>
        /// Logs, then raises backClicked if anything has subscribed. The same override rule as
        /// OninfocloseBtnClicked applies.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null)
            {
                backClicked();
            }
        }
        #endregion

        /// <summary>
        /// The null guards allow disposal even when the constructor threw before every button field
        /// was assigned. Removing the handlers stops the buttons from holding references to this
        /// view. Base disposal runs last, after the handlers are detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_infocloseBtn != null) _infocloseBtn.Clicked -= OninfocloseBtnClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            if (_back != null) _back.Clicked -= OnbackClicked;

            base.Dispose(disposing);
        }

   }
}
