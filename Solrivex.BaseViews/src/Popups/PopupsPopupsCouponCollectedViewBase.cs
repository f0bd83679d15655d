/*
 * Wraps a prebuilt scene subtree in a new node and finds its parts by name: two buttons, two nodes
 * driven by state machines, and a set of bitmap text nodes. All of them are exposed through
 * read-only properties. Construction copies the root's bounds and attaches the root. It then
 * resolves every named node, throwing ViewVerificationException at the first one it cannot find,
 * and only after that subscribes to both buttons' Clicked events. Each public command method sends
 * one fixed string event to one node's state machine, either through ContextMarshaller with the
 * Game or directly. Button clicks flow back out through two parameterless events, and Dispose
 * detaches the click handlers before the base disposal runs.
 */
namespace Solrivex.BaseViews.Popups
{
    #pragma warning disable
    
    using Solrivex.Common.View;
    using System;

    /// <summary>
    /// Derives from Pulse.Scene.Node, so the view is itself a scene node and the wrapped root
    /// becomes its child. Subclasses can override the two click handlers and the lifecycle hooks.
    /// </summary>
    public class PopupsPopupsCouponCollectedViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Static, so every instance writes through one logger under the same name.
        /// </summary>
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsCouponCollectedViewBase");
    
        /// <summary>
        /// Set once in InitializeComponent to the node passed to the constructor. Every lookup that
        /// is not nested under another found node starts from here.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Returns the wrapped root, not this node, which is that root's parent.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Found under _root. It is also the starting point for the _btnName search, so it must be
        /// resolved and checked before that lookup.
        /// </summary>
        protected Pulse.Scene.ButtonNode _collectBtn;

        public Pulse.Scene.ButtonNode CollectBtn { get { return _collectBtn; } }

        /// <summary>
        /// Searched from _collectBtn rather than from _root.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _btnName;

        public Pulse.Scene.BitmapTextNode BtnName { get { return _btnName; } }

        /// <summary>
        /// Target of the tierStates_* methods. Unlike _resultStates, no other node is searched from
        /// it.
        /// </summary>
        protected Pulse.Scene.Node _tierStates;

        public Pulse.Scene.Node TierStates { get { return _tierStates; } }

        /// <summary>
        /// Serves two roles: it is the state-machine target of the resultStates_* methods and the
        /// search scope for all nine multiplier texts and both coin texts. It is therefore resolved
        /// before any of those.
        /// </summary>
        protected Pulse.Scene.Node _resultStates;

        public Pulse.Scene.Node ResultStates { get { return _resultStates; } }

        /// <summary>
        /// Nine multiplier texts, suffixed 0 through 8, are all searched under _resultStates. _0 is
        /// looked up last, after _8. The lookup order among them only decides which missing node
        /// the exception reports first.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierText_1;

