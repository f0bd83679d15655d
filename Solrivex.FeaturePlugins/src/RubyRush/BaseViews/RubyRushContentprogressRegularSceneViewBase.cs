/*
 * Wraps a scene subtree for a regular-size progress widget, resolving a Modes node, a level
 * indicator, the indicator's bitmap text, and a progress bar, then exposing them with string
 * events for two state machines. The constructor adopts the root as a child, copies its bounds,
 * and resolves the chain of named nodes. A missing node raises ViewVerificationException, so no
 * instance exists with a null reference. Every event has a queued variant through
 * ContextMarshaller.MarshalAsync and a _Sync variant that uses ContextMarshaller.Marshal, or sends
 * directly on the caller's thread when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    /// <summary>
    /// Widget contentprogressRegularScene
    /// 
    /// A lot of declarations + boilerplate used here to make sure the corresponding widget actually has the links we need
    /// called blocks and UI states it is supposed to have
    /// 
    /// Please insert your specific logic into the corresponding View
    /// </summary>
    public class RubyRushContentprogressRegularSceneViewBase : Node
    {
        /// <summary>
        /// Holds the constructor's root, which is attached as a child and from which all lookups
        /// begin.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Target of Modes_show and Modes_hide, and the parent searched for both the indicator and
        /// the progress bar.
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// Its state machine receives the four *_indicator events; it is also where the level text
        /// is searched.
        /// </summary>
        protected Node _levelProgressIndicator;

        /// <summary>
        /// Must be inside the indicator's subtree, because the search starts there and not at
        /// Modes.
        /// </summary>
        protected BitmapTextNode _levelIndicatorText;

        /// <summary>
        /// Resolved beneath Modes and exposed through PbarMain; none of the events here target it.
        /// </summary>
        protected ProgressBarNode _pbarMain;


        /// <summary>
        /// The getters are read-only views of the fields filled in by InitializeComponent.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root;  }
        }

        public Node Modes
        {
            get { return _modes;  }
        }

        public Node LevelProgressIndicator
        {
            get { return _levelProgressIndicator;  }
        }

        public BitmapTextNode LevelIndicatorText
        {
            get { return _levelIndicatorText;  }
        }

        public ProgressBarNode PbarMain
        {
            get { return _pbarMain;  }
        }


        /// <summary>
        /// Game and ContentManager come from the root, and BoundingRect is copied so the wrapper
        /// covers the root's area. Since AddChild runs first, a failed lookup throws after the root
        /// has been attached, leaving the caller with no instance.
        /// </summary>
        public RubyRushContentprogressRegularSceneViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Adds trace logging around the base lifecycle and nothing else.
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
        /// Each lookup depends on the one before it: Modes, then levelProgressIndicator beneath it,
        /// then levelIndicatorText beneath the indicator, then pbarMain beneath Modes. For example,
        /// a scene without Modes fails at the first check with "Can not find field _modes".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _levelProgressIndicator = _modes.BfSearch<Node>("levelProgressIndicator");
            if (_levelProgressIndicator == null) throw new ViewVerificationException("Can not find field _levelProgressIndicator");

            _levelIndicatorText = _levelProgressIndicator.BfSearch<BitmapTextNode>("levelIndicatorText");
            if (_levelIndicatorText == null) throw new ViewVerificationException("Can not find field _levelIndicatorText");

            _pbarMain = _modes.BfSearch<ProgressBarNode>("pbarMain");
            if (_pbarMain == null) throw new ViewVerificationException("Can not find field _pbarMain");

        }

        #region transitions

        // state transitions accessors for Modes state machine

        public void Modes_show()
        {
            // The log line records the request immediately. The lambda reads _modes only when the
            // marshaller executes it.
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// marshal defaults to true, so this normally calls ContextMarshaller.Marshal rather than
        /// the async variant.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // The direct path writes no log line and sends on the calling thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        // state transitions accessors for levelProgressIndicator state machine

        public void levelProgressIndicator_hide_indicator()
        {
            // This group sends to the indicator node's own state machine rather than the one on
            // Modes.
            Log.Info("Sending event levelProgressIndicator hide_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
        }

        /// <summary>
        /// Same split as above: a logged Marshal call by default, or an unlogged direct send.
        /// </summary>
        public void levelProgressIndicator_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelProgressIndicator hide_indicator");
                ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
            }
        }

        public void levelProgressIndicator_done_indicator()
        {
            Log.Info("Sending event levelProgressIndicator done_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("done_indicator")));
        }

        public void levelProgressIndicator_done_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelProgressIndicator done_indicator");
                ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("done_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("done_indicator"));
            }
        }

        /// <summary>
        /// Only the event string changes from method to method; it has to match an event the
        /// indicator's state machine defines.
        /// </summary>
        public void levelProgressIndicator_anim_indicator()
        {
            Log.Info("Sending event levelProgressIndicator anim_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("anim_indicator")));
        }

        public void levelProgressIndicator_anim_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelProgressIndicator anim_indicator");
                ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("anim_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("anim_indicator"));
            }
        }

        public void levelProgressIndicator_default_indicator()
        {
            Log.Info("Sending event levelProgressIndicator default_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("default_indicator")));
        }

        /// <summary>
        /// The last indicator pair, following the same marshal/direct rule.
        /// </summary>
        public void levelProgressIndicator_default_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelProgressIndicator default_indicator");
                ContextMarshaller.Marshal(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("default_indicator")));
            }
            else
            {
                _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("default_indicator"));
            }
        }



        #endregion
        #region logging

        /// <summary>
        /// A static logger named via nameof and shared by all instances; it is initialized before
        /// any constructor logs.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushContentprogressRegularSceneViewBase));

        #endregion
    }
}
