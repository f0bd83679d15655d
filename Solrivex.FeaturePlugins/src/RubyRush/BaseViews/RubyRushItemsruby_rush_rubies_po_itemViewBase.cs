/*
 * Wraps a loaded scene node as a view that exposes its amount text node and a textItemStates node,
 * and drives that node's state machine. The constructor copies the root's bounds, adds the root as
 * a child and resolves both nodes. Each public method sends one named string event, either through
 * ContextMarshaller with the Game or, in a Sync variant called with marshal false, directly on the
 * calling thread.
 */
using System.Diagnostics;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushItemsruby_rush_rubies_po_itemViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _amount;
        protected Node _textItemStates;

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node TextItemStates { get { return _textItemStates; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_rubies_po_itemViewBase");
        public RubyRushItemsruby_rush_rubies_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
        
        /// <summary>
        /// The first missing node throws ViewVerificationException out of the constructor, so the
        /// event methods can rely on _textItemStates being set.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>(@"amount");
            if (_amount == null) throw new ViewVerificationException(@"Can not find field _amount");
            _textItemStates = _root.BfSearch<Node>(@"textItemStates");
            if (_textItemStates == null) throw new ViewVerificationException(@"Can not find field _textItemStates");
        }
        /// <summary>
        /// Only the lambda is handed to MarshalAsync, so _textItemStates is read when the lambda
        /// runs, not at the time of this call.
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(@"text_off")));
        }
        /// <summary>
        /// Uses Marshal rather than MarshalAsync; passing false skips both the marshaller and the
        /// log line and calls SendEvent on whatever thread called this method.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event textItemStates text_off");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(@"text_off")));
            }
            else 
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(@"text_off"));
            }
        }
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(@"main_text_on")));
        }
        /// <summary>
        /// Same choice as the text_off Sync variant, with the main_text_on event; the unmarshalled
        /// branch logs nothing.
        /// </summary>
        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event textItemStates main_text_on");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(@"main_text_on")));
            }
            else 
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>(@"main_text_on"));
            }
        }
    }
}
