#pragma warning disable 649
#pragma warning disable 169
namespace Solrivex.FeaturePlugins.War.BaseViews
{
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Events;
    using Pulse.Input;
    using Pulse.Scene;

    public class WarPopupsPopupEndViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _closeBtn;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public event Action closeBtnClicked;

        public WarPopupsPopupEndViewBase(Pulse.Scene.Node root) : base(((GameComponent)(root)).Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            base.BoundingRect = root.BoundingRect;
            base.AddChild(root);
            InitializeComponent(root);
            return;
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            return;
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
            return;
        }

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _closeBtn.Clicked += OncloseBtnClicked;
            return;
        }

        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("stop_sound"));
            }
        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
            return;
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
            return;
        }
        
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupEndViewBase");
    }
}
#pragma warning restore 649
#pragma warning restore 169
