/*
 * Wraps an already-built scene subtree for a round-complete popup and exposes its named parts to
 * game code. The constructor adopts the given root as a child, and then finds eleven named
 * descendants under it, failing fast if any is missing. Most public methods send a fixed string
 * event to one part's state machine, in pairs: a queued variant through
 * ContextMarshaller.MarshalAsync and a _Sync variant that uses ContextMarshaller.Marshal or, on
 * request, calls SendEvent directly. Clicks on the share checkbox, close button and collect button
 * are relayed to three public C# events, and Dispose detaches those relays.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    /// <summary>
    /// Subclasses can override the three protected click handlers to change or extend how clicks
    /// are relayed.
    /// </summary>
    public class SnakesAndLaddersPopupsRoundCompleteViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Holds the subtree passed to the constructor; every other field is a node found beneath
        /// it by InitializeComponent.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _roundDescription;
        protected Pulse.Scene.CheckBoxNode _shareChb;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.Node _prizeController;
        protected Pulse.Scene.Node _itemFieldSize;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.Node _boosterHolder;
        protected Pulse.Scene.BitmapTextNode _prizeTxt;
        protected Pulse.Scene.Node _bgFieldSize;
        protected Pulse.Scene.ButtonNode _collectBtn;

        /// <summary>
        /// The properties return the same references as the fields and have no setters, so callers
        /// can drive the nodes but cannot swap them.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.Node RoundDescription { get { return _roundDescription; } }
        public Pulse.Scene.CheckBoxNode ShareChb { get { return _shareChb; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.Node PrizeController { get { return _prizeController; } }
        public Pulse.Scene.Node ItemFieldSize { get { return _itemFieldSize; } }
        public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
        public Pulse.Scene.Node BoosterHolder { get { return _boosterHolder; } }
        public Pulse.Scene.BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
        public Pulse.Scene.Node BgFieldSize { get { return _bgFieldSize; } }
        public Pulse.Scene.ButtonNode CollectBtn { get { return _collectBtn; } }

        /// <summary>
        /// One static logger serves every instance, so log lines from different popups cannot be
        /// told apart by logger name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersPopupsRoundCompleteViewBase", null);

        /// <summary>
        /// Each event stays null until something subscribes; the matching On...Clicked handler
        /// checks for that before raising it.
        /// </summary>
        public event Action ShareChbClicked;
        public event Action closeBtnClicked;
        public event Action collectBtnClicked;

        /// <summary>
        /// Order matters here: the bounds are copied, the root is attached, and only then are the
        /// named parts looked up. If a lookup throws, the constructor fails after the root has
        /// already been added as a child.
        /// </summary>
        public SnakesAndLaddersPopupsRoundCompleteViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper reports the same size and position as the
            // content it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line and defers all work to the base node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Like OnInitialize, this adds only a trace line before the base teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }



        /// <summary>
        /// Each part is looked up by name and type, and a null result throws
        /// ViewVerificationException naming the field. The lookups run in a fixed order and the
        /// first missing node stops the rest. Click subscriptions come last, so a failed lookup
        /// leaves no handler attached. The name strings must match the scene exactly, including
        /// case, e.g. "Modes" versus "roundDescription".
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;
            this._modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            this._roundDescription = _root.BfSearch<Pulse.Scene.Node>("roundDescription");
            if (_roundDescription == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _roundDescription");
            this._shareChb = _root.BfSearch<Pulse.Scene.CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareChb");
            this._closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            this._prizeController = _root.BfSearch<Pulse.Scene.Node>("prizeController");
            if (_prizeController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController");
            this._itemFieldSize = _root.BfSearch<Pulse.Scene.Node>("itemFieldSize");
            if (_itemFieldSize == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemFieldSize");
            this._amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
            this._boosterHolder = _root.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_boosterHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterHolder");
            this._prizeTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeTxt");
            this._bgFieldSize = _root.BfSearch<Pulse.Scene.Node>("bgFieldSize");
            if (_bgFieldSize == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bgFieldSize");
            this._collectBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("collectBtn");
            if (_collectBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
            _shareChb.Clicked += OnShareChbClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _collectBtn.Clicked += OncollectBtnClicked;
        }

        /// <summary>
        /// The queued variant logs first and then hands the SendEvent call to MarshalAsync on this
        /// node's Game, so the state change does not run inside this call.
        /// </summary>
        public void Modes_hide() 
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true this logs and goes through ContextMarshaller.Marshal. With false it
        /// skips both the log and the marshaller and calls SendEvent on the caller's thread, so the
        /// caller must already be in the right context.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } 
            else 
            {
                // This unmarshalled branch writes no log line, unlike the other path.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Mirrors Modes_hide but sends "show" to the same state machine. Which one wins depends on
        /// the order in which the events are processed.
        /// </summary>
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
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } 
            else 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// The three roundDescription pairs differ only in the event string, from
        /// roundDescription_round_0 to roundDescription_round_2. A caller picking the round from a
        /// number must map 0, 1 or 2 to one of these methods, because no method takes the index.
        /// </summary>
        public void roundDescription_roundDescription_round_2() 
        {
            Log.Info("Sending event roundDescription roundDescription_round_2");
            ContextMarshaller.MarshalAsync(Game, () => _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_2")));
        }

        public void roundDescription_roundDescription_round_2_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event roundDescription roundDescription_round_2");
                ContextMarshaller.Marshal(Game, () => _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_2")));
            } 
            else 
            {
                _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_2"));
            }
        }

        public void roundDescription_roundDescription_round_1() 
        {
            Log.Info("Sending event roundDescription roundDescription_round_1");
            ContextMarshaller.MarshalAsync(Game, () => _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_1")));
        }

        /// <summary>
        /// Follows the same marshal rule as every other _Sync method: true logs and marshals, false
        /// sends directly without logging.
        /// </summary>
        public void roundDescription_roundDescription_round_1_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event roundDescription roundDescription_round_1");
                ContextMarshaller.Marshal(Game, () => _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_1")));
            } 
            else 
            {
                _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_1"));
            }
        }

        public void roundDescription_roundDescription_round_0() 
        {
            Log.Info("Sending event roundDescription roundDescription_round_0");
            ContextMarshaller.MarshalAsync(Game, () => _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_0")));
        }

        public void roundDescription_roundDescription_round_0_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event roundDescription roundDescription_round_0");
                ContextMarshaller.Marshal(Game, () => _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_0")));
            } 
            else 
            {
                _roundDescription.StateMachine.SendEvent(new ParamEvent<string>("roundDescription_round_0"));
            }
        }

        /// <summary>
        /// ShareChb is a CheckBoxNode, yet these events go to its state machine as plain strings
        /// ("up", "hide") and do not come from the click relay below.
        /// </summary>
        public void ShareChb_up() 
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } 
            else 
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void ShareChb_hide() 
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } 
            else 
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// closeBtn and collectBtn each receive the same pair of strings, "sound_play" and
        /// "sound_stop". Each event goes only to the button named in the method.
        /// </summary>
        public void closeBtn_sound_play() 
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void closeBtn_sound_play_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            } 
            else 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void closeBtn_sound_stop() 
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            } 
            else 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// prizeController takes either "prizeController_booster" or "prizeController_default".
        /// Only the string differs, so the state machine decides what each one shows.
        /// </summary>
        public void prizeController_prizeController_booster() 
        {
            Log.Info("Sending event prizeController prizeController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
        }

        public void prizeController_prizeController_booster_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event prizeController prizeController_booster");
                ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
            } 
            else 
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster"));
            }
        }

        public void prizeController_prizeController_default() 
        {
            Log.Info("Sending event prizeController prizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_default")));
        }

        public void prizeController_prizeController_default_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event prizeController prizeController_default");
                ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_default")));
            } 
            else 
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_default"));
            }
        }

        /// <summary>
        /// Same shape as closeBtn_sound_play, aimed at the collect button's state machine.
        /// </summary>
        public void collectBtn_sound_play() 
        {
            Log.Info("Sending event collectBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void collectBtn_sound_play_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event collectBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            } 
            else 
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void collectBtn_sound_stop() 
        {
            Log.Info("Sending event collectBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        /// <summary>
        /// The last _Sync method, following the same branch rule as the rest.
        /// </summary>
        public void collectBtn_sound_stop_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event collectBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            } 
            else 
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Subscribed to _shareChb.Clicked in InitializeComponent. An override that does not call
        /// base stops ShareChbClicked from firing. The null check avoids a NullReferenceException
        /// when nobody has subscribed.
        /// </summary>
        protected virtual void OnShareChbClicked() 
        {
            Log.Info("ShareChbClicked");
            if (ShareChbClicked != null) 
            {
                ShareChbClicked();
            }
        }

        /// <summary>
        /// Relays _closeBtn.Clicked to closeBtnClicked under the same null check and override rule
        /// as the share handler.
        /// </summary>
        protected virtual void OncloseBtnClicked() 
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) 
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Relays _collectBtn.Clicked to collectBtnClicked, and the same rules apply.
        /// </summary>
        protected virtual void OncollectBtnClicked() 
        {
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null) 
            {
                collectBtnClicked();
            }
        }

        /// <summary>
        /// Each unsubscription is guarded by a null check so Dispose still works if
        /// InitializeComponent stopped before that field was assigned. The handlers are detached
        /// before base disposal so a late click cannot reach a disposed view.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            Log.Trace("Dispose");
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            // Base disposal runs last, after this class has released its own subscriptions.
            base.Dispose(disposing);
        }
    }
}
