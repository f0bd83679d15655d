/*
 * Wraps a ready-made scene node tree as a tile view. The constructor adopts the given root as a
 * child, copies its bounding rectangle, and finds a fixed set of named descendants, storing them
 * in fields that read-only properties expose. The lookup is nested: tileAnimFly must sit under the
 * root, taleStates under tileAnimFly, and every text, star and win node under taleStates. Any node
 * that is not found ends construction with ViewVerificationException. Every public method sends
 * one fixed string event to the state machine of tileAnimFly, taleStates, blackStarStates or
 * winAnim. Each event has a variant that hands the send to ContextMarshaller.MarshalAsync, and a
 * _Sync variant that uses ContextMarshaller.Marshal or, on request, sends directly on the calling
 * thread.
 */
using System.Runtime.CompilerServices;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    /// <summary>
    /// Subclasses can read and replace the found nodes through the protected fields, while outside
    /// code reaches them only through the getters; nothing in this class reassigns them after
    /// construction.
    /// </summary>
    public class WildWordsTileViewBase: Node
    {
        /// <summary>
        /// Set first in InitializeComponent, so it already holds the adopted root even if a later
        /// lookup throws.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }
        protected Node _tileAnimFly;
        public Node TileAnimFly { get { return _tileAnimFly; } }
        /// <summary>
        /// Every node found after this one is searched from here, not from the root: the five
        /// coloured texts, blackStarStates and winAnim.
        /// </summary>
        protected Node _taleStates;
        public Node TaleStates { get { return _taleStates; } }
        /// <summary>
        /// The five text fields are looked up with BitmapTextNode as the type argument rather than
        /// Node. A null result from that lookup counts as missing.
        /// </summary>
        protected BitmapTextNode _blackText;
        public BitmapTextNode BlackText { get { return _blackText; } }
        protected Node _blackStarStates;
        public Node BlackStarStates { get { return _blackStarStates; } }
        protected Node _winAnim;
        public Node WinAnim { get { return _winAnim; } }
        protected BitmapTextNode _blueText;
        public BitmapTextNode BlueText { get { return _blueText; } }
        protected BitmapTextNode _purpureText;
        public BitmapTextNode PurpureText { get { return _purpureText; } }
        protected BitmapTextNode _redText;
        public BitmapTextNode RedText { get { return _redText; } }
        protected BitmapTextNode _whiteText;
        public BitmapTextNode WhiteText { get { return _whiteText; } }
        protected BitmapTextNode _goldText;
        public BitmapTextNode GoldText { get { return _goldText; } }

        /// <summary>
        /// Order matters here: the bounding rectangle is copied before root becomes a child, and
        /// the lookups run last. If a lookup throws, root has already been added as a child of this
        /// half-built node.
        /// </summary>
        public WildWordsTileViewBase(Node root) : base(root.Game,
            root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes its bounds from the content it carries, not from anything set on
            // this node.
            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only write a trace line and then defer to Node; they add no
        /// state handling of their own.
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
        /// The checks run in dependency order, because each search starts from a node found just
        /// before it. For example, a missing tileAnimFly stops the method before taleStates is
        /// searched. The exception messages name the field, not the node name that was searched
        /// for.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _tileAnimFly = _root.BfSearch<Node>("tileAnimFly");
            if (_tileAnimFly == null)
                throw new ViewVerificationException(
                    "Can not find field _tileAnimFly");

            _taleStates = _tileAnimFly.BfSearch<Node>("taleStates");
            if (_taleStates == null)
                throw new ViewVerificationException(
                    "Can not find field _taleStates");

            _blackText = _taleStates.BfSearch<BitmapTextNode>("blackText");
            if (_blackText == null)
                throw new ViewVerificationException(
                    "Can not find field _blackText");

            _blackStarStates = _taleStates.BfSearch<Node>("blackStarStates");
            if (_blackStarStates == null)
                throw new ViewVerificationException(
                    "Can not find field _blackStarStates");

            _winAnim = _taleStates.BfSearch<Node>("winAnim");
            if (_winAnim == null)
                throw new ViewVerificationException(
                    "Can not find field _winAnim");

            _blueText = _taleStates.BfSearch<BitmapTextNode>("blueText");
            if (_blueText == null)
                throw new ViewVerificationException(
                    "Can not find field _blueText");

            _purpureText = _taleStates.BfSearch<BitmapTextNode>("purpureText");
            if (_purpureText == null)
                throw new ViewVerificationException(
                    "Can not find field _purpureText");

            _redText = _taleStates.BfSearch<BitmapTextNode>("redText");
            if (_redText == null)
                throw new ViewVerificationException(
                    "Can not find field _redText");

            _whiteText = _taleStates.BfSearch<BitmapTextNode>("whiteText");
            if (_whiteText == null)
                throw new ViewVerificationException(
                    "Can not find field _whiteText");

            _goldText = _taleStates.BfSearch<BitmapTextNode>("goldText");
            if (_goldText == null)
                throw new ViewVerificationException(
                    "Can not find field _goldText");
        }

        /// <summary>
        /// Passes the send to ContextMarshaller.MarshalAsync together with Game instead of calling
        /// the state machine here. The lambda reads _tileAnimFly when it runs, not when this method
        /// is called. The log line is written on the calling thread before the hand-off.
        /// </summary>
        public void tileAnimFly_anim_place()
        {
            Log.Info("Sending event tileAnimFly anim_place");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("anim_place")));
        }

        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal and is
        /// logged. With false, it runs at once on the caller's thread and writes no log line.
        /// </summary>
        public void tileAnimFly_anim_place_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileAnimFly anim_place");
                ContextMarshaller.Marshal(Game, () =>
                     _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("anim_place")));
            }
            else
            {
                // This branch writes no log line, so direct sends leave no Info trace.
                _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("anim_place"));
            }
        }

        /// <summary>
        /// Follows the same pattern as anim_place with the event name anim_fly. The string is
        /// passed unchanged, so it is matched exactly as spelled here.
        /// </summary>
        public void tileAnimFly_anim_fly()
        {
            Log.Info("Sending event tileAnimFly anim_fly");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("anim_fly")));
        }

        public void tileAnimFly_anim_fly_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileAnimFly anim_fly");
                ContextMarshaller.Marshal(Game, () =>
                     _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("anim_fly")));
            }
            else
            {
                _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("anim_fly"));
            }
        }

        /// <summary>
        /// default_tale, anim_place and anim_fly all go to the tileAnimFly state machine, which is
        /// separate from the one on taleStates.
        /// </summary>
        public void tileAnimFly_default_tale()
        {
            Log.Info("Sending event tileAnimFly default_tale");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("default_tale")));
        }

        public void tileAnimFly_default_tale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileAnimFly default_tale");
                ContextMarshaller.Marshal(Game, () =>
                     _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("default_tale")));
            }
            else
            {
                _tileAnimFly.StateMachine.SendEvent(new ParamEvent<string>("default_tale"));
            }
        }

        /// <summary>
        /// The colour events go to _taleStates, the parent of the colour text nodes. Nothing here
        /// changes the text nodes themselves.
        /// </summary>
        public void taleStates_gold()
        {
            Log.Info("Sending event taleStates gold");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _taleStates.StateMachine.SendEvent(new ParamEvent<string>("gold")));
        }

        /// <summary>
        /// Because the default is true, a caller that passes no argument still gets the marshalled,
        /// logged path.
        /// </summary>
        public void taleStates_gold_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event taleStates gold");
                ContextMarshaller.Marshal(Game, () =>
                     _taleStates.StateMachine.SendEvent(new ParamEvent<string>("gold")));
            }
            else
            {
                _taleStates.StateMachine.SendEvent(new ParamEvent<string>("gold"));
            }
        }

        /// <summary>
        /// Each colour method sends its own colour name as the event string; for example,
        /// taleStates_black sends "black" to _taleStates.
        /// </summary>
        public void taleStates_black()
        {
            Log.Info("Sending event taleStates black");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _taleStates.StateMachine.SendEvent(new ParamEvent<string>("black")));
        }

        public void taleStates_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event taleStates black");
                ContextMarshaller.Marshal(Game, () =>
                     _taleStates.StateMachine.SendEvent(new ParamEvent<string>("black")));
            }
            else
            {
                _taleStates.StateMachine.SendEvent(new ParamEvent<string>("black"));
            }
        }

        /// <summary>
        /// purpure is sent exactly as spelled, the same spelling as the purpureText field's node
        /// name.
        /// </summary>
        public void taleStates_purpure()
        {
            Log.Info("Sending event taleStates purpure");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _taleStates.StateMachine.SendEvent(new ParamEvent<string>("purpure")));
        }

        public void taleStates_purpure_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event taleStates purpure");
                ContextMarshaller.Marshal(Game, () =>
                     _taleStates.StateMachine.SendEvent(new ParamEvent<string>("purpure")));
            }
            else
            {
                _taleStates.StateMachine.SendEvent(new ParamEvent<string>("purpure"));
            }
        }

        public void taleStates_white()
        {
            Log.Info("Sending event taleStates white");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _taleStates.StateMachine.SendEvent(new ParamEvent<string>("white")));
        }

        public void taleStates_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event taleStates white");
                ContextMarshaller.Marshal(Game, () =>
                     _taleStates.StateMachine.SendEvent(new ParamEvent<string>("white")));
            }
            else
            {
                _taleStates.StateMachine.SendEvent(new ParamEvent<string>("white"));
            }
        }

        /// <summary>
        /// red, white and blue follow the same shape: the async variant always marshals, and the
        /// _Sync variant marshals only when marshal is true.
        /// </summary>
        public void taleStates_red()
        {
            Log.Info("Sending event taleStates red");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _taleStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }

        public void taleStates_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event taleStates red");
                ContextMarshaller.Marshal(Game, () =>
                     _taleStates.StateMachine.SendEvent(new ParamEvent<string>("red")));
            }
            else
            {
                _taleStates.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }

        public void taleStates_blue()
        {
            Log.Info("Sending event taleStates blue");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _taleStates.StateMachine.SendEvent(new ParamEvent<string>("blue")));
        }

        public void taleStates_blue_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event taleStates blue");
                ContextMarshaller.Marshal(Game, () =>
                     _taleStates.StateMachine.SendEvent(new ParamEvent<string>("blue")));
            }
            else
            {
                _taleStates.StateMachine.SendEvent(new ParamEvent<string>("blue"));
            }
        }

        /// <summary>
        /// Star events go to _blackStarStates. The methods appear in the order 3, 2, 5, 4, 1, but
        /// each is independent and sends only its own star_N string.
        /// </summary>
        public void blackStarStates_star_3()
        {
            Log.Info("Sending event blackStarStates star_3");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_3")));
        }

        /// <summary>
        /// Calling this with false from another thread skips ContextMarshaller entirely, so the
        /// state machine is touched on that thread.
        /// </summary>
        public void blackStarStates_star_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackStarStates star_3");
                ContextMarshaller.Marshal(Game, () =>
                     _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_3")));
            }
            else
            {
                _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_3"));
            }
        }

        public void blackStarStates_star_2()
        {
            Log.Info("Sending event blackStarStates star_2");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_2")));
        }

        public void blackStarStates_star_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackStarStates star_2");
                ContextMarshaller.Marshal(Game, () =>
                     _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_2")));
            }
            else
            {
                _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_2"));
            }
        }

        public void blackStarStates_star_5()
        {
            Log.Info("Sending event blackStarStates star_5");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_5")));
        }

        public void blackStarStates_star_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackStarStates star_5");
                ContextMarshaller.Marshal(Game, () =>
                     _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_5")));
            }
            else
            {
                _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_5"));
            }
        }

        public void blackStarStates_star_4()
        {
            Log.Info("Sending event blackStarStates star_4");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_4")));
        }

        public void blackStarStates_star_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackStarStates star_4");
                ContextMarshaller.Marshal(Game, () =>
                     _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_4")));
            }
            else
            {
                _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_4"));
            }
        }

        public void blackStarStates_star_1()
        {
            Log.Info("Sending event blackStarStates star_1");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_1")));
        }

        public void blackStarStates_star_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackStarStates star_1");
                ContextMarshaller.Marshal(Game, () =>
                     _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_1")));
            }
            else
            {
                _blackStarStates.StateMachine.SendEvent(new ParamEvent<string>("star_1"));
            }
        }

        /// <summary>
        /// The winAnim events are anim_horizontal, anim_verticalv and no_anim, each sent to the
        /// state machine of _winAnim under the spelling shown.
        /// </summary>
        public void winAnim_anim_horizontal()
        {
            Log.Info("Sending event winAnim anim_horizontal");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim_horizontal")));
        }

        public void winAnim_anim_horizontal_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winAnim anim_horizontal");
                ContextMarshaller.Marshal(Game, () =>
                     _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim_horizontal")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim_horizontal"));
            }
        }

        /// <summary>
        /// anim_verticalv is passed as written, and the method name copies it, so any rename has to
        /// change both.
        /// </summary>
        public void winAnim_anim_verticalv()
        {
            Log.Info("Sending event winAnim anim_verticalv");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim_verticalv")));
        }

        public void winAnim_anim_verticalv_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winAnim anim_verticalv");
                ContextMarshaller.Marshal(Game, () =>
                     _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim_verticalv")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim_verticalv"));
            }
        }

        /// <summary>
        /// no_anim is one more event to the same winAnim state machine. Its effect is decided by
        /// that machine, not by this class.
        /// </summary>
        public void winAnim_no_anim()
        {
            Log.Info("Sending event winAnim no_anim");
            ContextMarshaller.MarshalAsync(Game, () =>
                 _winAnim.StateMachine.SendEvent(new ParamEvent<string>("no_anim")));
        }

        /// <summary>
        /// Passing false sends at once and bypasses ContextMarshaller.
        /// </summary>
        public void winAnim_no_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winAnim no_anim");
                ContextMarshaller.Marshal(Game, () =>
                     _winAnim.StateMachine.SendEvent(new ParamEvent<string>("no_anim")));
            }
            else
            {
                _winAnim.StateMachine.SendEvent(new ParamEvent<string>("no_anim"));
            }
        }
        /// <summary>
        /// Because this field is static, it is set before any instance constructor runs, so the
        /// constructor's trace call can use it even though it is declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WildWordsTileViewBase");
    }
}
