/*
 * Wraps a loaded scene as a typed view for a ten-item mini game. The constructor adopts the scene
 * root, and InitializeComponent finds the Modes, soundsStates and ghost nodes, the ten item
 * buttons and each button's coin label by name, then hooks every button's Clicked. Clicks go
 * outward from a ButtonNode through a protected virtual Onitem_NClicked handler to the public
 * item_NClicked event. Commands go inward through sender methods, each of which pushes one fixed
 * string event into one node's state machine, either queued with ContextMarshaller.MarshalAsync,
 * blocking with ContextMarshaller.Marshal, or sent directly on the caller's thread. Every lookup
 * must succeed in the constructor before any sender or handler is used, and Dispose detaches the
 * ten click handlers before the base teardown runs.
 */
using System;
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Derives from Node, so the view is itself a scene node and becomes the parent of the root it
    /// is given. Derived views add behaviour by subscribing to the item events or by overriding the
    /// protected virtual Onitem handlers.
    /// </summary>
    public class HalloweenHlMiniGame_1MiniGameViewBase : Node
    {
        /// <summary>
        /// Fields are assigned once in InitializeComponent and are non-null after the constructor
        /// returns.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by BfSearch from the root. All later lookups search beneath this node, so it
        /// anchors the whole view, and its own state machine receives the Modes_ events.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Only its state machine is used here. The soundsStates_ methods send it seven event
        /// names, each made of a play_ or stop_ prefix and a coins, coins_dis, ghost or btn part.
        /// </summary>
        protected Node _soundsStates;
        /// <summary>
        /// Declared and resolved before _item_0. Lookups, click hookups and detaches all follow
        /// this declaration order, not the numeric index.
        /// </summary>
        protected ButtonNode _item_1;
        /// <summary>
        /// This label sits under item_1 in the scene, so hiding or moving the button also affects
        /// the label.
        /// </summary>
        protected BitmapTextNode _item_1coinsText;
        /// <summary>
        /// The lowest-numbered item, even though it is the second one resolved. Each button has its
        /// own state machine, which the item_0_ senders target.
        /// </summary>
        protected ButtonNode _item_0;
        /// <summary>
        /// Found by searching under _item_0 only, so it cannot be mistaken for any of the nine
        /// other labels that share the name coinsText.
        /// </summary>
        protected BitmapTextNode _item_0coinsText;
        /// <summary>
        /// Items 2 to 9 repeat the same pattern: the button is searched under Modes by its exact
        /// name item_N, and its label is searched under that button.
        /// </summary>
        protected ButtonNode _item_2;
        protected BitmapTextNode _item_2coinsText;
        protected ButtonNode _item_3;
        protected BitmapTextNode _item_3coinsText;
        protected ButtonNode _item_4;
        protected BitmapTextNode _item_4coinsText;
        protected ButtonNode _item_5;
        protected BitmapTextNode _item_5coinsText;
        protected ButtonNode _item_6;
        protected BitmapTextNode _item_6coinsText;
        protected ButtonNode _item_7;
        protected BitmapTextNode _item_7coinsText;
        protected ButtonNode _item_8;
        protected BitmapTextNode _item_8coinsText;
        protected ButtonNode _item_9;
        /// <summary>
        /// The last label resolved. A scene with only nine item buttons would already have failed
        /// at the item_9 lookup before reaching this one.
        /// </summary>
        protected BitmapTextNode _item_9coinsText;

        /// <summary>
        /// Found under Modes in the scene, but the ghost has its own state machine driven by the
        /// ghost_ methods.
        /// </summary>
        protected Node _ghost;

        /// <summary>
        /// Returns the same root that was passed to the constructor, which is also this view's
        /// child, so callers can search the scene from it directly.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// The property has no setter, but the backing field is protected and not readonly, so a
        /// derived class could reassign it after construction.
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Exposed so callers can reach the sound node directly; the soundsStates_ methods cover
        /// only the seven event names they hard-code.
        /// </summary>
        public Node SoundsStates { get { return _soundsStates; } }
        /// <summary>
        /// Read-only accessors for the resolved parts. Only the reference is fixed, so callers can
        /// still call members on the button or label node itself.
        /// </summary>
        public ButtonNode Item_1 { get { return _item_1; } }
        public BitmapTextNode Item_1coinsText { get { return _item_1coinsText; } }
        public ButtonNode Item_0 { get { return _item_0; } }
        public BitmapTextNode Item_0coinsText { get { return _item_0coinsText; } }
        public ButtonNode Item_2 { get { return _item_2; } }
        public BitmapTextNode Item_2coinsText { get { return _item_2coinsText; } }
        public ButtonNode Item_3 { get { return _item_3; } }
        public BitmapTextNode Item_3coinsText { get { return _item_3coinsText; } }
        public ButtonNode Item_4 { get { return _item_4; } }
        public BitmapTextNode Item_4coinsText { get { return _item_4coinsText; } }
        public ButtonNode Item_5 { get { return _item_5; } }
        public BitmapTextNode Item_5coinsText { get { return _item_5coinsText; } }
        public ButtonNode Item_6 { get { return _item_6; } }
        public BitmapTextNode Item_6coinsText { get { return _item_6coinsText; } }
        public ButtonNode Item_7 { get { return _item_7; } }
        public BitmapTextNode Item_7coinsText { get { return _item_7coinsText; } }
        public ButtonNode Item_8 { get { return _item_8; } }
        public BitmapTextNode Item_8coinsText { get { return _item_8coinsText; } }
        public ButtonNode Item_9 { get { return _item_9; } }
        public BitmapTextNode Item_9coinsText { get { return _item_9coinsText; } }

        /// <summary>
        /// The ghost node returned here is the same one the ghost_ methods send events to.
        /// </summary>
        public Node Ghost { get { return _ghost; } }



        /// <summary>
        /// Raised once per Clicked from the matching button. The events carry no item index, so a
        /// subscriber tells items apart only by which event it attached to.
        /// </summary>
        public event Action item_1Clicked;
        /// <summary>
        /// A field-like event. Its handler checks it for null before invoking it, so a click with
        /// no subscribers only writes a log entry.
        /// </summary>
        public event Action item_0Clicked;
        public event Action item_2Clicked;
        public event Action item_3Clicked;
        public event Action item_4Clicked;
        public event Action item_5Clicked;
        public event Action item_6Clicked;
        public event Action item_7Clicked;
        public event Action item_8Clicked;
        /// <summary>
        /// The last of the ten events. item_1Clicked is declared first, matching the field order,
        /// even though the names run from 0 to 9.
        /// </summary>
        public event Action item_9Clicked;

        /// <summary>
        /// The logger name is a fixed string, so renaming the class does not change the log
        /// category.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMiniGame_1MiniGameViewBase");

        /// <summary>
        /// Copies the root's bounds, adopts the root as a child and then resolves named nodes. A
        /// scene missing any expected node makes this constructor throw ViewVerificationException,
        /// so a half-built view is never returned.
        /// </summary>
        public HalloweenHlMiniGame_1MiniGameViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Logged right after the base constructor, so a failing lookup still leaves a
            // Constructor entry in the log before the exception.
            Log.Trace("Constructor");

            // Bounds are taken before AddChild so this wrapper covers the same area as the scene
            // it hosts.
            BoundingRect = root.BoundingRect;
            // The root is adopted before the lookups, so InitializeComponent searches nodes that
            // are already in this view's subtree.
            AddChild(root);
            // Must stay the final step. It reads the root that was just adopted, and every
            // accessor, sender and click handler depends on the fields it assigns.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds tracing; initialization logic stays in the base Node.
        /// </summary>
        protected override void OnInitialize()
        {
            // The trace is written before the base call, so it comes before anything the base
            // initialization logs or does.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// The teardown mirror of OnInitialize: it logs, then defers to the base. It does not
        /// detach the click handlers; Dispose does that.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up every required node by name and fails fast with ViewVerificationException if
        /// any is missing. Modes is searched from the root, and every other node is searched only
        /// under Modes. Each coinsText label is searched under its own item button, because all ten
        /// labels share the name "coinsText" and a search from Modes could return another item's
        /// label. Click handlers are attached only after every lookup succeeds, so a missing node
        /// leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");


            _soundsStates = _modes.BfSearch<Node>("soundsStates");
            if (_soundsStates == null)
                throw new ViewVerificationException("Can not find field _soundsStates");


            _item_1 = _modes.BfSearch<ButtonNode>("item_1");
            if (_item_1 == null)
                throw new ViewVerificationException("Can not find field _item_1");


            _item_1coinsText = _item_1.BfSearch<BitmapTextNode>("coinsText");
            if (_item_1coinsText == null)
                throw new ViewVerificationException("Can not find field _item_1coinsText");


            _item_0 = _modes.BfSearch<ButtonNode>("item_0");
            if (_item_0 == null)
                throw new ViewVerificationException("Can not find field _item_0");


            _item_0coinsText = _item_0.BfSearch<BitmapTextNode>("coinsText");
            if (_item_0coinsText == null)
                throw new ViewVerificationException("Can not find field _item_0coinsText");


            _item_2 = _modes.BfSearch<ButtonNode>("item_2");
            if (_item_2 == null)
                throw new ViewVerificationException("Can not find field _item_2");


            _item_2coinsText = _item_2.BfSearch<BitmapTextNode>("coinsText");
            if (_item_2coinsText == null)
                throw new ViewVerificationException("Can not find field _item_2coinsText");


            _item_3 = _modes.BfSearch<ButtonNode>("item_3");
            if (_item_3 == null)
                throw new ViewVerificationException("Can not find field _item_3");


            _item_3coinsText = _item_3.BfSearch<BitmapTextNode>("coinsText");
            if (_item_3coinsText == null)
                throw new ViewVerificationException("Can not find field _item_3coinsText");


            _item_4 = _modes.BfSearch<ButtonNode>("item_4");
            if (_item_4 == null)
                throw new ViewVerificationException("Can not find field _item_4");


            _item_4coinsText = _item_4.BfSearch<BitmapTextNode>("coinsText");
            if (_item_4coinsText == null)
                throw new ViewVerificationException("Can not find field _item_4coinsText");


            _item_5 = _modes.BfSearch<ButtonNode>("item_5");
            if (_item_5 == null)
                throw new ViewVerificationException("Can not find field _item_5");


            _item_5coinsText = _item_5.BfSearch<BitmapTextNode>("coinsText");
            if (_item_5coinsText == null)
                throw new ViewVerificationException("Can not find field _item_5coinsText");


            _item_6 = _modes.BfSearch<ButtonNode>("item_6");
            if (_item_6 == null)
                throw new ViewVerificationException("Can not find field _item_6");


            _item_6coinsText = _item_6.BfSearch<BitmapTextNode>("coinsText");
            if (_item_6coinsText == null)
                throw new ViewVerificationException("Can not find field _item_6coinsText");


            _item_7 = _modes.BfSearch<ButtonNode>("item_7");
            if (_item_7 == null)
                throw new ViewVerificationException("Can not find field _item_7");


            _item_7coinsText = _item_7.BfSearch<BitmapTextNode>("coinsText");
            if (_item_7coinsText == null)
                throw new ViewVerificationException("Can not find field _item_7coinsText");


            _item_8 = _modes.BfSearch<ButtonNode>("item_8");
            if (_item_8 == null)
                throw new ViewVerificationException("Can not find field _item_8");


            _item_8coinsText = _item_8.BfSearch<BitmapTextNode>("coinsText");
            if (_item_8coinsText == null)
                throw new ViewVerificationException("Can not find field _item_8coinsText");


            _item_9 = _modes.BfSearch<ButtonNode>("item_9");
            if (_item_9 == null)
                throw new ViewVerificationException("Can not find field _item_9");


            _item_9coinsText = _item_9.BfSearch<BitmapTextNode>("coinsText");
            if (_item_9coinsText == null)
                throw new ViewVerificationException("Can not find field _item_9coinsText");


            _ghost = _modes.BfSearch<Node>("ghost");
            if (_ghost == null)
                throw new ViewVerificationException("Can not find field _ghost");


            _item_1.Clicked += Onitem_1Clicked;
            _item_0.Clicked += Onitem_0Clicked;
            _item_2.Clicked += Onitem_2Clicked;
            _item_3.Clicked += Onitem_3Clicked;
            _item_4.Clicked += Onitem_4Clicked;
            _item_5.Clicked += Onitem_5Clicked;
            _item_6.Clicked += Onitem_6Clicked;
            _item_7.Clicked += Onitem_7Clicked;
            _item_8.Clicked += Onitem_8Clicked;
            _item_9.Clicked += Onitem_9Clicked;
        }

      /// <summary>
      /// Queues the "hide" event for the Modes state machine on the game thread and returns without
      /// waiting for it to run. Calls made from one thread reach the state machine in call order
      /// only as far as MarshalAsync keeps queue order.
      /// </summary>
      public void Modes_hide()
        {
            // Written on the calling thread at queue time, so this log entry can appear before the
            // event actually reaches the state machine.
            Log.Info("Sending event Modes hide");
            // The lambda captures this and reads _modes only when it runs, not when it is queued.
            // Each call builds a new ParamEvent<string> with the payload hide.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });

        }

        /// <summary>
        /// With marshal true this blocks until the game thread has sent the event. With marshal
        /// false the event is sent on the calling thread with no logging, so the caller must
        /// already be on the game thread.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a caller that passes no argument gets the blocking
            // path.
            if (marshal)
            {
                // Only the marshalled branch logs. A direct send leaves no Info entry, so log
                // traces can miss events that were really sent.
                Log.Info("Sending event Modes hide");
                // If the caller is already the game thread, whether Marshal runs the lambda inline
                // or waits for itself depends on ContextMarshaller; this class does not check
                // which thread it is on.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });

            }
            else
            {
                // Direct send with no marshalling, valid only when the caller is already on the
                // game thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
      /// <summary>
      /// Queues "show" for Modes without waiting; see Modes_hide_Sync for the blocking and direct
      /// variants.
      /// </summary>
      public void Modes_show()
        {
            // The log text uses the node label Modes and the event name, matching the other
            // senders so log lines can be searched by node and event.
            Log.Info("Sending event Modes show");
            // Queued like Modes_hide. Calling Modes_hide and then Modes_show from one thread
            // reaches the state machine in that order only if MarshalAsync keeps queue order.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });

        }

        /// <summary>
        /// The same two branches as Modes_hide_Sync, with show as the payload. Mixing this with the
        /// queued variants leaves the order the state machine sees up to how ContextMarshaller
        /// orders queued and blocking work.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // With marshal true this thread waits for the send; with false the event is sent
            // immediately on the current thread.
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                // The blocking form of show, for callers that must know the event has been sent
                // before they continue.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });

            }
            else
            {
                // The direct send needs _modes to be non-null, which the constructor guarantees.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
      /// <summary>
      /// Queues "empty" for Modes without waiting for it to run.
      /// </summary>
      public void Modes_empty()
        {
            // empty is the third and last Modes event; all three Modes events use this same log
            // format.
            Log.Info("Sending event Modes empty");
            // The string is empty, not an empty payload: a ParamEvent<string> carrying the word
            // empty.
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });

        }

        /// <summary>
        /// The blocking or direct variant of Modes_empty, following the Modes_hide_Sync rules.
        /// </summary>
        public void Modes_empty_Sync(bool marshal = true)
        {
            // Passing false is only valid from code already running on the game thread, as for
            // every _Sync method here.
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                // The lambda has no return value, so any outcome of the state change is not
                // reported back to the caller.
                ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });

            }
            else
            {
                // Direct send with no logging, the same as the direct branches of the other
                // senders.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

      /// <summary>
      /// Sound methods drive the soundsStates node's state machine. The event names must match
      /// states defined in the scene, or the send has no visible effect that this code checks.
      /// </summary>
      public void soundsStates_play_coins_dis_sound()
        {
            // The sound senders log with the node label soundsStates, which differs from the field
            // name _soundsStates only by the underscore.
            Log.Info("Sending event soundsStates play_coins_dis_sound");
            // Sound events all go to the single _soundsStates machine, unlike item events, which
            // go to each button's own machine.
            ContextMarshaller.MarshalAsync(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_coins_dis_sound")); });

        }

        /// <summary>
        /// Blocking or direct variant of the coin sound event, following the rules described on
        /// Modes_hide_Sync.
        /// </summary>
        public void soundsStates_play_coins_dis_sound_Sync(bool marshal = true)
        {
            // The same marshal switch as Modes_hide_Sync; true blocks on the game thread and false
            // sends inline.
            if (marshal)
            {
                Log.Info("Sending event soundsStates play_coins_dis_sound");
                // Blocking here means the caller continues only after the sound event has been
                // sent; this method does not wait for the sound to finish.
                ContextMarshaller.Marshal(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_coins_dis_sound")); });

            }
            else
            {
                // Inline send of play_coins_dis_sound with no log line.
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_coins_dis_sound"));
            }
        }
      /// <summary>
      /// Queues play_coins_sound. A matching stop_coins_sound sender exists, and this class tracks
      /// no playing state, so stop and play can be sent in any order.
      /// </summary>
      public void soundsStates_play_coins_sound()
        {
            // Logged at queue time on the caller's thread.
            Log.Info("Sending event soundsStates play_coins_sound");
            // Each call queues a new event. Calling this twice queues two identical
            // play_coins_sound sends, and what the second one does is decided by the scene's state
            // machine.
            ContextMarshaller.MarshalAsync(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_coins_sound")); });

        }

        /// <summary>
        /// Blocking or direct form of play_coins_sound.
        /// </summary>
        public void soundsStates_play_coins_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates play_coins_sound");
                // Marshalled send of play_coins_sound; returns after the game thread has run it.
                ContextMarshaller.Marshal(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_coins_sound")); });

            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_coins_sound"));
            }
        }
      /// <summary>
      /// Queues stop_coins_sound, the counterpart of play_coins_sound.
      /// </summary>
      public void soundsStates_stop_coins_sound()
        {
            Log.Info("Sending event soundsStates stop_coins_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_coins_sound")); });

        }

        /// <summary>
        /// Blocking or direct form of stop_coins_sound.
        /// </summary>
        public void soundsStates_stop_coins_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates stop_coins_sound");
                ContextMarshaller.Marshal(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_coins_sound")); });

            }
            else
            {
                // Direct send of stop_coins_sound from a caller already on the game thread.
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_coins_sound"));
            }
        }
      /// <summary>
      /// Queues play_ghost_sound on the sound machine. It does not show the ghost; ghost_show_ghost
      /// does that on a separate node.
      /// </summary>
      public void soundsStates_play_ghost_sound()
        {
            Log.Info("Sending event soundsStates play_ghost_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_ghost_sound")); });

        }

        /// <summary>
        /// Blocking or direct form of play_ghost_sound.
        /// </summary>
        public void soundsStates_play_ghost_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates play_ghost_sound");
                ContextMarshaller.Marshal(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_ghost_sound")); });

            }
            else
            {
                // Inline send with no log, the same as every other direct branch.
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_ghost_sound"));
            }
        }
      /// <summary>
      /// Queues stop_ghost_sound, the counterpart of play_ghost_sound.
      /// </summary>
      public void soundsStates_stop_ghost_sound()
        {
            Log.Info("Sending event soundsStates stop_ghost_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_ghost_sound")); });

        }

        /// <summary>
        /// Blocking or direct form of stop_ghost_sound.
        /// </summary>
        public void soundsStates_stop_ghost_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates stop_ghost_sound");
                ContextMarshaller.Marshal(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_ghost_sound")); });

            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_ghost_sound"));
            }
        }
      /// <summary>
      /// Queues play_btn_sound. Clicks do not send it; the Onitem handlers only log and raise
      /// events, so a subscriber must request button sounds explicitly.
      /// </summary>
      public void soundsStates_play_btn_sound()
        {
            Log.Info("Sending event soundsStates play_btn_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_btn_sound")); });

        }

        /// <summary>
        /// Blocking or direct form of play_btn_sound.
        /// </summary>
        public void soundsStates_play_btn_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates play_btn_sound");
                ContextMarshaller.Marshal(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_btn_sound")); });

            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_btn_sound"));
            }
        }
      /// <summary>
      /// Queues stop_btn_sound, the last of the seven sound events.
      /// </summary>
      public void soundsStates_stop_btn_sound()
        {
            Log.Info("Sending event soundsStates stop_btn_sound");
            ContextMarshaller.MarshalAsync(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_btn_sound")); });

        }

        /// <summary>
        /// Blocking or direct form of stop_btn_sound.
        /// </summary>
        public void soundsStates_stop_btn_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates stop_btn_sound");
                ContextMarshaller.Marshal(Game, () => { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_btn_sound")); });

            }
            else
            {
                // Direct send; _soundsStates is guaranteed non-null once the constructor has
                // returned.
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_btn_sound"));
            }
        }

      /// <summary>
      /// Each item has dis, pick, pick_static, pick_stop and up events. All ten items follow the
      /// same pattern: the plain method queues the event asynchronously, and the _Sync method
      /// either blocks on the game thread or sends directly.
      /// </summary>
      public void item_1_dis()
        {
            // The log names item_1 explicitly because the event string sent is only dis, with no
            // item index.
            Log.Info("Sending event item_1 dis");
            // The payload is just dis. The index lives only in which field is used, so each
            // button's own machine receives the same string without clashing with the others.
            ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        /// <summary>
        /// Blocking or direct send of "dis" to item_1, following the rules described on
        /// Modes_hide_Sync.
        /// </summary>
        public void item_1_dis_Sync(bool marshal = true)
        {
            // Ten items times five events times two variants gives one hundred item senders, all
            // with this branch shape.
            if (marshal)
            {
                Log.Info("Sending event item_1 dis");
                // Blocking send of dis to item_1's machine.
                ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                // Direct send to _item_1 only; the other nine buttons are unaffected.
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_1. Calling item_1_pick and then item_1_pick_stop from one thread
      /// queues two separate sends, pick first.
      /// </summary>
      public void item_1_pick()
        {
            Log.Info("Sending event item_1 pick");
            // Captures this, so _item_1 is read when the lambda runs on the game thread.
            ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        /// <summary>
        /// Blocking or direct form of item_1_pick.
        /// </summary>
        public void item_1_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 pick");
                ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      /// <summary>
      /// pick_static is a separate event name from pick; the scene's machine, not this code,
      /// decides how the two differ.
      /// </summary>
      public void item_1_pick_static()
        {
            Log.Info("Sending event item_1 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        /// <summary>
        /// Blocking or direct form of item_1_pick_static.
        /// </summary>
        public void item_1_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      /// <summary>
      /// Queues pick_stop for item_1.
      /// </summary>
      public void item_1_pick_stop()
        {
            Log.Info("Sending event item_1 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        /// <summary>
        /// Blocking or direct form of item_1_pick_stop.
        /// </summary>
        public void item_1_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up, the fifth and last item event for item_1.
      /// </summary>
      public void item_1_up()
        {
            Log.Info("Sending event item_1 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        /// <summary>
        /// Blocking or direct form of item_1_up.
        /// </summary>
        public void item_1_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 up");
                ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_0 gets the same five events as item_1. The dis string here goes only to _item_0's
      /// machine.
      /// </summary>
      public void item_0_dis()
        {
            Log.Info("Sending event item_0 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        /// <summary>
        /// Blocking or direct form of item_0_dis.
        /// </summary>
        public void item_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 dis");
                ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_0.
      /// </summary>
      public void item_0_pick()
        {
            Log.Info("Sending event item_0 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        /// <summary>
        /// Blocking or direct form of item_0_pick.
        /// </summary>
        public void item_0_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 pick");
                ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      /// <summary>
      /// Queues pick_static for item_0.
      /// </summary>
      public void item_0_pick_static()
        {
            Log.Info("Sending event item_0 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_0_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      /// <summary>
      /// Queues pick_stop for item_0.
      /// </summary>
      public void item_0_pick_stop()
        {
            Log.Info("Sending event item_0 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_0_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_0.
      /// </summary>
      public void item_0_up()
        {
            Log.Info("Sending event item_0 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_0_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 up");
                ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_2 senders begin here. They differ from item_0's only in the field read inside each
      /// lambda and the log text.
      /// </summary>
      public void item_2_dis()
        {
            Log.Info("Sending event item_2 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_2_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 dis");
                ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Worked trace: item_2_pick logs "Sending event item_2 pick", queues a lambda, and later the
      /// game thread sends ParamEvent&lt;string&gt;("pick") to _item_2's machine.
      /// </summary>
      public void item_2_pick()
        {
            Log.Info("Sending event item_2 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        /// <summary>
        /// Blocking or direct form of item_2_pick.
        /// </summary>
        public void item_2_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 pick");
                ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_2_pick_static()
        {
            Log.Info("Sending event item_2 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_2_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_2_pick_stop()
        {
            Log.Info("Sending event item_2 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_2_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_2.
      /// </summary>
      public void item_2_up()
        {
            Log.Info("Sending event item_2 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_2_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 up");
                ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_2.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_3 senders follow the same five-event pattern.
      /// </summary>
      public void item_3_dis()
        {
            Log.Info("Sending event item_3 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_3_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 dis");
                ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_3.
      /// </summary>
      public void item_3_pick()
        {
            Log.Info("Sending event item_3 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        public void item_3_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 pick");
                ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_3_pick_static()
        {
            Log.Info("Sending event item_3 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_3_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_3_pick_stop()
        {
            Log.Info("Sending event item_3 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_3_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_3.
      /// </summary>
      public void item_3_up()
        {
            Log.Info("Sending event item_3 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_3_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 up");
                ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_3.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_4 senders follow the same five-event pattern.
      /// </summary>
      public void item_4_dis()
        {
            Log.Info("Sending event item_4 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_4_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4 dis");
                ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_4.
      /// </summary>
      public void item_4_pick()
        {
            Log.Info("Sending event item_4 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        /// <summary>
        /// Passing false sends pick to _item_4 inline and skips the log line.
        /// </summary>
        public void item_4_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4 pick");
                ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_4_pick_static()
        {
            Log.Info("Sending event item_4 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_4_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_4_pick_stop()
        {
            Log.Info("Sending event item_4 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_4_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_4.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_4.
      /// </summary>
      public void item_4_up()
        {
            Log.Info("Sending event item_4 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_4_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4 up");
                ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_5 senders follow the same five-event pattern.
      /// </summary>
      public void item_5_dis()
        {
            Log.Info("Sending event item_5 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_5_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_5 dis");
                ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_5.
      /// </summary>
      public void item_5_pick()
        {
            Log.Info("Sending event item_5 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        public void item_5_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_5 pick");
                ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_5_pick_static()
        {
            Log.Info("Sending event item_5 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_5_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_5 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_5_pick_stop()
        {
            Log.Info("Sending event item_5 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_5_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_5 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_5.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_5.
      /// </summary>
      public void item_5_up()
        {
            Log.Info("Sending event item_5 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_5_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_5 up");
                ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_5.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_6 senders follow the same five-event pattern.
      /// </summary>
      public void item_6_dis()
        {
            Log.Info("Sending event item_6 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_6_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_6 dis");
                ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_6.
      /// </summary>
      public void item_6_pick()
        {
            Log.Info("Sending event item_6 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        public void item_6_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_6 pick");
                ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_6_pick_static()
        {
            Log.Info("Sending event item_6 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_6_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_6 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_6_pick_stop()
        {
            Log.Info("Sending event item_6 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_6_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_6 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_6.
      /// </summary>
      public void item_6_up()
        {
            Log.Info("Sending event item_6 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_6_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_6 up");
                ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_6.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_7 senders follow the same five-event pattern.
      /// </summary>
      public void item_7_dis()
        {
            Log.Info("Sending event item_7 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_7_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_7 dis");
                ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_7.
      /// </summary>
      public void item_7_pick()
        {
            Log.Info("Sending event item_7 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        public void item_7_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_7 pick");
                ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_7_pick_static()
        {
            Log.Info("Sending event item_7 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_7_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_7 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_7_pick_stop()
        {
            Log.Info("Sending event item_7 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_7_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_7 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_7.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_7.
      /// </summary>
      public void item_7_up()
        {
            Log.Info("Sending event item_7 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_7_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_7 up");
                ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_7.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_8 senders follow the same five-event pattern.
      /// </summary>
      public void item_8_dis()
        {
            Log.Info("Sending event item_8 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_8_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_8 dis");
                ContextMarshaller.Marshal(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_8.
      /// </summary>
      public void item_8_pick()
        {
            Log.Info("Sending event item_8 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        public void item_8_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_8 pick");
                ContextMarshaller.Marshal(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_8_pick_static()
        {
            Log.Info("Sending event item_8 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_8_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_8 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_8_pick_stop()
        {
            Log.Info("Sending event item_8 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_8_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_8 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_8.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_8.
      /// </summary>
      public void item_8_up()
        {
            Log.Info("Sending event item_8 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        public void item_8_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_8 up");
                ContextMarshaller.Marshal(Game, () => { _item_8.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_8.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
      /// <summary>
      /// item_9 senders start here; item_9 is the highest index and the last item resolved in
      /// InitializeComponent.
      /// </summary>
      public void item_9_dis()
        {
            Log.Info("Sending event item_9 dis");
            ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

        }

        public void item_9_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_9 dis");
                ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("dis")); });

            }
            else
            {
                _item_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
      /// <summary>
      /// Queues pick for item_9.
      /// </summary>
      public void item_9_pick()
        {
            Log.Info("Sending event item_9 pick");
            ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

        }

        public void item_9_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_9 pick");
                ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick")); });

            }
            else
            {
                _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }
      public void item_9_pick_static()
        {
            Log.Info("Sending event item_9 pick_static");
            ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

        }

        public void item_9_pick_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_9 pick_static");
                ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick_static")); });

            }
            else
            {
                _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick_static"));
            }
        }
      public void item_9_pick_stop()
        {
            Log.Info("Sending event item_9 pick_stop");
            ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

        }

        public void item_9_pick_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_9 pick_stop");
                ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick_stop")); });

            }
            else
            {
                _item_9.StateMachine.SendEvent(new ParamEvent<string>("pick_stop"));
            }
        }
      /// <summary>
      /// Queues up for item_9, the last item sender pair.
      /// </summary>
      public void item_9_up()
        {
            Log.Info("Sending event item_9 up");
            ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("up")); });

        }

        /// <summary>
        /// Blocking or direct form of item_9_up; the same switch on marshal as every other _Sync
        /// method.
        /// </summary>
        public void item_9_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_9 up");
                ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("up")); });

            }
            else
            {
                _item_9.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

      /// <summary>
      /// Ghost events go to the ghost node's own state machine, which is separate from Modes, so
      /// hiding Modes does not send any event to the ghost.
      /// </summary>
      public void ghost_show_ghost()
        {
            // The ghost event names carry a _ghost suffix, such as show_ghost, unlike the bare
            // show sent to Modes.
            Log.Info("Sending event ghost show_ghost");
            // Queued to _ghost's own machine. Combine it with soundsStates_play_ghost_sound if the
            // sound should go with it, since neither sender triggers the other.
            ContextMarshaller.MarshalAsync(Game, () => { _ghost.StateMachine.SendEvent(new ParamEvent<string>("show_ghost")); });

        }

        /// <summary>
        /// Blocking or direct form of ghost_show_ghost.
        /// </summary>
        public void ghost_show_ghost_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ghost show_ghost");
                ContextMarshaller.Marshal(Game, () => { _ghost.StateMachine.SendEvent(new ParamEvent<string>("show_ghost")); });

            }
            else
            {
                _ghost.StateMachine.SendEvent(new ParamEvent<string>("show_ghost"));
            }
        }
      /// <summary>
      /// Queues hide_ghost; it affects only the ghost machine and leaves Modes and the items
      /// untouched.
      /// </summary>
      public void ghost_hide_ghost()
        {
            Log.Info("Sending event ghost hide_ghost");
            ContextMarshaller.MarshalAsync(Game, () => { _ghost.StateMachine.SendEvent(new ParamEvent<string>("hide_ghost")); });

        }

        /// <summary>
        /// Blocking or direct form of ghost_hide_ghost.
        /// </summary>
        public void ghost_hide_ghost_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ghost hide_ghost");
                ContextMarshaller.Marshal(Game, () => { _ghost.StateMachine.SendEvent(new ParamEvent<string>("hide_ghost")); });

            }
            else
            {
                _ghost.StateMachine.SendEvent(new ParamEvent<string>("hide_ghost"));
            }
        }
      /// <summary>
      /// Queues empty_ghost, the ghost's counterpart of the Modes empty event.
      /// </summary>
      public void ghost_empty_ghost()
        {
            Log.Info("Sending event ghost empty_ghost");
            ContextMarshaller.MarshalAsync(Game, () => { _ghost.StateMachine.SendEvent(new ParamEvent<string>("empty_ghost")); });

        }

        /// <summary>
        /// Blocking or direct form of ghost_empty_ghost.
        /// </summary>
        public void ghost_empty_ghost_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ghost empty_ghost");
                ContextMarshaller.Marshal(Game, () => { _ghost.StateMachine.SendEvent(new ParamEvent<string>("empty_ghost")); });

            }
            else
            {
                // The last sender; its direct send has no log line, like the others.
                _ghost.StateMachine.SendEvent(new ParamEvent<string>("empty_ghost"));
            }
        }

        /// <summary>
        /// Runs on whatever thread ButtonNode raises Clicked on. Subscribers to item_1Clicked are
        /// invoked synchronously, and the view sends no state change itself, so any pick animation
        /// must be requested by the subscriber. Derived views can override this to change click
        /// handling.
        /// </summary>
        protected virtual void Onitem_1Clicked()
        {
            // Logged before subscribers run, so the entry is written even if a subscriber throws.
            Log.Info("item_1Clicked");
            // Without subscribers the click is only logged.
            if (item_1Clicked != null) 
            {
				// Subscribers run on this thread in subscription order; an exception from one
				// propagates out of this handler to ButtonNode's Clicked raiser.
				item_1Clicked();
            }
        }
        /// <summary>
        /// Same contract as Onitem_1Clicked, for item_0.
        /// </summary>
        protected virtual void Onitem_0Clicked()
        {
            // The same log-then-raise sequence as Onitem_1Clicked.
            Log.Info("item_0Clicked");
            // The null check skips the call when nothing has subscribed to item_0Clicked.
            if (item_0Clicked != null) 
            {
				item_0Clicked();
            }
        }
        /// <summary>
        /// item_2 through item_9 repeat the item_1 contract with their own event.
        /// </summary>
        protected virtual void Onitem_2Clicked()
        {
            Log.Info("item_2Clicked");
            if (item_2Clicked != null) 
            {
				item_2Clicked();
            }
        }
        protected virtual void Onitem_3Clicked()
        {
            Log.Info("item_3Clicked");
            // As in every handler, the event is read twice, once for the check and once for the
            // call.
            if (item_3Clicked != null) 
            {
				item_3Clicked();
            }
        }
        protected virtual void Onitem_4Clicked()
        {
            Log.Info("item_4Clicked");
            if (item_4Clicked != null) 
            {
				item_4Clicked();
            }
        }
        protected virtual void Onitem_5Clicked()
        {
            Log.Info("item_5Clicked");
            if (item_5Clicked != null) 
            {
				item_5Clicked();
            }
        }
        protected virtual void Onitem_6Clicked()
        {
            Log.Info("item_6Clicked");
            if (item_6Clicked != null) 
            {
				item_6Clicked();
            }
        }
        protected virtual void Onitem_7Clicked()
        {
            Log.Info("item_7Clicked");
            if (item_7Clicked != null) 
            {
				item_7Clicked();
            }
        }
        protected virtual void Onitem_8Clicked()
        {
            Log.Info("item_8Clicked");
            if (item_8Clicked != null) 
            {
				item_8Clicked();
            }
        }
        protected virtual void Onitem_9Clicked()
        {
            Log.Info("item_9Clicked");
            if (item_9Clicked != null) 
            {
				// The last click handler. An override that does not call the base method stops
				// item_9Clicked from being raised.
				item_9Clicked();
            }
        }

        /// <summary>
        /// Each field is null-checked before detaching, because InitializeComponent can throw
        /// partway and leave later fields unassigned. Handlers are detached before base.Dispose
        /// runs, so a button cannot raise into this view while it is being torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Logged whatever the disposing value is; the detaches below also run for both values.
            Log.Trace("Dispose");
            // Detaches follow the attach order in InitializeComponent, item_1 first.
            if (_item_1 != null)_item_1.Clicked -= Onitem_1Clicked;
            if (_item_0 != null)_item_0.Clicked -= Onitem_0Clicked;
            if (_item_2 != null)_item_2.Clicked -= Onitem_2Clicked;
            if (_item_3 != null)_item_3.Clicked -= Onitem_3Clicked;
            if (_item_4 != null)_item_4.Clicked -= Onitem_4Clicked;
            if (_item_5 != null)_item_5.Clicked -= Onitem_5Clicked;
            if (_item_6 != null)_item_6.Clicked -= Onitem_6Clicked;
            if (_item_7 != null)_item_7.Clicked -= Onitem_7Clicked;
            if (_item_8 != null)_item_8.Clicked -= Onitem_8Clicked;
            // An added item must also be detached here; otherwise its button keeps a reference to
            // this view through the delegate.
            if (_item_9 != null)_item_9.Clicked -= Onitem_9Clicked;
            // Called last, with the same disposing flag, so the base tears down a view that has no
            // click handlers left attached.
            base.Dispose(disposing);
        }
    }
}
