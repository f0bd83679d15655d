/*
 * Wraps an already built scene subtree as a popup view: the constructor makes the given root its
 * child, copies its bounds, and then looks up three named descendants. If any of them is missing,
 * a ViewVerificationException is thrown, so a constructed instance always holds non-null
 * references for the packs count text, the forceWild node and the rank node. The remaining public
 * methods each send one fixed string event to the state machine of forceWild or rank. They use
 * Game, which is set by the base constructor, and the fields, which are assigned only during
 * construction.
 */
namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Base implementation of HotReelsPopupsalbum_hl_packsView. Do not change this file for it gets generated.
    /// </summary>
    public class HotReelsPopupsalbum_hl_packsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The subtree passed to the constructor; it is stored here and also added as this node's
        /// only child by the constructor.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Text node found under the root by the name "packsCount"; it is exposed for callers to
        /// write into and is never updated by this class itself.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _packsCount;
        /// <summary>
        /// Node whose state machine receives the "true" and "false" events from the forceWild_*
        /// methods.
        /// </summary>
        protected Pulse.Scene.Node _forceWild;
        /// <summary>
        /// Node whose state machine receives every rank_* event: the plain numbers "1" to "5" as
        /// well as "pack_1" to "pack_5".
        /// </summary>
        protected Pulse.Scene.Node _rank;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.BitmapTextNode PacksCount
        {
            get { return _packsCount; }
        }

        public Pulse.Scene.Node ForceWild
        {
            get { return _forceWild; }
        }

        public Pulse.Scene.Node Rank
        {
            get { return _rank; }
        }
        /// <summary>
        /// One logger shared by all instances, named after the class, for constructor, lifecycle
        /// and event-send messages.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsalbum_hl_packsViewBase");

        /// <summary>
        /// The base is built with the root's Game and ContentManager, so this view runs in the same
        /// game and content context as the subtree it wraps. Bounds are copied before AddChild, and
        /// the child lookups run last. A failed lookup therefore throws after root is already
        /// attached to this half-built node.
        /// </summary>
        public HotReelsPopupsalbum_hl_packsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line and otherwise keeps the base initialization unchanged.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: it traces, then leaves the teardown to the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each name is looked up with BfSearch on the root and checked right away, in the order
        /// packsCount, forceWild, rank. The first one that is missing stops the lookup with an
        /// exception that names the field, and any later fields stay unassigned.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {

            _root = root;
            _packsCount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("packsCount");
            if (_packsCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _packsCount");
            _forceWild = _root.BfSearch<Pulse.Scene.Node>("forceWild");
            if (_forceWild == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _forceWild");
            _rank = _root.BfSearch<Pulse.Scene.Node>("rank");
            if (_rank == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rank");
        }
        /// <summary>
        /// Logs, then hands the send to ContextMarshaller.MarshalAsync with Game. The result of
        /// that call is not kept, so the caller gets nothing back to wait on.
        /// </summary>
        public void forceWild_true()
        {
            Log.Info("Sending event forceWild true", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _forceWild.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("true")); });
        
        }

        /// <summary>
        /// With marshal true (the default), it logs and routes the send through
        /// ContextMarshaller.Marshal instead of MarshalAsync. With marshal false, it sends
        /// directly.
        /// </summary>
        public void forceWild_true_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event forceWild true", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _forceWild.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("true")); });
            }
            else
            {
                // This direct branch runs on the calling thread, with no marshalling and without
                // the log line that the marshalled branch writes.
                _forceWild.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("true"));
            }            
        }
        
        /// <summary>
        /// Same path as forceWild_true, but the event payload is "false".
        /// </summary>
        public void forceWild_false()
        {
            Log.Info("Sending event forceWild false", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _forceWild.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("false")); });
        
        }

        /// <summary>
        /// Same marshal switch as forceWild_true_Sync, sending "false".
        /// </summary>
        public void forceWild_false_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event forceWild false", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _forceWild.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("false")); });
            }
            else
            {
                _forceWild.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("false"));
            }            
        }
        
        /// <summary>
        /// The payload is the literal string "3" and not a number. rank_3 and rank_pack_3
        /// ("pack_3") go to the same _rank state machine, which tells them apart only by the
        /// string.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")); });
        
        }

        /// <summary>
        /// With marshal false, the "3" event goes straight to _rank on the caller's thread and is
        /// not logged.
        /// </summary>
        public void rank_3_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank 3", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
            }            
        }
        
        /// <summary>
        /// Async send of "2" to _rank, logged first.
        /// </summary>
        public void rank_2()
        {
            Log.Info("Sending event rank 2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "2", chosen by the marshal flag.
        /// </summary>
        public void rank_2_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank 2", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
            }            
        }
        
        /// <summary>
        /// Async send of "5" to _rank; it has the same shape as the other rank_N methods.
        /// </summary>
        public void rank_5()
        {
            Log.Info("Sending event rank 5", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("5")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "5".
        /// </summary>
        public void rank_5_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank 5", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("5")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("5"));
            }            
        }
        
        /// <summary>
        /// Async send of "4" to _rank.
        /// </summary>
        public void rank_4()
        {
            Log.Info("Sending event rank 4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "4".
        /// </summary>
        public void rank_4_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank 4", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("4"));
            }            
        }
        
        /// <summary>
        /// Async send of "1" to _rank.
        /// </summary>
        public void rank_1()
        {
            Log.Info("Sending event rank 1", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "1".
        /// </summary>
        public void rank_1_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank 1", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
            }            
        }
        
        /// <summary>
        /// The pack_N family works like rank_N, but the payload carries a "pack_" prefix. For
        /// example, rank_pack_4 sends "pack_4", not "4", to the same _rank machine.
        /// </summary>
        public void rank_pack_4()
        {
            Log.Info("Sending event rank pack_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "pack_4"; only the marshalled branch logs.
        /// </summary>
        public void rank_pack_4_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank pack_4", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4"));
            }            
        }
        
        /// <summary>
        /// Async send of "pack_5" to _rank.
        /// </summary>
        public void rank_pack_5()
        {
            Log.Info("Sending event rank pack_5", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "pack_5".
        /// </summary>
        public void rank_pack_5_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank pack_5", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5"));
            }            
        }
        
        /// <summary>
        /// Async send of "pack_2" to _rank.
        /// </summary>
        public void rank_pack_2()
        {
            Log.Info("Sending event rank pack_2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "pack_2".
        /// </summary>
        public void rank_pack_2_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank pack_2", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2"));
            }            
        }
        
        /// <summary>
        /// Async send of "pack_3" to _rank.
        /// </summary>
        public void rank_pack_3()
        {
            Log.Info("Sending event rank pack_3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "pack_3".
        /// </summary>
        public void rank_pack_3_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank pack_3", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3"));
            }            
        }
        
        /// <summary>
        /// Async send of "pack_1" to _rank.
        /// </summary>
        public void rank_pack_1()
        {
            Log.Info("Sending event rank pack_1", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")); });
        
        }

        /// <summary>
        /// Marshalled or direct send of "pack_1".
        /// </summary>
        public void rank_pack_1_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event rank pack_1", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")); });
            }
            else
            {
                _rank.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1"));
            }            
        }
        
    }
}
