/*
 * Wraps a scene subtree as a tutorial view: the constructor adopts the given root node as a child,
 * copies its bounds, and looks up named elements under it. Each lookup is made inside a previously
 * found element, and any element that is not found throws ViewVerificationException, so a usable
 * instance always has every field set. The found elements are exposed through read-only
 * properties. Paired methods send fixed string events to the state machines of three of them,
 * either queued through ContextMarshaller or sent directly. Clicks on the next button are relayed
 * through the NextBtnClicked event until Dispose detaches the handler.
 */
namespace Solrivex.BaseViews
{
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;

    /// <summary>
    /// Base view class whose fields are filled once in the constructor and never reassigned
    /// afterwards; derived classes read the protected fields or the public properties and may
    /// override OnNextBtnClicked.
    /// </summary>
    public class BonusWheelTutorialTutorialViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor, which is also added as this node's child;
        /// SceneRoot returns the same reference.
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Gets the field BonusWheelTutorial with type Node.
        /// </summary>
        public Node BonusWheelTutorial { get => _bonusWheelTutorial; }
        /// <summary>
        /// Found by searching from the root by ID; it is the parent scope for forMerge2, forMerge
        /// and NextBtn, and its state machine receives all the step_* and tutorialHide events.
        /// </summary>
        protected Node _bonusWheelTutorial;
        
        /// <summary>
        /// Gets the field forMerge2 with type Node.
        /// </summary>
        public Node ForMerge2 { get => _forMerge2; }
        /// <summary>
        /// Searched inside _bonusWheelTutorial rather than the whole scene, so an element with the
        /// same ID elsewhere under the root is not picked.
        /// </summary>
        protected Node _forMerge2;
        
        /// <summary>
        /// Gets the field PrizeMultiplierText with type BitmapTextNode.
        /// </summary>
        public BitmapTextNode PrizeMultiplierText { get => _prizeMultiplierText; }
        /// <summary>
        /// Searched only inside _forMerge2, so that element must be found first; this class reads
        /// and writes no text on it.
        /// </summary>
        protected BitmapTextNode _prizeMultiplierText;
        
        /// <summary>
        /// Gets the field forMerge with type Node.
        /// </summary>
        public Node ForMerge { get => _forMerge; }
        /// <summary>
        /// Searched inside _bonusWheelTutorial; it is the scope in which SpinsCountStates is
        /// searched.
        /// </summary>
        protected Node _forMerge;
        
        /// <summary>
        /// Gets the field SpinsCountStates with type Node.
        /// </summary>
        public Node SpinsCountStates { get => _spinsCountStates; }
        /// <summary>
        /// Searched inside _forMerge; its state machine receives the multi and single events.
        /// </summary>
        protected Node _spinsCountStates;
        
        /// <summary>
        /// Gets the field NextBtn with type ButtonNode.
        /// </summary>
        public ButtonNode NextBtn { get => _nextBtn; }
        /// <summary>
        /// Searched inside _bonusWheelTutorial as a ButtonNode; its Clicked event is wired to
        /// OnNextBtnClicked, and its state machine receives the click_sound_* events.
        /// </summary>
        protected ButtonNode _nextBtn;
        
        /// <summary>
        /// Gets the field Touch with type Node.
        /// </summary>
        public Node Touch { get => _touch; }
        /// <summary>
        /// Searched from the root rather than inside _bonusWheelTutorial; this class only looks it
        /// up and exposes it.
        /// </summary>
        protected Node _touch;
        
        /// <summary>
        /// Gets the root element of the scene.
        /// </summary>
        public Node SceneRoot { get => _root; }
        
        /// <summary>
        /// One logger shared by all instances, created once when the type is first used; every
        /// trace and info line in this class goes through it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelTutorialTutorialViewBase");
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BonusWheelTutorialTutorialViewBase" /> class with the associated root node.
        /// </summary>
        /// <param name="root">Root node of the scene.</param>
        public BonusWheelTutorialTutorialViewBase(Node root) 
            : base(root.Game, root.ContentManager)
        {
            // Steps run in a fixed order. BoundingRect is copied from root so this wrapper has the
            // same bounds as the subtree. Root is then attached as a child, and the lookups run
            // last. InitializeComponent stores root, performs the ID searches in
            // parent-before-child order, and finally subscribes OnNextBtnClicked to the button. If
            // any search returns null, the ViewVerificationException propagates out of the
            // constructor.
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }
        
        /// <summary>
        /// This method is called by the underlying node to initialize everything it needs.
        /// </summary>
        protected override void OnInitialize()
        {
            // Only logs, then defers to the base node; derived classes that override this should
            // still call base.
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }
        
