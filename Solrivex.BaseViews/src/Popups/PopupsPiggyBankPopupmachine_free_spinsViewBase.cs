/*
 * Adopts a scene subtree that holds a node called name and, inside it, a BitmapTextNode called
 * count. Both are resolved once in the constructor, and ViewVerificationException is thrown if
 * either is absent. The name node's state machine is driven by two string events, freeRespin and
 * default. Each event has a method that goes through Game.MarshalAsync and a _Sync method that
 * uses Game.Marshal or, with marshal false, calls the state machine directly without logging. The
 * class has no input events and no Dispose override.
 */
using Pulse;
using Pulse.Content;
using Pulse.Components;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Utils;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupmachine_free_spinsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPiggyBankPopupmachine_free_spinsViewBase));

        protected Node _root;
        protected Node _name;
        protected BitmapTextNode _count;


        public Node SceneRoot => _root;
        public Node Name => _name;
        public BitmapTextNode Count => _count;

        public PopupsPiggyBankPopupmachine_free_spinsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// The lambda reads _name when it runs, and the event string must match a state machine
        /// event name for it to have any effect.
        /// </summary>
        public void name_freeRespin()
        {
            Log.Info("Sending event name freeRespin");
            this.Game.MarshalAsync(() => _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin")));
        }

        /// <summary>
        /// When marshal is false, the event goes straight to _name.StateMachine from the caller,
        /// and the log line is skipped.
        /// </summary>
        public void name_freeRespin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event name freeRespin");
                this.Game.Marshal(() => _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin")));
            }
            else
            {
                _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
            }
        }

        public void name_default()
        {
            Log.Info("Sending event name default");
            this.Game.MarshalAsync(() => _name.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void name_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event name default");
                this.Game.Marshal(() => _name.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _name.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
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
        /// count is searched only under name, so name has to be resolved first. A count node that
        /// sits outside name makes construction throw.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _name = _root.BfSearch<Node>("name") ?? throw new ViewVerificationException("Can not find field _name");
            _count = _name.BfSearch<BitmapTextNode>("count") ?? throw new ViewVerificationException("Can not find field _count");
        }

    }
}
