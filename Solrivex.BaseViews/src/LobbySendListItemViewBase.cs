/*
 * Wraps a list row of a scene subtree as a view exposing a sound node, two text nodes, a select
 * checkbox and an avatar node. The constructor attaches the root as a child, copies its bounds and
 * resolves all five nodes by name, so a row whose subtree lacks any of them throws
 * ViewVerificationException. Callers drive the sound node and the checkbox by sending string
 * events to their state machines, either through ContextMarshaller or directly. Only the
 * checkbox's clicks are wired up: they are re-raised as SelectChbClicked, and Dispose detaches
 * that handler.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using MetroLog;
using System;
using Solrivex.Common.View;


namespace Solrivex.BaseViews
{
    public class LobbySendListItemViewBase : Node
    {
        protected Node _root;
        protected Node _sound;
        /// <summary>
        /// NameText_1 and NameText_0 are only located and exposed here; this class never writes
        /// text to them.
        /// </summary>
        protected TtfTextNode _nameText_1;
        protected TtfTextNode _nameText_0;
        protected CheckBoxNode _selectChb;
        /// <summary>
        /// UserAva is found and exposed but no event method in this class targets it.
        /// </summary>
        protected Node _userAva;

        public Node SceneRoot { get => _root; }
        public Node Sound { get => _sound; }
        public TtfTextNode NameText_1 { get => _nameText_1; }
        public TtfTextNode NameText_0 { get => _nameText_0; }
        public CheckBoxNode SelectChb { get => _selectChb; }
        public Node UserAva { get => _userAva; }

        public event Action SelectChbClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LobbySendListItemViewBase>();

        /// <summary>
        /// Game and ContentManager come from root, so root must not be null; BoundingRect is copied
        /// so the row occupies the area of its subtree.
        /// </summary>
        public LobbySendListItemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so on a failed lookup root is already attached when the
            // exception propagates.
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
        /// Lookups run in order sound, NameText_1, NameText_0, SelectChb, UserAva; the first one
        /// missing throws, so later nodes are never searched. Because the Clicked handler is added
        /// last, a failure leaves no subscription on the checkbox.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _sound = _root.BfSearch<Node>("sound");
            if (_sound == null)
                throw new ViewVerificationException("Can not find field _sound");
            _nameText_1 = _root.BfSearch<TtfTextNode>("NameText_1");
            if (_nameText_1 == null)
                throw new ViewVerificationException("Can not find field _nameText_1");
            _nameText_0 = _root.BfSearch<TtfTextNode>("NameText_0");
            if (_nameText_0 == null)
                throw new ViewVerificationException("Can not find field _nameText_0");
            _selectChb = _root.BfSearch<CheckBoxNode>("SelectChb");
            if (_selectChb == null)
                throw new ViewVerificationException("Can not find field _selectChb");
            _userAva = _root.BfSearch<Node>("UserAva");
            if (_userAva == null)
                throw new ViewVerificationException("Can not find field _userAva");
            _selectChb.Clicked += OnSelectChbClicked;
        }

        /// <summary>
        /// Sends "sound" to the sound node's state machine inside the lambda given to
        /// ContextMarshaller.MarshalAsync with Game.
        /// </summary>
        public void sound_sound()
        {
            Log.Info("Sending event sound sound");
            ContextMarshaller.MarshalAsync(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("sound")));
        }

        /// <summary>
        /// marshal true routes through ContextMarshaller.Marshal and logs; marshal false calls the
        /// state machine directly on the calling thread without logging.
        /// </summary>
        public void sound_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sound sound");
                ContextMarshaller.Marshal(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("sound")));
            }
            else
            {
                _sound.StateMachine.SendEvent(new ParamEvent<string>("sound"));
            }
        }

        /// <summary>
        /// Same path as sound_sound but with the event string "empty".
        /// </summary>
        public void sound_empty()
        {
            Log.Info("Sending event sound empty");
            ContextMarshaller.MarshalAsync(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void sound_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sound empty");
                ContextMarshaller.Marshal(Game, () => _sound.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _sound.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The SelectChb methods follow the sound pattern and target the checkbox's state machine,
        /// here with "dis".
        /// </summary>
        public void SelectChb_dis()
        {
            Log.Info("Sending event SelectChb dis");
            ContextMarshaller.MarshalAsync(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void SelectChb_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SelectChb dis");
                ContextMarshaller.Marshal(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _selectChb.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void SelectChb_up()
        {
            Log.Info("Sending event SelectChb up");
            ContextMarshaller.MarshalAsync(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void SelectChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SelectChb up");
                ContextMarshaller.Marshal(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _selectChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// "click_sound_play" and "click_sound_default" go to the checkbox state machine, not to
        /// the separate sound node.
        /// </summary>
        public void SelectChb_click_sound_play()
        {
            Log.Info("Sending event SelectChb click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void SelectChb_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SelectChb click_sound_play");
                ContextMarshaller.Marshal(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _selectChb.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void SelectChb_click_sound_default()
        {
            Log.Info("Sending event SelectChb click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void SelectChb_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SelectChb click_sound_default");
                ContextMarshaller.Marshal(Game, () => _selectChb.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _selectChb.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }


        /// <summary>
        /// Virtual so subclasses can handle selection clicks; the base logs and then invokes
        /// SelectChbClicked only when it has handlers.
        /// </summary>
        protected virtual void OnSelectChbClicked()
        {
            Log.Info("SelectChbClicked");
            if (SelectChbClicked != null)
            {
                SelectChbClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Only SelectChb was subscribed in InitializeComponent, so it is the only handler
            // removed; the null check covers a field that was never assigned.
            if (_selectChb != null) _selectChb.Clicked -= OnSelectChbClicked;
            base.Dispose(disposing);
        }
    }
}
