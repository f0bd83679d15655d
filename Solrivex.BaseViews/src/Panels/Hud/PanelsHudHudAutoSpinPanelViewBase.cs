/*
 * Wraps a scene subtree as a view for an auto-spin panel. The constructor attaches the given root
 * as a child, copies its bounds, and finds one panel node and six button nodes beneath it by name;
 * construction fails if any of them is absent. Each button's Clicked is routed through an
 * overridable handler to a public parameterless event, so callers subscribe to the view instead of
 * to scene nodes. In the other direction, pairs of methods send fixed string events to the panel's
 * or a button's state machine, either queued with MarshalAsync or, in the _Sync forms, through
 * Marshal or directly on the caller's thread. Dispose unhooks the click handlers before the base
 * node disposes.
 */
using System;

using MetroLog;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Hud
{
    /// <summary>
    /// View base for the auto-spin panel: wraps a scene root, resolves the panel and its six
    /// buttons by name, re-raises their clicks as plain events, and sends named events to their
    /// state machines.
    /// </summary>
    public class PanelsHudHudAutoSpinPanelViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger is shared by every instance of this view. Lifecycle steps log at Trace
        /// level, while sent events and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsHudHudAutoSpinPanelViewBase", null);

        // setup fields
        protected Node _root;
        /// <summary>
        /// Set once by the name lookup during construction. All panel transitions go to this node's
        /// StateMachine, and the six button lookups are scoped to the subtree under it.
        /// </summary>
        protected Node _autoSpinPanel;
        /// <summary>
        /// The button named AutoSpinBtnUnlim. Its click raises AutoSpinBtnUnlimClicked, and its
        /// click-sound events go to its own state machine.
        /// </summary>
        protected ButtonNode _autoSpinBtnUnlim;
        /// <summary>
        /// The numbered buttons 0 to 4 are each matched by their exact scene name under the panel,
        /// such as AutoSpinBtn_0 for this field.
        /// </summary>
        protected ButtonNode _autoSpinBtn_0;
        protected ButtonNode _autoSpinBtn_1;
        protected ButtonNode _autoSpinBtn_2;
        protected ButtonNode _autoSpinBtn_3;
        protected ButtonNode _autoSpinBtn_4;

        /// <summary>
        /// These properties have getters only and return the protected fields. Only this class and
        /// its subclasses can replace the nodes. SceneRoot is the same node that was passed to the
        /// constructor.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node AutoSpinPanel => _autoSpinPanel;
        /// <summary>
        /// Callers can use these node properties to reach a button directly, for example to read
        /// its state, without going through the forwarded events.
        /// </summary>
        public Pulse.Scene.ButtonNode AutoSpinBtnUnlim => _autoSpinBtnUnlim;
        public Pulse.Scene.ButtonNode AutoSpinBtn_0 => _autoSpinBtn_0;
        public Pulse.Scene.ButtonNode AutoSpinBtn_1 => _autoSpinBtn_1;
        public Pulse.Scene.ButtonNode AutoSpinBtn_2 => _autoSpinBtn_2;
        public Pulse.Scene.ButtonNode AutoSpinBtn_3 => _autoSpinBtn_3;
        public Pulse.Scene.ButtonNode AutoSpinBtn_4 => _autoSpinBtn_4;

        // setup events
        public event Action AutoSpinBtnUnlimClicked;
        /// <summary>
        /// Each of these events is raised with no arguments by its matching On...Clicked handler. A
        /// subscriber knows which button was pressed only from the event it attached to.
        /// </summary>
        public event Action AutoSpinBtn_0Clicked;
        public event Action AutoSpinBtn_1Clicked;
        public event Action AutoSpinBtn_2Clicked;
        public event Action AutoSpinBtn_3Clicked;
        public event Action AutoSpinBtn_4Clicked;

        /// <summary>
        /// The root becomes this node's child and lends it its bounds, so the view sits where the
        /// root sat; a null root throws before anything is set up.
        /// </summary>
        public PanelsHudHudAutoSpinPanelViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // By the time this runs, the base constructor has already read root.Game and
            // root.ContentManager, so the view shares the root's game and content manager.
            Log.Trace("Constructor");

            // The bounds are copied before AddChild. The lookups below then search a root that is
            // already this node's child, so every field points into this view's own subtree.
            BoundingRect = root.BoundingRect;
            // The root is attached before the named lookups run. If a lookup throws, the root has
            // already been added under this node.
            AddChild(root);

            // setup init
            InitializeComponent(root);
        }

        /// <summary>
        /// The click handlers are attached in the constructor, not here. Clicks are therefore
        /// forwarded even before this initialization step runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // The base call is kept so that the node's own initialization still happens. This
            // override adds only the trace line.
            base.OnInitialize();
        }

        /// <summary>
        /// This override does not detach click handlers. That happens only in Dispose, so a
        /// deinitialized view that is not yet disposed still forwards clicks.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // The base call is the last step, after the trace line, matching the order used in
            // OnInitialize.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup throws ViewVerificationException as soon as a name is missing, so a
        /// constructed view always has every field set. The buttons are searched only under the
        /// panel, not the whole root.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;

            // find named elements
            _autoSpinPanel = _root.BfSearch<Pulse.Scene.Node>("AutoSpinPanel");
            if (_autoSpinPanel == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinPanel");

            _autoSpinBtnUnlim = _autoSpinPanel.BfSearch<Pulse.Scene.ButtonNode>("AutoSpinBtnUnlim");
            if (_autoSpinBtnUnlim == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtnUnlim");

            _autoSpinBtn_0 = _autoSpinPanel.BfSearch<Pulse.Scene.ButtonNode>("AutoSpinBtn_0");
            if (_autoSpinBtn_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn_0");

            _autoSpinBtn_1 = _autoSpinPanel.BfSearch<Pulse.Scene.ButtonNode>("AutoSpinBtn_1");
            if (_autoSpinBtn_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn_1");

            _autoSpinBtn_2 = _autoSpinPanel.BfSearch<Pulse.Scene.ButtonNode>("AutoSpinBtn_2");
            if (_autoSpinBtn_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn_2");

            _autoSpinBtn_3 = _autoSpinPanel.BfSearch<Pulse.Scene.ButtonNode>("AutoSpinBtn_3");
            if (_autoSpinBtn_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn_3");

            _autoSpinBtn_4 = _autoSpinPanel.BfSearch<Pulse.Scene.ButtonNode>("AutoSpinBtn_4");
            if (_autoSpinBtn_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn_4");

            // setup events
            _autoSpinBtnUnlim.Clicked += OnAutoSpinBtnUnlimClicked;
            _autoSpinBtn_0.Clicked += OnAutoSpinBtn_0Clicked;
            _autoSpinBtn_1.Clicked += OnAutoSpinBtn_1Clicked;
            _autoSpinBtn_2.Clicked += OnAutoSpinBtn_2Clicked;
            _autoSpinBtn_3.Clicked += OnAutoSpinBtn_3Clicked;
            _autoSpinBtn_4.Clicked += OnAutoSpinBtn_4Clicked;
        }

        // transitions
        public void AutoSpinPanel_auto_spin_panel_show()
        {
            // The log line is written on the calling thread before the send is queued. It can
            // therefore appear in the log before the state machine has received the event.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_show");

            // MarshalAsync queues the send onto the game's context and returns at once, so the
            // state change may not have happened when this method returns.
            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show")); });
        }
        /// <summary>
        /// With marshal true the send runs through ContextMarshaller.Marshal on the game's context;
        /// with false it runs on the calling thread and skips the log line, so only pass false when
        /// already on that context.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_show_Sync(bool marshal = true)
        {
            // With the default argument true, a call with no argument takes the marshalled path.
            if (marshal)
            {
                // Only this branch logs, so event sends made with marshal false never appear in
                // the Info log.
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_show");

                // Marshal is used here rather than MarshalAsync so the caller can rely on the
                // event having been sent when the call returns.
                ContextMarshaller.Marshal(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show")); });
            }
            else
            {
                // No log is written on this path, unlike the marshalled branch above.
                _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show"));
            }
        }
        /// <summary>
        /// Same as the show event, with the unlimited variant of the panel's show event.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_show_unlim()
        {
            // Same shape as the plain show method: log first, then queue the send onto the game's
            // context.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_show_unlim");

            // The lambda captures this, so _autoSpinPanel is read when the queued action runs, not
            // at the moment of queuing.
            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show_unlim")); });
        }
        /// <summary>
        /// Follows the same branch rules as the show _Sync method, sending the unlimited show event
        /// instead.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_show_unlim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_show_unlim");

                // Marshal is used here so that the unlimited show event has been sent when the
                // call returns.
                ContextMarshaller.Marshal(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show_unlim")); });
            }
            else
            {
                // Sends directly on the current thread; this is correct only when the caller is
                // already on the game's context.
                _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show_unlim"));
            }
        }
        /// <summary>
        /// Sends the panel's default event, queued like the other transitions.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_default()
        {
            // The event name is fixed in this method; no parameter can change which event the
            // panel receives.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_default");

            // Queued like the other transitions, so a later synchronous call may reach the state
            // machine before this one.
            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_default")); });
        }
        /// <summary>
        /// The _Sync variant for the default event, with the same marshal flag and the same missing
        /// log on the direct path.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_default");

                ContextMarshaller.Marshal(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_default")); });
            }
            else
            {
                // Direct send with no marshalling and no logging.
                _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_default"));
            }
        }
        /// <summary>
        /// Queued hide; the order relative to other queued transitions is left to
        /// ContextMarshaller.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide()
        {
            // Nothing here checks the panel's current state before sending. The state machine
            // alone decides what the hide event does.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide")); });
        }
        /// <summary>
        /// Synchronous hide. With marshal true it returns only after the hide event has been handed
        /// to the panel's state machine.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide");

                ContextMarshaller.Marshal(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide")); });
            }
            else
            {
                // Direct send on the calling thread.
                _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide"));
            }
        }
        /// <summary>
        /// Hide counterpart of the unlimited show event.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide_unlim()
        {
            // Pairs with the unlimited show event; the panel receives it as a separate string from
            // the plain hide.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide_unlim");

            // The send is queued onto the game's context and this method returns without waiting
            // for it.
            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide_unlim")); });
        }
        /// <summary>
        /// Same flag handling as the other _Sync methods.
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide_unlim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide_unlim");

                ContextMarshaller.Marshal(Game, () => { _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide_unlim")); });
            }
            else
            {
                // Direct send on the calling thread.
                _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide_unlim"));
            }
        }
        /// <summary>
        /// Click-sound events go to the button's own state machine, not the panel's; each button
        /// has a play and a default event.
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_play()
        {
            // The target here is _autoSpinBtnUnlim's state machine. The panel's state machine does
            // not receive this event.
            Log.Info("Sending event AutoSpinBtnUnlim click_sound_play");

            // The queued action captures this and reads _autoSpinBtnUnlim when it runs.
            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        /// <summary>
        /// Synchronous form of the unlimited button's play event.
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtnUnlim click_sound_play");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Sends the button's default click-sound event.
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_default()
        {
            // Sends click_sound_default, which is the second member of this button's click-sound
            // pair.
            Log.Info("Sending event AutoSpinBtnUnlim click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        /// <summary>
        /// Synchronous form of the unlimited button's default click-sound event.
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtnUnlim click_sound_default");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// The numbered buttons repeat the unlimited button's pair of click-sound events with the
        /// same event names.
        /// </summary>
        public void AutoSpinBtn_0_click_sound_play()
        {
            Log.Info("Sending event AutoSpinBtn_0 click_sound_play");

            // The event string matches the one sent to the unlimited button; the receiving node
            // alone decides which button reacts.
            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        /// <summary>
        /// Button 0's synchronous play send, using the same marshal flag rules.
        /// </summary>
        public void AutoSpinBtn_0_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_0 click_sound_play");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Button 0's default click-sound event, queued.
        /// </summary>
        public void AutoSpinBtn_0_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_0 click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        /// <summary>
        /// Synchronous default send for button 0.
        /// </summary>
        public void AutoSpinBtn_0_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_0 click_sound_default");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Button 1 follows the same pattern as button 0, with only the target field changed.
        /// </summary>
        public void AutoSpinBtn_1_click_sound_play()
        {
            Log.Info("Sending event AutoSpinBtn_1 click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        /// <summary>
        /// Synchronous play send for button 1.
        /// </summary>
        public void AutoSpinBtn_1_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_1 click_sound_play");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Default click-sound event for button 1, queued.
        /// </summary>
        public void AutoSpinBtn_1_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_1 click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        public void AutoSpinBtn_1_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_1 click_sound_default");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Play event for button 2, queued onto the game's context.
        /// </summary>
        public void AutoSpinBtn_2_click_sound_play()
        {
            Log.Info("Sending event AutoSpinBtn_2 click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        public void AutoSpinBtn_2_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_2 click_sound_play");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Default event for button 2, queued.
        /// </summary>
        public void AutoSpinBtn_2_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_2 click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        public void AutoSpinBtn_2_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_2 click_sound_default");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Play event for button 3, queued.
        /// </summary>
        public void AutoSpinBtn_3_click_sound_play()
        {
            Log.Info("Sending event AutoSpinBtn_3 click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        public void AutoSpinBtn_3_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_3 click_sound_play");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Default event for button 3, queued.
        /// </summary>
        public void AutoSpinBtn_3_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_3 click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        public void AutoSpinBtn_3_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_3 click_sound_default");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Play event for button 4, the last numbered button.
        /// </summary>
        public void AutoSpinBtn_4_click_sound_play()
        {
            Log.Info("Sending event AutoSpinBtn_4 click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }
        public void AutoSpinBtn_4_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_4 click_sound_play");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Default event for button 4, queued.
        /// </summary>
        public void AutoSpinBtn_4_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_4 click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () => { _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }
        /// <summary>
        /// Synchronous default send for button 4, the last of the generated transition methods.
        /// </summary>
        public void AutoSpinBtn_4_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_4 click_sound_default");

                ContextMarshaller.Marshal(Game, () => { _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                // Direct send on the calling thread, without the log line.
                _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        // UI events
        protected virtual void OnAutoSpinBtnUnlimClicked()
        {
            // Runs on whatever context the button raises Clicked on; no marshalling is done here.
            Log.Info("AutoSpinBtnUnlimClicked");

            // The null-conditional call makes a click with no subscribers a no-op.
            AutoSpinBtnUnlimClicked?.Invoke();
        }

        /// <summary>
        /// Subclasses can override these handlers; an override that skips the base call stops the
        /// public event from firing.
        /// </summary>
        protected virtual void OnAutoSpinBtn_0Clicked()
        {
            // The log line is written on every click, even when no one has subscribed to the
            // public event.
            Log.Info("AutoSpinBtn_0Clicked");

            AutoSpinBtn_0Clicked?.Invoke();
        }

        protected virtual void OnAutoSpinBtn_1Clicked()
        {
            // Same pattern for button 1: log the click, then raise the event if it has
            // subscribers.
            Log.Info("AutoSpinBtn_1Clicked");

            AutoSpinBtn_1Clicked?.Invoke();
        }

        protected virtual void OnAutoSpinBtn_2Clicked()
        {
            // Same pattern for button 2.
            Log.Info("AutoSpinBtn_2Clicked");

            AutoSpinBtn_2Clicked?.Invoke();
        }

        protected virtual void OnAutoSpinBtn_3Clicked()
        {
            // Same pattern for button 3.
            Log.Info("AutoSpinBtn_3Clicked");

            AutoSpinBtn_3Clicked?.Invoke();
        }

        protected virtual void OnAutoSpinBtn_4Clicked()
        {
            // Same pattern for button 4.
            Log.Info("AutoSpinBtn_4Clicked");

            AutoSpinBtn_4Clicked?.Invoke();
        }



        /// <summary>
        /// Handlers are detached so the buttons keep no reference to this view after disposal. The
        /// null checks cover a view whose setup threw partway, leaving later fields unset.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The Trace line is written whichever value disposing has.
            Log.Trace("Dispose");

            // The handlers are removed on both the disposing and the non-disposing path, because
            // the disposing flag is never checked before these lines.
            if (_autoSpinBtnUnlim != null) _autoSpinBtnUnlim.Clicked -= OnAutoSpinBtnUnlimClicked;
            if (_autoSpinBtn_0 != null) _autoSpinBtn_0.Clicked -= OnAutoSpinBtn_0Clicked;
            if (_autoSpinBtn_1 != null) _autoSpinBtn_1.Clicked -= OnAutoSpinBtn_1Clicked;
            if (_autoSpinBtn_2 != null) _autoSpinBtn_2.Clicked -= OnAutoSpinBtn_2Clicked;
            if (_autoSpinBtn_3 != null) _autoSpinBtn_3.Clicked -= OnAutoSpinBtn_3Clicked;
            // Each handler is removed from the same button field it was added to in the
            // constructor, so every subscription made there is undone here.
            if (_autoSpinBtn_4 != null) _autoSpinBtn_4.Clicked -= OnAutoSpinBtn_4Clicked;

            // The base dispose runs last, after the handlers are removed from the child buttons.
            base.Dispose(disposing);
        }
    }
}
