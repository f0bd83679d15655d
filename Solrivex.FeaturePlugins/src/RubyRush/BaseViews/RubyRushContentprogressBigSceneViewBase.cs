/*
 * Wraps a scene subtree for a large progress widget, finds four named nodes in it (including a
 * bitmap text node and a progress bar), and exposes them with string events for two state
 * machines. The constructor makes the passed root its child, copies its bounds, and runs the
 * lookups. Any missing node throws ViewVerificationException, so a constructed instance holds
 * every reference. Each event has an asynchronous method that uses ContextMarshaller.MarshalAsync
 * and a _Sync method that uses ContextMarshaller.Marshal, or calls SendEvent directly when marshal
 * is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    /// <summary>
    /// Widget contentprogressBigScene
    /// 
    /// A lot of declarations + boilerplate used here to make sure the corresponding widget actually has the links we need
    /// called blocks and UI states it is supposed to have
    /// 
    /// Please insert your specific logic into the corresponding View
    /// </summary>
    public class RubyRushContentprogressBigSceneViewBase : Node
    {
        /// <summary>
        /// The root given to the constructor, added as this node's child and used as the starting
        /// point of the lookup chain.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Receives the Modes_show and Modes_hide events. It is searched first because the
        /// indicator and the progress bar are both looked up beneath it.
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// Has its own state machine for the *_indicator events and is also the parent searched for
        /// the level text.
        /// </summary>
        protected Node _levelProgressIndicator;

        /// <summary>
        /// Searched beneath the indicator, not beneath Modes, so it must sit inside that subtree.
        /// </summary>
        protected BitmapTextNode _levelIndicatorText;

        /// <summary>
        /// Searched beneath Modes. No event here targets it; callers reach it through PbarMain.
        /// </summary>
        protected ProgressBarNode _pbarMain;


        /// <summary>
        /// This and the other read-only getters return the references resolved once in the
        /// constructor.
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
        /// The wrapper shares the root's Game and ContentManager and takes its BoundingRect.
        /// AddChild precedes the lookups, so a lookup failure throws with the root already
        /// attached, and the caller gets no instance.
        /// </summary>
        public RubyRushContentprogressBigSceneViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces the lifecycle and defers to the base; derived views should keep the base
        /// call when overriding.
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
        /// The lookup chain is Modes, then levelProgressIndicator under it, then levelIndicatorText
        /// under that, then pbarMain under Modes. If the indicator is missing, the text lookup
        /// never runs, and the exception reports "_levelProgressIndicator".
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
            // Logged now, sent later. The lambda reads _modes when MarshalAsync runs it.
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With the default marshal true, the event goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync.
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
                // With marshal false, the event goes straight to the state machine on the caller's
                // thread, without a log line.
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
            // Indicator events go to the indicator node's own state machine, separate from Modes.
            Log.Info("Sending event levelProgressIndicator hide_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _levelProgressIndicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
        }

        /// <summary>
        /// Same split as the Modes pair: Marshal with logging by default, or a direct unlogged
        /// send.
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
        /// The event string must match a name defined in the indicator's state machine; only the
        /// string differs between these methods.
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
        /// The final indicator pair; its direct branch skips logging, like the others.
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
        /// A single logger named after the class, shared by all instances and set before the first
        /// constructor call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushContentprogressBigSceneViewBase));

        #endregion
    }
}
