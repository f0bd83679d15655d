/*
 * Wraps a loaded scene subtree in a scene node that exposes an amount text and a state node. The
 * constructor adds root as a child, then finds "amount" and "textItemStates" under it, throwing if
 * either is absent. The public methods send the text_off or main_text_on string event to the
 * textItemStates state machine. The plain forms queue the send through Game.MarshalAsync. The
 * _Sync forms use Game.Marshal or send directly.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Scene;
using ReelEngine;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_po_itemViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(SnakesAndLaddersItemssnakes_and_ladders_dice_po_itemViewBase));
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.Node _textItemStates;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.BitmapTextNode Amount => _amount;
        public Pulse.Scene.Node TextItemStates => _textItemStates;

        /// <summary>
        /// root must be non-null, as its Game and ContentManager are read for the base constructor
        /// before root is attached and searched.
        /// </summary>
        public SnakesAndLaddersItemssnakes_and_ladders_dice_po_itemViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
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
        /// Both names are searched from _root and checked in order, so if both are missing the
        /// exception names _amount and textItemStates is never looked up.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _textItemStates = _root.BfSearch<Pulse.Scene.Node>("textItemStates");
            if(_textItemStates == null)
                throw new ViewVerificationException("Can not find field _textItemStates");
        }

        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            // Queued send: nothing in this method waits for the state machine to handle text_off.
            Game.MarshalAsync(() => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off")));
        }

        /// <summary>
        /// marshal defaults to true, which logs and goes through Game.Marshal. false sends straight
        /// on the caller's thread and skips the log line.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textItemStates text_off");
                Game.Marshal(() => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off")));
            }
            else 
            {
                _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off"));
            }
        }

        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            // Same queued pattern as textItemStates_text_off, with the main_text_on event.
            Game.MarshalAsync(() => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on")));
        }

        /// <summary>
        /// Same two paths as textItemStates_text_off_Sync; only the marshalled path is logged.
        /// </summary>
        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textItemStates main_text_on");
                Game.Marshal(() => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on")));
            }
            else 
            {
                _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on"));
            }
        }
    }
}