        /// <summary>
        /// This method is called by the underlying node when the scene is no longer needed.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            // Only logs and defers to the base node; the click handler is detached in Dispose, not
            // here.
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Initializes the fields in the base node with their respective scene elements.
        /// </summary>
        /// <param name="root">The root node of the scene to traverse in order to find the elements by their ID.</param>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            
            this._bonusWheelTutorial = this._root.BfSearch<Node>("BonusWheelTutorial");
            if (this._bonusWheelTutorial == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusWheelTutorial");
            
            this._forMerge2 = this._bonusWheelTutorial.BfSearch<Node>("forMerge2");
            if (this._forMerge2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _forMerge2");
            
            this._prizeMultiplierText = this._forMerge2.BfSearch<BitmapTextNode>("PrizeMultiplierText");
            if (this._prizeMultiplierText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeMultiplierText");
            
            this._forMerge = this._bonusWheelTutorial.BfSearch<Node>("forMerge");
            if (this._forMerge == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _forMerge");
            
            this._spinsCountStates = this._forMerge.BfSearch<Node>("SpinsCountStates");
            if (this._spinsCountStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _spinsCountStates");
            
            this._nextBtn = this._bonusWheelTutorial.BfSearch<ButtonNode>("NextBtn");
            if (this._nextBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _nextBtn");
            
            this._touch = this._root.BfSearch<Node>("Touch");
            if (this._touch == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _touch");
            
            this._nextBtn.Clicked += this.OnNextBtnClicked;
        }
        
        /// <summary>
        /// Hands the event send to ContextMarshaller.MarshalAsync and returns without waiting. The
        /// lambda reads _bonusWheelTutorial when it runs, not when it is queued. The log line is
        /// written on the calling thread before the send happens.
        /// </summary>
        public void BonusWheelTutorial_step_1()
        {
            Log.Info("Sending event BonusWheelTutorial step_1");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
        }
        
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With marshal false it
        /// is sent directly on the calling thread and nothing is logged; for example,
        /// BonusWheelTutorial_step_1_Sync(false) issues ParamEvent&lt;string&gt;("step_1") with no
        /// log entry.
        /// </summary>
        public void BonusWheelTutorial_step_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_1");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_1"));
            }
        }
    
        /// <summary>
        /// Same async pattern as step_1, carrying "step_0"; the event string always equals the
        /// method-name suffix.
        /// </summary>
        public void BonusWheelTutorial_step_0()
        {
            Log.Info("Sending event BonusWheelTutorial step_0");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
        }
        
        /// <summary>
        /// Same three-way choice as step_1_Sync: log and Marshal when marshal is true, a direct
        /// unlogged send when it is false.
        /// </summary>
        public void BonusWheelTutorial_step_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_0");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0"));
            }
        }
    
        /// <summary>
        /// Method order in this class does not follow the step numbers; each method only sends its
        /// own string and tracks no current step.
        /// </summary>
        public void BonusWheelTutorial_step_3()
        {
            Log.Info("Sending event BonusWheelTutorial step_3");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
        }
        
        /// <summary>
        /// Sends "step_3"; the unmarshalled branch skips logging, as in every _Sync method here.
        /// </summary>
        public void BonusWheelTutorial_step_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_3");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_3"));
            }
        }
    
        /// <summary>
        /// Queues "step_2" for the tutorial node's state machine.
        /// </summary>
        public void BonusWheelTutorial_step_2()
        {
            Log.Info("Sending event BonusWheelTutorial step_2");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_2", with the same marshal switch.
        /// </summary>
        public void BonusWheelTutorial_step_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_2");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_2"));
            }
        }
    
        /// <summary>
        /// Queues "step_5" for the tutorial node's state machine.
        /// </summary>
        public void BonusWheelTutorial_step_5()
        {
            Log.Info("Sending event BonusWheelTutorial step_5");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_5".
        /// </summary>
        public void BonusWheelTutorial_step_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_5");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_5"));
            }
        }
    
        /// <summary>
        /// Queues "step_4" for the tutorial node's state machine.
        /// </summary>
        public void BonusWheelTutorial_step_4()
        {
            Log.Info("Sending event BonusWheelTutorial step_4");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_4".
        /// </summary>
        public void BonusWheelTutorial_step_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_4");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_4"));
            }
        }
    
        /// <summary>
        /// Queues "step_7" for the tutorial node's state machine.
        /// </summary>
        public void BonusWheelTutorial_step_7()
        {
            Log.Info("Sending event BonusWheelTutorial step_7");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_7")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_7".
        /// </summary>
        public void BonusWheelTutorial_step_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_7");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_7")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_7"));
            }
        }
    
        /// <summary>
        /// Queues "step_6" for the tutorial node's state machine.
        /// </summary>
        public void BonusWheelTutorial_step_6()
        {
            Log.Info("Sending event BonusWheelTutorial step_6");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_6")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_6".
        /// </summary>
        public void BonusWheelTutorial_step_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_6");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_6")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_6"));
            }
        }
    
        /// <summary>
        /// Queues "step_9" for the tutorial node's state machine.
        /// </summary>
        public void BonusWheelTutorial_step_9()
        {
            Log.Info("Sending event BonusWheelTutorial step_9");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_9")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_9".
        /// </summary>
        public void BonusWheelTutorial_step_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_9");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_9")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_9"));
            }
        }
    
        /// <summary>
        /// Queues "step_8" for the tutorial node's state machine.
        /// </summary>
        public void BonusWheelTutorial_step_8()
        {
            Log.Info("Sending event BonusWheelTutorial step_8");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_8")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_8".
        /// </summary>
        public void BonusWheelTutorial_step_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_8");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_8")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_8"));
            }
        }
    
        /// <summary>
        /// Sends the distinct string "step_0_sale" to the same state machine as step_0; the two
        /// methods do not share an event.
        /// </summary>
        public void BonusWheelTutorial_step_0_sale()
        {
            Log.Info("Sending event BonusWheelTutorial step_0_sale");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_sale")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "step_0_sale".
        /// </summary>
        public void BonusWheelTutorial_step_0_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial step_0_sale");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_sale")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("step_0_sale"));
            }
        }
    
        /// <summary>
        /// Queues "tutorialHide" to the tutorial node; this class does not change visibility
        /// itself, so any effect depends on the state machine's handling.
        /// </summary>
        public void BonusWheelTutorial_tutorialHide()
        {
            Log.Info("Sending event BonusWheelTutorial tutorialHide");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialHide")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "tutorialHide"; with marshal false it runs immediately on
        /// the caller's thread.
        /// </summary>
        public void BonusWheelTutorial_tutorialHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BonusWheelTutorial tutorialHide");
                ContextMarshaller.Marshal(this.Game, () => this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialHide")));
            }
            else
            {
                this._bonusWheelTutorial.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tutorialHide"));
            }
        }
    
        /// <summary>
        /// Targets _spinsCountStates rather than the tutorial node, so these events do not affect
        /// the step states sent above.
        /// </summary>
        public void SpinsCountStates_multi()
        {
            Log.Info("Sending event SpinsCountStates multi");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multi")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "multi".
        /// </summary>
        public void SpinsCountStates_multi_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SpinsCountStates multi");
                ContextMarshaller.Marshal(this.Game, () => this._spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multi")));
            }
            else
            {
                this._spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("multi"));
            }
        }
    
        /// <summary>
        /// Queues "single" to the same SpinsCountStates machine as "multi".
        /// </summary>
        public void SpinsCountStates_single()
        {
            Log.Info("Sending event SpinsCountStates single");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "single".
        /// </summary>
        public void SpinsCountStates_single_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SpinsCountStates single");
                ContextMarshaller.Marshal(this.Game, () => this._spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single")));
            }
            else
            {
                this._spinsCountStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("single"));
            }
        }
    
        /// <summary>
        /// Sends to the button's own state machine. This is separate from its Clicked event, so
        /// calling it neither raises NextBtnClicked nor needs a click.
        /// </summary>
        public void NextBtn_click_sound_play()
        {
            Log.Info("Sending event NextBtn click_sound_play");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "click_sound_play".
        /// </summary>
        public void NextBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => this._nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                this._nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
    
        /// <summary>
        /// Queues "click_sound_default" to the button's state machine.
        /// </summary>
        public void NextBtn_click_sound_default()
        {
            Log.Info("Sending event NextBtn click_sound_default");
            
            ContextMarshaller.MarshalAsync(this.Game, () => this._nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Synchronous counterpart for "click_sound_default".
        /// </summary>
        public void NextBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event NextBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => this._nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                this._nextBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
    
        /// <summary>
        /// Triggered when NextBtn is clicked.
        /// </summary>
        public event System.Action NextBtnClicked;
    
        /// <summary>
        /// Triggered when NextBtn is clicked.
        /// </summary>
        protected virtual void OnNextBtnClicked()
        {
            // Runs each time the button's Clicked fires, because it was subscribed at the end of
            // InitializeComponent. Derived overrides that skip base stop the public event from
            // being raised.
            Log.Info("NextBtnClicked");
            
            // With no subscribers the click is only logged and nothing else happens.
            if (this.NextBtnClicked != null)
            {
                this.NextBtnClicked();
            }
        }
        
        /// <summary>
        /// Release all resources (called by base class).
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches the click handler before base disposal, matching the single subscription
            // made at construction. Afterwards the button no longer calls into this view.
            Log.Trace("Dispose");
            
            // The null check covers the case where _nextBtn was never assigned.
            if (this._nextBtn != null) this._nextBtn.Clicked -= this.OnNextBtnClicked;
            base.Dispose(disposing);
        }
    }
}
