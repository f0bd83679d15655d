/*
 * Wraps a loaded scene node as a bet tutorial view built around a single node named "tutorial".
 * Three pairs of methods send "hide", "show" and "hidden" to that node's state machine. The first
 * method of each pair always uses ContextMarshaller.MarshalAsync. The second uses
 * ContextMarshaller.Marshal unless marshal is false, in which case it sends directly.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;


#pragma warning disable  1591

namespace Solrivex.BaseViews.Popups
{
    public class PopupstutorialBetTutorial58ViewBase : Node
    {
        protected Node              _root = null;
        protected Node              _tutorial = null;


        public Node SceneRoot { get { return _root; } }

        public Node Tutorial { get { return _tutorial; } }


        /// <summary>
        /// Root is added as a child before the lookup, and a missing tutorial node makes the
        /// constructor throw ViewVerificationException.
        /// </summary>
        public PopupstutorialBetTutorial58ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// Only _tutorial is resolved. The event methods use it without null checks and rely on the
        /// throw here.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _tutorial = _root.BfSearch<Node>("tutorial");
            if (_tutorial == null)
                throw new ViewVerificationException("Can not find field _tutorial");
        }


        public void tutorial_hide()
        {
            Log.Info("Sending event tutorial hide");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal false, the event is sent synchronously within this call and nothing is
        /// logged.
        /// </summary>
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
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// "hidden" is a separate event from "hide". Both reach the same state machine, and its
        /// definition decides how they differ.
        /// </summary>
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
		/// Static initialization runs before the constructor, so Log is ready for the constructor's
		/// trace call.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupstutorialBetTutorial58ViewBase");
    }
}
