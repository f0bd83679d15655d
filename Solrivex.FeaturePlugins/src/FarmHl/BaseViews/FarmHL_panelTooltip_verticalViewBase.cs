using JetBrains.Annotations;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Machines;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Vertical layout of the same tooltip: identical node names and events, but the root must be a
    /// ScreenAlignmentNode.
    /// </summary>
    [UsedImplicitly]
    public class FarmHL_panelTooltip_verticalViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHL_panelTooltip_verticalViewBase));

        /// <summary>
        /// Throws InvalidCastException if the root is not a ScreenAlignmentNode, and
        /// ViewVerificationException if civTooltip, civTooltipStates or chipsProgress cannot be
        /// found beneath it.
        /// </summary>
        public FarmHL_panelTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so the wrapper covers the same screen area as the loaded
            // scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so on a failed lookup or a failed cast the root is already a
            // child of this wrapper.
            InitializeComponent(root);
        }

        /// <summary>
        /// Метод реализует задачу инициализации <br/>
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Метод реализует задачу выхода <br/>
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Automatic generated section

        /// <summary>
        /// Корневой узел контроллера, <br/>
        /// вы можете добавить дочерние узлы под этот корневой узел, чтобы расширить все UI <br/>
        /// </summary>
        protected ScreenAlignmentNode _root;

        /// <summary>
        /// Корневой узел контроллера, <br/>
        /// вы можете добавить дочерние узлы под этот корневой узел, чтобы расширить все UI <br/>
        /// </summary>
        public ScreenAlignmentNode SceneRoot { get { return _root; } }

        /// <summary>
        /// Пользовательский узел: civTooltip <br/>
        /// </summary>
        protected Node _civTooltip;

        /// <summary>
        /// Пользовательский узел: civTooltip <br/>
        /// </summary>
        public Node CivTooltip { get { return _civTooltip; } }

        /// <summary>
        /// Пользовательский узел: civTooltipStates <br/>
        /// </summary>
        protected Node _civTooltipStates;

        /// <summary>
        /// Пользовательский узел: civTooltipStates <br/>
        /// </summary>
        public Node CivTooltipStates { get { return _civTooltipStates; } }

        /// <summary>
        /// Пользовательский узел: chipsProgress <br/>
        /// </summary>
        protected ProgressBarNode _chipsProgress;

        /// <summary>
        /// Пользовательский узел: chipsProgress <br/>
        /// </summary>
        public ProgressBarNode ChipsProgress { get { return _chipsProgress; } }

        /// <summary>
        /// Метод реализует задачу инициализации <br/>
        /// </summary>
        /// <exception cref="ViewVerificationException"></exception>
        private void InitializeComponent(Node root)
        {  
            _root = (ScreenAlignmentNode)root; 
            _civTooltip = _root.BfSearch<Node>("civTooltip"); 
            if (_civTooltip == null) throw new ViewVerificationException("Can not find field _civTooltip");    
            _civTooltipStates = _civTooltip.BfSearch<Node>("civTooltipStates"); 
            if (_civTooltipStates == null) throw new ViewVerificationException("Can not find field _civTooltipStates");    
            _chipsProgress = _civTooltipStates.BfSearch<ProgressBarNode>("chipsProgress"); 
            if (_chipsProgress == null) throw new ViewVerificationException("Can not find field _chipsProgress");    
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltip_hide()
        {
            Log.Info("Sending event civTooltip hide");
            // Queued through MarshalAsync; the caller does not wait, so a state read straight
            // after this may still show the old state.
            ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltip_hide_Sync(bool marshal = true)
        {
            // True routes the event through Marshal on the game context; false sends it directly
            // on the current thread and skips the log line.
            if (marshal)
            {
                Log.Info("Sending event civTooltip hide");
                ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Direct send with no marshalling; use only from the game context.
                _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltip_show()
        {
            Log.Info("Sending event civTooltip show");
            // Queued; when several async calls are made in a row, their effect depends on the
            // order in which the game context runs them.
            ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltip show");
                ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // Unmarshalled path; the caller must already be on the game context.
                _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltip_empty()
        {
            Log.Info("Sending event civTooltip empty");
            // Queued; empty is sent to civTooltip, the same state machine that receives show and
            // hide.
            ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltip empty");
                ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                // Unmarshalled path, not logged.
                _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltipStates_text_1()
        {
            // Text events target civTooltipStates, a child found under civTooltip, so changing the
            // text leaves show, hide and empty untouched.
            Log.Info("Sending event civTooltipStates text_1");
            ContextMarshaller.MarshalAsync(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltipStates_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltipStates text_1");
                ContextMarshaller.Marshal(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                // Sent directly with no logging; only valid on the game context.
                _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltipStates_text_0()
        {
            Log.Info("Sending event civTooltipStates text_0");
            // Queued through MarshalAsync without waiting, like the other async senders.
            ContextMarshaller.MarshalAsync(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
        }

        /// <summary>
        /// Отправьте это событие, чтобы изменить состояние <br/>
        /// </summary>
        public void civTooltipStates_text_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltipStates text_0");
                ContextMarshaller.Marshal(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
            }
            else
            {
                // Unmarshalled path; the caller must already be on the game context.
                _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
            }
        }

        #endregion
    }
}
