using View = Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Pulse.Scene;
    using System;
    using Solrivex.Common.View;

    public class CIVPiggyInfoPopupViewBase : Node
    {

        /*
## View for CIVPiggyInfoPopupView

### Scene nodes

| Node | Type | Binding name | -- | Comment |
| -- | -- | -- | -- | -- |
| Modes | States | Modes | -- | Modes of info popup |
| back | Button | back | C | Go to previous page |
| next | Button | next | C | Go to next page |
| closeBtn | Button | closeBtn | C | Close Info Popup |
| page | Info Page | page | -- | Main page for Info page of Piggy Bank |
| btnDot2 | Button | btnDot2 | C | Jump to second page of this info popup |
| btnDot1 | Button | btnDot1 | C | Jump to first page of this info popup |

### C#
Click events (C), Callback name follows the node's binding name

*/

        protected Node _root;
        protected Node _modes;
        protected ButtonNode _back;
        protected ButtonNode _next;
        protected ButtonNode _closeBtn;
        protected Node _page;
        protected ButtonNode _btnDot2;
        protected ButtonNode _btnDot1;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode Back { get { return _back; } }
        public ButtonNode Next { get { return _next; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public Node Page { get { return _page; } }
        public ButtonNode BtnDot2 { get { return _btnDot2; } }
        public ButtonNode BtnDot1 { get { return _btnDot1; } }

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVPiggyInfoPopupViewBase");

        public event System.Action backClicked;
        public event System.Action nextClicked;
        public event System.Action closeBtnClicked;
        public event System.Action btnDot2Clicked;
        public event System.Action btnDot1Clicked;

        public CIVPiggyInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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

        private void InitializeComponent(Node root)
        { 
            this._root = root;
            this._modes = _root.BfSearch<Node>("Modes");
            if (this._modes == null) throw new ViewVerificationException("Can not find field _modes");
            this._back = _modes.BfSearch<ButtonNode>("back");
            if (this._back == null) throw new ViewVerificationException("Can not find field _back");
            this._next = _modes.BfSearch<ButtonNode>("next");
            if (this._next == null) throw new ViewVerificationException("Can not find field _next");
            this._closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            this._page = _modes.BfSearch<Node>("page");
            if (this._page == null) throw new ViewVerificationException("Can not find field _page");
            this._btnDot2 = _page.BfSearch<ButtonNode>("btnDot2");
            if (this._btnDot2 == null) throw new ViewVerificationException("Can not find field _btnDot2");
            this._btnDot1 = _page.BfSearch<ButtonNode>("btnDot1");
            if (this._btnDot1 == null) throw new ViewVerificationException("Can not find field _btnDot1");

            this._back.Clicked += OnbackClicked;
            this._next.Clicked += OnnextClicked;
            this._closeBtn.Clicked += OncloseBtnClicked;
            this._btnDot2.Clicked += OnbtnDot2Clicked;
            this._btnDot1.Clicked += OnbtnDot1Clicked;
        }

        public void Modes_show()
        {
            Log.Info("Sending event " + "Modes show");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("show")); });
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "Modes show");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("show")); });
            }
            else
            {
                this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("show"));
            }
        }

        public void Modes_default()
        {
            Log.Info("Sending event " + "Modes default");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("default")); });
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "Modes default");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("default")); });
            }
            else
            {
                this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("default"));
            }
        }
        public void back_up()
        {
            Log.Info("Sending event " + "back up");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")); });
        }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "back up");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")); });
            }
            else
            {
                this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up"));
            }
        }
        public void back_dis()
        {
            Log.Info("Sending event " + "back dis");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("dis")); });
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "back dis");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("dis")); });
            }
            else
            {
                this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        public void back_play_sound()
        {
            Log.Info("Sending event " + "back play_sound");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")); });
        }

        public void back_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "back play_sound");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")); });
            }
            else
            {
                this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
        public void back_stop_sound()
        {
            Log.Info("Sending event " + "back stop_sound");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")); });
        }

        public void back_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "back stop_sound");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")); });
            }
            else
            {
                this._back.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
        public void next_dis()
        {
            Log.Info("Sending event " + "next dis");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("dis")); });
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "next dis");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("dis")); });
            }
            else
            {
                this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        public void next_up()
        {
            Log.Info("Sending event " + "next up");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")); });
        }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "next up");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")); });
            }
            else
            {
                this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up"));
            }
        }
        public void next_play_sound()
        {
            Log.Info("Sending event " + "next play_sound");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")); });
        }

        public void next_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "next play_sound");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")); });
            }
            else
            {
                this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
        public void next_stop_sound()
        {
            Log.Info("Sending event " + "next stop_sound");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")); });
        }

        public void next_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "next stop_sound");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")); });
            }
            else
            {
                this._next.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event " + "closeBtn play_sound");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")); });
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "closeBtn play_sound");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")); });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event " + "closeBtn stop_sound");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")); });
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "closeBtn stop_sound");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")); });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (this.backClicked != null) this.backClicked();
        }
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (this.nextClicked != null) this.nextClicked();
        }
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (this.closeBtnClicked != null) this.closeBtnClicked();
        }
        protected virtual void OnbtnDot2Clicked()
        {
            Log.Info("btnDot2Clicked");
            if (this.btnDot2Clicked != null) this.btnDot2Clicked();
        }
        protected virtual void OnbtnDot1Clicked()
        {
            Log.Info("btnDot1Clicked");
            if (this.btnDot1Clicked != null) this.btnDot1Clicked();
        }
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (this._back != null) this._back.Clicked -= OnbackClicked;
            if (this._next != null) this._next.Clicked -= OnnextClicked;
            if (this._closeBtn != null) this._closeBtn.Clicked -= OncloseBtnClicked;
            if (this._btnDot2 != null) this._btnDot2.Clicked -= OnbtnDot2Clicked;
            if (this._btnDot1 != null) this._btnDot1.Clicked -= OnbtnDot1Clicked;
            base.Dispose(disposing);
        }
    }
}
