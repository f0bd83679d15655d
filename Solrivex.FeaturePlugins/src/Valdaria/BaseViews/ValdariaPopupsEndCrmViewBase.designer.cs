using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaPopupsEndCrmViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariaPopupsEndCrmViewBase");

        // Get typesafe root node
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        // Get useful nodes typesafe
        protected Node _modes;
        public Node Modes { get { return _modes; } }


        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; } }




        public event Action closeBtnClicked;

        public ValdariaPopupsEndCrmViewBase(Node root) : base(root.Game, root.ContentManager)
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


        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
        }

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () =>
                {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }


        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) closeBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
