/*
 * Wraps a scene node and exposes its child "round", whose state machine can be sent the string
 * events "1", "2" and "3". The constructor adds the root as a child, copies its bounds and then
 * resolves _round. If that lookup returns null, it throws ViewVerificationException, so any
 * instance that finishes construction has a non-null Round. Each event has two senders. The plain
 * one hands the send to ContextMarshaller.MarshalAsync for the game. The _Sync one uses
 * ContextMarshaller.Marshal, or with marshal set to false sends directly on the caller's thread.
 */
using MetroLog;
namespace  Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
    /// <summary>
    /// This is wrapper for EndlessOfferItemsfree_spins_endlessOfferView from edt scene endlessOffer
    /// </summary>
    public class EndlessOfferItemsfree_spins_endlessOfferViewBase: Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _round;
        public Pulse.Scene.Node SceneRoot {get{ return _root; } }
        public Pulse.Scene.Node Round {get{ return _round; } }
        public EndlessOfferItemsfree_spins_endlessOfferViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Called from the constructor after AddChild. _root is stored first because the "round"
        /// lookup is made on it.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root; 
 
            _round = _root.BfSearch<Pulse.Scene.Node>("round");

            if( _round == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round");
        }
        /// <summary>
        /// Logs, then passes the send of "3" to MarshalAsync and returns. The lambda reads _round
        /// only when the marshalled call runs.
        /// </summary>
        public void round_3()
        { 
            Log.Info("Sending event round 3");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")); }); 
        }
        /// <summary>
        /// With marshal true, this logs and sends "3" through Marshal. With false, it skips the log
        /// and calls SendEvent inline on the current thread, with no marshalling to the game
        /// context.
        /// </summary>
        public void round_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event round 3");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3")); });
            }
            else
            {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
            }
        }
        /// <summary>
        /// Same pattern as round_3, but sends event "2".
        /// </summary>
        public void round_2()
        { 
            Log.Info("Sending event round 2");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")); }); 
        }
        /// <summary>
        /// Same branching as round_3_Sync. Only the true branch writes a log line.
        /// </summary>
        public void round_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event round 2");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2")); });
            }
            else
            {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
            }
        }
        /// <summary>
        /// Same pattern as round_3, but sends event "1".
        /// </summary>
        public void round_1()
        { 
            Log.Info("Sending event round 1");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")); }); 
        }
        public void round_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event round 1");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1")); });
            }
            else
            {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
            }
        }
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOfferItemsfree_spins_endlessOfferViewBase");
    }
}
