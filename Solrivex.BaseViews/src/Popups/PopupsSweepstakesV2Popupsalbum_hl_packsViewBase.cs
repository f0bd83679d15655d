/*
 * Wraps an already built scene node as a popup view: the constructor adds the node as a child,
 * copies its bounds and resolves three named descendants into fields, throwing if any is missing.
 * One descendant is a text node exposed for callers to fill in; the other two have state machines
 * that the paired methods below drive by sending string events. Each event has two forms: one
 * hands the send to ContextMarshaller.MarshalAsync with the Game, the other uses
 * ContextMarshaller.Marshal or, when asked, sends directly on the caller's thread. Every event
 * method relies on the fields resolved by the constructor.
 */
namespace Solrivex.BaseViews.Popups
{
    using Pulse.Scene;
    using Pulse.Events;

    using Solrivex.Common.View;
    using MetroLog;

    using Event = Pulse.Events.Event;
    using ContextMarshaller = Pulse.ContextMarshaller;


    public class PopupsSweepstakesV2Popupsalbum_hl_packsViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor; every field below is looked up beneath it rather
        /// than beneath this wrapper.
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Text node named "packsCount"; nothing in this class writes to it, so callers set its
        /// content through PacksCount.
        /// </summary>
        protected BitmapTextNode _packsCount;
        
        /// <summary>
        /// Node named "forceWild" whose state machine receives the "true" and "false" events sent
        /// below.
        /// </summary>
        protected Node _forceWild;
        
        /// <summary>
        /// Node named "rank" whose state machine receives the events "1" to "5" and "pack_1" to
        /// "pack_5".
        /// </summary>
        protected Node _rank;
        
        public Node SceneRoot => _root;

        public BitmapTextNode PacksCount => _packsCount;

        public Node ForceWild => _forceWild;

        public Node Rank => _rank;
        
        /// <summary>
        /// One logger for the class, shared by all instances; the constructor and lifecycle hooks
        /// log at Trace level and each marshalled event send logs at Info.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsSweepstakesV2Popupsalbum_hl_packsViewBase));
        
        /// <summary>
        /// Takes Game and ContentManager from root so the wrapper is built for the same game as the
        /// node it adopts. Bounds are copied and the child added before the named lookups run; if
        /// any lookup fails the exception escapes the constructor and no view object is returned.
        /// </summary>
        public PopupsSweepstakesV2Popupsalbum_hl_packsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }
        
        /// <summary>
        /// Only traces and defers to Node; the resolved fields need no setup here.
        /// </summary>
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
        /// Resolves the three named nodes in a fixed order and stops at the first one missing: if
        /// "forceWild" is absent, the exception names _forceWild and "rank" is never searched.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            
            _root = root;
            
            _packsCount = _root.BfSearch<BitmapTextNode>("packsCount");
            if (_packsCount == null)
            {
                throw new ViewVerificationException("Can not find field _packsCount");
            }
            
            _forceWild = _root.BfSearch<Node>("forceWild");
            if (_forceWild == null)
            {
                throw new ViewVerificationException("Can not find field _forceWild");
            }
            
            _rank = _root.BfSearch<Node>("rank");
            if (_rank == null)
            {
                throw new ViewVerificationException("Can not find field _rank");
            }
        }


        #region SendEvent abstractions
        /// <summary>
        /// Sends "true" through MarshalAsync; the lambda reads _forceWild when it runs, not when
        /// this method is called.
        /// </summary>
        public void forceWild_true()
        {
            Log.Info("Sending event forceWild true");
            ContextMarshaller.MarshalAsync(this.Game,() => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
        }
        
        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal and is
        /// logged; with false it skips both the marshaller and the log and calls SendEvent straight
        /// away on the caller's thread.
        /// </summary>
        public void forceWild_true_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event forceWild true");
                ContextMarshaller.Marshal(this.Game,() => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
            }
            else
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
            }
        }
        
        /// <summary>
        /// Same pattern as forceWild_true with the event "false"; nothing here records which of the
        /// two was sent last.
        /// </summary>
        public void forceWild_false()
        {
            Log.Info("Sending event forceWild false");
            ContextMarshaller.MarshalAsync(this.Game,() => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
        }
        
        public void forceWild_false_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event forceWild false");
                ContextMarshaller.Marshal(this.Game,() => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
            }
            else
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
            }
        }

        /// <summary>
        /// The rank methods follow the forceWild pattern against _rank. Numeric and pack_ events
        /// are separate strings, so rank_3 sends "3" while rank_pack_3 sends "pack_3".
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }
        
        public void rank_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 3");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }
        
        public void rank_2()
        {
            Log.Info("Sending event rank 2");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }
        
        public void rank_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 2");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }
        
        public void rank_5()
        {
            Log.Info("Sending event rank 5");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }
        
        public void rank_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 5");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }
        
        public void rank_4()
        {
            Log.Info("Sending event rank 4");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }
        
        public void rank_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 4");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }
        
        public void rank_1()
        {
            Log.Info("Sending event rank 1");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
        
        public void rank_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank 1");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
        
        /// <summary>
        /// The pack_ events reach the same _rank state machine as the numeric ones; the methods are
        /// listed in the order 4, 5, 2, 3, 1, so find each one by its name.
        /// </summary>
        public void rank_pack_4()
        {
            Log.Info("Sending event rank pack_4");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
        }
        
        public void rank_pack_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank pack_4");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
            }
        }
        
        public void rank_pack_5()
        {
            Log.Info("Sending event rank pack_5");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
        }
        
        public void rank_pack_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank pack_5");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_5"));
            }
        }
        
        public void rank_pack_2()
        {
            Log.Info("Sending event rank pack_2");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
        }
        
        public void rank_pack_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank pack_2");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
            }
        }
        
        public void rank_pack_3()
        {
            Log.Info("Sending event rank pack_3");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
        }
        
        public void rank_pack_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank pack_3");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
            }
        }
        
        public void rank_pack_1()
        {
            Log.Info("Sending event rank pack_1");
            ContextMarshaller.MarshalAsync(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
        }
        
        /// <summary>
        /// As in every _Sync method, the log call sits only inside the marshal branch.
        /// </summary>
        public void rank_pack_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rank pack_1");
                ContextMarshaller.Marshal(this.Game,() => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
            }
        }
        #endregion
    }
}
