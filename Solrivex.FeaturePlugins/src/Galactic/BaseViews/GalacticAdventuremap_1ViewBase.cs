/*
 * Wraps a loaded scene tree in a view node and drives it by name. The constructor copies the
 * root's bounds, adds the root as a child, then looks up 44 named descendants by name and type,
 * failing with ViewVerificationException at the first one that is missing. Callers then change the
 * view by sending fixed string events to the state machines of those nodes, in one of three ways:
 * queued through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly on
 * the calling thread. Clicks on the four station buttons flow back out through protected virtual
 * handlers to the public stationNClicked events. Dispose detaches those click handlers before the
 * base disposal runs.
 */
namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// Subclass of Pulse.Scene.Node that holds each looked-up node in a protected field, for
    /// derived classes, and behind a public read-only property that returns that same field. Both
    /// therefore see the same reference, and nothing is searched again after construction.
    /// </summary>
    public class GalacticAdventuremap_1ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Returns node root.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;

        /// <summary>
        /// Field node Modes.
        /// </summary>
        public Pulse.Scene.Node Modes => _modes;

        /// <summary>
        /// Field node blackHoleStates.
        /// </summary>
        public Pulse.Scene.Node BlackHoleStates => _blackHoleStates;

        /// <summary>
        /// Field node BH_timer.
        /// </summary>
        public Pulse.Scene.Node BH_timer => _bH_timer;

        /// <summary>
        /// Field node coinTimerText.
        /// </summary>
        public Pulse.Scene.BitmapTextNode CoinTimerText => _coinTimerText;

        /// <summary>
        /// Field node BH_out.
        /// </summary>
        public Pulse.Scene.Node BH_out => _bH_out;

        /// <summary>
        /// Field node BH_in.
        /// </summary>
        public Pulse.Scene.Node BH_in => _bH_in;

        /// <summary>
        /// Field node coin_12.
        /// </summary>
        public Pulse.Scene.Node Coin_12 => _coin_12;

        /// <summary>
        /// Field node coin_11.
        /// </summary>
        public Pulse.Scene.Node Coin_11 => _coin_11;

        /// <summary>
        /// Field node coin_10.
        /// </summary>
        public Pulse.Scene.Node Coin_10 => _coin_10;

        /// <summary>
        /// Field node coin_9.
        /// </summary>
        public Pulse.Scene.Node Coin_9 => _coin_9;

        /// <summary>
        /// Field node coin_8.
        /// </summary>
        public Pulse.Scene.Node Coin_8 => _coin_8;

        /// <summary>
        /// Field node coin_7.
        /// </summary>
        public Pulse.Scene.Node Coin_7 => _coin_7;

        /// <summary>
        /// Field node coin_6.
        /// </summary>
        public Pulse.Scene.Node Coin_6 => _coin_6;

        /// <summary>
        /// Field node coin_5.
        /// </summary>
        public Pulse.Scene.Node Coin_5 => _coin_5;

        /// <summary>
        /// Field node coin_4.
        /// </summary>
        public Pulse.Scene.Node Coin_4 => _coin_4;

        /// <summary>
        /// Field node coin_3.
        /// </summary>
        public Pulse.Scene.Node Coin_3 => _coin_3;

        /// <summary>
        /// Field node coin_2.
        /// </summary>
        public Pulse.Scene.Node Coin_2 => _coin_2;

        /// <summary>
        /// Field node coin_1.
        /// </summary>
        public Pulse.Scene.Node Coin_1 => _coin_1;

        /// <summary>
        /// Field node coin_0.
        /// </summary>
        public Pulse.Scene.Node Coin_0 => _coin_0;

        /// <summary>
        /// Field node station_3.
        /// </summary>
        public Pulse.Scene.ButtonNode Station_3 => _station_3;

        /// <summary>
        /// Field node value.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Station_3value => _station_3value;

        /// <summary>
        /// Field node station_2.
        /// </summary>
        public Pulse.Scene.ButtonNode Station_2 => _station_2;

        /// <summary>
        /// Field node value.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Station_2value => _station_2value;

        /// <summary>
        /// Field node station_1.
        /// </summary>
        public Pulse.Scene.ButtonNode Station_1 => _station_1;

        /// <summary>
        /// Field node value.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Station_1value => _station_1value;

        /// <summary>
        /// Field node station_0.
        /// </summary>
        public Pulse.Scene.ButtonNode Station_0 => _station_0;

        /// <summary>
        /// Field node value.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Station_0value => _station_0value;

        /// <summary>
        /// Field node progress_16.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_16 => _progress_16;

        /// <summary>
        /// Field node progress_15.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_15 => _progress_15;

        /// <summary>
        /// Field node progress_14.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_14 => _progress_14;

        /// <summary>
        /// Field node progress_13.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_13 => _progress_13;

        /// <summary>
        /// Field node progress_12.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_12 => _progress_12;

        /// <summary>
        /// Field node progress_11.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_11 => _progress_11;

        /// <summary>
        /// Field node progress_10.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_10 => _progress_10;

        /// <summary>
        /// Field node progress_9.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_9 => _progress_9;

        /// <summary>
        /// Field node progress_8.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_8 => _progress_8;

        /// <summary>
        /// Field node progress_7.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_7 => _progress_7;

        /// <summary>
        /// Field node progress_6.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_6 => _progress_6;

        /// <summary>
        /// Field node progress_5.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_5 => _progress_5;

        /// <summary>
        /// Field node progress_4.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_4 => _progress_4;

        /// <summary>
        /// Field node progress_3.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_3 => _progress_3;

        /// <summary>
        /// Field node progress_2.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_2 => _progress_2;

        /// <summary>
        /// Field node progress_1.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_1 => _progress_1;

        /// <summary>
        /// Field node progress_0.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_0 => _progress_0;

        /// <summary>
        /// Event that raised when station_3 is clicked.
        /// </summary>
        public event System.Action station_3Clicked;

        /// <summary>
        /// Event that raised when station_2 is clicked.
        /// </summary>
        public event System.Action station_2Clicked;

        /// <summary>
        /// Event that raised when station_1 is clicked.
        /// </summary>
        public event System.Action station_1Clicked;

        /// <summary>
        /// Event that raised when station_0 is clicked.
        /// </summary>
        public event System.Action station_0Clicked;

        // Field nodes
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Every node other than the root is searched from _modes or from a node that was itself
        /// found under _modes, so a missing Modes stops construction before any other lookup. This
        /// node receives only map_hide and map_show.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Found by searching from _modes. It is the starting point for the BH_timer, BH_out and
        /// BH_in lookups, and it is the target of the twelve blackHolde_ event methods.
        /// </summary>
        protected Pulse.Scene.Node _blackHoleStates;
        /// <summary>
        /// Found from _blackHoleStates. The coinTimerText lookup starts here, and the five timer_
        /// event methods (hide, blink, static, show, empty) send to its state machine.
        /// </summary>
        protected Pulse.Scene.Node _bH_timer;
        /// <summary>
        /// Text node found from _bH_timer, at the end of the deepest chain: root, Modes,
        /// blackHoleStates, BH_timer. This class sends it no events and writes no text to it; it
        /// only hands it out through CoinTimerText.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _coinTimerText;
        /// <summary>
        /// _bH_out and _bH_in are both found from _blackHoleStates and take the same five event
        /// names: BH_show, BH_hide, BH_win, BH_static and BH_empty. Each method targets one of the
        /// two nodes, so a change meant for both needs two calls.
        /// </summary>
        protected Pulse.Scene.Node _bH_out;
        protected Pulse.Scene.Node _bH_in;
        /// <summary>
        /// Thirteen coin nodes, declared and looked up from 12 down to 0, all searched from _modes.
        /// Each one takes the events active, active_static and dis through its own three method
        /// pairs; no method addresses a coin by a numeric argument.
        /// </summary>
        protected Pulse.Scene.Node _coin_12;
        protected Pulse.Scene.Node _coin_11;
        protected Pulse.Scene.Node _coin_10;
        protected Pulse.Scene.Node _coin_9;
        protected Pulse.Scene.Node _coin_8;
        protected Pulse.Scene.Node _coin_7;
        protected Pulse.Scene.Node _coin_6;
        protected Pulse.Scene.Node _coin_5;
        protected Pulse.Scene.Node _coin_4;
        protected Pulse.Scene.Node _coin_3;
        protected Pulse.Scene.Node _coin_2;
        protected Pulse.Scene.Node _coin_1;
        protected Pulse.Scene.Node _coin_0;
        /// <summary>
        /// Station fields are typed ButtonNode because InitializeComponent subscribes to their
        /// Clicked events. Besides the three events the coins take, stations also take panel_show,
        /// panel_hide_anim and panel_hide.
        /// </summary>
        protected Pulse.Scene.ButtonNode _station_3;
        /// <summary>
        /// Each value text is searched starting at its own station button rather than at _modes.
        /// That way the shared name value is resolved once per button, and four separate fields are
        /// filled.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _station_3value;
        protected Pulse.Scene.ButtonNode _station_2;
        protected Pulse.Scene.BitmapTextNode _station_2value;
        protected Pulse.Scene.ButtonNode _station_1;
        protected Pulse.Scene.BitmapTextNode _station_1value;
        protected Pulse.Scene.ButtonNode _station_0;
        protected Pulse.Scene.BitmapTextNode _station_0value;
        /// <summary>
        /// Seventeen progress bars, 16 down to 0, all searched from _modes. No event method or
        /// click handler in this class uses them; they are reached through the Progress_ properties
        /// or these protected fields.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_16;
        protected Pulse.Scene.ProgressBarNode _progress_15;
        protected Pulse.Scene.ProgressBarNode _progress_14;
        protected Pulse.Scene.ProgressBarNode _progress_13;
        protected Pulse.Scene.ProgressBarNode _progress_12;
        protected Pulse.Scene.ProgressBarNode _progress_11;
        protected Pulse.Scene.ProgressBarNode _progress_10;
        protected Pulse.Scene.ProgressBarNode _progress_9;
        protected Pulse.Scene.ProgressBarNode _progress_8;
        protected Pulse.Scene.ProgressBarNode _progress_7;
        protected Pulse.Scene.ProgressBarNode _progress_6;
        protected Pulse.Scene.ProgressBarNode _progress_5;
        protected Pulse.Scene.ProgressBarNode _progress_4;
        protected Pulse.Scene.ProgressBarNode _progress_3;
        protected Pulse.Scene.ProgressBarNode _progress_2;
        protected Pulse.Scene.ProgressBarNode _progress_1;
        protected Pulse.Scene.ProgressBarNode _progress_0;

        /// <summary>
        /// Static, so every instance logs under the same fixed name. Lifecycle steps log at Trace,
        /// while event sends and clicks log at Info.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventuremap_1ViewBase", null);

        /// <summary>
        /// A null root throws at root.Game before any logging. Otherwise the base node is built
        /// from root's Game and ContentManager, so the view and the tree it wraps are handed the
        /// same two objects.
        /// </summary>
        public GalacticAdventuremap_1ViewBase(Pulse.Scene.Node root)
                : base(root.Game, root.ContentManager)
        {
            // Logged first, so this trace entry exists even when a lookup further down the
            // constructor throws.
            Log.Trace("Constructor");

            // Copies the bounds once. This code does not follow later changes to
            // root.BoundingRect.
            this.BoundingRect = root.BoundingRect;

            // Attaches the loaded tree below this node. The lookups do not rely on this step,
            // because InitializeComponent searches from root itself, but it is what makes the tree
            // part of this view's children.
            this.AddChild(root);

            // Runs last. If any node is missing, the ViewVerificationException leaves the
            // constructor, so no instance is returned even though root was already added as a
            // child.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line. The node lookups and the click wiring have already happened in
        /// the constructor, so they do not wait for initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Kept so the base node's own initialization still runs; removing it would skip the
            // work Pulse.Scene.Node does in OnInitialize.
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize: logs, then defers to the base. The click handlers stay attached
        /// through deinitialization and are removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the nodes in declaration order and stops at the first miss; each result is
        /// null-checked, and a miss throws ViewVerificationException naming the field. Later
        /// lookups depend on earlier ones: _blackHoleStates is searched from _modes, _bH_timer from
        /// _blackHoleStates, _coinTimerText from _bH_timer, and each value from its station.
        /// Example: if BH_in is missing, _modes through _bH_out are already set, the message reads
        /// Can not find field _bH_in, and none of the four Clicked handlers is attached, because
        /// subscribing is the final step.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _blackHoleStates = _modes.BfSearch<Pulse.Scene.Node>("blackHoleStates");
            if (_blackHoleStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _blackHoleStates");

            _bH_timer = _blackHoleStates.BfSearch<Pulse.Scene.Node>("BH_timer");
            if (_bH_timer == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bH_timer");

            _coinTimerText = _bH_timer.BfSearch<Pulse.Scene.BitmapTextNode>("coinTimerText");
            if (_coinTimerText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coinTimerText");

            _bH_out = _blackHoleStates.BfSearch<Pulse.Scene.Node>("BH_out");
            if (_bH_out == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bH_out");

            _bH_in = _blackHoleStates.BfSearch<Pulse.Scene.Node>("BH_in");
            if (_bH_in == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bH_in");

            _coin_12 = _modes.BfSearch<Pulse.Scene.Node>("coin_12");
            if (_coin_12 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_12");

            _coin_11 = _modes.BfSearch<Pulse.Scene.Node>("coin_11");
            if (_coin_11 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_11");

            _coin_10 = _modes.BfSearch<Pulse.Scene.Node>("coin_10");
            if (_coin_10 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_10");

            _coin_9 = _modes.BfSearch<Pulse.Scene.Node>("coin_9");
            if (_coin_9 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_9");

            _coin_8 = _modes.BfSearch<Pulse.Scene.Node>("coin_8");
            if (_coin_8 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_8");

            _coin_7 = _modes.BfSearch<Pulse.Scene.Node>("coin_7");
            if (_coin_7 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_7");

            _coin_6 = _modes.BfSearch<Pulse.Scene.Node>("coin_6");
            if (_coin_6 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_6");

            _coin_5 = _modes.BfSearch<Pulse.Scene.Node>("coin_5");
            if (_coin_5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_5");

            _coin_4 = _modes.BfSearch<Pulse.Scene.Node>("coin_4");
            if (_coin_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_4");

            _coin_3 = _modes.BfSearch<Pulse.Scene.Node>("coin_3");
            if (_coin_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_3");

            _coin_2 = _modes.BfSearch<Pulse.Scene.Node>("coin_2");
            if (_coin_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_2");

            _coin_1 = _modes.BfSearch<Pulse.Scene.Node>("coin_1");
            if (_coin_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_1");

            _coin_0 = _modes.BfSearch<Pulse.Scene.Node>("coin_0");
            if (_coin_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coin_0");

            _station_3 = _modes.BfSearch<Pulse.Scene.ButtonNode>("station_3");
            if (_station_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_3");

            _station_3value = _station_3.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_station_3value == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_3value");

            _station_2 = _modes.BfSearch<Pulse.Scene.ButtonNode>("station_2");
            if (_station_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_2");

            _station_2value = _station_2.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_station_2value == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_2value");

            _station_1 = _modes.BfSearch<Pulse.Scene.ButtonNode>("station_1");
            if (_station_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_1");

            _station_1value = _station_1.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_station_1value == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_1value");

            _station_0 = _modes.BfSearch<Pulse.Scene.ButtonNode>("station_0");
            if (_station_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_0");

            _station_0value = _station_0.BfSearch<Pulse.Scene.BitmapTextNode>("value");
            if (_station_0value == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _station_0value");

            _progress_16 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_16");
            if (_progress_16 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_16");

            _progress_15 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_15");
            if (_progress_15 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_15");

            _progress_14 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_14");
            if (_progress_14 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_14");

            _progress_13 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_13");
            if (_progress_13 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_13");

            _progress_12 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_12");
            if (_progress_12 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_12");

            _progress_11 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_11");
            if (_progress_11 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_11");

            _progress_10 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_10");
            if (_progress_10 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_10");

            _progress_9 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_9");
            if (_progress_9 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_9");

            _progress_8 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_8");
            if (_progress_8 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_8");

            _progress_7 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_7");
            if (_progress_7 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_7");

            _progress_6 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_6");
            if (_progress_6 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_6");

            _progress_5 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_5");
            if (_progress_5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_5");

            _progress_4 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_4");
            if (_progress_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_4");

            _progress_3 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_3");
            if (_progress_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_3");

            _progress_2 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_2");
            if (_progress_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_2");

            _progress_1 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_1");
            if (_progress_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_1");

            _progress_0 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_0");
            if (_progress_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _progress_0");

            _station_3.Clicked += Onstation_3Clicked;
            _station_2.Clicked += Onstation_2Clicked;
            _station_1.Clicked += Onstation_1Clicked;
            _station_0.Clicked += Onstation_0Clicked;
        }


        // Node events

        /// <summary>
        /// Fire event 'map_hide' in the node Modes.
        /// </summary>
        public void Modes_map_hide()
        {
            // Logged on the calling thread before the send is handed off, so the entry records the
            // request, not the moment the state machine handles it.
            Log.Info("Sending event Modes map_hide");

            // The lambda reads _modes when it runs, not when it is created, and builds a fresh
            // ParamEvent<string> carrying map_hide on every call. The name must match an event the
            // Modes state machine handles; nothing here checks that.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("map_hide")));
        }

        /// <summary>
        /// Fire event 'map_hide' in the node Modes.
        /// </summary>
        public void Modes_map_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so calling with no argument takes the logged, marshalled
            // branch. Passing false is the only way to skip both the log and ContextMarshaller.
            if (marshal)
            {
                Log.Info("Sending event Modes map_hide");

                // Same send as Modes_map_hide, but through ContextMarshaller.Marshal instead of
                // MarshalAsync.
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("map_hide")));
            }
            else
            {
                // Direct call on whichever thread invoked this method, with no log entry, so these
                // sends never appear in the Info log.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("map_hide"));
            }
        }

        /// <summary>
        /// Fire event 'map_show' in the node Modes.
        /// </summary>
        public void Modes_map_show()
        {
            Log.Info("Sending event Modes map_show");

            // Counterpart of map_hide on the same Modes state machine; the two methods differ only
            // in the event name string.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("map_show")));
        }

        /// <summary>
        /// Fire event 'map_show' in the node Modes.
        /// </summary>
        public void Modes_map_show_Sync(bool marshal = true)
        {
            // With marshal true, the send goes through ContextMarshaller.Marshal with Game, the
            // same Game the constructor passed on from root.
            if (marshal)
            {
                Log.Info("Sending event Modes map_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("map_show")));
            }
            else
            {
                // With marshal false, SendEvent runs at once on the caller's thread and is not
                // logged.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("map_show"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_3_5' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_3_5()
        {
            Log.Info("Sending event blackHoleStates blackHolde_3_5");

            // Targets _blackHoleStates, the node found under _modes. The event name blackHolde_3_5
            // is passed exactly as written, and the methods for this node differ only in that
            // string.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_3_5")));
        }

        /// <summary>
        /// Fire event 'blackHolde_3_5' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_3_5_Sync(bool marshal = true)
        {
            // Sync variant: true logs and goes through ContextMarshaller.Marshal, while false
            // calls SendEvent straight away with no log.
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_3_5");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_3_5")));
            }
            else
            {
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_3_5"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_7_9' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_7_9()
        {
            Log.Info("Sending event blackHoleStates blackHolde_7_9");

            // Queues blackHolde_7_9 for the same _blackHoleStates state machine; each call creates
            // its own ParamEvent<string>.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_7_9")));
        }

        /// <summary>
        /// Fire event 'blackHolde_7_9' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_7_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_7_9");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_7_9")));
            }
            else
            {
                // Unmarshalled path: the caller's thread runs SendEvent, and no Info line is
                // written for it.
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_7_9"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_11_13' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_11_13()
        {
            Log.Info("Sending event blackHoleStates blackHolde_11_13");

            // Sends blackHolde_11_13 through MarshalAsync. This class keeps no record of which
            // blackHolde_ event was sent last, so any current state lives only in the node's state
            // machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_11_13")));
        }

        /// <summary>
        /// Fire event 'blackHolde_11_13' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_11_13_Sync(bool marshal = true)
        {
            // Passing false skips both Log.Info and ContextMarshaller; the default true keeps the
            // logged, marshalled send.
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_11_13");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_11_13")));
            }
            else
            {
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_11_13"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_10_12' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_10_12()
        {
            Log.Info("Sending event blackHoleStates blackHolde_10_12");

            // blackHolde_10_12 goes to the same node as the other blackHolde_ events; in this
            // code, sending one does not cancel or clear another.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_10_12")));
        }

        /// <summary>
        /// Fire event 'blackHolde_10_12' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_10_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_10_12");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_10_12")));
            }
            else
            {
                // Inline send: unlike the branch above, there is no ContextMarshaller call and no
                // log line.
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_10_12"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_4_6' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_4_6()
        {
            Log.Info("Sending event blackHoleStates blackHolde_4_6");

            // Async send of blackHolde_4_6. The log entry is written before the hand-off, so it
            // appears whatever later happens to the queued send.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_4_6")));
        }

        /// <summary>
        /// Fire event 'blackHolde_4_6' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_4_6_Sync(bool marshal = true)
        {
            // Same branch layout as every _Sync method here: log plus Marshal when marshal is
            // true, a bare SendEvent when it is false.
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_4_6");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_4_6")));
            }
            else
            {
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_4_6"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_8_10' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_8_10()
        {
            Log.Info("Sending event blackHoleStates blackHolde_8_10");

            // Queues blackHolde_8_10 for _blackHoleStates, with Game as the marshalling target.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_8_10")));
        }

        /// <summary>
        /// Fire event 'blackHolde_8_10' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_8_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_8_10");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_8_10")));
            }
            else
            {
                // Direct send of blackHolde_8_10, without logging.
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_8_10"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_12_14' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_12_14()
        {
            Log.Info("Sending event blackHoleStates blackHolde_12_14");

            // Queues blackHolde_12_14. The lambda captures this, so the view stays reachable for
            // as long as the marshaller holds the delegate.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_12_14")));
        }

        /// <summary>
        /// Fire event 'blackHolde_12_14' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_12_14_Sync(bool marshal = true)
        {
            // Default true is logged and marshalled; false is inline and unlogged.
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_12_14");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_12_14")));
            }
            else
            {
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_12_14"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_6_8' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_6_8()
        {
            Log.Info("Sending event blackHoleStates blackHolde_6_8");

            // Queues blackHolde_6_8. This class imposes no order among the blackHolde_ events;
            // each call just forwards its own name.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_6_8")));
        }

        /// <summary>
        /// Fire event 'blackHolde_6_8' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_6_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_6_8");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_6_8")));
            }
            else
            {
                // Inline send of blackHolde_6_8 on the calling thread.
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_6_8"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_5_7' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_5_7()
        {
            Log.Info("Sending event blackHoleStates blackHolde_5_7");

            // Queues blackHolde_5_7. The method returns void, so the caller gets no sign of
            // whether the state machine accepted the event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_5_7")));
        }

        /// <summary>
        /// Fire event 'blackHolde_5_7' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_5_7_Sync(bool marshal = true)
        {
            // marshal chooses between Marshal with logging and a direct, unlogged SendEvent.
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_5_7");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_5_7")));
            }
            else
            {
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_5_7"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_2_4' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_2_4()
        {
            Log.Info("Sending event blackHoleStates blackHolde_2_4");

            // Queues blackHolde_2_4 for _blackHoleStates.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_2_4")));
        }

        /// <summary>
        /// Fire event 'blackHolde_2_4' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_2_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_2_4");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_2_4")));
            }
            else
            {
                // Unlogged inline send of blackHolde_2_4.
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_2_4"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_9_11' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_9_11()
        {
            Log.Info("Sending event blackHoleStates blackHolde_9_11");

            // Queues blackHolde_9_11. Like its siblings it takes no arguments, because the event
            // carries only its name string.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_9_11")));
        }

        /// <summary>
        /// Fire event 'blackHolde_9_11' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_9_11_Sync(bool marshal = true)
        {
            // Logged Marshal when true, plain SendEvent when false.
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_9_11");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_9_11")));
            }
            else
            {
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_9_11"));
            }
        }

        /// <summary>
        /// Fire event 'blackHolde_empty' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_empty()
        {
            Log.Info("Sending event blackHoleStates blackHolde_empty");

            // blackHolde_empty is sent exactly like the numbered blackHolde_ events; to this code
            // the name is just another string.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_empty")));
        }

        /// <summary>
        /// Fire event 'blackHolde_empty' in the node blackHoleStates.
        /// </summary>
        public void blackHoleStates_blackHolde_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackHoleStates blackHolde_empty");

                Pulse.ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_empty")));
            }
            else
            {
                // Direct, unlogged send of blackHolde_empty.
                _blackHoleStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackHolde_empty"));
            }
        }

        /// <summary>
        /// Fire event 'timer_hide' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_hide()
        {
            Log.Info("Sending event BH_timer timer_hide");

            // Targets _bH_timer, which was found under _blackHoleStates. Its state machine is a
            // different object from the blackHoleStates one, and this code links no timer_ event
            // to any blackHolde_ event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide")));
        }

        /// <summary>
        /// Fire event 'timer_hide' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_hide_Sync(bool marshal = true)
        {
            // Same two branches as the other _Sync methods, here aimed at _bH_timer.
            if (marshal)
            {
                Log.Info("Sending event BH_timer timer_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide")));
            }
            else
            {
                _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_hide"));
            }
        }

        /// <summary>
        /// Fire event 'timer_blink' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_blink()
        {
            Log.Info("Sending event BH_timer timer_blink");

            // Queues timer_blink for _bH_timer. The send itself does not touch coinTimerText, even
            // though that node was found under this one.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_blink")));
        }

        /// <summary>
        /// Fire event 'timer_blink' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_timer timer_blink");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_blink")));
            }
            else
            {
                // Inline send of timer_blink, not logged.
                _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_blink"));
            }
        }

        /// <summary>
        /// Fire event 'timer_static' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_static()
        {
            Log.Info("Sending event BH_timer timer_static");

            // Queues timer_static for _bH_timer.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static")));
        }

        /// <summary>
        /// Fire event 'timer_static' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_static_Sync(bool marshal = true)
        {
            // true means log and Marshal; false means SendEvent on the caller's thread.
            if (marshal)
            {
                Log.Info("Sending event BH_timer timer_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static")));
            }
            else
            {
                _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_static"));
            }
        }

        /// <summary>
        /// Fire event 'timer_show' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_show()
        {
            Log.Info("Sending event BH_timer timer_show");

            // Queues timer_show for _bH_timer. It sets no text in coinTimerText; that node is only
            // reachable through CoinTimerText.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show")));
        }

        /// <summary>
        /// Fire event 'timer_show' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_timer timer_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show")));
            }
            else
            {
                // Direct, unlogged send of timer_show.
                _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_show"));
            }
        }

        /// <summary>
        /// Fire event 'timer_empty' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_empty()
        {
            Log.Info("Sending event BH_timer timer_empty");

            // Queues timer_empty for _bH_timer.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_empty")));
        }

        /// <summary>
        /// Fire event 'timer_empty' in the node BH_timer.
        /// </summary>
        public void BH_timer_timer_empty_Sync(bool marshal = true)
        {
            // Defaults to the logged, marshalled branch; false sends inline with no log.
            if (marshal)
            {
                Log.Info("Sending event BH_timer timer_empty");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_empty")));
            }
            else
            {
                _bH_timer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer_empty"));
            }
        }

        /// <summary>
        /// Fire event 'BH_show' in the node BH_out.
        /// </summary>
        public void BH_out_BH_show()
        {
            Log.Info("Sending event BH_out BH_show");

            // Targets _bH_out. BH_in_BH_show sends the same string to _bH_in; the two methods
            // differ only in which field the lambda reads.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_show")));
        }

        /// <summary>
        /// Fire event 'BH_show' in the node BH_out.
        /// </summary>
        public void BH_out_BH_show_Sync(bool marshal = true)
        {
            // Logged Marshal by default; with false, the send to _bH_out happens inline and
            // unlogged.
            if (marshal)
            {
                Log.Info("Sending event BH_out BH_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_show")));
            }
            else
            {
                _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_show"));
            }
        }

        /// <summary>
        /// Fire event 'BH_hide' in the node BH_out.
        /// </summary>
        public void BH_out_BH_hide()
        {
            Log.Info("Sending event BH_out BH_hide");

            // Queues BH_hide for _bH_out; _bH_in is left as it is.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_hide")));
        }

        /// <summary>
        /// Fire event 'BH_hide' in the node BH_out.
        /// </summary>
        public void BH_out_BH_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_out BH_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_hide")));
            }
            else
            {
                // Inline send of BH_hide to _bH_out.
                _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_hide"));
            }
        }

        /// <summary>
        /// Fire event 'BH_win' in the node BH_out.
        /// </summary>
        public void BH_out_BH_win()
        {
            Log.Info("Sending event BH_out BH_win");

            // Queues BH_win for _bH_out. Calling it twice sends the event twice; nothing here
            // filters repeats.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_win")));
        }

        /// <summary>
        /// Fire event 'BH_win' in the node BH_out.
        /// </summary>
        public void BH_out_BH_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_out BH_win");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_win")));
            }
            else
            {
                // Direct, unlogged send of BH_win.
                _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_win"));
            }
        }

        /// <summary>
        /// Fire event 'BH_static' in the node BH_out.
        /// </summary>
        public void BH_out_BH_static()
        {
            Log.Info("Sending event BH_out BH_static");

            // Queues BH_static for _bH_out.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_static")));
        }

        /// <summary>
        /// Fire event 'BH_static' in the node BH_out.
        /// </summary>
        public void BH_out_BH_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_out BH_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_static")));
            }
            else
            {
                // Inline send of BH_static, without a log line.
                _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_static"));
            }
        }

        /// <summary>
        /// Fire event 'BH_empty' in the node BH_out.
        /// </summary>
        public void BH_out_BH_empty()
        {
            Log.Info("Sending event BH_out BH_empty");

            // Queues BH_empty for _bH_out.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_empty")));
        }

        /// <summary>
        /// Fire event 'BH_empty' in the node BH_out.
        /// </summary>
        public void BH_out_BH_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_out BH_empty");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_empty")));
            }
            else
            {
                // Direct send of BH_empty to _bH_out on the calling thread.
                _bH_out.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_empty"));
            }
        }

        /// <summary>
        /// Fire event 'BH_show' in the node BH_in.
        /// </summary>
        public void BH_in_BH_show()
        {
            Log.Info("Sending event BH_in BH_show");

            // Same event name as BH_out_BH_show, but delivered to _bH_in's own state machine; in
            // this code neither call affects the other node.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_show")));
        }

        /// <summary>
        /// Fire event 'BH_show' in the node BH_in.
        /// </summary>
        public void BH_in_BH_show_Sync(bool marshal = true)
        {
            // true logs and marshals the send to _bH_in; false sends it inline with no log.
            if (marshal)
            {
                Log.Info("Sending event BH_in BH_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_show")));
            }
            else
            {
                _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_show"));
            }
        }

        /// <summary>
        /// Fire event 'BH_hide' in the node BH_in.
        /// </summary>
        public void BH_in_BH_hide()
        {
            Log.Info("Sending event BH_in BH_hide");

            // Queues BH_hide for _bH_in.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_hide")));
        }

        /// <summary>
        /// Fire event 'BH_hide' in the node BH_in.
        /// </summary>
        public void BH_in_BH_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_in BH_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_hide")));
            }
            else
            {
                // Inline, unlogged send of BH_hide to _bH_in.
                _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_hide"));
            }
        }

        /// <summary>
        /// Fire event 'BH_win' in the node BH_in.
        /// </summary>
        public void BH_in_BH_win()
        {
            Log.Info("Sending event BH_in BH_win");

            // Queues BH_win for _bH_in; a matching win on _bH_out needs its own call to
            // BH_out_BH_win.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_win")));
        }

        /// <summary>
        /// Fire event 'BH_win' in the node BH_in.
        /// </summary>
        public void BH_in_BH_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_in BH_win");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_win")));
            }
            else
            {
                // Direct send of BH_win to _bH_in.
                _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_win"));
            }
        }

        /// <summary>
        /// Fire event 'BH_static' in the node BH_in.
        /// </summary>
        public void BH_in_BH_static()
        {
            Log.Info("Sending event BH_in BH_static");

            // Queues BH_static for _bH_in.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_static")));
        }

        /// <summary>
        /// Fire event 'BH_static' in the node BH_in.
        /// </summary>
        public void BH_in_BH_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_in BH_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_static")));
            }
            else
            {
                // Inline send of BH_static, not logged.
                _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_static"));
            }
        }

        /// <summary>
        /// Fire event 'BH_empty' in the node BH_in.
        /// </summary>
        public void BH_in_BH_empty()
        {
            Log.Info("Sending event BH_in BH_empty");

            // Queues BH_empty for _bH_in.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_empty")));
        }

        /// <summary>
        /// Fire event 'BH_empty' in the node BH_in.
        /// </summary>
        public void BH_in_BH_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BH_in BH_empty");

                Pulse.ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_empty")));
            }
            else
            {
                // Direct, unlogged send of BH_empty to _bH_in.
                _bH_in.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("BH_empty"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_12.
        /// </summary>
        public void coin_12_active()
        {
            Log.Info("Sending event coin_12 active");

            // Targets _coin_12, the first coin looked up under _modes. Every coin method builds a
            // new ParamEvent<string> and reads its field only when the lambda runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_12.
        /// </summary>
        public void coin_12_active_Sync(bool marshal = true)
        {
            // The same three-way choice as elsewhere: logged Marshal by default, or an inline
            // SendEvent to _coin_12 with no log when false.
            if (marshal)
            {
                Log.Info("Sending event coin_12 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_12.
        /// </summary>
        public void coin_12_active_static()
        {
            Log.Info("Sending event coin_12 active_static");

            // active_static is a separate string from active; this code does not check which state
            // _coin_12 is in before sending either.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_12.
        /// </summary>
        public void coin_12_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_12 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static to _coin_12.
                _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_12.
        /// </summary>
        public void coin_12_dis()
        {
            Log.Info("Sending event coin_12 dis");

            // Queues dis for _coin_12; in this class, dis is just a third event name on the same
            // state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_12.
        /// </summary>
        public void coin_12_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_12 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis.
                _coin_12.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_11.
        /// </summary>
        public void coin_11_active()
        {
            Log.Info("Sending event coin_11 active");

            // Queues active for _coin_11. The digit in the method name selects the field, so
            // coin_11_active always reads _coin_11.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_11.
        /// </summary>
        public void coin_11_active_Sync(bool marshal = true)
        {
            // Default true logs and marshals; false sends to _coin_11 inline.
            if (marshal)
            {
                Log.Info("Sending event coin_11 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_11.
        /// </summary>
        public void coin_11_active_static()
        {
            Log.Info("Sending event coin_11 active_static");

            // Queues active_static for _coin_11.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_11.
        /// </summary>
        public void coin_11_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_11 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline, unlogged send of active_static.
                _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_11.
        /// </summary>
        public void coin_11_dis()
        {
            Log.Info("Sending event coin_11 dis");

            // Queues dis for _coin_11.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_11.
        /// </summary>
        public void coin_11_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_11 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis to _coin_11 on the calling thread.
                _coin_11.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_10.
        /// </summary>
        public void coin_10_active()
        {
            Log.Info("Sending event coin_10 active");

            // Queues active for _coin_10. Sending it to several coins takes one call per coin,
            // since no method here loops over them.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_10.
        /// </summary>
        public void coin_10_active_Sync(bool marshal = true)
        {
            // true logs and goes through Marshal; false runs SendEvent at once.
            if (marshal)
            {
                Log.Info("Sending event coin_10 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_10.
        /// </summary>
        public void coin_10_active_static()
        {
            Log.Info("Sending event coin_10 active_static");

            // Queues active_static for _coin_10.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_10.
        /// </summary>
        public void coin_10_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_10 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static, not logged.
                _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_10.
        /// </summary>
        public void coin_10_dis()
        {
            Log.Info("Sending event coin_10 dis");

            // Queues dis for _coin_10.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_10.
        /// </summary>
        public void coin_10_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_10 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis.
                _coin_10.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_9.
        /// </summary>
        public void coin_9_active()
        {
            Log.Info("Sending event coin_9 active");

            // Queues active for _coin_9. The Info entry is written before the hand-off, on the
            // caller's thread.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_9.
        /// </summary>
        public void coin_9_active_Sync(bool marshal = true)
        {
            // Logged Marshal by default; with false, _coin_9 gets the event inline.
            if (marshal)
            {
                Log.Info("Sending event coin_9 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_9.
        /// </summary>
        public void coin_9_active_static()
        {
            Log.Info("Sending event coin_9 active_static");

            // Queues active_static for _coin_9.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_9.
        /// </summary>
        public void coin_9_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_9 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static to _coin_9.
                _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_9.
        /// </summary>
        public void coin_9_dis()
        {
            Log.Info("Sending event coin_9 dis");

            // Queues dis for _coin_9.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_9.
        /// </summary>
        public void coin_9_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_9 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis, without logging.
                _coin_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_8.
        /// </summary>
        public void coin_8_active()
        {
            Log.Info("Sending event coin_8 active");

            // Queues active for _coin_8. A repeated call sends a second event; nothing here
            // filters duplicates.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_8.
        /// </summary>
        public void coin_8_active_Sync(bool marshal = true)
        {
            // true marshals with a log line; false sends inline with none.
            if (marshal)
            {
                Log.Info("Sending event coin_8 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_8.
        /// </summary>
        public void coin_8_active_static()
        {
            Log.Info("Sending event coin_8 active_static");

            // Queues active_static for _coin_8.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_8.
        /// </summary>
        public void coin_8_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_8 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline, unlogged send of active_static.
                _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_8.
        /// </summary>
        public void coin_8_dis()
        {
            Log.Info("Sending event coin_8 dis");

            // Queues dis for _coin_8.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_8.
        /// </summary>
        public void coin_8_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_8 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis to _coin_8.
                _coin_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_7.
        /// </summary>
        public void coin_7_active()
        {
            Log.Info("Sending event coin_7 active");

            // Queues active for _coin_7; the lambda captures this and reads _coin_7 when it runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_7.
        /// </summary>
        public void coin_7_active_Sync(bool marshal = true)
        {
            // Default branch logs and marshals; false skips both.
            if (marshal)
            {
                Log.Info("Sending event coin_7 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_7.
        /// </summary>
        public void coin_7_active_static()
        {
            Log.Info("Sending event coin_7 active_static");

            // Queues active_static for _coin_7.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_7.
        /// </summary>
        public void coin_7_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_7 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static.
                _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_7.
        /// </summary>
        public void coin_7_dis()
        {
            Log.Info("Sending event coin_7 dis");

            // Queues dis for _coin_7.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_7.
        /// </summary>
        public void coin_7_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_7 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis to _coin_7.
                _coin_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_6.
        /// </summary>
        public void coin_6_active()
        {
            Log.Info("Sending event coin_6 active");

            // Queues active for _coin_6. This class does nothing to order an async send against a
            // later inline send to the same coin.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_6.
        /// </summary>
        public void coin_6_active_Sync(bool marshal = true)
        {
            // true logs and uses Marshal; false calls SendEvent directly.
            if (marshal)
            {
                Log.Info("Sending event coin_6 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_6.
        /// </summary>
        public void coin_6_active_static()
        {
            Log.Info("Sending event coin_6 active_static");

            // Queues active_static for _coin_6.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_6.
        /// </summary>
        public void coin_6_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_6 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static, not logged.
                _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_6.
        /// </summary>
        public void coin_6_dis()
        {
            Log.Info("Sending event coin_6 dis");

            // Queues dis for _coin_6.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_6.
        /// </summary>
        public void coin_6_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_6 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis on the calling thread.
                _coin_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_5.
        /// </summary>
        public void coin_5_active()
        {
            Log.Info("Sending event coin_5 active");

            // Queues active for _coin_5. The method returns void and reports nothing about the
            // state machine's response.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_5.
        /// </summary>
        public void coin_5_active_Sync(bool marshal = true)
        {
            // Logged and marshalled unless false is passed.
            if (marshal)
            {
                Log.Info("Sending event coin_5 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_5.
        /// </summary>
        public void coin_5_active_static()
        {
            Log.Info("Sending event coin_5 active_static");

            // Queues active_static for _coin_5.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_5.
        /// </summary>
        public void coin_5_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_5 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline, unlogged send of active_static.
                _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_5.
        /// </summary>
        public void coin_5_dis()
        {
            Log.Info("Sending event coin_5 dis");

            // Queues dis for _coin_5.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_5.
        /// </summary>
        public void coin_5_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_5 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis to _coin_5.
                _coin_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_4.
        /// </summary>
        public void coin_4_active()
        {
            Log.Info("Sending event coin_4 active");

            // Queues active for _coin_4; a new ParamEvent<string> is created inside the lambda for
            // this call.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_4.
        /// </summary>
        public void coin_4_active_Sync(bool marshal = true)
        {
            // true logs and marshals; false sends to _coin_4 inline with no log.
            if (marshal)
            {
                Log.Info("Sending event coin_4 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_4.
        /// </summary>
        public void coin_4_active_static()
        {
            Log.Info("Sending event coin_4 active_static");

            // Queues active_static for _coin_4.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_4.
        /// </summary>
        public void coin_4_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_4 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static.
                _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_4.
        /// </summary>
        public void coin_4_dis()
        {
            Log.Info("Sending event coin_4 dis");

            // Queues dis for _coin_4.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_4.
        /// </summary>
        public void coin_4_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_4 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis.
                _coin_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_3.
        /// </summary>
        public void coin_3_active()
        {
            Log.Info("Sending event coin_3 active");

            // Queues active for _coin_3. These methods do not change the coin's visibility
            // themselves; they only forward the name to its state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_3.
        /// </summary>
        public void coin_3_active_Sync(bool marshal = true)
        {
            // Default true uses Marshal with logging; false is inline.
            if (marshal)
            {
                Log.Info("Sending event coin_3 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_3.
        /// </summary>
        public void coin_3_active_static()
        {
            Log.Info("Sending event coin_3 active_static");

            // Queues active_static for _coin_3.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_3.
        /// </summary>
        public void coin_3_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_3 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline, unlogged send of active_static.
                _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_3.
        /// </summary>
        public void coin_3_dis()
        {
            Log.Info("Sending event coin_3 dis");

            // Queues dis for _coin_3.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_3.
        /// </summary>
        public void coin_3_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_3 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis to _coin_3.
                _coin_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_2.
        /// </summary>
        public void coin_2_active()
        {
            Log.Info("Sending event coin_2 active");

            // Queues active for _coin_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_2.
        /// </summary>
        public void coin_2_active_Sync(bool marshal = true)
        {
            // true logs and marshals; false runs SendEvent on the caller's thread.
            if (marshal)
            {
                Log.Info("Sending event coin_2 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_2.
        /// </summary>
        public void coin_2_active_static()
        {
            Log.Info("Sending event coin_2 active_static");

            // Queues active_static for _coin_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_2.
        /// </summary>
        public void coin_2_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_2 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static, not logged.
                _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_2.
        /// </summary>
        public void coin_2_dis()
        {
            Log.Info("Sending event coin_2 dis");

            // Queues dis for _coin_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_2.
        /// </summary>
        public void coin_2_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_2 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis.
                _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_1.
        /// </summary>
        public void coin_1_active()
        {
            Log.Info("Sending event coin_1 active");

            // Queues active for _coin_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_1.
        /// </summary>
        public void coin_1_active_Sync(bool marshal = true)
        {
            // Logged Marshal by default; false sends to _coin_1 inline.
            if (marshal)
            {
                Log.Info("Sending event coin_1 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_1.
        /// </summary>
        public void coin_1_active_static()
        {
            Log.Info("Sending event coin_1 active_static");

            // Queues active_static for _coin_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_1.
        /// </summary>
        public void coin_1_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_1 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static.
                _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_1.
        /// </summary>
        public void coin_1_dis()
        {
            Log.Info("Sending event coin_1 dis");

            // Queues dis for _coin_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_1.
        /// </summary>
        public void coin_1_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_1 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis to _coin_1, not logged.
                _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node coin_0.
        /// </summary>
        public void coin_0_active()
        {
            Log.Info("Sending event coin_0 active");

            // Queues active for _coin_0, the last coin looked up and the last in the field list.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node coin_0.
        /// </summary>
        public void coin_0_active_Sync(bool marshal = true)
        {
            // true logs and marshals; false is an inline, unlogged send.
            if (marshal)
            {
                Log.Info("Sending event coin_0 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_0.
        /// </summary>
        public void coin_0_active_static()
        {
            Log.Info("Sending event coin_0 active_static");

            // Queues active_static for _coin_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node coin_0.
        /// </summary>
        public void coin_0_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_0 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static to _coin_0.
                _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_0.
        /// </summary>
        public void coin_0_dis()
        {
            Log.Info("Sending event coin_0 dis");

            // Queues dis for _coin_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node coin_0.
        /// </summary>
        public void coin_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event coin_0 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis.
                _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node station_3.
        /// </summary>
        public void station_3_active()
        {
            Log.Info("Sending event station_3 active");

            // Sends active to the station_3 button's state machine. It has no effect on the
            // Clicked subscription or on the station_3 value text.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node station_3.
        /// </summary>
        public void station_3_active_Sync(bool marshal = true)
        {
            // Same branch layout as the coin methods: logged Marshal by default, inline SendEvent
            // when false.
            if (marshal)
            {
                Log.Info("Sending event station_3 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_3.
        /// </summary>
        public void station_3_active_static()
        {
            Log.Info("Sending event station_3 active_static");

            // Queues active_static for _station_3.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_3.
        /// </summary>
        public void station_3_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_3 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static to _station_3.
                _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node station_3.
        /// </summary>
        public void station_3_dis()
        {
            Log.Info("Sending event station_3 dis");

            // Queues dis for _station_3. The Clicked handler attached in InitializeComponent stays
            // attached; this code does not detach it on dis.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node station_3.
        /// </summary>
        public void station_3_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_3 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis.
                _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_3.
        /// </summary>
        public void station_3_panel_show()
        {
            Log.Info("Sending event station_3 panel_show");

            // Queues panel_show for _station_3. The value text is not written here; it is reached
            // through Station_3value.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_3.
        /// </summary>
        public void station_3_panel_show_Sync(bool marshal = true)
        {
            // true logs and marshals; false sends inline.
            if (marshal)
            {
                Log.Info("Sending event station_3 panel_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
            }
            else
            {
                _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_3.
        /// </summary>
        public void station_3_panel_hide_anim()
        {
            Log.Info("Sending event station_3 panel_hide_anim");

            // Queues panel_hide_anim for _station_3. It is a separate name from panel_hide, and
            // this class never sends the two together.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_3.
        /// </summary>
        public void station_3_panel_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_3 panel_hide_anim");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
            }
            else
            {
                // Inline send of panel_hide_anim.
                _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_3.
        /// </summary>
        public void station_3_panel_hide()
        {
            Log.Info("Sending event station_3 panel_hide");

            // Queues panel_hide for _station_3.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_3.
        /// </summary>
        public void station_3_panel_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_3 panel_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
            }
            else
            {
                // Direct, unlogged send of panel_hide.
                _station_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node station_2.
        /// </summary>
        public void station_2_active()
        {
            Log.Info("Sending event station_2 active");

            // Queues active for _station_2; station methods follow the same pattern, one button
            // per method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node station_2.
        /// </summary>
        public void station_2_active_Sync(bool marshal = true)
        {
            // Logged Marshal unless false is passed, in which case the send is inline.
            if (marshal)
            {
                Log.Info("Sending event station_2 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_2.
        /// </summary>
        public void station_2_active_static()
        {
            Log.Info("Sending event station_2 active_static");

            // Queues active_static for _station_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_2.
        /// </summary>
        public void station_2_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_2 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline, unlogged send of active_static.
                _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node station_2.
        /// </summary>
        public void station_2_dis()
        {
            Log.Info("Sending event station_2 dis");

            // Queues dis for _station_2; the Clicked subscription is not touched.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node station_2.
        /// </summary>
        public void station_2_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_2 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis to _station_2.
                _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_2.
        /// </summary>
        public void station_2_panel_show()
        {
            Log.Info("Sending event station_2 panel_show");

            // Queues panel_show for _station_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_2.
        /// </summary>
        public void station_2_panel_show_Sync(bool marshal = true)
        {
            // true logs and uses Marshal; false calls SendEvent directly.
            if (marshal)
            {
                Log.Info("Sending event station_2 panel_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
            }
            else
            {
                _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_2.
        /// </summary>
        public void station_2_panel_hide_anim()
        {
            Log.Info("Sending event station_2 panel_hide_anim");

            // Queues panel_hide_anim for _station_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_2.
        /// </summary>
        public void station_2_panel_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_2 panel_hide_anim");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
            }
            else
            {
                // Inline send of panel_hide_anim, not logged.
                _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_2.
        /// </summary>
        public void station_2_panel_hide()
        {
            Log.Info("Sending event station_2 panel_hide");

            // Queues panel_hide for _station_2.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_2.
        /// </summary>
        public void station_2_panel_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_2 panel_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
            }
            else
            {
                // Direct, unlogged send of panel_hide.
                _station_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node station_1.
        /// </summary>
        public void station_1_active()
        {
            Log.Info("Sending event station_1 active");

            // Queues active for _station_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node station_1.
        /// </summary>
        public void station_1_active_Sync(bool marshal = true)
        {
            // Default logs and marshals; false sends to _station_1 inline.
            if (marshal)
            {
                Log.Info("Sending event station_1 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_1.
        /// </summary>
        public void station_1_active_static()
        {
            Log.Info("Sending event station_1 active_static");

            // Queues active_static for _station_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_1.
        /// </summary>
        public void station_1_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_1 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline send of active_static.
                _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node station_1.
        /// </summary>
        public void station_1_dis()
        {
            Log.Info("Sending event station_1 dis");

            // Queues dis for _station_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node station_1.
        /// </summary>
        public void station_1_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_1 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct, unlogged send of dis.
                _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_1.
        /// </summary>
        public void station_1_panel_show()
        {
            Log.Info("Sending event station_1 panel_show");

            // Queues panel_show for _station_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_1.
        /// </summary>
        public void station_1_panel_show_Sync(bool marshal = true)
        {
            // true logs and marshals; false skips both.
            if (marshal)
            {
                Log.Info("Sending event station_1 panel_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
            }
            else
            {
                _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_1.
        /// </summary>
        public void station_1_panel_hide_anim()
        {
            Log.Info("Sending event station_1 panel_hide_anim");

            // Queues panel_hide_anim for _station_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_1.
        /// </summary>
        public void station_1_panel_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_1 panel_hide_anim");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
            }
            else
            {
                // Inline send of panel_hide_anim to _station_1.
                _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_1.
        /// </summary>
        public void station_1_panel_hide()
        {
            Log.Info("Sending event station_1 panel_hide");

            // Queues panel_hide for _station_1.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_1.
        /// </summary>
        public void station_1_panel_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_1 panel_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
            }
            else
            {
                // Direct, unlogged send of panel_hide.
                _station_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide"));
            }
        }

        /// <summary>
        /// Fire event 'active' in the node station_0.
        /// </summary>
        public void station_0_active()
        {
            Log.Info("Sending event station_0 active");

            // Queues active for _station_0, the last station looked up.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
        }

        /// <summary>
        /// Fire event 'active' in the node station_0.
        /// </summary>
        public void station_0_active_Sync(bool marshal = true)
        {
            // Logged Marshal by default; with false, the send to _station_0 is inline.
            if (marshal)
            {
                Log.Info("Sending event station_0 active");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")));
            }
            else
            {
                _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
            }
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_0.
        /// </summary>
        public void station_0_active_static()
        {
            Log.Info("Sending event station_0 active_static");

            // Queues active_static for _station_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Fire event 'active_static' in the node station_0.
        /// </summary>
        public void station_0_active_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_0 active_static");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static")));
            }
            else
            {
                // Inline, unlogged send of active_static.
                _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
            }
        }

        /// <summary>
        /// Fire event 'dis' in the node station_0.
        /// </summary>
        public void station_0_dis()
        {
            Log.Info("Sending event station_0 dis");

            // Queues dis for _station_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Fire event 'dis' in the node station_0.
        /// </summary>
        public void station_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_0 dis");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of dis to _station_0.
                _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_0.
        /// </summary>
        public void station_0_panel_show()
        {
            Log.Info("Sending event station_0 panel_show");

            // Queues panel_show for _station_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
        }

        /// <summary>
        /// Fire event 'panel_show' in the node station_0.
        /// </summary>
        public void station_0_panel_show_Sync(bool marshal = true)
        {
            // true logs and marshals; false runs SendEvent on the caller's thread.
            if (marshal)
            {
                Log.Info("Sending event station_0 panel_show");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show")));
            }
            else
            {
                _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_show"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_0.
        /// </summary>
        public void station_0_panel_hide_anim()
        {
            Log.Info("Sending event station_0 panel_hide_anim");

            // Queues panel_hide_anim for _station_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
        }

        /// <summary>
        /// Fire event 'panel_hide_anim' in the node station_0.
        /// </summary>
        public void station_0_panel_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_0 panel_hide_anim");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim")));
            }
            else
            {
                // Inline send of panel_hide_anim, not logged.
                _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide_anim"));
            }
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_0.
        /// </summary>
        public void station_0_panel_hide()
        {
            Log.Info("Sending event station_0 panel_hide");

            // Queues panel_hide for _station_0.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
        }

        /// <summary>
        /// Fire event 'panel_hide' in the node station_0.
        /// </summary>
        public void station_0_panel_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event station_0 panel_hide");

                Pulse.ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide")));
            }
            else
            {
                // Direct, unlogged send of panel_hide to _station_0.
                _station_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("panel_hide"));
            }
        }


        /// <summary>
        /// Subscribed to _station_3.Clicked in InitializeComponent. It is protected virtual, so a
        /// derived view can react to the click, but an override that skips the base call also stops
        /// station_3Clicked from being raised.
        /// </summary>
        protected virtual void Onstation_3Clicked()
        {
            // Logged before the null check, so every click is recorded even when nobody has
            // subscribed.
            Log.Info("station_3Clicked");

            // With no subscribers the event field is null, and the click ends after the log line.
            if (station_3Clicked != null)
            {
                // Invokes the subscribers in subscription order on the thread that raised
                // _station_3.Clicked; this code does not marshal it. An exception from a
                // subscriber propagates back to that raiser.
                station_3Clicked();
            }
        }

        /// <summary>
        /// Subscribed to _station_2.Clicked; overriding it without calling the base keeps
        /// station_2Clicked from firing.
        /// </summary>
        protected virtual void Onstation_2Clicked()
        {
            Log.Info("station_2Clicked");

            // No subscribers means nothing beyond the log entry happens.
            if (station_2Clicked != null)
            {
                // Runs the subscribers synchronously on the raising thread.
                station_2Clicked();
            }
        }

        /// <summary>
        /// Subscribed to _station_1.Clicked; the base call is what forwards the click to
        /// station_1Clicked.
        /// </summary>
        protected virtual void Onstation_1Clicked()
        {
            Log.Info("station_1Clicked");

            // Skips the call when nobody has subscribed.
            if (station_1Clicked != null)
            {
                // Subscribers run in the order they were added.
                station_1Clicked();
            }
        }

        /// <summary>
        /// Subscribed to _station_0.Clicked and unsubscribed in Dispose.
        /// </summary>
        protected virtual void Onstation_0Clicked()
        {
            Log.Info("station_0Clicked");

            // Skips the call when nobody has subscribed.
            if (station_0Clicked != null)
            {
                // Runs synchronously; a throwing subscriber stops the remaining ones from being
                // called.
                station_0Clicked();
            }
        }

        // Dispose

        protected override void Dispose(bool disposing)
        {
            // Traced whether disposing is true or false.
            Log.Trace("Dispose");

            // Detaches the click handlers regardless of the disposing flag. The null checks keep
            // this from throwing for a station field that was never assigned.
            if (_station_3 != null) _station_3.Clicked -= Onstation_3Clicked;
            if (_station_2 != null) _station_2.Clicked -= Onstation_2Clicked;
            if (_station_1 != null) _station_1.Clicked -= Onstation_1Clicked;
            if (_station_0 != null) _station_0.Clicked -= Onstation_0Clicked;

            // Called after the unsubscriptions, so the base class disposes with the buttons
            // already detached from this view's handlers.
            base.Dispose(disposing);
        }
    }
}
