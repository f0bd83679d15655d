using View = Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    using Pulse.Scene;
    using System;
    using Solrivex.Common.View;

    public class CIVPopupschallengeCompletionPopupViewBase : Node
    {

        /*
# View for CIVPopupschallengeCompletionPopupView

### Scene nodes

| Node | Type | Binding name | -- | Comment |
| -- | -- | -- | -- | -- |
| Modes | States | Modes | -- | Modes of the popup |
| closeBtn | Button | closeBtn | C | Close popup |
| ShareChb | CheckBox | ShareChb | C | Share trigger for social |
| amount | BitmapText | amount | -- | Number of coins which rewards by challenge |
| universalItemHolder | Node | universalItemHolder | -- | Holder for challenge reward |
| collectBtn | Button | collectBtn | C | Close popup and add rewards to user |

### C#
Click events (C), Callback name follows the node's binding name

*/

        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected CheckBoxNode _shareChb;
        protected BitmapTextNode _amount;
        protected Node _universalItemHolder;
        protected ButtonNode _collectBtn;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node UniversalItemHolder { get { return _universalItemHolder; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVPopupschallengeCompletionPopupViewBase");

        public event System.Action closeBtnClicked;
        public event System.Action ShareChbClicked;
        public event System.Action collectBtnClicked;

        public CIVPopupschallengeCompletionPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
            this._closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            this._shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if (this._shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            this._amount = _modes.BfSearch<BitmapTextNode>("amount");
            if (this._amount == null) throw new ViewVerificationException("Can not find field _amount");
            this._universalItemHolder = _modes.BfSearch<Node>("universalItemHolder");
            if (this._universalItemHolder == null) throw new ViewVerificationException("Can not find field _universalItemHolder");
            this._collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            if (this._collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");

            this._closeBtn.Clicked += OncloseBtnClicked;
            this._shareChb.Clicked += OnShareChbClicked;
            this._collectBtn.Clicked += OncollectBtnClicked;
        }

        public void Modes_hide()
        {
            Log.Info("Sending event " + "Modes hide");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide")); });
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "Modes hide");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide")); });
            }
            else
            {
                this._modes.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide"));
            }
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
        public void closeBtn_play()
        {
            Log.Info("Sending event " + "closeBtn play");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play")); });
        }

        public void closeBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "closeBtn play");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play")); });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play"));
            }
        }
        public void closeBtn_stop()
        {
            Log.Info("Sending event " + "closeBtn stop");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop")); });
        }

        public void closeBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "closeBtn stop");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop")); });
            }
            else
            {
                this._closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop"));
            }
        }
        public void ShareChb_up()
        {
            Log.Info("Sending event " + "ShareChb up");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")); });
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "ShareChb up");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up")); });
            }
            else
            {
                this._shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("up"));
            }
        }
        public void ShareChb_hide()
        {
            Log.Info("Sending event " + "ShareChb hide");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide")); });
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "ShareChb hide");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide")); });
            }
            else
            {
                this._shareChb.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        public void collectBtn_play()
        {
            Log.Info("Sending event " + "collectBtn play");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._collectBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play")); });
        }

        public void collectBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "collectBtn play");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._collectBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play")); });
            }
            else
            {
                this._collectBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play"));
            }
        }
        public void collectBtn_stop()
        {
            Log.Info("Sending event " + "collectBtn stop");
            global::Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { this._collectBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop")); });
        }

        public void collectBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event " + "collectBtn stop");
                global::Pulse.ContextMarshaller.Marshal(this.Game, () => { this._collectBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop")); });
            }
            else
            {
                this._collectBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop"));
            }
        }
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (this.closeBtnClicked != null) this.closeBtnClicked();
        }
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if (this.ShareChbClicked != null) this.ShareChbClicked();
        }
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if (this.collectBtnClicked != null) this.collectBtnClicked();
        }
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (this._closeBtn != null) this._closeBtn.Clicked -= OncloseBtnClicked;
            if (this._shareChb != null) this._shareChb.Clicked -= OnShareChbClicked;
            if (this._collectBtn != null) this._collectBtn.Clicked -= OncollectBtnClicked;
            base.Dispose(disposing);
        }
    }
}