        public Pulse.Scene.BitmapTextNode MultiplierText_1 { get { return _multiplierText_1; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_2;

        public Pulse.Scene.BitmapTextNode MultiplierText_2 { get { return _multiplierText_2; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_3;

        public Pulse.Scene.BitmapTextNode MultiplierText_3 { get { return _multiplierText_3; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_4;

        public Pulse.Scene.BitmapTextNode MultiplierText_4 { get { return _multiplierText_4; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_5;

        public Pulse.Scene.BitmapTextNode MultiplierText_5 { get { return _multiplierText_5; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_6;

        public Pulse.Scene.BitmapTextNode MultiplierText_6 { get { return _multiplierText_6; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_7;

        public Pulse.Scene.BitmapTextNode MultiplierText_7 { get { return _multiplierText_7; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_8;

        public Pulse.Scene.BitmapTextNode MultiplierText_8 { get { return _multiplierText_8; } }

        protected Pulse.Scene.BitmapTextNode _multiplierText_0;

        public Pulse.Scene.BitmapTextNode MultiplierText_0 { get { return _multiplierText_0; } }

        /// <summary>
        /// Like _coinsText below, this is searched under _resultStates, not _root.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _resultCoinsText;

        public Pulse.Scene.BitmapTextNode ResultCoinsText { get { return _resultCoinsText; } }

        protected Pulse.Scene.BitmapTextNode _coinsText;

        public Pulse.Scene.BitmapTextNode CoinsText { get { return _coinsText; } }

        /// <summary>
        /// Resolved last, under _root. Its Clicked subscription is made only once this lookup has
        /// passed.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;

        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

        /// <summary>
        /// Raised with no arguments by OnCollectBtnClicked. Having no subscribers is allowed; the
        /// click is then only logged.
        /// </summary>
        public event System.Action CollectBtnClicked;
        /// <summary>
        /// Raised by OnCloseBtnClicked on the same terms as CollectBtnClicked.
        /// </summary>
        public event System.Action CloseBtnClicked;
        /// <summary>
        /// The base call reads root.Game and root.ContentManager before the body runs. A null root
        /// therefore throws NullReferenceException before anything is logged.
        /// </summary>
        public PopupsPopupsCouponCollectedViewBase(Pulse.Scene.Node root)
          : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounding rectangle so this wrapper reports the same bounds as the
            // subtree it holds.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run. If a lookup then throws, the
            // constructor fails with the root already added as a child.
            AddChild(root);

            // Once this returns, every backing field is non-null and both click handlers are
            // attached.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base. An override in a subclass should still reach
        /// base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only traces and defers to the base. Button subscriptions are not removed here; that
        /// happens in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves each node by name and type and throws ViewVerificationException naming the
        /// field at the first null result. Nested lookups depend on their parent, so _collectBtn
        /// and _resultStates are checked before anything is searched inside them. Handlers are
        /// added only after the last check passes. For example, if MultiplierText_4 is absent,
        /// _multiplierText_1 to _3 are already set, the exception names _multiplierText_4, and
        /// neither button's Clicked is hooked.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _collectBtn = _root.BfSearch<Pulse.Scene.ButtonNode>(@"CollectBtn");
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _btnName = _collectBtn.BfSearch<Pulse.Scene.BitmapTextNode>(@"BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _tierStates = _root.BfSearch<Pulse.Scene.Node>(@"tierStates");
            if (_tierStates == null) throw new ViewVerificationException("Can not find field _tierStates");
            _resultStates = _root.BfSearch<Pulse.Scene.Node>(@"resultStates");
            if (_resultStates == null) throw new ViewVerificationException("Can not find field _resultStates");
            _multiplierText_1 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_1");
            if (_multiplierText_1 == null) throw new ViewVerificationException("Can not find field _multiplierText_1");
            _multiplierText_2 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_2");
            if (_multiplierText_2 == null) throw new ViewVerificationException("Can not find field _multiplierText_2");
            _multiplierText_3 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_3");
            if (_multiplierText_3 == null) throw new ViewVerificationException("Can not find field _multiplierText_3");
            _multiplierText_4 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_4");
            if (_multiplierText_4 == null) throw new ViewVerificationException("Can not find field _multiplierText_4");
            _multiplierText_5 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_5");
            if (_multiplierText_5 == null) throw new ViewVerificationException("Can not find field _multiplierText_5");
            _multiplierText_6 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_6");
            if (_multiplierText_6 == null) throw new ViewVerificationException("Can not find field _multiplierText_6");
            _multiplierText_7 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_7");
            if (_multiplierText_7 == null) throw new ViewVerificationException("Can not find field _multiplierText_7");
            _multiplierText_8 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_8");
            if (_multiplierText_8 == null) throw new ViewVerificationException("Can not find field _multiplierText_8");
            _multiplierText_0 = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"MultiplierText_0");
            if (_multiplierText_0 == null) throw new ViewVerificationException("Can not find field _multiplierText_0");
            _resultCoinsText = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"ResultCoinsText");
            if (_resultCoinsText == null) throw new ViewVerificationException("Can not find field _resultCoinsText");
            _coinsText = _resultStates.BfSearch<Pulse.Scene.BitmapTextNode>(@"CoinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>(@"CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _collectBtn.Clicked += OnCollectBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Logs, then hands a lambda to ContextMarshaller.MarshalAsync with the Game. The lambda
        /// reads _collectBtn through this when it runs and sends a ParamEvent&lt;string&gt;
        /// carrying click_sound_play to that button's state machine.
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
            Log.Info("Sending event CollectBtn click_sound_play");
            // A new ParamEvent is built each time the lambda runs, so calls never share an event
            // object.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_play")));
        }

        /// <summary>
        /// With marshal true (the default), it logs and goes through ContextMarshaller.Marshal
        /// instead of MarshalAsync. With false, the event is sent at once on the calling thread.
        /// </summary>
        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_play")));
            }
            else
            {
                // This branch skips Log.Info, so direct sends leave no line in the log.
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_play"));
            }
        }

        /// <summary>
        /// Same path as CollectBtn_click_sound_play, differing only in the event string.
        /// </summary>
        public void CollectBtn_click_sound_default()
        {
            Log.Info("Sending event CollectBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_default")));
        }

        /// <summary>
        /// Same marshal switch as the play variant. Passing false again sends without logging.
        /// </summary>
        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_default")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_default"));
            }
        }

        /// <summary>
        /// Sends to _tierStates. The resultStates_* methods send the same tier strings to a
        /// different node, so the method prefix, not the event name, selects the target.
        /// </summary>
        public void tierStates_tier_7()
        {
            Log.Info("Sending event tierStates tier_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_7")));
        }

        /// <summary>
        /// A call with no argument takes the logged Marshal path. Only an explicit false sends
        /// directly.
        /// </summary>
        public void tierStates_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_7")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_7"));
            }
        }

        /// <summary>
        /// Same log-then-MarshalAsync pattern as tierStates_tier_7, with the string tier_6.
        /// </summary>
        public void tierStates_tier_6()
        {
            Log.Info("Sending event tierStates tier_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_6")));
        }

        public void tierStates_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_6")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_6"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_5, still aimed at _tierStates.
        /// </summary>
        public void tierStates_tier_5()
        {
            Log.Info("Sending event tierStates tier_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_5")));
        }

        public void tierStates_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_5")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_5"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_4.
        /// </summary>
        public void tierStates_tier_4()
        {
            Log.Info("Sending event tierStates tier_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_4")));
        }

        public void tierStates_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_4")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_4"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_3.
        /// </summary>
        public void tierStates_tier_3()
        {
            Log.Info("Sending event tierStates tier_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_3")));
        }

        public void tierStates_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_3")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_3"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_2.
        /// </summary>
        public void tierStates_tier_2()
        {
            Log.Info("Sending event tierStates tier_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_2")));
        }

        public void tierStates_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_2")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_2"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_1.
        /// </summary>
        public void tierStates_tier_1()
        {
            Log.Info("Sending event tierStates tier_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_1")));
        }

        public void tierStates_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_1")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_1"));
            }
        }

        /// <summary>
        /// The nine tier names run from 0 to 8. tier_8 and tier_0 appear after tier_1 in this
        /// class, but nothing here enforces any order between calls.
        /// </summary>
        public void tierStates_tier_8()
        {
            Log.Info("Sending event tierStates tier_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_8")));
        }

        public void tierStates_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_8")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_8"));
            }
        }

        /// <summary>
        /// tier_0 is the only tier name that also has a _promo form, and that form exists only on
        /// resultStates.
        /// </summary>
        public void tierStates_tier_0()
        {
            Log.Info("Sending event tierStates tier_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0")));
        }

        public void tierStates_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tierStates tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0")));
            }
            else
            {
                _tierStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0"));
            }
        }

        /// <summary>
        /// tier_0_promo is sent only to _resultStates, and _tierStates has no method for it. That
        /// gives _resultStates ten event methods against nine for _tierStates.
        /// </summary>
        public void resultStates_tier_0_promo()
        {
            Log.Info("Sending event resultStates tier_0_promo");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0_promo")));
        }

        /// <summary>
        /// With marshal false, the event reaches _resultStates directly and unlogged, like every
        /// other _Sync method.
        /// </summary>
        public void resultStates_tier_0_promo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_0_promo");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0_promo")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0_promo"));
            }
        }

        /// <summary>
        /// Targets _resultStates, the node under which the multiplier and coin texts were found.
        /// Its state change therefore acts on the subtree holding those texts.
        /// </summary>
        public void resultStates_tier_7()
        {
            Log.Info("Sending event resultStates tier_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_7")));
        }

        /// <summary>
        /// A call with no argument takes the logged Marshal path.
        /// </summary>
        public void resultStates_tier_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_7")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_7"));
            }
        }

        /// <summary>
        /// Same pattern as resultStates_tier_7, with the string tier_6.
        /// </summary>
        public void resultStates_tier_6()
        {
            Log.Info("Sending event resultStates tier_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_6")));
        }

        public void resultStates_tier_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_6")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_6"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_5, aimed at _resultStates.
        /// </summary>
        public void resultStates_tier_5()
        {
            Log.Info("Sending event resultStates tier_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_5")));
        }

        public void resultStates_tier_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_5")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_5"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_4.
        /// </summary>
        public void resultStates_tier_4()
        {
            Log.Info("Sending event resultStates tier_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_4")));
        }

        public void resultStates_tier_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_4")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_4"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_3.
        /// </summary>
        public void resultStates_tier_3()
        {
            Log.Info("Sending event resultStates tier_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_3")));
        }

        public void resultStates_tier_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_3")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_3"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_2.
        /// </summary>
        public void resultStates_tier_2()
        {
            Log.Info("Sending event resultStates tier_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_2")));
        }

        public void resultStates_tier_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_2")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_2"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_1.
        /// </summary>
        public void resultStates_tier_1()
        {
            Log.Info("Sending event resultStates tier_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_1")));
        }

        public void resultStates_tier_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_1")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_1"));
            }
        }

        /// <summary>
        /// Same pattern, event string tier_8.
        /// </summary>
        public void resultStates_tier_8()
        {
            Log.Info("Sending event resultStates tier_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_8")));
        }

        public void resultStates_tier_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_8")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_8"));
            }
        }

        /// <summary>
        /// Distinct from resultStates_tier_0_promo: the strings differ, so the state machine
        /// receives them as separate events.
        /// </summary>
        public void resultStates_tier_0()
        {
            Log.Info("Sending event resultStates tier_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0")));
        }

        public void resultStates_tier_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event resultStates tier_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0")));
            }
            else
            {
                _resultStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"tier_0"));
            }
        }

        /// <summary>
        /// Sends hide to the close button's own state machine. CollectBtn has no such method, only
        /// its two click sound events.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"hide")));
        }

        /// <summary>
        /// With marshal false, hide is sent at once and not logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"hide"));
            }
        }

        /// <summary>
        /// up also has no CollectBtn counterpart. CloseBtn accepts four named events here against
        /// two for CollectBtn.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"up"));
            }
        }

        /// <summary>
        /// Uses the same string as CollectBtn_click_sound_play but sends it to _closeBtn, so each
        /// button's state machine receives its own copy.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_play"));
            }
        }

        /// <summary>
        /// Close-button twin of CollectBtn_click_sound_default.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(@"click_sound_default"));
            }
        }

        /// <summary>
        /// Reached through the handler added in InitializeComponent. It logs, then raises
        /// CollectBtnClicked only when there is a subscriber. An override that skips the base call
        /// stops the public event from firing.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info(@"CollectBtnClicked");

            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }
        /// <summary>
        /// Same shape as OnCollectBtnClicked, for the close button and CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(@"CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Unhooks both click handlers so the buttons no longer hold a delegate to this view. The
        /// null checks let it run even if a field was never assigned. Both removals happen whatever
        /// the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_collectBtn != null)
            {
                _collectBtn.Clicked -= OnCollectBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            // Runs after the unsubscriptions in every case, including when disposing is false.
            base.Dispose(disposing);
        }
    }
}
