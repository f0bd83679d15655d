/*
 * Wraps an already built scene subtree as a buy popup view. The constructor takes the subtree's
 * root, uses that root's bounds, makes the root a child, and stores named nodes found under its
 * "Modes" node in fields. It throws ViewVerificationException as soon as any lookup returns null.
 * Callers then change those nodes by sending string events to their state machines, either handed
 * to Game.MarshalAsync or Game.Marshal, or sent directly on the calling thread. Clicks on eight
 * buttons are passed through protected virtual On...Clicked methods to public Action events, and
 * Dispose detaches those handlers before the base disposal runs.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.BuySlotFeature.BaseViews
{
    /// <summary>
    /// The view shares the root's Game and ContentManager and adds that root as a child. The node
    /// tree must already hold every expected name before construction, because all lookups happen
    /// inside the constructor. Subclasses can override the On...Clicked methods or use the
    /// protected fields directly.
    /// </summary>
    public class BuySlotFeaturePopupsBuyPopupViewBase : Pulse.Scene.Node
    {
        // constructor
        public BuySlotFeaturePopupsBuyPopupViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            // This trace line is written before any lookup, so it appears in the log even when
            // construction then throws.
            Log.Trace("Constructor");

            // The bounds come from the root, so this wrapper node reports the same area as the
            // subtree it hosts.
            BoundingRect = root.BoundingRect;
            // The root is added as a child before InitializeComponent runs. If a lookup then
            // throws, the exception leaves the constructor with the root already attached to this
            // node.
            AddChild(root);

            // This resolves every named node and subscribes the click handlers. The public
            // event-sending methods below use those fields without null checks, so they depend on
            // this call having completed.
            InitializeComponent(root);
        }


        /// <summary>
        /// This only logs and defers to the base. All lookups and subscriptions already happened in
        /// the constructor, so nothing of this class is set up here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Like OnInitialize, this only logs and calls the base. The click subscriptions stay in
        /// place here and are removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // The base call comes after the log line, matching the order used in OnInitialize.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in a fixed order and stop at the first missing name, so the exception
        /// message names only the first absent field. "Modes" is searched from the root, priceText
        /// from inside buyBtn, and every other name from inside Modes, so a node placed elsewhere
        /// fails verification. Modes and the three text nodes get no click handler, each of the
        /// eight buttons gets one, and all subscriptions are made only after every lookup has
        /// succeeded.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _fsTExt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("fsTExt");
            if (_fsTExt == null) throw new ViewVerificationException("Can not find field _fsTExt");
            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _betTExt = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("betTExt");
            if (_betTExt == null) throw new ViewVerificationException("Can not find field _betTExt");
            _buyBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceText = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceText");
            if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
            _betNext = _modes.BfSearch<Pulse.Scene.ButtonNode>("betNext");
            if (_betNext == null) throw new ViewVerificationException("Can not find field _betNext");
            _betBack = _modes.BfSearch<Pulse.Scene.ButtonNode>("betBack");
            if (_betBack == null) throw new ViewVerificationException("Can not find field _betBack");
            _fsBack = _modes.BfSearch<Pulse.Scene.ButtonNode>("fsBack");
            if (_fsBack == null) throw new ViewVerificationException("Can not find field _fsBack");
            _fsNext = _modes.BfSearch<Pulse.Scene.ButtonNode>("fsNext");
            if (_fsNext == null) throw new ViewVerificationException("Can not find field _fsNext");
            _fakeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("fakeBtn");
            if (_fakeBtn == null) throw new ViewVerificationException("Can not find field _fakeBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _betNext.Clicked += OnbetNextClicked;
            _betBack.Clicked += OnbetBackClicked;
            _fsBack.Clicked += OnfsBackClicked;
            _fsNext.Clicked += OnfsNextClicked;
            _fakeBtn.Clicked += OnfakeBtnClicked;
        }

        /// <summary>
        /// This hands the "hide" send to Game.MarshalAsync as a lambda. The log line is written
        /// first, on the calling thread, before that hand-off.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            // The lambda captures this instance and reads _modes when it runs, not when it is
            // created.
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        /// <summary>
        /// With marshal true (the default), the send is logged and then passed to Game.Marshal.
        /// With marshal false, it runs at once on the calling thread and nothing is logged, so
        /// calls passing false leave no trace of the event in the log.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");

                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                // On this path the event is sent from whatever thread calls the method, with no
                // log line.
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// This follows the same pattern as Modes_hide with the event name "hide_unavailable". The
        /// string is passed as is, and this class does not check that the state machine knows it.
        /// </summary>
        public void Modes_hide_unavailable()
        {
            Log.Info("Sending event Modes hide_unavailable");

            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide_unavailable")));
        }

        public void Modes_hide_unavailable_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_unavailable");

                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide_unavailable")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide_unavailable"));
            }
        }

        /// <summary>
        /// The "show_unavailable" counterpart of Modes_hide_unavailable, queued through
        /// Game.MarshalAsync.
        /// </summary>
        public void Modes_show_unavailable()
        {
            Log.Info("Sending event Modes show_unavailable");

            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("show_unavailable")));
        }

        /// <summary>
        /// This works like the other Sync variants: it is logged and sent through Game.Marshal by
        /// default, or sent directly without logging when marshal is false.
        /// </summary>
        public void Modes_show_unavailable_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_unavailable");

                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("show_unavailable")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show_unavailable"));
            }
        }

        /// <summary>
        /// This sends "show" to Modes. Pairing it with Modes_hide or the *_unavailable events is up
        /// to callers; this class keeps no record of which was sent last.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");

                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// The event string "empry" is sent exactly as written. This method, its Sync variant and
        /// the log text all use the same literal, so all three must change together if the state
        /// machine's event name changes.
        /// </summary>
        public void Modes_empry()
        {
            Log.Info("Sending event Modes empry");

            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("empry")));
        }

        public void Modes_empry_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empry");

                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<String>("empry")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("empry"));
            }
        }

        /// <summary>
        /// Besides hide, up, play and stop, CloseBtn has a hover event. Unlike the other buttons,
        /// it has no "dis" method in this class.
        /// </summary>
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");

            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover")));
        }

        /// <summary>
        /// The marshal flag works as in every Sync method here: true goes through Game.Marshal with
        /// a log line, and false sends directly with none.
        /// </summary>
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");

                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hover"));
            }
        }

        /// <summary>
        /// This sends "hide" to CloseBtn's own state machine, separately from Modes_hide, which
        /// targets the parent Modes node.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");

            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");

                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// Each CloseBtn method builds a new ParamEvent per call, so repeated calls send separate
        /// event objects.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");

            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");

                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        /// <summary>
        /// This queues "play" for CloseBtn through Game.MarshalAsync. Its opposite is CloseBtn_stop
        /// below.
        /// </summary>
        public void CloseBtn_play()
        {
            Log.Info("Sending event CloseBtn play");

            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("play")));
        }

        public void CloseBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn play");

                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("play"));
            }
        }

        /// <summary>
        /// This queues "stop" for CloseBtn. Nothing here stops a "play" sent earlier from still
        /// being waiting in the queue when this is called.
        /// </summary>
        public void CloseBtn_stop()
        {
            Log.Info("Sending event CloseBtn stop");

            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop")));
        }

        public void CloseBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn stop");

                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop"));
            }
        }

        /// <summary>
        /// okBtn, buyBtn, betNext, betBack, fsBack and fsNext each get the same five events (hide,
        /// dis, up, play and stop) in both queued and Sync forms. fakeBtn and the text nodes get
        /// none.
        /// </summary>
        public void okBtn_hide()
        {
            Log.Info("Sending event okBtn hide");

            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void okBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn hide");

                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// This sends "dis" to okBtn's state machine. It does not touch okBtnClicked, so whether
        /// clicks still arrive after it depends on the button node, not on this class.
        /// </summary>
        public void okBtn_dis()
        {
            Log.Info("Sending event okBtn dis");

            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        public void okBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn dis");

                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        /// <summary>
        /// This queues "up" for okBtn through Game.MarshalAsync, with the log line written first.
        /// </summary>
        public void okBtn_up()
        {
            Log.Info("Sending event okBtn up");

            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void okBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn up");

                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        public void okBtn_play()
        {
            Log.Info("Sending event okBtn play");

            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("play")));
        }

        public void okBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn play");

                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("play"));
            }
        }

        public void okBtn_stop()
        {
            Log.Info("Sending event okBtn stop");

            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("stop")));
        }

        public void okBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn stop");

                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("stop"));
            }
        }

        /// <summary>
        /// buyBtn is also the node searched for priceText, the one lookup not made under Modes.
        /// </summary>
        public void buyBtn_hide()
        {
            Log.Info("Sending event buyBtn hide");

            Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void buyBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn hide");

                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// This sends "dis" to buyBtn. The buyBtnClicked relay stays subscribed regardless of which
        /// events have been sent.
        /// </summary>
        public void buyBtn_dis()
        {
            Log.Info("Sending event buyBtn dis");

            Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        public void buyBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn dis");

                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        public void buyBtn_up()
        {
            Log.Info("Sending event buyBtn up");

            Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void buyBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn up");

                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        /// <summary>
        /// This queues "play" for buyBtn. Like every method here, it returns nothing about the
        /// resulting state.
        /// </summary>
        public void buyBtn_play()
        {
            Log.Info("Sending event buyBtn play");

            Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("play")));
        }

        public void buyBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn play");

                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("play")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("play"));
            }
        }

        public void buyBtn_stop()
        {
            Log.Info("Sending event buyBtn stop");

            Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("stop")));
        }

        public void buyBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn stop");

                Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("stop")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<String>("stop"));
            }
        }

        /// <summary>
        /// The betNext methods target the node named "betNext" under Modes; this class keeps no
        /// link between them and betTExt.
        /// </summary>
        public void betNext_hide()
        {
            Log.Info("Sending event betNext hide");

            Game.MarshalAsync(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void betNext_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betNext hide");

                Game.Marshal(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _betNext.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// This sends "dis" to betNext through Game.MarshalAsync, after logging on the calling
        /// thread.
        /// </summary>
        public void betNext_dis()
        {
            Log.Info("Sending event betNext dis");

            Game.MarshalAsync(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        public void betNext_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betNext dis");

                Game.Marshal(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _betNext.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        public void betNext_up()
        {
            Log.Info("Sending event betNext up");

            Game.MarshalAsync(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void betNext_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betNext up");

                Game.Marshal(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _betNext.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        public void betNext_play()
        {
            Log.Info("Sending event betNext play");

            Game.MarshalAsync(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("play")));
        }

        public void betNext_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betNext play");

                Game.Marshal(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("play")));
            }
            else
            {
                _betNext.StateMachine.SendEvent(new ParamEvent<String>("play"));
            }
        }

        public void betNext_stop()
        {
            Log.Info("Sending event betNext stop");

            Game.MarshalAsync(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("stop")));
        }

        public void betNext_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betNext stop");

                Game.Marshal(() => _betNext.StateMachine.SendEvent(new ParamEvent<String>("stop")));
            }
            else
            {
                _betNext.StateMachine.SendEvent(new ParamEvent<String>("stop"));
            }
        }

        /// <summary>
        /// The betBack methods follow the same five-event set as betNext.
        /// </summary>
        public void betBack_hide()
        {
            Log.Info("Sending event betBack hide");

            Game.MarshalAsync(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void betBack_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betBack hide");

                Game.Marshal(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _betBack.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        public void betBack_dis()
        {
            Log.Info("Sending event betBack dis");

            Game.MarshalAsync(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        public void betBack_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betBack dis");

                Game.Marshal(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _betBack.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        /// <summary>
        /// This queues "up" for betBack. The Sync form below skips both logging and marshalling
        /// when marshal is false.
        /// </summary>
        public void betBack_up()
        {
            Log.Info("Sending event betBack up");

            Game.MarshalAsync(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void betBack_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betBack up");

                Game.Marshal(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _betBack.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        public void betBack_play()
        {
            Log.Info("Sending event betBack play");

            Game.MarshalAsync(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("play")));
        }

        public void betBack_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betBack play");

                Game.Marshal(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("play")));
            }
            else
            {
                _betBack.StateMachine.SendEvent(new ParamEvent<String>("play"));
            }
        }

        public void betBack_stop()
        {
            Log.Info("Sending event betBack stop");

            Game.MarshalAsync(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("stop")));
        }

        public void betBack_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event betBack stop");

                Game.Marshal(() => _betBack.StateMachine.SendEvent(new ParamEvent<String>("stop")));
            }
            else
            {
                _betBack.StateMachine.SendEvent(new ParamEvent<String>("stop"));
            }
        }

        /// <summary>
        /// The fsBack methods target the node named "fsBack" under Modes; this class keeps no link
        /// between them and fsTExt.
        /// </summary>
        public void fsBack_hide()
        {
            Log.Info("Sending event fsBack hide");

            Game.MarshalAsync(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void fsBack_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsBack hide");

                Game.Marshal(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _fsBack.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// This sends "dis" to fsBack through Game.MarshalAsync.
        /// </summary>
        public void fsBack_dis()
        {
            Log.Info("Sending event fsBack dis");

            Game.MarshalAsync(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        public void fsBack_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsBack dis");

                Game.Marshal(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _fsBack.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        public void fsBack_up()
        {
            Log.Info("Sending event fsBack up");

            Game.MarshalAsync(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void fsBack_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsBack up");

                Game.Marshal(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _fsBack.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        public void fsBack_play()
        {
            Log.Info("Sending event fsBack play");

            Game.MarshalAsync(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("play")));
        }

        public void fsBack_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsBack play");

                Game.Marshal(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("play")));
            }
            else
            {
                _fsBack.StateMachine.SendEvent(new ParamEvent<String>("play"));
            }
        }

        public void fsBack_stop()
        {
            Log.Info("Sending event fsBack stop");

            Game.MarshalAsync(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("stop")));
        }

        public void fsBack_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsBack stop");

                Game.Marshal(() => _fsBack.StateMachine.SendEvent(new ParamEvent<String>("stop")));
            }
            else
            {
                _fsBack.StateMachine.SendEvent(new ParamEvent<String>("stop"));
            }
        }

        /// <summary>
        /// The fsNext methods end the per-button groups; fakeBtn, found in the same lookup pass,
        /// has no event methods.
        /// </summary>
        public void fsNext_hide()
        {
            Log.Info("Sending event fsNext hide");

            Game.MarshalAsync(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void fsNext_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsNext hide");

                Game.Marshal(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _fsNext.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        public void fsNext_dis()
        {
            Log.Info("Sending event fsNext dis");

            Game.MarshalAsync(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        public void fsNext_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsNext dis");

                Game.Marshal(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _fsNext.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        public void fsNext_up()
        {
            Log.Info("Sending event fsNext up");

            Game.MarshalAsync(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void fsNext_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsNext up");

                Game.Marshal(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _fsNext.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        public void fsNext_play()
        {
            Log.Info("Sending event fsNext play");

            Game.MarshalAsync(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("play")));
        }

        public void fsNext_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsNext play");

                Game.Marshal(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("play")));
            }
            else
            {
                _fsNext.StateMachine.SendEvent(new ParamEvent<String>("play"));
            }
        }

        /// <summary>
        /// This queues "stop" for fsNext, the last of the state events this class can send.
        /// </summary>
        public void fsNext_stop()
        {
            Log.Info("Sending event fsNext stop");

            Game.MarshalAsync(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("stop")));
        }

        public void fsNext_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fsNext stop");

                Game.Marshal(() => _fsNext.StateMachine.SendEvent(new ParamEvent<String>("stop")));
            }
            else
            {
                _fsNext.StateMachine.SendEvent(new ParamEvent<String>("stop"));
            }
        }

        /// <summary>
        /// This event is raised after the log line each time CloseBtn's Clicked fires. With no
        /// subscribers, only the log line happens.
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// This method is protected virtual, so a subclass can override it. An override that skips
        /// the base call stops both CloseBtnClicked and its log line.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// This is raised through OnokBtnClicked after logging, for every okBtn click, whatever
        /// events were sent to okBtn before.
        /// </summary>
        public event Action okBtnClicked;
        /// <summary>
        /// This is subscribed in InitializeComponent and unsubscribed in Dispose.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");

            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// This is raised through OnbuyBtnClicked for every buyBtn click. Showing or changing the
        /// price is left to subscribers.
        /// </summary>
        public event Action buyBtnClicked;
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");

            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        /// <summary>
        /// This is raised through OnbetNextClicked; changing the bet value is left to subscribers.
        /// </summary>
        public event Action betNextClicked;
        protected virtual void OnbetNextClicked()
        {
            Log.Info("betNextClicked");

            if (betNextClicked != null)
            {
                betNextClicked();
            }
        }

        /// <summary>
        /// This is raised through OnbetBackClicked after logging, in the same way as
        /// betNextClicked.
        /// </summary>
        public event Action betBackClicked;
        protected virtual void OnbetBackClicked()
        {
            Log.Info("betBackClicked");

            if (betBackClicked != null)
            {
                betBackClicked();
            }
        }

        /// <summary>
        /// This is raised through OnfsBackClicked for each fsBack click.
        /// </summary>
        public event Action fsBackClicked;
        protected virtual void OnfsBackClicked()
        {
            Log.Info("fsBackClicked");

            if (fsBackClicked != null)
            {
                fsBackClicked();
            }
        }

        /// <summary>
        /// This is raised through OnfsNextClicked for each fsNext click.
        /// </summary>
        public event Action fsNextClicked;
        protected virtual void OnfsNextClicked()
        {
            Log.Info("fsNextClicked");

            if (fsNextClicked != null)
            {
                fsNextClicked();
            }
        }

        /// <summary>
        /// fakeBtn is the one button with a click handler but no state event methods in this class.
        /// </summary>
        public event Action fakeBtnClicked;
        protected virtual void OnfakeBtnClicked()
        {
            Log.Info("fakeBtnClicked");

            if (fakeBtnClicked != null)
            {
                fakeBtnClicked();
            }
        }

        /// <summary>
        /// This removes the eight click handlers before base.Dispose, so the button nodes no longer
        /// hold delegates pointing at this view's methods.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each unsubscribe is guarded against a null field, so disposal does not throw on a
            // field that was never assigned.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_betNext != null) _betNext.Clicked -= OnbetNextClicked;
            if (_betBack != null) _betBack.Clicked -= OnbetBackClicked;
            if (_fsBack != null) _fsBack.Clicked -= OnfsBackClicked;
            if (_fsNext != null) _fsNext.Clicked -= OnfsNextClicked;
            if (_fakeBtn != null) _fakeBtn.Clicked -= OnfakeBtnClicked;

            // The base disposal runs last, after every unsubscribe, with the same disposing flag.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the node passed to the constructor and added as this view's child. SceneRoot
        /// exposes it read-only.
        /// </summary>
        protected Pulse.Scene.Node _root;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// This is the lookup scope for every named child except priceText. Every Modes_* method
        /// sends to its state machine.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        public Pulse.Scene.Node Modes { get { return _modes; } }

        protected Pulse.Scene.ButtonNode _closeBtn;

        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

        /// <summary>
        /// This class only looks up the three text nodes and never reads or writes them afterwards.
        /// The FsTExt, BetTExt and PriceText properties give callers access.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _fsTExt;

        public Pulse.Scene.BitmapTextNode FsTExt { get { return _fsTExt; } }

        protected Pulse.Scene.ButtonNode _okBtn;

        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }

        protected Pulse.Scene.BitmapTextNode _betTExt;

        public Pulse.Scene.BitmapTextNode BetTExt { get { return _betTExt; } }

        protected Pulse.Scene.ButtonNode _buyBtn;

        public Pulse.Scene.ButtonNode BuyBtn { get { return _buyBtn; } }

        /// <summary>
        /// This node is found inside _buyBtn rather than _modes, so moving it out of the buy button
        /// breaks construction.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _priceText;

        public Pulse.Scene.BitmapTextNode PriceText { get { return _priceText; } }

        protected Pulse.Scene.ButtonNode _betNext;

        public Pulse.Scene.ButtonNode BetNext { get { return _betNext; } }

        protected Pulse.Scene.ButtonNode _betBack;

        public Pulse.Scene.ButtonNode BetBack { get { return _betBack; } }

        protected Pulse.Scene.ButtonNode _fsBack;

        public Pulse.Scene.ButtonNode FsBack { get { return _fsBack; } }

        protected Pulse.Scene.ButtonNode _fsNext;

        public Pulse.Scene.ButtonNode FsNext { get { return _fsNext; } }

        /// <summary>
        /// This button is assigned during construction and exposed through FakeBtn; its only
        /// behaviour here is the fakeBtnClicked relay.
        /// </summary>
        protected Pulse.Scene.ButtonNode _fakeBtn;

        public Pulse.Scene.ButtonNode FakeBtn { get { return _fakeBtn; } }


        /// <summary>
        /// One static logger, shared by all instances and named after this class, receives every
        /// Trace and Info call above.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BuySlotFeaturePopupsBuyPopupViewBase");
    }
}
