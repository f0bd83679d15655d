/*
 * Wraps an already loaded popup node tree as a scene node with typed access to its parts. The
 * constructor takes the given root's bounds, attaches the root as a child and resolves every named
 * part with BfSearch, throwing ViewVerificationException at the first one that is missing. Clicks
 * from the five buttons pass through protected virtual handlers to public Action events, and
 * Dispose detaches those handlers. The other public methods send fixed string events to the state
 * machines of the root, the button container, or one button, either through ContextMarshaller on
 * Game or directly on the caller's thread.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsGenericPopupViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger shared by every instance, named with the class name as a literal
        /// string, so renaming the class does not change the log category.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsGenericPopupViewBase");
        /// <summary>
        /// The node passed to the constructor, also exposed as SceneRoot; the layout events in the
        /// Root_ methods go to its state machine.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found under _root. The four buttons below are searched for inside this node, not from
        /// _root, so only nodes in this subtree can match.
        /// </summary>
        protected Pulse.Scene.Node _buttonContainer;
        protected Pulse.Scene.ButtonNode _bottomBtn;
        /// <summary>
        /// Looked up under _bottomBtn by the name "Btn2Name", unlike the other two button labels,
        /// which use "BtnName".
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _btn2Name;
        protected Pulse.Scene.ButtonNode _askSupportBtn;
        protected Pulse.Scene.ButtonNode _topBtn;
        /// <summary>
        /// Both this label and _okBtnBtnName are named "BtnName"; searching from _topBtn and from
        /// _okBtn respectively is what keeps them apart.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _topBtnBtnName;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.BitmapTextNode _okBtnBtnName;
        protected Pulse.Scene.BitmapTextNode _titleText;
        protected Pulse.Scene.BitmapTextNode _line3;
        /// <summary>
        /// The only part typed as MultilineBitmapTextNode; if the node named "Line0" is a plain
        /// BitmapTextNode, the lookup returns null and construction fails.
        /// </summary>
        protected Pulse.Scene.MultilineBitmapTextNode _line0;
        protected Pulse.Scene.BitmapTextNode _line2;
        protected Pulse.Scene.BitmapTextNode _line1;
        protected Pulse.Scene.ButtonNode _closeBtn;

        /// <summary>
        /// Read-only views of the protected fields. If the constructor returns, none of them is
        /// null, because InitializeComponent throws on any missing node; a subclass can still
        /// reassign the fields afterwards.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get => _root; }
        public Pulse.Scene.Node ButtonContainer { get => _buttonContainer; }
        public Pulse.Scene.ButtonNode BottomBtn { get => _bottomBtn; }
        public Pulse.Scene.BitmapTextNode Btn2Name { get => _btn2Name; }
        public Pulse.Scene.ButtonNode AskSupportBtn { get => _askSupportBtn; }
        public Pulse.Scene.ButtonNode TopBtn { get => _topBtn; }
        public Pulse.Scene.BitmapTextNode TopBtnBtnName { get => _topBtnBtnName; }
        public Pulse.Scene.ButtonNode OkBtn { get => _okBtn; }
        public Pulse.Scene.BitmapTextNode OkBtnBtnName { get => _okBtnBtnName; }
        public Pulse.Scene.BitmapTextNode TitleText { get => _titleText; }
        public Pulse.Scene.BitmapTextNode Line3 { get => _line3; }
        public Pulse.Scene.MultilineBitmapTextNode Line0 { get => _line0; }
        public Pulse.Scene.BitmapTextNode Line2 { get => _line2; }
        public Pulse.Scene.BitmapTextNode Line1 { get => _line1; }
        public Pulse.Scene.ButtonNode CloseBtn { get => _closeBtn; }

        /// <summary>
        /// Raised with no arguments after the matching button's Clicked fires. With no subscriber,
        /// the click is only logged.
        /// </summary>
        public event Action bottomBtnClicked;
        public event Action AskSupportBtnClicked;
        public event Action topBtnClicked;
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// A null root throws NullReferenceException at root.Game, before the base node is set up.
        /// </summary>
        public PopupsPopupsGenericPopupViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's bounds so this wrapper covers the same area as the tree it holds.
            BoundingRect = root.BoundingRect;
            // The child is added before the lookups, so if InitializeComponent throws, root is
            // already attached to this partly built node.
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry; all initialization work is in the base call.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry before the base teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Runs the lookups in order, and each nested lookup needs its parent to be found first,
        /// for example _topBtn before its BtnName label. The first missing node throws, so the
        /// later fields stay null and no Clicked handler is attached. Subscriptions come last, so
        /// they happen only when all fifteen parts were found.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _buttonContainer = _root.BfSearch<Pulse.Scene.Node>("ButtonContainer");
            if (_buttonContainer == null) throw new ViewVerificationException("Can not find field _buttonContainer");
            _bottomBtn = _buttonContainer.BfSearch<Pulse.Scene.ButtonNode>("bottomBtn");
            if (_bottomBtn == null) throw new ViewVerificationException("Can not find field _bottomBtn");
            _btn2Name = _bottomBtn.BfSearch<Pulse.Scene.BitmapTextNode>("Btn2Name");
            if (_btn2Name == null) throw new ViewVerificationException("Can not find field _btn2Name");
            _askSupportBtn = _buttonContainer.BfSearch<Pulse.Scene.ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null) throw new ViewVerificationException("Can not find field _askSupportBtn");
            _topBtn = _buttonContainer.BfSearch<Pulse.Scene.ButtonNode>("topBtn");
            if (_topBtn == null) throw new ViewVerificationException("Can not find field _topBtn");
            _topBtnBtnName = _topBtn.BfSearch<Pulse.Scene.BitmapTextNode>("BtnName");
            if (_topBtnBtnName == null) throw new ViewVerificationException("Can not find field _topBtnBtnName");
            _okBtn = _buttonContainer.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _okBtnBtnName = _okBtn.BfSearch<Pulse.Scene.BitmapTextNode>("BtnName");
            if (_okBtnBtnName == null) throw new ViewVerificationException("Can not find field _okBtnBtnName");
            _titleText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("TitleText");
            if (_titleText == null) throw new ViewVerificationException("Can not find field _titleText");
            _line3 = _root.BfSearch<Pulse.Scene.BitmapTextNode>("Line3");
            if (_line3 == null) throw new ViewVerificationException("Can not find field _line3");
            _line0 = _root.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("Line0");
            if (_line0 == null) throw new ViewVerificationException("Can not find field _line0");
            _line2 = _root.BfSearch<Pulse.Scene.BitmapTextNode>("Line2");
            if (_line2 == null) throw new ViewVerificationException("Can not find field _line2");
            _line1 = _root.BfSearch<Pulse.Scene.BitmapTextNode>("Line1");
            if (_line1 == null) throw new ViewVerificationException("Can not find field _line1");
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _bottomBtn.Clicked += OnbottomBtnClicked;
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _topBtn.Clicked += OntopBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Sends "multiline_no_title" to the root's state machine through
        /// ContextMarshaller.MarshalAsync on Game. What the event changes is defined by that state
        /// machine, not here.
        /// </summary>
        public void Root_multiline_no_title()
        {
            Log.Info("Sending event Root multiline_no_title");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiline_no_title")));
        }

        /// <summary>
        /// With marshal true (the default), the same event goes through ContextMarshaller.Marshal
        /// instead of MarshalAsync. With false, SendEvent runs directly on the calling thread,
        /// which is only suitable when the caller is already on the context that owns the node.
        /// </summary>
        public void Root_multiline_no_title_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root multiline_no_title");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiline_no_title")));
            }
            else
            {
                // This unmarshalled path writes no log entry, unlike the other two ways of sending
                // the event.
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiline_no_title"));
            }
        }

        /// <summary>
        /// Same pattern as the methods above, with the event "multiline" sent to the root.
        /// </summary>
        public void Root_multiline()
        {
            Log.Info("Sending event Root multiline");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiline")));
        }

        /// <summary>
        /// Sync form of the "multiline" event; the marshal flag behaves as in
        /// Root_multiline_no_title_Sync.
        /// </summary>
        public void Root_multiline_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root multiline");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiline")));
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multiline"));
            }
        }

        /// <summary>
        /// Sends "single_line_no_title" to the root through MarshalAsync.
        /// </summary>
        public void Root_single_line_no_title()
        {
            Log.Info("Sending event Root single_line_no_title");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single_line_no_title")));
        }

        /// <summary>
        /// Sync form of "single_line_no_title". The root accepts four layout event names in all,
        /// and this class sends them to the root's state machine one at a time.
        /// </summary>
        public void Root_single_line_no_title_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root single_line_no_title");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single_line_no_title")));
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single_line_no_title"));
            }
        }

        /// <summary>
        /// Sends "single_line" to the root through MarshalAsync.
        /// </summary>
        public void Root_single_line()
        {
            Log.Info("Sending event Root single_line");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single_line")));
        }

        /// <summary>
        /// Sync form of "single_line"; marshal false bypasses ContextMarshaller and logging.
        /// </summary>
        public void Root_single_line_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root single_line");
                Pulse.ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single_line")));
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single_line"));
            }
        }

        /// <summary>
        /// Sends "with_support_button" to the button container's state machine, not the root's, so
        /// it is separate from the four root layout events.
        /// </summary>
        public void ButtonContainer_with_support_button()
        {
            Log.Info("Sending event ButtonContainer with_support_button");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("with_support_button")));
        }

        /// <summary>
        /// Sync form of "with_support_button"; same marshal rules as the root methods.
        /// </summary>
        public void ButtonContainer_with_support_button_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonContainer with_support_button");
                Pulse.ContextMarshaller.Marshal(Game, () => _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("with_support_button")));
            }
            else
            {
                _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("with_support_button"));
            }
        }

        /// <summary>
        /// Sends "two_buttons" to the button container through MarshalAsync.
        /// </summary>
        public void ButtonContainer_two_buttons()
        {
            Log.Info("Sending event ButtonContainer two_buttons");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_buttons")));
        }

        /// <summary>
        /// Sync form of "two_buttons".
        /// </summary>
        public void ButtonContainer_two_buttons_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonContainer two_buttons");
                Pulse.ContextMarshaller.Marshal(Game, () => _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_buttons")));
            }
            else
            {
                _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("two_buttons"));
            }
        }

        /// <summary>
        /// Sends "one_button" to the button container through MarshalAsync.
        /// </summary>
        public void ButtonContainer_one_button()
        {
            Log.Info("Sending event ButtonContainer one_button");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_button")));
        }

        /// <summary>
        /// Sync form of "one_button".
        /// </summary>
        public void ButtonContainer_one_button_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonContainer one_button");
                Pulse.ContextMarshaller.Marshal(Game, () => _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_button")));
            }
            else
            {
                _buttonContainer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_button"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the AskSupportBtn's own state machine. It does not raise
        /// AskSupportBtnClicked, which fires only from the button's Clicked event.
        /// </summary>
        public void AskSupportBtn_click_sound_play()
        {
            Log.Info("Sending event AskSupportBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync form of the AskSupportBtn "click_sound_play" event.
        /// </summary>
        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the AskSupportBtn's state machine.
        /// </summary>
        public void AskSupportBtn_click_sound_default()
        {
            Log.Info("Sending event AskSupportBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form of the AskSupportBtn "click_sound_default" event.
        /// </summary>
        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Same two sound events as for AskSupportBtn, sent here to _topBtn's state machine.
        /// </summary>
        public void topBtn_click_sound_play()
        {
            Log.Info("Sending event topBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _topBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync form of the topBtn "click_sound_play" event.
        /// </summary>
        public void topBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event topBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _topBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _topBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _topBtn.
        /// </summary>
        public void topBtn_click_sound_default()
        {
            Log.Info("Sending event topBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _topBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form of the topBtn "click_sound_default" event.
        /// </summary>
        public void topBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event topBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _topBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _topBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to _okBtn's state machine.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync form of the OkBtn "click_sound_play" event.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _okBtn.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form of the OkBtn "click_sound_default" event.
        /// </summary>
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "hide" to the close button's state machine. Of the buttons, only CloseBtn gets
        /// methods for events other than the two sound events.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Sync form of the CloseBtn "hide" event.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button's state machine.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync form of the CloseBtn "up" event.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to _closeBtn.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sync form of the CloseBtn "click_sound_play" event.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _closeBtn.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sync form of the CloseBtn "click_sound_default" event.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Attached to _bottomBtn.Clicked in InitializeComponent. A subclass that overrides it
        /// without calling base stops bottomBtnClicked from being raised, although the click still
        /// reaches the override.
        /// </summary>
        protected virtual void OnbottomBtnClicked()
        {
            Log.Info("bottomBtnClicked");
            if (bottomBtnClicked != null)
            {
                bottomBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Forwards AskSupportBtn clicks to AskSupportBtnClicked; the null check skips the call
        /// when nothing is subscribed.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            if (AskSupportBtnClicked != null)
            {
                AskSupportBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Forwards topBtn clicks to topBtnClicked, with the same override caveat as
        /// OnbottomBtnClicked.
        /// </summary>
        protected virtual void OntopBtnClicked()
        {
            Log.Info("topBtnClicked");
            if (topBtnClicked != null)
            {
                topBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Forwards OkBtn clicks to OkBtnClicked.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Forwards CloseBtn clicks to CloseBtnClicked. Sending the "hide" or "up" events does not
        /// call this.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Detaches the five click handlers before base disposal, so the buttons stop calling back
        /// into this view. The null checks cover fields left unset when InitializeComponent stopped
        /// at a missing node.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_bottomBtn != null) _bottomBtn.Clicked -= OnbottomBtnClicked;
            if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_topBtn != null) _topBtn.Clicked -= OntopBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
