using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaPopupsInfoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariaPopupsInfoViewBase");

        // Get typesafe root node
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        // Get useful nodes typesafe
        protected Node _modes;
        public Node Modes { get { return _modes; } }


        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; } }


        protected ButtonNode _back;
        public ButtonNode Back { get { return _back; } }


        protected ButtonNode _next;
        public ButtonNode Next { get { return _next; } }


        protected Node _page;
        public Node Page { get { return _page; } }



        public event Action closeBtnClicked;
        public event Action backClicked;
        public event Action nextClicked;

        public ValdariaPopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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

            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null) throw new ViewVerificationException("Can not find field _back");

            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null) throw new ViewVerificationException("Can not find field _next");

            _page = _modes.BfSearch<Node>("page");
            if (_page == null) throw new ViewVerificationException("Can not find field _page");

            _closeBtn.Clicked += OncloseBtnClicked;
            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
        }

        public void back_up()
        {
            Log.Info("Sending event back up");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void back_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back up");
                ContextMarshaller.Marshal(Game, () =>
                {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
            _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        public void back_dis()
        {
            Log.Info("Sending event back dis");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () =>
                {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
            _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }


        public void next_dis()
        {
            Log.Info("Sending event next dis");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () =>
                {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else
            {
            _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }


        public void next_up()
        {
            Log.Info("Sending event next up");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void next_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () =>
                {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else
            {
            _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) closeBtnClicked();
        }

        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null) backClicked();
        }

        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if (nextClicked != null) nextClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;

            base.Dispose(disposing);
        }
    }
}
