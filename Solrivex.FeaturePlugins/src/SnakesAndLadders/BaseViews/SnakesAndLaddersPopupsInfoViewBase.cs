/*
 * Turns a loaded scene tree into an information popup view with a close button, a page node and
 * back/next buttons. The constructor adopts the root and copies its bounds. InitializeComponent
 * finds each named node by breadth-first search and throws ViewVerificationException on the first
 * one missing, and it attaches the click handlers only after every lookup succeeds. Button clicks
 * pass through virtual On…Clicked methods to three public events. The remaining methods send
 * string events to the button state machines, in async-marshalled, Marshal-based or direct forms,
 * and Dispose detaches the click handlers.
 */
namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    using System;
    using Pulse.Components;
    using Pulse.Scene;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Solrivex.Common.View;
    
    /// <summary>
    /// This is an auto-generated class representing the SnakesAndLaddersPopupsInfoViewBase scene.
    /// </summary>
    public class SnakesAndLaddersPopupsInfoViewBase : Node
    {
        /// <summary>
        /// Logger named after the class: Trace records lifecycle calls, and Info records every
        /// event sent and every click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersPopupsInfoViewBase", null);
        
        /// <summary>
        /// The root passed to the constructor, which is also this node's child; every other field
        /// is found beneath it.
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Required at construction and exposed through Modes, but this class sends it no events.
        /// </summary>
        protected Node _modes;
        
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// Looked up and exposed through Page only; no method here sends it events or listens to
        /// it.
        /// </summary>
        protected Node _page;
        
        /// <summary>
        /// Button that raises backClicked and accepts "up", "dis", "sound_play" and "sound_stop"
        /// events.
        /// </summary>
        protected ButtonNode _back;
        
        /// <summary>
        /// Button that raises nextClicked and accepts the same four event names as _back.
        /// </summary>
        protected ButtonNode _next;
        
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        
        public Node Modes
        {
            get
            {
                return _modes;
            }
        }
        
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        
        public Node Page
        {
            get
            {
                return _page;
            }
        }
        
        public ButtonNode Back
        {
            get
            {
                return _back;
            }
        }
        
        public ButtonNode Next
        {
            get
            {
                return _next;
            }
        }
        
        /// <summary>
        /// Raised from OncloseBtnClicked; with no subscribers, the click is only logged.
        /// </summary>
        public event Action closeBtnClicked;
        
        /// <summary>
        /// Raised from OnbackClicked. Any paging logic belongs to subscribers, because this class
        /// does not change _page.
        /// </summary>
        public event Action backClicked;
        
        public event Action nextClicked;
        
        /// <summary>
        /// The base call reads root.Game and root.ContentManager first, so a null root throws
        /// before the constructor body runs.
        /// </summary>
        public SnakesAndLaddersPopupsInfoViewBase(Node root) : 
                base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied so the wrapper reports the same rectangle as the scene it
            // holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // On a missing node this throws after root has already been added as a child, and no
            // click handlers are attached yet.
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
        /// The lookup order is Modes, closeBtn, page, back, next, and the first miss throws naming
        /// that field. Handlers are wired last, so subscriptions exist only when all five nodes
        /// were found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if ((_modes == null))
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
            if ((_closeBtn == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _page = _root.BfSearch<Node>("page");
            if ((_page == null))
            {
                throw new ViewVerificationException("Can not find field _page");
            }
            _back = _root.BfSearch<ButtonNode>("back");
            if ((_back == null))
            {
                throw new ViewVerificationException("Can not find field _back");
            }
            _next = _root.BfSearch<ButtonNode>("next");
            if ((_next == null))
            {
                throw new ViewVerificationException("Can not find field _next");
            }
            _closeBtn.Clicked += OncloseBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }
        
        /// <summary>
        /// Hands a lambda that reads _closeBtn to MarshalAsync with the Game; the send itself
        /// happens inside the marshaller.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        /// <summary>
        /// When marshal is true, the send is logged and goes through ContextMarshaller.Marshal.
        /// When it is false, SendEvent runs directly on the caller's thread without a log entry.
        /// </summary>
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        /// <summary>
        /// Sends "up" to the back button's state machine; the effect depends on the states defined
        /// in that scene.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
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
        /// Sends "dis" to the back button. Toggling between this and back_up is left to the caller,
        /// since this class keeps no page state.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void back_dis_Sync(bool marshal = true)
        {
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
        
        /// <summary>
        /// The same pattern as the close button's sound senders, aimed at _back.
        /// </summary>
        public void back_sound_play()
        {
            Log.Info("Sending event back sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void back_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back sound_play");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void back_sound_stop()
        {
            Log.Info("Sending event back sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void back_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back sound_stop");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        /// <summary>
        /// Sends "dis" to the next button. The caller decides when, for example after the last
        /// page, because this class does not track page position.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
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
        /// Sends "up" to the next button's state machine.
        /// </summary>
        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void next_up_Sync(bool marshal = true)
        {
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
        /// The same pattern as the other sound senders, aimed at _next.
        /// </summary>
        public void next_sound_play()
        {
            Log.Info("Sending event next sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void next_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next sound_play");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void next_sound_stop()
        {
            Log.Info("Sending event next sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void next_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next sound_stop");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        /// <summary>
        /// Virtual so a subclass can react; an override that omits base suppresses closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if ((this.closeBtnClicked != null))
            {
                this.closeBtnClicked();
            }
        }
        
        /// <summary>
        /// Logs, then raises backClicked only if it has subscribers.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if ((this.backClicked != null))
            {
                this.backClicked();
            }
        }
        
        /// <summary>
        /// Logs, then raises nextClicked only if it has subscribers.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if ((this.nextClicked != null))
            {
                this.nextClicked();
            }
        }
        
        /// <summary>
        /// Removes the three handlers that InitializeComponent added, then disposes the base. The
        /// null checks skip fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if ((_closeBtn != null))
            {
                _closeBtn.Clicked -= OncloseBtnClicked;
            }
            if ((_back != null))
            {
                _back.Clicked -= OnbackClicked;
            }
            if ((_next != null))
            {
                _next.Clicked -= OnnextClicked;
            }
            base.Dispose(disposing);
        }
    }
}
