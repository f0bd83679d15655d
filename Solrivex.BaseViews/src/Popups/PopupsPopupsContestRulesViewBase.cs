/*
 * Wraps a given scene subtree as a popup view with two navigation buttons, a page node and a close
 * button. The constructor takes the subtree's bounds and makes it a child. It then looks up four
 * named nodes, failing with ViewVerificationException if any is absent, and forwards each button's
 * Clicked as a C# event. Each public method posts one fixed string event to one node's state
 * machine, queued through ContextMarshaller.MarshalAsync or, in the _Sync variants, sent through
 * ContextMarshaller.Marshal or directly. Dispose detaches the click handlers before base disposal.
 */
using System;
using Pulse.Components;
using Pulse.Events;
using Pulse;
using Pulse.Scene;
using MetroLog;
namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsContestRulesViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance: lifecycle steps log at Trace, while sent
        /// events and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPopupsContestRulesViewBase));
        /// <summary>
        /// Assigned once in InitializeComponent along with the other node fields; they are
        /// protected so subclasses can send to the nodes directly.
        /// </summary>
        protected Node _root;
        public Node SceneRoot => _root;
        protected ButtonNode _next;
        public ButtonNode Next => _next;
        protected ButtonNode _back;
        public ButtonNode Back => _back;
        protected Node _page;
        public Node Page => _page;
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn => _closeBtn;
        /// <summary>
        /// Raised only from the matching On…Clicked method, which is the one subscribed to the
        /// button's Clicked event.
        /// </summary>
        public event Action nextClicked;
        public event Action backClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// root must not be null: root.Game and root.ContentManager are read in the base call,
        /// before the body runs.
        /// </summary>
        public PopupsPopupsContestRulesViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper covers the same area as the subtree it
            // adopts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, after AddChild, so if a lookup throws, the root is already attached as a
            // child when the exception leaves the constructor.
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds only a trace line around the base lifecycle step; OnDeinitialize below mirrors it.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }
        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }
        /// <summary>
        /// Each lookup is checked before the next one, so the first missing node, in the order
        /// next, back, page, CloseBtn, is the one reported. Click handlers are attached only after
        /// all four are found, so a failed check leaves no subscription behind. The lookup strings
        /// must match the scene's node names exactly as written, including the capitalised
        /// "CloseBtn".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _next = _root.BfSearch<ButtonNode>("next");
            if (_next == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _next");
            _back = _root.BfSearch<ButtonNode>("back");
            if (_back == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _back");
            _page = _root.BfSearch<Node>("page");
            if (_page == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _page");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _next.Clicked += OnnextClicked;
            _back.Clicked += OnbackClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        /// <summary>
        /// Posts "dis" to the next button's state machine through ContextMarshaller.MarshalAsync
        /// and discards whatever that call returns. The log line is written on the calling thread
        /// before the send is handed off.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// marshal defaults to true, so next_dis_Sync() routes the send through
        /// ContextMarshaller.Marshal instead of MarshalAsync.
        /// </summary>
        public void next_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // With marshal false, SendEvent runs on the caller's own thread, bypassing
                // ContextMarshaller, and no log line is written.
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// The next button accepts four event names through these pairs: "dis", "up",
        /// "click_sound_play" and "click_sound_default".
        /// </summary>
        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void next_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void next_click_sound_play()
        {
            Log.Info("Sending event next click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void next_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next click_sound_play");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void next_click_sound_default()
        {
            Log.Info("Sending event next click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void next_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next click_sound_default");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Mirrors the next-button pairs with the same four event names, targeting _back instead.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void back_dis_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Sends "up" to the back button; as with every method here, the string is passed unchanged
        /// inside a ParamEvent&lt;string&gt;.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void back_up_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Sends "click_sound_play" to the back button through the same asynchronous hand-off.
        /// </summary>
        public void back_click_sound_play()
        {
            Log.Info("Sending event back click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void back_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event back click_sound_play");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void back_click_sound_default()
        {
            Log.Info("Sending event back click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void back_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event back click_sound_default");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// _page is a plain Node rather than a ButtonNode, and only these two events, "page_1_0"
        /// and "page_0", are sent to it. Which page is shown at a given time is left to the caller,
        /// because this class keeps no page index.
        /// </summary>
        public void page_page_1_0()
        {
            Log.Info("Sending event page page_1_0");
            ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
        }
        public void page_page_1_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event page page_1_0");
                ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"));
            }
        }
        /// <summary>
        /// Sends "page_0" to the page node through the same MarshalAsync path as page_page_1_0.
        /// </summary>
        public void page_page_0()
        {
            Log.Info("Sending event page page_0");
            ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
        }
        public void page_page_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event page page_0");
                ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
            }
        }
        /// <summary>
        /// For the close button the first event name is "hide", where the other two buttons use
        /// "dis"; its remaining three events match theirs.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Sends "up" to the close button's state machine.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sends "click_sound_play" to the close button.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends "click_sound_default" to the close button.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Virtual, so a subclass can react to the click; an override that does not call the base
        /// method stops nextClicked from being raised. The null-conditional Invoke makes a click
        /// with no subscribers do nothing beyond the log line.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info(nameof(nextClicked));
            nextClicked?.Invoke();
        }
        /// <summary>
        /// Same pattern as OnnextClicked, for the back button and backClicked.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info(nameof(backClicked));
            backClicked?.Invoke();
        }
        /// <summary>
        /// Same pattern again, for the close button and CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(nameof(CloseBtnClicked));
            CloseBtnClicked?.Invoke();
        }
        /// <summary>
        /// The null checks let Dispose run even if a field was never assigned. Handlers are removed
        /// before base.Dispose so that the buttons no longer call into this instance once disposal
        /// proceeds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if (_next != null) _next.Clicked-=OnnextClicked;
            if (_back != null) _back.Clicked-=OnbackClicked;
            if (_closeBtn != null) _closeBtn.Clicked-=OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
