/*
 * Wraps a loaded scene subtree as a jackpot panel with grand, major and minor tiers. The
 * constructor adopts the root node and looks up every named child up front, failing fast if any is
 * missing. Public methods then drive the panel by sending named string events to the state
 * machines of those nodes. The methods without a Sync suffix always go through MarshalAsync. The
 * Sync methods either go through Marshal or, when asked, send directly. A single button click is
 * passed on through the JackpotBtnClicked event until Dispose detaches it.
 */
#region

using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews.Panels.Top
{
    /// <summary>
    /// Subclasses get protected access to every looked-up node, so they can add behaviour without
    /// searching the tree again. Outside callers only get read-only properties and the
    /// event-sending methods.
    /// </summary>
    public class JackpotViewBase : Node
    {
        /// <summary>
        /// The node passed to the constructor, kept after AddChild has made it a child of this
        /// view; every other field is found somewhere beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Outermost state holder of the panel, whose state machine receives show and hide; the
        /// button, the content node and the jackpot-wide boosted node are all searched from here.
        /// </summary>
        protected Node _jeckpotPanelStates;
        protected ButtonNode _jackpotBtn;
        protected Node _jackpotPanelContent;
        protected Node _grandStates;
        protected BitmapTextNode _grandValue;
        /// <summary>
        /// Each tier has a boosted overlay node whose state machine takes show_multiplier and
        /// hide_multiplier, one level below that tier's states node.
        /// </summary>
        protected ColorCorrectionNode _grandBoosted;
        /// <summary>
        /// Each tier's multiplier text is found by the same child name, MultiplierText, so the
        /// lookup must start from that tier's boosted node; searching from a shared ancestor could
        /// return another tier's text.
        /// </summary>
        protected BitmapTextNode _grandBoostedMultiplierText;
        protected Node _majorStates;
        protected BitmapTextNode _majorValue;
        protected ColorCorrectionNode _majorBoosted;
        protected BitmapTextNode _majorBoostedMultiplierText;
        protected Node _minorStates;
        protected BitmapTextNode _minorValue;
        protected ColorCorrectionNode _minorBoosted;
        protected BitmapTextNode _minorBoostedMultiplierText;
        /// <summary>
        /// Unlike the per-tier boosted nodes, this one is searched from the panel states node
        /// rather than from the content node.
        /// </summary>
        protected Node _jackpotBoosted;
        protected BitmapTextNode _jackpotBoostedMultiplierText;

        /// <summary>
        /// Get-only properties hand out the live nodes, so callers can change text or state on them
        /// but cannot swap which node the view holds.
        /// </summary>
        public Node JeckpotPanelStates
        {
            get { return _jeckpotPanelStates; }
        }

        public Node GrandStates
        {
            get { return _grandStates; }
        }

        public BitmapTextNode GrandValue
        {
            get { return _grandValue; }
        }

        public ColorCorrectionNode GrandBoosted
        {
            get { return _grandBoosted; }
        }

        public BitmapTextNode GrandBoostedMultiplierText
        {
            get { return _grandBoostedMultiplierText; }
        }

        public Node MajorStates
        {
            get { return _majorStates; }
        }

        public BitmapTextNode MajorValue
        {
            get { return _majorValue; }
        }

        public ColorCorrectionNode MajorBoosted
        {
            get { return _majorBoosted; }
        }

        public BitmapTextNode MajorBoostedMultiplierText
        {
            get { return _majorBoostedMultiplierText; }
        }

        public Node MinorStates
        {
            get { return _minorStates; }
        }

        public BitmapTextNode MinorValue
        {
            get { return _minorValue; }
        }

        public ColorCorrectionNode MinorBoosted
        {
            get { return _minorBoosted; }
        }

        public BitmapTextNode MinorBoostedMultiplierText
        {
            get { return _minorBoostedMultiplierText; }
        }

        public BitmapTextNode JackpotBoostedMultiplierText
        {
            get { return _jackpotBoostedMultiplierText; }
        }

        /// <summary>
        /// Raised on each click of the jackpot button through OnJackpotBtnClicked; with no
        /// subscribers a click is only logged.
        /// </summary>
        public event Action JackpotBtnClicked;

        /// <summary>
        /// The base is built from the root's Game and ContentManager, and the root's BoundingRect
        /// is copied, so the view has the same size as the subtree it wraps. AddChild runs before
        /// InitializeComponent, so if a lookup fails and the constructor throws, the root has
        /// already been added as a child of this half-built view.
        /// </summary>
        public JackpotViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Each lookup is a breadth-first search by name and type, started from the nearest node
        /// already found. A missing or wrongly typed node throws ViewVerificationException naming
        /// the field, and no later field is assigned. The button handler is attached only after all
        /// eighteen lookups succeed, so a failed build leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _jeckpotPanelStates = _root.BfSearch<Node>("JeckpotPanelStates");
            if (_jeckpotPanelStates == null)
            {
                throw new ViewVerificationException("Can not find field _jeckpotPanelStates");
            }
            _jackpotBtn = _jeckpotPanelStates.BfSearch<ButtonNode>("JackpotBtn");
            if (_jackpotBtn == null)
            {
                throw new ViewVerificationException("Can not find field _jackpotBtn");
            }
            _jackpotPanelContent = _jeckpotPanelStates.BfSearch<Node>("JackpotPanelContent");
            if (_jackpotPanelContent == null)
            {
                throw new ViewVerificationException("Can not find field _jackpotPanelContent");
            }
            _grandStates = _jackpotPanelContent.BfSearch<Node>("GrandStates");
            if (_grandStates == null)
            {
                throw new ViewVerificationException("Can not find field _grandStates");
            }
            _grandValue = _grandStates.BfSearch<BitmapTextNode>("GrandValue");
            if (_grandValue == null)
            {
                throw new ViewVerificationException("Can not find field _grandValue");
            }
            _grandBoosted = _grandStates.BfSearch<ColorCorrectionNode>("GrandBoosted");
            if (_grandBoosted == null)
            {
                throw new ViewVerificationException("Can not find field _grandBoosted");
            }
            _grandBoostedMultiplierText = _grandBoosted.BfSearch<BitmapTextNode>("MultiplierText");
            if (_grandBoostedMultiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _grandBoostedMultiplierText");
            }
            _majorStates = _jackpotPanelContent.BfSearch<Node>("MajorStates");
            if (_majorStates == null)
            {
                throw new ViewVerificationException("Can not find field _majorStates");
            }
            _majorValue = _majorStates.BfSearch<BitmapTextNode>("MajorValue");
            if (_majorValue == null)
            {
                throw new ViewVerificationException("Can not find field _majorValue");
            }
            _majorBoosted = _majorStates.BfSearch<ColorCorrectionNode>("MajorBoosted");
            if (_majorBoosted == null)
            {
                throw new ViewVerificationException("Can not find field _majorBoosted");
            }
            _majorBoostedMultiplierText = _majorBoosted.BfSearch<BitmapTextNode>("MultiplierText");
            if (_majorBoostedMultiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _majorBoostedMultiplierText");
            }
            _minorStates = _jackpotPanelContent.BfSearch<Node>("MinorStates");
            if (_minorStates == null)
            {
                throw new ViewVerificationException("Can not find field _minorStates");
            }
            _minorValue = _minorStates.BfSearch<BitmapTextNode>("MinorValue");
            if (_minorValue == null)
            {
                throw new ViewVerificationException("Can not find field _minorValue");
            }
            _minorBoosted = _minorStates.BfSearch<ColorCorrectionNode>("MinorBoosted");
            if (_minorBoosted == null)
            {
                throw new ViewVerificationException("Can not find field _minorBoosted");
            }
            _minorBoostedMultiplierText = _minorBoosted.BfSearch<BitmapTextNode>("MultiplierText");
            if (_minorBoostedMultiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _minorBoostedMultiplierText");
            }
            _jackpotBoosted = _jeckpotPanelStates.BfSearch<Node>("JackpotBoosted");
            if (_jackpotBoosted == null)
            {
                throw new ViewVerificationException("Can not find field _jackpotBoosted");
            }
            _jackpotBoostedMultiplierText = _jackpotBoosted.BfSearch<BitmapTextNode>("MultiplierText");
            if (_jackpotBoostedMultiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _jackpotBoostedMultiplierText");
            }

            _jackpotBtn.Clicked += OnJackpotBtnClicked;
        }

        /// <summary>
        /// MarshalAsync hands the send to the game's context and this method does not wait for it;
        /// the log line is written at once, which may be before the state machine sees hide.
        /// </summary>
        public void JeckpotPanelStates_hide()
        {
            Log.Info("Sending event JeckpotPanelStates hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                    _jeckpotPanelStates.StateMachine.SendEvent(new ParamEvent<string>("hide"))
                );
        }

        /// <summary>
        /// Same asynchronous path as the hide method, sending show to the same state machine, so a
        /// hide and a show called in a row depend on the order in which the marshaller runs them.
        /// </summary>
        public void JeckpotPanelStates_show()
        {
            Log.Info("Sending event JeckpotPanelStates show");
            ContextMarshaller.MarshalAsync(Game, () =>
                    _jeckpotPanelStates.StateMachine.SendEvent(new ParamEvent<string>("show"))
                );
        }

        /// <summary>
        /// The three rules methods all target the content node's state machine and differ only in
        /// the event string: rules_minor, rules_grand or rules_major.
        /// </summary>
        public void JackpotPanelContent_rules_minor()
        {
            Log.Info("Sending event JackpotPanelContent rules_minor");
            ContextMarshaller.MarshalAsync(Game, () =>
                    _jackpotPanelContent.StateMachine.SendEvent(new ParamEvent<string>("rules_minor"))
                );
        }

        public void JackpotPanelContent_rules_grand()
        {
            Log.Info("Sending event JackpotPanelContent rules_grand");
            ContextMarshaller.MarshalAsync(Game, () =>
                    _jackpotPanelContent.StateMachine.SendEvent(new ParamEvent<string>("rules_grand"))
                );
        }

        public void JackpotPanelContent_rules_major()
        {
            Log.Info("Sending event JackpotPanelContent rules_major");
            ContextMarshaller.MarshalAsync(Game, () =>
                    _jackpotPanelContent.StateMachine.SendEvent(new ParamEvent<string>("rules_major"))
                );
        }

        /// <summary>
        /// With the default marshal of true, the send goes through ContextMarshaller.Marshal, not
        /// the MarshalAsync that the methods without the Sync suffix use. With false, the event is
        /// sent in the current call with no marshalling and no log line, so the caller must already
        /// be where the state machine may be touched.
        /// </summary>
        public void GrandStates_jackpot_transition_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GrandStates jackpot_transition");
                ContextMarshaller.Marshal(Game, () =>
                        _grandStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_transition"))
                    );
                // The return keeps the unmarshalled send below from running a second time.
                return;
            }
            // Reached only when marshal is false.
            _grandStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_transition"));

        }

        /// <summary>
        /// Same two paths as the transition method, sending jackpot_off to the grand states
        /// machine.
        /// </summary>
        public void GrandStates_jackpot_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GrandStates jackpot_off");
                ContextMarshaller.Marshal(Game, () =>
                        _grandStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_off"))
                    );
                return;
            }
            _grandStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_off"));

        }

        /// <summary>
        /// Sends jackpot_on to the grand states machine; called with marshal false, it leaves no
        /// log entry.
        /// </summary>
        public void GrandStates_jackpot_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GrandStates jackpot_on");
                ContextMarshaller.Marshal(Game, () =>
                        _grandStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_on"))
                    );
                return;
            }
            _grandStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_on"));

        }

        /// <summary>
        /// Targets the grand boosted overlay rather than the grand states node, so tier state and
        /// multiplier display change on their own.
        /// </summary>
        public void GrandBoosted_show_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GrandBoosted show_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"))
                    );
                return;
            }
            _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));

        }

        /// <summary>
        /// Pair of the show method above; each call sends one hide_multiplier event, so what
        /// happens on a repeat depends on the state machine.
        /// </summary>
        public void GrandBoosted_hide_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GrandBoosted hide_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"))
                    );
                return;
            }
            _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));

        }

        /// <summary>
        /// Major tier copy of the grand transition method, with the same marshal rule.
        /// </summary>
        public void MajorStates_jackpot_transition_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MajorStates jackpot_transition");
                ContextMarshaller.Marshal(Game, () =>
                        _majorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_transition"))
                    );
                return;
            }
            _majorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_transition"));

        }

        /// <summary>
        /// Sends jackpot_off to the major states machine.
        /// </summary>
        public void MajorStates_jackpot_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MajorStates jackpot_off");
                ContextMarshaller.Marshal(Game, () =>
                        _majorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_off"))
                    );
                return;
            }
            _majorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_off"));

        }

        /// <summary>
        /// Sends jackpot_on to the major states machine.
        /// </summary>
        public void MajorStates_jackpot_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MajorStates jackpot_on");
                ContextMarshaller.Marshal(Game, () =>
                        _majorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_on"))
                    );
                return;
            }
            _majorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_on"));

        }

        /// <summary>
        /// Sends show_multiplier to the major boosted overlay.
        /// </summary>
        public void MajorBoosted_show_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MajorBoosted show_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"))
                    );
                return;
            }
            _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));

        }

        /// <summary>
        /// Sends hide_multiplier to the major boosted overlay.
        /// </summary>
        public void MajorBoosted_hide_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MajorBoosted hide_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"))
                    );
                return;
            }
            _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));

        }

        /// <summary>
        /// Minor tier copy of the grand transition method, with the same marshal rule.
        /// </summary>
        public void MinorStates_jackpot_transition_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MinorStates jackpot_transition");
                ContextMarshaller.Marshal(Game, () =>
                        _minorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_transition"))
                    );
                return;
            }
            _minorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_transition"));

        }

        /// <summary>
        /// Sends jackpot_off to the minor states machine.
        /// </summary>
        public void MinorStates_jackpot_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MinorStates jackpot_off");
                ContextMarshaller.Marshal(Game, () =>
                        _minorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_off"))
                    );
                return;
            }
            _minorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_off"));

        }

        /// <summary>
        /// Sends jackpot_on to the minor states machine.
        /// </summary>
        public void MinorStates_jackpot_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MinorStates jackpot_on");
                ContextMarshaller.Marshal(Game, () =>
                        _minorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_on"))
                    );
                return;
            }
            _minorStates.StateMachine.SendEvent(new ParamEvent<string>("jackpot_on"));

        }

        /// <summary>
        /// Sends show_multiplier to the minor boosted overlay.
        /// </summary>
        public void MinorBoosted_show_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MinorBoosted show_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"))
                    );
                return;
            }
            _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));

        }

        /// <summary>
        /// Sends hide_multiplier to the minor boosted overlay.
        /// </summary>
        public void MinorBoosted_hide_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MinorBoosted hide_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"))
                    );
                return;
            }
            _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));

        }

        /// <summary>
        /// Drives the jackpot-wide boosted node found under the panel states, not any single tier.
        /// </summary>
        public void JackpotBoosted_show_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event JackpotBoosted show_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"))
                    );
                return;
            }
            _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));

        }

        /// <summary>
        /// Pair of the show method above, for the same jackpot-wide node.
        /// </summary>
        public void JackpotBoosted_hide_multiplier_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event JackpotBoosted hide_multiplier");
                ContextMarshaller.Marshal(Game, () =>
                        _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"))
                    );
                return;
            }
            _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));

        }

        /// <summary>
        /// The event is copied to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null call. An override that skips
        /// the base call stops JackpotBtnClicked from being raised.
        /// </summary>
        protected virtual void OnJackpotBtnClicked()
        {
            Log.Info("JackpotBtnClicked");
            var handler = JackpotBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Static, so all instances share one logger named after this class; its field initializer
        /// runs before any instance is built.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("JackpotViewBase");

        /// <summary>
        /// _jackpotBtn is null if its lookup threw, hence the check. Removing the handler when it
        /// was never attached, because a later lookup failed, does nothing in C#.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Unbind events
            if (_jackpotBtn != null)
            {
                _jackpotBtn.Clicked -= OnJackpotBtnClicked;
            }
            // Runs after the unsubscribe, so a click during base disposal no longer reaches this
            // view.
            base.Dispose(disposing);
        }

    }
}
