/*
 * Wraps a loaded popup scene subtree in a Node, resolves its named child nodes once during
 * construction, and exposes them to callers. The constructor adopts the given root, then
 * InitializeComponent finds "modes" and, under it, two buttons, a check box and a text node, and
 * attaches click handlers to the three clickable ones. Callers drive the popup by methods that
 * send fixed string events to a node's StateMachine, and listen through three public events that
 * the protected virtual On… methods raise from those clicks. Dispose detaches the handlers that
 * construction attached.
 */
using MetroLog;
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Events;
using Pulse.Content;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Base view for a completing-race popup; subclasses reach the resolved nodes through the
    /// protected fields and can override the On… click hooks.
    /// </summary>
    public class FantasticRacePopupsCompletingRaceViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance; lifecycle steps log at Trace and event
        /// traffic at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FantasticRacePopupsCompletingRaceViewBase>();
        #region Scene Nodes
        /// <summary>
        /// All six node fields are set once in InitializeComponent and are non-null after
        /// construction succeeds, because any failed lookup throws before the constructor returns.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected CheckBoxNode _shareChb;
        protected BitmapTextNode _prizeTxt;
        /// <summary>
        /// Read-only views of the node fields, so outside code can read the text node or the check
        /// box without being able to replace them.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
        #endregion
        
        #region Node Events
        /// <summary>
        /// Raised only by the matching On… method when the node's Clicked fires; the names keep
        /// their mixed casing as declared.
        /// </summary>
        public event System.Action closeBtnClicked;
        public event System.Action okBtnClicked;
        public event System.Action ShareChbClicked;
        #endregion
        
        /// <summary>
        /// root must not be null, since root.Game is read in the base call before anything else
        /// runs.
        /// </summary>
        public FantasticRacePopupsCompletingRaceViewBase(Node root):
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the root's bounds so that it covers the same area as the subtree
            // it now holds.
            BoundingRect = root.BoundingRect;
            // The root becomes a child before the lookups run, so it is already attached to this
            // node even if InitializeComponent then throws.
            AddChild(root);
            // Finds "modes" under root, then each of closeBtn, okBtn, ShareChb and PrizeTxt under
            // "modes", throwing ViewVerificationException at the first lookup that returns null;
            // the Clicked handlers are attached only after all five lookups succeed.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line; the base call keeps the inherited initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Adds only a trace line before handing off to the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
        
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("modes");
            if(_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if(_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if(_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if(_shareChb == null)
            {
                throw new ViewVerificationException("Can not find field _shareChb");
            }
            _prizeTxt = _modes.BfSearch<BitmapTextNode>("PrizeTxt");
            if(_prizeTxt == null)
            {
                throw new ViewVerificationException("Can not find field _prizeTxt");
            }
            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
        }
        
        /// <summary>
        /// Passes the "show" event for _modes to ContextMarshaller.MarshalAsync together with Game;
        /// the lambda reads _modes when it runs, not when it is queued.
        /// </summary>
        public void modes_show()
        {
            Log.Info("Sending event modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal; with marshal false
        /// it is sent straight to the state machine on the calling thread.
        /// </summary>
        public void modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // This direct path writes no log line, unlike both marshalled paths.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Mirrors modes_show with the "hide" event; both go to the same _modes state machine, so
        /// their effect depends on the state it is in when they arrive.
        /// </summary>
        public void modes_hide()
        {
            Log.Info("Sending event modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sound events go to the close button's own StateMachine rather than to _modes.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        
        /// <summary>
        /// Same pattern as the close-button sound methods, aimed at the ok button's state machine.
        /// </summary>
        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        
        public void okBtn_play_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        
        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        
        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event okBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        
        /// <summary>
        /// Sends "up" to the check box's state machine; the class sends the check box only "up" and
        /// "hide".
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void ShareChb_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// This "hide" goes to the check box alone, separate from modes_hide, which targets the
        /// "modes" node.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Called from the close button's Clicked; an override that does not call this base method
        /// stops closeBtnClicked from being raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // With no subscribers the event field is null, so a click only produces the log line.
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if(okBtnClicked != null)
            {
                okBtnClicked();
            }
        }
        
        /// <summary>
        /// Raised on every check box click; the handler receives no checked state, so subscribers
        /// must read it from ShareChb.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            if(ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        /// <summary>
        /// Detaches the three handlers before the base disposal runs; each null guard skips a field
        /// that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            if(_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            base.Dispose(disposing);
        }
    }
}
