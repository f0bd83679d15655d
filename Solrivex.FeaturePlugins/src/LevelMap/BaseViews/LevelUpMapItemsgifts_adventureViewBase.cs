/*
 * Wraps an already loaded scene node as a view. The view adopts the node as its child and, at
 * construction, looks up a Modes node plus two text groups, each holding a timer_text and a
 * coins_text bitmap text node. If any lookup fails, construction stops with
 * ViewVerificationException, so every field is set in any instance a caller receives. Each public
 * method pair sends one named string event to the state machine of Modes. The plain form always
 * goes through ContextMarshaller.MarshalAsync. The _Sync form goes through
 * ContextMarshaller.Marshal, or straight to the state machine when marshal is false.
 */
using MetroLog;
using Pulse;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    public class LevelUpMapItemsgifts_adventureViewBase : Node
    {
        protected Node _root;
        protected Node _modes;
        protected Node _textNode1;
        /// <summary>
        /// Resolved under _textNode1, so it is a different node from _textNode2timer_text even
        /// though both are named timer_text.
        /// </summary>
        protected BitmapTextNode _textNode1timer_text;
        protected BitmapTextNode _textNode1coins_text;
        protected Node _textNode2;
        protected BitmapTextNode _textNode2timer_text;
        protected BitmapTextNode _textNode2coins_text;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public Node TextNode1
        {
            get { return _textNode1; }
        }
        public BitmapTextNode TextNode1timer_text
        {
            get { return _textNode1timer_text; }
        }
        public BitmapTextNode TextNode1coins_text
        {
            get { return _textNode1coins_text; }
        }
        public Node TextNode2
        {
            get { return _textNode2; }
        }
        public BitmapTextNode TextNode2timer_text
        {
            get { return _textNode2timer_text; }
        }
        public BitmapTextNode TextNode2coins_text
        {
            get { return _textNode2coins_text; }
        }

        /// <summary>
        /// root must not be null, because root.Game is read in the base call before anything else
        /// runs. The bounding rectangle is copied once here, and nothing in this class updates it
        /// later. root is attached with AddChild before the lookups run, so a failed lookup throws
        /// after attachment and the exception leaves the constructor.
        /// </summary>
        public LevelUpMapItemsgifts_adventureViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry; the initialization itself stays with the base Node, as does
        /// deinitialization below.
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
        /// Lookups are chained: Modes is found from the root, both text groups from Modes, and each
        /// timer_text and coins_text from its own group. Starting those last lookups from the group
        /// is what sends the two identically named pairs into separate fields. A null from BfSearch
        /// counts as missing, and the first miss throws, so later fields are never looked up.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _textNode1 = _modes.BfSearch<Node>("textNode1");
            if (_textNode1 == null)
                throw new ViewVerificationException("Can not find field _textNode1");
            _textNode1timer_text = _textNode1.BfSearch<BitmapTextNode>("timer_text");
            if (_textNode1timer_text == null)
                throw new ViewVerificationException("Can not find field _textNode1timer_text");
            _textNode1coins_text = _textNode1.BfSearch<BitmapTextNode>("coins_text");
            if (_textNode1coins_text == null)
                throw new ViewVerificationException("Can not find field _textNode1coins_text");
            _textNode2 = _modes.BfSearch<Node>("textNode2");
            if (_textNode2 == null)
                throw new ViewVerificationException("Can not find field _textNode2");
            _textNode2timer_text = _textNode2.BfSearch<BitmapTextNode>("timer_text");
            if (_textNode2timer_text == null)
                throw new ViewVerificationException("Can not find field _textNode2timer_text");
            _textNode2coins_text = _textNode2.BfSearch<BitmapTextNode>("coins_text");
            if (_textNode2coins_text == null)
                throw new ViewVerificationException("Can not find field _textNode2coins_text");

        }

        /// <summary>
        /// The SendEvent call is wrapped in a lambda handed to ContextMarshaller.MarshalAsync. The
        /// lambda reads _modes when it runs, not when this method returns.
        /// </summary>
        public void Modes_done_anim()
        {
            Log.Info("Sending event Modes done_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
        }

        /// <summary>
        /// marshal defaults to true and then goes through ContextMarshaller.Marshal. With false,
        /// SendEvent runs at once on the calling thread, and the info line is not logged.
        /// </summary>
        public void Modes_done_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes done_anim");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"));
            }
        }

        /// <summary>
        /// Same shape as the done_anim pair, with the event avatar_anim; this class only forwards
        /// the name, and the reaction is up to the state machine.
        /// </summary>
        public void Modes_avatar_anim()
        {
            Log.Info("Sending event Modes avatar_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim")));
        }

        public void Modes_avatar_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes avatar_anim");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"));
            }
        }

        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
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
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_default_indicator()
        {
            Log.Info("Sending event Modes default_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default_indicator")));
        }

        public void Modes_default_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default_indicator");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default_indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default_indicator"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Static field initializers run before the first instance constructor, so Log is ready for
        /// the constructor's trace call even though it is declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsgifts_adventureViewBase");
    }
}
