/*
 * Wraps a scene node and resolves two named children. "name" has a state machine that takes the
 * events "freeRespin" and "default". "MachineIconHolder" is only looked up and returned. Both
 * lookups are made on the root during construction, in that order. The first null result throws
 * ViewVerificationException, so MachineIconHolder is never searched when "name" is missing. Each
 * event has a sender that queues the send through ContextMarshaller.MarshalAsync and a _Sync form
 * that uses Marshal or, when passed false, sends directly without logging.
 */
using MetroLog;
namespace  Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
    /// <summary>
    /// This is wrapper for EndlessOfferItemsmachine_free_spins_endlessOfferView from edt scene endlessOffer
    /// </summary>
    public class EndlessOfferItemsmachine_free_spins_endlessOfferViewBase: Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _name;
        protected Pulse.Scene.Node _machineIconHolder;
        public Pulse.Scene.Node SceneRoot {get{ return _root; } }
        public Pulse.Scene.Node Name {get{ return _name; } }
        public Pulse.Scene.Node MachineIconHolder {get{ return _machineIconHolder; } }
        public EndlessOfferItemsmachine_free_spins_endlessOfferViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// The search strings do not always match the field names ("MachineIconHolder" for
        /// _machineIconHolder, "name" for _name). Renaming a field leaves the expected scene node
        /// name unchanged, and the reverse also holds.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root; 
 
            _name = _root.BfSearch<Pulse.Scene.Node>("name");

            if( _name == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _name");
 
            _machineIconHolder = _root.BfSearch<Pulse.Scene.Node>("MachineIconHolder");

            if( _machineIconHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _machineIconHolder");
        }
        /// <summary>
        /// Logs, then queues "freeRespin" for _name through MarshalAsync. The send happens when the
        /// marshalled call runs, not before this method returns.
        /// </summary>
        public void name_freeRespin()
        { 
            Log.Info("Sending event name freeRespin");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin")); }); 
        }
        /// <summary>
        /// When marshal is true, logs and sends "freeRespin" through Marshal. When false, calls
        /// SendEvent at once on the calling thread, and nothing is logged.
        /// </summary>
        public void name_freeRespin_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event name freeRespin");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin")); });
            }
            else
            {
                _name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("freeRespin"));
            }
        }
        /// <summary>
        /// Same pattern as name_freeRespin, but sends "default".
        /// </summary>
        public void name_default()
        { 
            Log.Info("Sending event name default");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); }); 
        }
        /// <summary>
        /// Mirrors name_freeRespin_Sync with the "default" event. The log line appears only on the
        /// marshalled path.
        /// </summary>
        public void name_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event name default");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{_name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")); });
            }
            else
            {
                _name.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOfferItemsmachine_free_spins_endlessOfferViewBase");
    }
}
