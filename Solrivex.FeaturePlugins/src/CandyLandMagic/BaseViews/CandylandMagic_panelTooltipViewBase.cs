/*
 * Wraps a scene subtree for a tooltip panel, finds three named nodes inside it, and exposes
 * methods that send string events to the state machines of two of those nodes. The constructor
 * adds the given root as a child and then runs InitializeComponent. InitializeComponent looks up
 * each node under the one found before it and throws if any is missing, so a constructed instance
 * has every field set. Each event comes in two forms. The plain form hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync form uses ContextMarshaller.Marshal, or,
 * when its flag is false, sends on the calling thread without logging.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Particles;
using Pulse.Text;
using Pulse.Media;
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
    public class CandylandMagic_panelTooltipViewBase:Pulse.Scene.Node
    {
        /// <summary>
        /// One logger is shared by every instance; the event methods log at Info level and the
        /// lifecycle methods at Trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagic_panelTooltipViewBase");

        /// <summary>
        /// These fields are assigned only in InitializeComponent during construction; they are
        /// protected, so subclasses can read them directly as well as through the properties below.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _halloweenTooltip;
        protected Pulse.Scene.Node _halloweenTooltipStates;
        protected Pulse.Scene.ProgressBarNode _candyProgress;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node HalloweenTooltip => _halloweenTooltip;
        public Pulse.Scene.Node HalloweenTooltipStates => _halloweenTooltipStates;
        public Pulse.Scene.ProgressBarNode CandyProgress => _candyProgress;

        /// <summary>
        /// Game and ContentManager are read from root, so a null root fails with
        /// NullReferenceException before the base constructor runs.
        /// </summary>
        public CandylandMagic_panelTooltipViewBase(Pulse.Scene.Node root):base(root.Game,root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the root's bounds, so it reports the same rectangle as the content
            // it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // This runs after AddChild, so if a lookup throws, root is already attached to this
            // node.
            InitializeComponent(root);
            
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            
        }
        /// <summary>
        /// Logs before the base teardown runs.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookups are chained: halloweenTooltipStates is searched under halloweenTooltip, and
        /// candyProgress under halloweenTooltipStates, so each null check also stops the next
        /// search from running on null. A missing node raises ViewVerificationException naming the
        /// field.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root){
            _root = root;
            _halloweenTooltip = _root.BfSearch<Pulse.Scene.Node>("halloweenTooltip");
            if(_halloweenTooltip == null) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltip");
            }
            _halloweenTooltipStates = _halloweenTooltip.BfSearch<Pulse.Scene.Node>("halloweenTooltipStates");
            if(_halloweenTooltipStates == null) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltipStates");
            }
            _candyProgress = _halloweenTooltipStates.BfSearch<Pulse.Scene.ProgressBarNode>("candyProgress");
            if(_candyProgress == null) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _candyProgress");
            }
        }

        /// <summary>
        /// The lambda captures this and reads _halloweenTooltip when it is invoked, not when this
        /// method is called.
        /// </summary>
        public void halloweenTooltip_hide(){
            Log.Info("Sending event halloweenTooltip hide");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal rather than
        /// MarshalAsync. With false, it runs directly on the caller's thread and skips the log
        /// line.
        /// </summary>
        public void halloweenTooltip_hide_Sync(bool marshal = true){
            if(marshal){
              Log.Info("Sending event halloweenTooltip hide");
              Pulse.ContextMarshaller.Marshal(Game,()=>_halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }else{
              _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        public void halloweenTooltip_show(){
            Log.Info("Sending event halloweenTooltip show");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }
        public void halloweenTooltip_show_Sync(bool marshal = true){
            if(marshal){
              Log.Info("Sending event halloweenTooltip show");
              Pulse.ContextMarshaller.Marshal(Game,()=>_halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }else{
              _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Follows the hide and show pattern, sending "empty" to the halloweenTooltip state
        /// machine.
        /// </summary>
        public void halloweenTooltip_empty(){
            Log.Info("Sending event halloweenTooltip empty");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }
        public void halloweenTooltip_empty_Sync(bool marshal = true){
            if(marshal){
              Log.Info("Sending event halloweenTooltip empty");
              Pulse.ContextMarshaller.Marshal(Game,()=>_halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }else{
              _halloweenTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Targets the nested halloweenTooltipStates node rather than halloweenTooltip.
        /// </summary>
        public void halloweenTooltipStates_text_1(){
            Log.Info("Sending event halloweenTooltipStates text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
        }
        public void halloweenTooltipStates_text_1_Sync(bool marshal = true){
            if(marshal){
              Log.Info("Sending event halloweenTooltipStates text_1");
              Pulse.ContextMarshaller.Marshal(Game,()=>_halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1")));
            }else{
              _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_1"));
            }
        }
        /// <summary>
        /// Counterpart of text_1, sending "text_0" to the same nested state machine.
        /// </summary>
        public void halloweenTooltipStates_text_0(){
            Log.Info("Sending event halloweenTooltipStates text_0");
            Pulse.ContextMarshaller.MarshalAsync(Game,()=>_halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0")));
        }
        public void halloweenTooltipStates_text_0_Sync(bool marshal = true){
            if(marshal){
              Log.Info("Sending event halloweenTooltipStates text_0");
              Pulse.ContextMarshaller.Marshal(Game,()=>_halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0")));
            }else{
              _halloweenTooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_0"));
            }
        }
          }

}
