/*
 * Adopts a loaded scene node as this view's child, resolves its "tutorial" node up front, and
 * exposes methods that send "hide", "show" or "hidden" to that node's state machine. Every event
 * comes in two forms. One queues the send through ContextMarshaller.MarshalAsync with Game. The
 * _Sync form sends through ContextMarshaller.Marshal, or sends directly without logging when
 * marshal is false.
 */
using Pulse.Events;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Components;

namespace Solrivex.BaseViews.Popups
{
    public class PopupstutorialBuyTutorialViewBase : Node
    {
        protected Node _root;

        /// <summary>
        /// This field is set only by InitializeComponent. The constructor throws rather than leave
        /// it null, which the event methods rely on.
        /// </summary>
        protected Node _tutorial;


        public Node SceneRoot
        {
          get{ return _root; }
        }

        public Node Tutorial
        {
          get{ return _tutorial; }
        }


        public PopupstutorialBuyTutorialViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so this wrapper covers the same area as the scene it holds.
            BoundingRect = root.BoundingRect;

            AddChild(root);
            // This call must come after AddChild. If it throws, the root stays attached to a view
            // that was never returned.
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
        /// Keeps the root, then looks up "tutorial" with BfSearch. If the lookup returns null,
        /// ViewVerificationException is thrown and construction stops.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _tutorial = _root.BfSearch<Node>("tutorial"); if(_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
        }


        public void tutorial_hide()
        {
            Log.Info("Sending event tutorial hide");

            // The send runs inside a lambda given to ContextMarshaller. The field is read when the
            // lambda executes.
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void tutorial_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial hide");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void tutorial_show()
        {
            Log.Info("Sending event tutorial show");

            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void tutorial_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial show");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // Bypasses ContextMarshaller entirely, so the caller is responsible for being on a
                // context where the state machine can be touched.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void tutorial_hidden()
        {
            Log.Info("Sending event tutorial hidden");

            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hidden")));
        }

        public void tutorial_hidden_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial hidden");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hidden")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hidden"));
            }
        }

        /// <summary>
        /// There is one static logger per class, named after the class, and it is initialized
        /// before any instance constructor logs.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupstutorialBuyTutorialViewBase");
    }
}
