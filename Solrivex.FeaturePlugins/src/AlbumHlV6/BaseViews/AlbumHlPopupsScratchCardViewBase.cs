/*
 * Wraps a caller-supplied scene subtree for a scratch-card popup. The constructor adopts the root
 * as a child, then looks up 29 named nodes beneath it into protected fields, starting each search
 * from a node found earlier and throwing at the first one that is missing. Those fields are shared
 * state: the properties read them, each send method reads them when it runs, and Dispose reads
 * one. Each send method wraps one fixed event name in a ParamEvent<String> for one node's state
 * machine and goes through ContextMarshaller unless a _Sync call passes false. Inbound, the
 * button's Clicked runs OnscratchBtnClicked, which raises scratchBtnClicked until Dispose detaches
 * it.
 */
using System;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Base view for the scratch-card popup scene. It wraps a scene root supplied by the caller,
    /// resolves each named node once at construction, and exposes the nodes through read-only
    /// properties. For each state-machine event it can send it offers one pair of methods. Worked
    /// count: Modes 3, winPopup 2, winElement 5, glowAnimation 2, scratch 2, the grid 9 × 13 = 117,
    /// and scratchBtn 4, giving 135 events and 270 send methods.
    /// </summary>
    public class AlbumHlPopupsScratchCardViewBase : Node
    {
        #region Properties
        
        /// <summary>
        /// Static, so all instances share one logger named after this class. Sends log at Info and
        /// lifecycle steps at Trace, so constructor, initialize and dispose lines only appear when
        /// Trace is enabled for this logger.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlPopupsScratchCardViewBase");
        
        /// <summary>
        /// Holds the scene node passed to the constructor. All the other fields are found beneath
        /// it by name. The fields are protected and not readonly, so a subclass may reassign them.
        /// The properties and every send method read the field at the moment they run and so follow
        /// such a change.
        /// </summary>
        protected Node                       _root                 ;
        /// <summary>
        /// The search root for almost every other node. Only _holder, _winElement and _totalWinTxt
        /// are searched under _winPopup instead, and each inner cell under its own prize cell.
        /// </summary>
        protected Node                       _modes                ;
        /// <summary>
        /// Must be resolved before _holder, _winElement and _totalWinTxt, since all three are
        /// searched from this node, not from _modes.
        /// </summary>
        protected Node                       _winPopup             ;
        /// <summary>
        /// Searched from _winPopup as the third of the 29 lookups, right after the popup itself.
        /// Nothing in this class sends to it or reads it after construction. Outside code reaches
        /// it only through the Holder property.
        /// </summary>
        protected Node                       _holder               ;
        /// <summary>
        /// Fourth lookup, also searched from _winPopup rather than _modes. The five winElement_
        /// methods and their _Sync twins all read this one field inside their sends. A subclass
        /// that reassigns it therefore redirects all ten methods at once.
        /// </summary>
        protected Node                       _winElement           ;
        /// <summary>
        /// The search asks BfSearch for a BitmapTextNode rather than a plain Node. Whatever makes
        /// the result null, construction stops with the _totalWinTxt message. No send method
        /// targets this node, and this class never writes its text.
        /// </summary>
        protected BitmapTextNode             _totalWinTxt          ;
        /// <summary>
        /// Sixth lookup, made from _modes again after the popup's three children. Only glow_show
        /// and glow_hide are sent to it, each through its own async method and its own _Sync
        /// method.
        /// </summary>
        protected Node                       _glowAnimation        ;
        /// <summary>
        /// Seventh lookup and the last one before the grid. A scene that lacks this node fails
        /// here, before any of the eighteen prize cell lookups has run, so none of the grid fields
        /// is assigned.
        /// </summary>
        protected Node                       _scratch              ;
        /// <summary>
        /// The grid has nine outer nodes named prizeCell_X_Y, with both indices from 0 to 2, each
        /// paired with an inner node. The outer node takes active, win and dis. The inner node
        /// takes win_grand, win_major, win_minor, win_coins, win_empty and cell_pack_0 to
        /// cell_pack_4. That makes 3 + 10 = 13 events per cell.
        /// </summary>
        protected Node                       _prizeCell_2_2        ;
        /// <summary>
        /// Each prize cell has a child with the same name, cell. That is why these inner nodes are
        /// searched from their own prize cell: one search from _modes by that name returns a single
        /// node and could not yield nine different ones.
        /// </summary>
        protected Node                       _prizeCell_2_2cell    ;
        /// <summary>
        /// From here the grid fields keep the pattern set by 2_2. Each outer field is followed by
        /// its inner cell field, and the indices count down to 0_0. InitializeComponent resolves
        /// them in this order, and the send groups further down follow it too.
        /// </summary>
        protected Node                       _prizeCell_2_1        ;
        /// <summary>
        /// Inner node of prizeCell_2_1 and the 11th lookup. Its search runs only after the outer
        /// cell has been found, so when both are missing the outer one is the one reported.
        /// </summary>
        protected Node                       _prizeCell_2_1cell    ;
        /// <summary>
        /// Third and last outer cell with first index 2, covering second indices 2, 1 and 0. Three
        /// first indices times three second indices gives nine outer fields, each with one inner
        /// field, so 18 grid fields in all.
        /// </summary>
        protected Node                       _prizeCell_2_0        ;
        protected Node                       _prizeCell_2_0cell    ;
        /// <summary>
        /// The first index drops to 1 here. The declaration order has no effect at run time. Only
        /// the lookup order in InitializeComponent, which matches it, decides which missing node is
        /// reported when several are absent.
        /// </summary>
        protected Node                       _prizeCell_1_2        ;
        protected Node                       _prizeCell_1_2cell    ;
        /// <summary>
        /// Both indices are 1, the middle value of the 0 to 2 range. The code treats this cell like
        /// the other eight: it gets the same three outer events and the same ten inner ones.
        /// </summary>
        protected Node                       _prizeCell_1_1        ;
        protected Node                       _prizeCell_1_1cell    ;
        /// <summary>
        /// Resolved as the 18th of 29 lookups, because seven non-grid lookups and ten grid lookups
        /// come before it (7 + 10 = 17). A missing prizeCell_1_0 therefore leaves the first 17
        /// fields assigned and the rest unset.
        /// </summary>
        protected Node                       _prizeCell_1_0        ;
        protected Node                       _prizeCell_1_0cell    ;
        /// <summary>
        /// First cell with first index 0, resolved as the 20th lookup, with its inner field as the
        /// 21st.
        /// </summary>
        protected Node                       _prizeCell_0_2        ;
        protected Node                       _prizeCell_0_2cell    ;
        protected Node                       _prizeCell_0_1        ;
        protected Node                       _prizeCell_0_1cell    ;
        /// <summary>
        /// The 24th lookup. Its inner cell is the 25th and final grid lookup, so a scene missing
        /// only this pair has already passed 23 checks when the exception is thrown.
        /// </summary>
        protected Node                       _prizeCell_0_0        ;
        protected Node                       _prizeCell_0_0cell    ;
        /// <summary>
        /// The only interactive node in the view. Its Clicked event is forwarded as
        /// scratchBtnClicked. It also has its own state machine, driven by up, up2, play_sound and
        /// stop_sound.
        /// </summary>
        protected ButtonNode                 _scratchBtn           ;
        /// <summary>
        /// One label per jackpot tier. The tier names also appear as winElement and cell events:
        /// win_minor, win_major and win_grand. win_coins and win_empty have no label of their own
        /// here, and nothing in this class ties the label text to the event sent.
        /// </summary>
        protected BitmapTextNode             _minorJpPrizeTxt      ;
        /// <summary>
        /// Searched from _modes as the 28th lookup, between the minor and grand labels. Besides
        /// that lookup and its property, nothing in this class reads the field.
        /// </summary>
        protected BitmapTextNode             _majorJpPrizeTxt      ;
        /// <summary>
        /// The 29th and last lookup. If only this label is missing, the other 28 fields are already
        /// assigned when the exception is thrown. Still no click handler is attached, because the
        /// subscription is made after this check.
        /// </summary>
        protected BitmapTextNode             _grandJpPrizeTxt      ;
        
        #region Public Properties

        /// <summary>
        /// Returns the node passed to the constructor, not this wrapper. The constructor added it
        /// as a child of this view.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Each property returns the field's current value and never searches the scene again.
        /// After construction none of them is null unless a subclass reassigns the field, because
        /// InitializeComponent throws for any node it cannot find.
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Code that reads WinPopup and calls its StateMachine.SendEvent directly skips both the
        /// Info log line and the marshaller that the two winPopup_winPopup_ methods use.
        /// </summary>
        public Node WinPopup { get { return _winPopup; } }
        /// <summary>
        /// No send method here targets the holder node. This property is the only route by which
        /// the view hands it to other code.
        /// </summary>
        public Node Holder { get { return _holder; } }
        /// <summary>
        /// Returns the same object the winElement_ methods send to, read from the field at the
        /// moment the getter runs.
        /// </summary>
        public Node WinElement { get { return _winElement; } }
        /// <summary>
        /// This class never assigns text to this node, so whatever it shows is set by other code
        /// through this property.
        /// </summary>
        public BitmapTextNode TotalWinTxt { get { return _totalWinTxt; } }
        /// <summary>
        /// The glow node searched from _modes. The glowAnimation_glow_show and
        /// glowAnimation_glow_hide methods send to this same object.
        /// </summary>
        public Node GlowAnimation { get { return _glowAnimation; } }
        /// <summary>
        /// Returns _scratch, which takes scratch_anim and scratch_default. The clickable node is a
        /// separate one, returned by ScratchBtn.
        /// </summary>
        public Node Scratch { get { return _scratch; } }
        /// <summary>
        /// Property names keep the field's indices and the cell suffix unchanged. For example,
        /// PrizeCell_1_0cell is the node called cell under prizeCell_1_0.
        /// </summary>
        public Node PrizeCell_2_2 { get { return _prizeCell_2_2; } }
        /// <summary>
        /// Returns the node named cell beneath prizeCell_2_2, the object the ten prizeCell_2_2cell_
        /// event pairs send to. It is a different node from PrizeCell_2_2 and has its own state
        /// machine.
        /// </summary>
        public Node PrizeCell_2_2cell { get { return _prizeCell_2_2cell; } }
        /// <summary>
        /// Outer node of 2_1. Through this class it receives only active, win and dis. Its inner
        /// events go to PrizeCell_2_1cell.
        /// </summary>
        public Node PrizeCell_2_1 { get { return _prizeCell_2_1; } }
        public Node PrizeCell_2_1cell { get { return _prizeCell_2_1cell; } }
        public Node PrizeCell_2_0 { get { return _prizeCell_2_0; } }
        /// <summary>
        /// Returns the 13th lookup's result, the node named cell found by searching from
        /// prizeCell_2_0.
        /// </summary>
        public Node PrizeCell_2_0cell { get { return _prizeCell_2_0cell; } }
        public Node PrizeCell_1_2 { get { return _prizeCell_1_2; } }
        public Node PrizeCell_1_2cell { get { return _prizeCell_1_2cell; } }
        /// <summary>
        /// Indices 1 and 1. Like every cell property, it returns a field that InitializeComponent
        /// set once and that is never looked up again.
        /// </summary>
        public Node PrizeCell_1_1 { get { return _prizeCell_1_1; } }
        public Node PrizeCell_1_1cell { get { return _prizeCell_1_1cell; } }
        public Node PrizeCell_1_0 { get { return _prizeCell_1_0; } }
        /// <summary>
        /// Returns the 19th lookup's result, the cell node found from prizeCell_1_0. A failed
        /// lookup would have named _prizeCell_1_0cell in its message.
        /// </summary>
        public Node PrizeCell_1_0cell { get { return _prizeCell_1_0cell; } }
        public Node PrizeCell_0_2 { get { return _prizeCell_0_2; } }
        public Node PrizeCell_0_2cell { get { return _prizeCell_0_2cell; } }
        public Node PrizeCell_0_1 { get { return _prizeCell_0_1; } }
        public Node PrizeCell_0_1cell { get { return _prizeCell_0_1cell; } }
        /// <summary>
        /// Last outer cell property. Its field holds the result of the 24th lookup.
        /// </summary>
        public Node PrizeCell_0_0 { get { return _prizeCell_0_0; } }
        public Node PrizeCell_0_0cell { get { return _prizeCell_0_0cell; } }
        /// <summary>
        /// Callers can attach to ScratchBtn.Clicked directly, but doing so skips the log line and
        /// any subclass override in OnscratchBtnClicked. scratchBtnClicked goes through both.
        /// </summary>
        public ButtonNode ScratchBtn { get { return _scratchBtn; } }
        /// <summary>
        /// No send method targets the three label nodes. The class finds them and hands them out
        /// but never changes their text, so keeping them in step with the win_ events is left to
        /// other code.
        /// </summary>
        public BitmapTextNode MinorJpPrizeTxt { get { return _minorJpPrizeTxt; } }
        public BitmapTextNode MajorJpPrizeTxt { get { return _majorJpPrizeTxt; } }
        public BitmapTextNode GrandJpPrizeTxt { get { return _grandJpPrizeTxt; } }
        
        #endregion
        #endregion
        #region Constructor
        
        /// <summary>
        /// Builds the view around an existing scene subtree. root must be non-null: its Game and
        /// ContentManager are read in the base constructor call, before this body runs, so a null
        /// root fails there. Construction either ends with every field resolved or throws, so
        /// callers never receive a partly resolved instance.
        /// </summary>
        public AlbumHlPopupsScratchCardViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Written before any lookup, so a construction that throws still leaves this line
            // ahead of the exception in the log.
            Log.Trace("Constructor");
            
            // The wrapper takes the root's bounds. This class assigns BoundingRect only here and
            // does not update it afterwards.
            BoundingRect = root.BoundingRect;
            
            // The base. call goes to Node's implementation even if a subclass overrides AddChild,
            // so no subclass code runs here while the fields are still unassigned. The lookups
            // that follow search from root itself, so they do not depend on this step coming
            // first.
            base.AddChild(root);
            // Runs last in the constructor. A ViewVerificationException from here leaves the
            // constructor after root has already been added as a child of this unfinished object.
            InitializeComponent(root);
        }
        
        #endregion
        #region Protected Methods
        
        /// <summary>
        /// Only logs and defers to Node. A subclass override should still call base.OnInitialize so
        /// that both this trace and the base behaviour run.
        /// </summary>
        protected override void OnInitialize()
        {
            // Traced before the base call, so the line reaches the log even when base.OnInitialize
            // throws.
            Log.Trace("OnInitialize");
            
            // All fields were resolved in the constructor. No send method or property in this
            // class waits for this step or checks whether it has run.
            base.OnInitialize();
        }
        
        /// <summary>
        /// The click subscription is not removed here but only in Dispose. A deinitialized view
        /// therefore still raises scratchBtnClicked whenever the button raises Clicked.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Logged ahead of the base call for the same reason as the initialize trace: the line
            // shows the step was reached even if the base throws.
            Log.Trace("OnDeinitialize");
            
            // No field is cleared and no reference is dropped. After deinitialize the properties
            // return the same nodes and the send methods still target them.
            base.OnDeinitialize();
        }
        
        #endregion
        #region Private Methods
        
        /// <summary>
        /// Resolves every node by name, from the top down, and throws ViewVerificationException at
        /// the first one it cannot find. Nothing after that point gets assigned. The order follows
        /// parentage because each search starts from a node found earlier. _modes comes first.
        /// _winPopup comes before holder, winElement and totalWinTxt. Each prizeCell_X_Y comes
        /// before its child named cell. The messages give field names, not scene names, so "Can not
        /// find field _prizeCell_1_0cell" means no node called cell was found under prizeCell_1_0.
        /// Scene names are plain strings, so renaming a node in the scene only fails here, at run
        /// time. The Clicked subscription is made after all the checks, so a construction that
        /// throws never leaves a handler on the button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _winPopup = _modes.BfSearch<Node>("winPopup");
            if (_winPopup == null) throw new ViewVerificationException("Can not find field _winPopup");
            _holder = _winPopup.BfSearch<Node>("holder");
            if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
            _winElement = _winPopup.BfSearch<Node>("winElement");
            if (_winElement == null) throw new ViewVerificationException("Can not find field _winElement");
            _totalWinTxt = _winPopup.BfSearch<BitmapTextNode>("totalWinTxt");
            if (_totalWinTxt == null) throw new ViewVerificationException("Can not find field _totalWinTxt");
            _glowAnimation = _modes.BfSearch<Node>("glowAnimation");
            if (_glowAnimation == null) throw new ViewVerificationException("Can not find field _glowAnimation");
            _scratch = _modes.BfSearch<Node>("scratch");
            if (_scratch == null) throw new ViewVerificationException("Can not find field _scratch");
            _prizeCell_2_2 = _modes.BfSearch<Node>("prizeCell_2_2");
            if (_prizeCell_2_2 == null) throw new ViewVerificationException("Can not find field _prizeCell_2_2");
            _prizeCell_2_2cell = _prizeCell_2_2.BfSearch<Node>("cell");
            if (_prizeCell_2_2cell == null) throw new ViewVerificationException("Can not find field _prizeCell_2_2cell");
            _prizeCell_2_1 = _modes.BfSearch<Node>("prizeCell_2_1");
            if (_prizeCell_2_1 == null) throw new ViewVerificationException("Can not find field _prizeCell_2_1");
            _prizeCell_2_1cell = _prizeCell_2_1.BfSearch<Node>("cell");
            if (_prizeCell_2_1cell == null) throw new ViewVerificationException("Can not find field _prizeCell_2_1cell");
            _prizeCell_2_0 = _modes.BfSearch<Node>("prizeCell_2_0");
            if (_prizeCell_2_0 == null) throw new ViewVerificationException("Can not find field _prizeCell_2_0");
            _prizeCell_2_0cell = _prizeCell_2_0.BfSearch<Node>("cell");
            if (_prizeCell_2_0cell == null) throw new ViewVerificationException("Can not find field _prizeCell_2_0cell");
            _prizeCell_1_2 = _modes.BfSearch<Node>("prizeCell_1_2");
            if (_prizeCell_1_2 == null) throw new ViewVerificationException("Can not find field _prizeCell_1_2");
            _prizeCell_1_2cell = _prizeCell_1_2.BfSearch<Node>("cell");
            if (_prizeCell_1_2cell == null) throw new ViewVerificationException("Can not find field _prizeCell_1_2cell");
            _prizeCell_1_1 = _modes.BfSearch<Node>("prizeCell_1_1");
            if (_prizeCell_1_1 == null) throw new ViewVerificationException("Can not find field _prizeCell_1_1");
            _prizeCell_1_1cell = _prizeCell_1_1.BfSearch<Node>("cell");
            if (_prizeCell_1_1cell == null) throw new ViewVerificationException("Can not find field _prizeCell_1_1cell");
            _prizeCell_1_0 = _modes.BfSearch<Node>("prizeCell_1_0");
            if (_prizeCell_1_0 == null) throw new ViewVerificationException("Can not find field _prizeCell_1_0");
            _prizeCell_1_0cell = _prizeCell_1_0.BfSearch<Node>("cell");
            if (_prizeCell_1_0cell == null) throw new ViewVerificationException("Can not find field _prizeCell_1_0cell");
            _prizeCell_0_2 = _modes.BfSearch<Node>("prizeCell_0_2");
            if (_prizeCell_0_2 == null) throw new ViewVerificationException("Can not find field _prizeCell_0_2");
            _prizeCell_0_2cell = _prizeCell_0_2.BfSearch<Node>("cell");
            if (_prizeCell_0_2cell == null) throw new ViewVerificationException("Can not find field _prizeCell_0_2cell");
            _prizeCell_0_1 = _modes.BfSearch<Node>("prizeCell_0_1");
            if (_prizeCell_0_1 == null) throw new ViewVerificationException("Can not find field _prizeCell_0_1");
            _prizeCell_0_1cell = _prizeCell_0_1.BfSearch<Node>("cell");
            if (_prizeCell_0_1cell == null) throw new ViewVerificationException("Can not find field _prizeCell_0_1cell");
            _prizeCell_0_0 = _modes.BfSearch<Node>("prizeCell_0_0");
            if (_prizeCell_0_0 == null) throw new ViewVerificationException("Can not find field _prizeCell_0_0");
            _prizeCell_0_0cell = _prizeCell_0_0.BfSearch<Node>("cell");
            if (_prizeCell_0_0cell == null) throw new ViewVerificationException("Can not find field _prizeCell_0_0cell");
            _scratchBtn = _modes.BfSearch<ButtonNode>("scratchBtn");
            if (_scratchBtn == null) throw new ViewVerificationException("Can not find field _scratchBtn");
            _minorJpPrizeTxt = _modes.BfSearch<BitmapTextNode>("minorJpPrizeTxt");
            if (_minorJpPrizeTxt == null) throw new ViewVerificationException("Can not find field _minorJpPrizeTxt");
            _majorJpPrizeTxt = _modes.BfSearch<BitmapTextNode>("majorJpPrizeTxt");
            if (_majorJpPrizeTxt == null) throw new ViewVerificationException("Can not find field _majorJpPrizeTxt");
            _grandJpPrizeTxt = _modes.BfSearch<BitmapTextNode>("grandJpPrizeTxt");
            if (_grandJpPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandJpPrizeTxt");
            
            _scratchBtn.Clicked += OnscratchBtnClicked;
        }
        #endregion
        #region State Machine Accessors
        /// <summary>
        /// Hands the send to Pulse.ContextMarshaller.MarshalAsync for the Game this view was built
        /// with, so the event may reach the state machine after this method returns. The log line
        /// is written first, on the calling thread, and can appear before the event is handled.
        /// Every method without the _Sync suffix works this way.
        /// </summary>
        public void Modes_hide()
        {
            // The message is the node label, a space, then the event name, so this call logs
            // "Sending event Modes hide". Modes_hide_Sync writes the same text on its marshalled
            // branch, so the log alone does not show which of the two was called.
            Log.Info("Sending event Modes hide");
            // The lambda captures this and reads _modes only when it runs. If a subclass reassigns
            // the field before a queued send executes, the event goes to the new node. A fresh
            // ParamEvent is built inside the lambda for each send.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }
        /// <summary>
        /// Sends the same event as Modes_hide, using Marshal, the non-Async form of the marshaller.
        /// With marshal false, SendEvent runs right here on the caller's thread, with no
        /// marshalling and no log line. That path leaves choosing the right context entirely to the
        /// caller. Every _Sync method in this class follows this shape.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a bare Modes_hide_Sync() takes this logging, marshalled
            // branch. Only an explicit false reaches the direct send.
            if (marshal) {
                // Written before Marshal is called, so the line appears even if marshalling or the
                // send itself throws.
                Log.Info("Sending event Modes hide");
                // Game is read on the calling thread when Marshal is called. _modes is read later,
                // inside the lambda, whenever the marshaller runs it.
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else {
                // Direct sends write nothing to the log, so traces that rebuild the event order
                // from Info lines will not show them.
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }
        
        /// <summary>
        /// hide, show and default all go to the one _modes state machine. The order in which queued
        /// sends arrive is left to MarshalAsync.
        /// </summary>
        public void Modes_show()
        {
            // Logs "Sending event Modes show" on the caller's thread, then hands the send to
            // MarshalAsync.
            Log.Info("Sending event Modes show");
            // This method does not check whether the view has been initialized, deinitialized or
            // disposed. It queues the send at any time after construction.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }
        /// <summary>
        /// This class adds no ordering between its own sends. A _Sync call made after an async one
        /// on the same node is not made to wait for the queued send to finish.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // With false, Game is never read. The direct branch needs only _modes and its state
            // machine.
            if (marshal) {
                Log.Info("Sending event Modes show");
                // The lambda builds a fresh ParamEvent<String> holding show each time it runs, so
                // no event object is shared between calls.
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else {
                // Any exception thrown by SendEvent here goes straight to the caller of
                // Modes_show_Sync, because no marshaller sits between them on this branch.
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }
        
        /// <summary>
        /// Event names are plain strings that the scene's state machine has to recognise. A name
        /// that drifts from the scene is not caught at compile time.
        /// </summary>
        public void Modes_default()
        {
            // The event text is lowercase default while the log label is Modes with a capital M.
            // The label comes from the method name and the event from the string literal. This
            // event differs from winPopup_default and scratch_default, which go to other nodes.
            Log.Info("Sending event Modes default");
            // Calling Modes_show and then Modes_default makes two separate MarshalAsync calls to
            // the same _modes state machine, each with its own event object and its own log line.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("default")));
        }
        /// <summary>
        /// Same shape as the other _Sync methods. String in ParamEvent&lt;String&gt; is
        /// System.String, made available by the using System directive.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            // The flag decides marshalling and logging together. A caller cannot get the
            // marshalled send without the log line, or the log line without marshalling.
            if (marshal) {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("default")));
            }
            else {
                // The method returns nothing on either branch, so the caller cannot learn from it
                // whether the state machine acted on default.
                _modes.StateMachine.SendEvent(new ParamEvent<String>("default"));
            }
        }
        
        /// <summary>
        /// Method names are the node name followed by the event name. This event's name already
        /// begins with winPopup, hence the doubled winPopup_winPopup_ prefix.
        /// </summary>
        public void winPopup_winPopup_anim()
        {
            // Logs "Sending event winPopup winPopup_anim": the node label once, then the event
            // name, which itself starts with winPopup.
            Log.Info("Sending event winPopup winPopup_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winPopup.StateMachine.SendEvent(new ParamEvent<String>("winPopup_anim")));
        }
        /// <summary>
        /// Targets _winPopup only, not its children _holder, _winElement or _totalWinTxt. Of those
        /// three, only _winElement has send methods here.
        /// </summary>
        public void winPopup_winPopup_anim_Sync(bool marshal = true)
        {
            // With the default true, this differs from winPopup_winPopup_anim only in calling
            // Marshal instead of MarshalAsync. The log text and the event are the same.
            if (marshal) {
                Log.Info("Sending event winPopup winPopup_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _winPopup.StateMachine.SendEvent(new ParamEvent<String>("winPopup_anim")));
            }
            else {
                // Sends the same winPopup_anim text as the branch above, with no marshaller and no
                // log line.
                _winPopup.StateMachine.SendEvent(new ParamEvent<String>("winPopup_anim"));
            }
        }
        
        /// <summary>
        /// Pairs with winPopup_anim. This class does not record which of the two was sent last, so
        /// returning the popup to its default is left to the caller.
        /// </summary>
        public void winPopup_winPopup_default()
        {
            // Logs "Sending event winPopup winPopup_default". The event text is winPopup_default,
            // not plain default, so even in a shared log it cannot be mistaken for the Modes
            // default event.
            Log.Info("Sending event winPopup winPopup_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winPopup.StateMachine.SendEvent(new ParamEvent<String>("winPopup_default")));
        }
        /// <summary>
        /// The doubled winPopup in the name follows the same rule as the anim pair: node name,
        /// underscore, full event name.
        /// </summary>
        public void winPopup_winPopup_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event winPopup winPopup_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _winPopup.StateMachine.SendEvent(new ParamEvent<String>("winPopup_default")));
            }
            else {
                // A direct send of winPopup_default. Calling it twice in a row sends it twice,
                // because this class does not skip repeated events.
                _winPopup.StateMachine.SendEvent(new ParamEvent<String>("winPopup_default"));
            }
        }
        
        /// <summary>
        /// winElement takes five outcome events: win_grand, win_coins, win_minor, win_major and
        /// win_empty. The inner node of every prize cell takes the same five names, so the popup
        /// and a cell can be driven with one event name.
        /// </summary>
        public void winElement_win_grand()
        {
            // Example message: "Sending event winElement win_grand". The label winElement is also
            // the scene name searched under _winPopup.
            Log.Info("Sending event winElement win_grand");
            // The tier is fixed in the string literal and there is no parameter, so each tier
            // needs its own method: five in all for winElement, each with a _Sync twin.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        /// <summary>
        /// win_grand shares its tier name with _grandJpPrizeTxt, but neither branch of this method
        /// reads or writes that label.
        /// </summary>
        public void winElement_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event winElement win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        /// <summary>
        /// There is no coin amount label among the fields. The shown amount lives in _totalWinTxt
        /// under the popup and is set apart from this event.
        /// </summary>
        public void winElement_win_coins()
        {
            // Logs "Sending event winElement win_coins" before queuing. Unlike the three tier
            // events, win_coins has no label field with a matching name.
            Log.Info("Sending event winElement win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void winElement_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event winElement win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        /// <summary>
        /// win_minor matches the tier name of _minorJpPrizeTxt. Sending the event leaves that
        /// label's text as it was.
        /// </summary>
        public void winElement_win_minor()
        {
            Log.Info("Sending event winElement win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        /// <summary>
        /// Example: winElement_win_minor_Sync(false) sends win_minor at once on the caller's thread
        /// and writes nothing to the log, while winElement_win_minor_Sync() logs and goes through
        /// Marshal.
        /// </summary>
        public void winElement_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event winElement win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        /// <summary>
        /// The five outcome methods are declared grand, coins, minor, major, empty. The order has
        /// no effect, since each method sends only its own event.
        /// </summary>
        public void winElement_win_major()
        {
            Log.Info("Sending event winElement win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void winElement_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event winElement win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        /// <summary>
        /// Sent in the same way as the winning outcomes. Choosing between an empty and a winning
        /// outcome is the caller's job, since this method takes no input.
        /// </summary>
        public void winElement_win_empty()
        {
            // win_empty appears in both winElement and cell log lines. The label before the event
            // name, winElement or prizeCell_X_Ycell, tells which node it went to.
            Log.Info("Sending event winElement win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        /// <summary>
        /// Calling this twice sends win_empty twice. No flag records earlier sends, so repeated
        /// calls are never merged.
        /// </summary>
        public void winElement_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event winElement win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _winElement.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// glowAnimation is searched under _modes, apart from the popup. Its show and hide go to
        /// its own state machine.
        /// </summary>
        public void glowAnimation_glow_show()
        {
            // Logs "Sending event glowAnimation glow_show" on the calling thread before the send
            // is queued.
            Log.Info("Sending event glowAnimation glow_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<String>("glow_show")));
        }
        public void glowAnimation_glow_show_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event glowAnimation glow_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<String>("glow_show")));
            }
            else {
                _glowAnimation.StateMachine.SendEvent(new ParamEvent<String>("glow_show"));
            }
        }
        
        /// <summary>
        /// Paired with glow_show. No flag records whether the glow is shown, so sending hide twice,
        /// or hide before show, is not stopped here.
        /// </summary>
        public void glowAnimation_glow_hide()
        {
            // Logs "Sending event glowAnimation glow_hide". Show and hide are separate events, and
            // no method picks one of them from a flag.
            Log.Info("Sending event glowAnimation glow_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<String>("glow_hide")));
        }
        public void glowAnimation_glow_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event glowAnimation glow_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _glowAnimation.StateMachine.SendEvent(new ParamEvent<String>("glow_hide")));
            }
            else {
                _glowAnimation.StateMachine.SendEvent(new ParamEvent<String>("glow_hide"));
            }
        }
        
        /// <summary>
        /// _scratch and _scratchBtn are different nodes. scratch takes scratch_anim and
        /// scratch_default, while the button takes up, up2, play_sound and stop_sound.
        /// </summary>
        public void scratch_scratch_anim()
        {
            // Example message: "Sending event scratch scratch_anim". Here scratch is the _scratch
            // node, the seventh lookup, not scratchBtn.
            Log.Info("Sending event scratch scratch_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _scratch.StateMachine.SendEvent(new ParamEvent<String>("scratch_anim")));
        }
        public void scratch_scratch_anim_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event scratch scratch_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _scratch.StateMachine.SendEvent(new ParamEvent<String>("scratch_anim")));
            }
            else {
                _scratch.StateMachine.SendEvent(new ParamEvent<String>("scratch_anim"));
            }
        }
        
        /// <summary>
        /// Resets _scratch only; the button's state is untouched by this event.
        /// </summary>
        public void scratch_scratch_default()
        {
            // Logs "Sending event scratch scratch_default". The event text scratch_default differs
            // from Modes default and winPopup_default, which go to other nodes.
            Log.Info("Sending event scratch scratch_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _scratch.StateMachine.SendEvent(new ParamEvent<String>("scratch_default")));
        }
        public void scratch_scratch_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event scratch scratch_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _scratch.StateMachine.SendEvent(new ParamEvent<String>("scratch_default")));
            }
            else {
                _scratch.StateMachine.SendEvent(new ParamEvent<String>("scratch_default"));
            }
        }
        
        /// <summary>
        /// First of nine prize cell groups, listed 2_2, 2_1, 2_0, 1_2, 1_1, 1_0, 0_2, 0_1, 0_0.
        /// Each group has the same 13 event pairs and differs only in its target fields.
        /// </summary>
        public void prizeCell_2_2_active()
        {
            // Logs "Sending event prizeCell_2_2 active". The label matches the field suffix and
            // the scene name searched from _modes.
            Log.Info("Sending event prizeCell_2_2 active");
            // _prizeCell_2_2 was the eighth of 29 lookups and the first in the grid.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        /// <summary>
        /// Driving the whole grid through _Sync with marshal true makes one Marshal call per event.
        /// Marking nine cells active therefore costs nine separate marshalled sends.
        /// </summary>
        public void prizeCell_2_2_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Sends plain win to the outer node only. The inner node has no event named win, only the
        /// win_ outcome events, so marking a cell as won and showing its outcome take two separate
        /// calls.
        /// </summary>
        public void prizeCell_2_2_win()
        {
            Log.Info("Sending event prizeCell_2_2 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        /// <summary>
        /// Example: prizeCell_2_2_win_Sync(false) sends win to _prizeCell_2_2 at once with no log
        /// line, while prizeCell_2_2_win_Sync() logs "Sending event prizeCell_2_2 win" and uses
        /// Marshal.
        /// </summary>
        public void prizeCell_2_2_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis is the third outer event, next to active and win. The outer node has no other event
        /// in this class.
        /// </summary>
        public void prizeCell_2_2_dis()
        {
            // Logs "Sending event prizeCell_2_2 dis". Sending dis to all nine cells takes nine
            // calls, one per group, and writes nine Info lines.
            Log.Info("Sending event prizeCell_2_2 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_2_2_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_2_2.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Goes to the inner node _prizeCell_2_2cell, not to prizeCell_2_2 itself. Outer and inner
        /// nodes have separate state machines and separate methods.
        /// </summary>
        public void prizeCell_2_2cell_win_grand()
        {
            // The log label is prizeCell_2_2cell, taken from the field, while the scene node is
            // named cell. A log search for the scene name alone will not match these lines.
            Log.Info("Sending event prizeCell_2_2cell win_grand");
            // _prizeCell_2_2cell was the ninth lookup, made from _prizeCell_2_2 rather than from
            // _modes.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_2_2cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        /// <summary>
        /// Example: showing a major win on both the popup and this cell takes two calls,
        /// winElement_win_major and this one. That gives two log lines and two separate sends.
        /// </summary>
        public void prizeCell_2_2cell_win_major()
        {
            Log.Info("Sending event prizeCell_2_2cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_2_2cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        /// <summary>
        /// Sends win_minor to the inner node of 2_2. The outer node of the same cell gets nothing
        /// from this call.
        /// </summary>
        public void prizeCell_2_2cell_win_minor()
        {
            Log.Info("Sending event prizeCell_2_2cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_2_2cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        /// <summary>
        /// Five pack events exist, cell_pack_0 to cell_pack_4, declared here in the order 2, 3, 0,
        /// 1, 4. The number is part of the event name, so no method takes it as a parameter. A
        /// caller that maps an index to a method has exactly five to choose from.
        /// </summary>
        public void prizeCell_2_2cell_cell_pack_2()
        {
            // Logs "Sending event prizeCell_2_2cell cell_pack_2". It is the first pack method
            // listed in the group.
            Log.Info("Sending event prizeCell_2_2cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_2_2cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        /// <summary>
        /// cell_pack_3 follows cell_pack_2 in the listing but does not depend on it. No method
        /// sends several pack events at once.
        /// </summary>
        public void prizeCell_2_2cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_2_2cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_2_2cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        /// <summary>
        /// cell_pack_0 is declared third, after 2 and 3, so a caller that indexes packs 0 to 4
        /// cannot use the listing order to find the method for an index.
        /// </summary>
        public void prizeCell_2_2cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_2_2cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_2_2cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        /// <summary>
        /// cell_pack_1 ends the run 2, 3, 0, 1. cell_pack_4 comes later, after win_coins.
        /// </summary>
        public void prizeCell_2_2cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_2_2cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_2_2cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        /// <summary>
        /// win_coins sits between cell_pack_1 and cell_pack_4 here, and every inner cell group
        /// keeps this same order.
        /// </summary>
        public void prizeCell_2_2cell_win_coins()
        {
            Log.Info("Sending event prizeCell_2_2cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_2_2cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        /// <summary>
        /// cell_pack_4 is the highest pack name offered for any cell. There is no cell_pack_5
        /// method.
        /// </summary>
        public void prizeCell_2_2cell_cell_pack_4()
        {
            // Logs "Sending event prizeCell_2_2cell cell_pack_4". With cell_pack_0 to cell_pack_3
            // this makes five pack events per inner cell, and 9 × 5 = 45 across the grid.
            Log.Info("Sending event prizeCell_2_2cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_2_2cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// The inner cell's win_empty uses the same name as winElement_win_empty, but it is a
        /// separate send to a separate node.
        /// </summary>
        public void prizeCell_2_2cell_win_empty()
        {
            // Logs "Sending event prizeCell_2_2cell win_empty". A line with winElement as its
            // label would come from the popup method instead.
            Log.Info("Sending event prizeCell_2_2cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        /// <summary>
        /// Last method of the first group. Three outer and ten inner event pairs make 13 pairs, or
        /// 26 methods per cell.
        /// </summary>
        public void prizeCell_2_2cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_2cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_2_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Second group. The events match the prizeCell_2_2 group, but they go to _prizeCell_2_1,
        /// which a failed lookup would have reported as "Can not find field _prizeCell_2_1".
        /// </summary>
        public void prizeCell_2_1_active()
        {
            // Logs "Sending event prizeCell_2_1 active". Every group opens with active on its
            // outer node.
            Log.Info("Sending event prizeCell_2_1 active");
            // _prizeCell_2_1 is the tenth lookup, made from _modes.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        /// <summary>
        /// Example: prizeCell_2_1_active_Sync(false) reaches the state machine before the method
        /// returns and logs nothing. The async form only logs and queues.
        /// </summary>
        public void prizeCell_2_1_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 2_1 only. Its inner outcome events go through the prizeCell_2_1cell_
        /// methods further down.
        /// </summary>
        public void prizeCell_2_1_win()
        {
            Log.Info("Sending event prizeCell_2_1 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_2_1_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// Logs "Sending event prizeCell_2_1 dis". dis, win and active are the only outer events,
        /// and each method sends exactly one of them.
        /// </summary>
        public void prizeCell_2_1_dis()
        {
            Log.Info("Sending event prizeCell_2_1 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_2_1_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                // Direct dis to the outer node. An exception from SendEvent surfaces in the caller
                // of prizeCell_2_1_dis_Sync.
                _prizeCell_2_1.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Inner node of prizeCell_2_1, the child named cell found by searching from that cell, not
        /// from _modes.
        /// </summary>
        public void prizeCell_2_1cell_win_grand()
        {
            // Logs "Sending event prizeCell_2_1cell win_grand". Its field was resolved by the
            // eleventh lookup.
            Log.Info("Sending event prizeCell_2_1cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_2_1cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        /// <summary>
        /// Same event text as in the 2_2 group. Only the field read in the lambda,
        /// _prizeCell_2_1cell, is different.
        /// </summary>
        public void prizeCell_2_1cell_win_major()
        {
            Log.Info("Sending event prizeCell_2_1cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_2_1cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_2_1cell_win_minor()
        {
            Log.Info("Sending event prizeCell_2_1cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_2_1cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        /// <summary>
        /// First pack method of this group, cell_pack_2, in the same listing position as in the 2_2
        /// group.
        /// </summary>
        public void prizeCell_2_1cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_2_1cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_2_1cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_2_1cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_2_1cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_2_1cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        /// <summary>
        /// cell_pack_0 for 2_1. Example message: "Sending event prizeCell_2_1cell cell_pack_0".
        /// </summary>
        public void prizeCell_2_1cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_2_1cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_2_1cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        public void prizeCell_2_1cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_2_1cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_2_1cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        /// <summary>
        /// Coins event for the inner node of 2_1. Like the popup version, the ParamEvent carries
        /// only the event name and no amount.
        /// </summary>
        public void prizeCell_2_1cell_win_coins()
        {
            Log.Info("Sending event prizeCell_2_1cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_2_1cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_2_1cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_2_1cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_2_1cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// win_empty for 2_1 closes the second group and completes the 26 methods for this cell.
        /// </summary>
        public void prizeCell_2_1cell_win_empty()
        {
            Log.Info("Sending event prizeCell_2_1cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        /// <summary>
        /// Example: prizeCell_2_1cell_win_empty_Sync(false) sends win_empty to the inner node of
        /// 2_1 with no marshalling and no log line.
        /// </summary>
        public void prizeCell_2_1cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_1cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_2_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Third group, for prizeCell_2_0. With the two groups above it, this completes the cells
        /// whose first index is 2.
        /// </summary>
        public void prizeCell_2_0_active()
        {
            // Logs "Sending event prizeCell_2_0 active". The field was the twelfth lookup.
            Log.Info("Sending event prizeCell_2_0 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        public void prizeCell_2_0_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 2_0. After the three groups with first index 2, three groups remain for
        /// first index 1 and three for first index 0.
        /// </summary>
        public void prizeCell_2_0_win()
        {
            Log.Info("Sending event prizeCell_2_0 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_2_0_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis for the outer node of 2_0. No dis event is sent to any inner node in this class.
        /// </summary>
        public void prizeCell_2_0_dis()
        {
            Log.Info("Sending event prizeCell_2_0 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_2_0_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_2_0.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Sent to _prizeCell_2_0cell, which is non-null after construction because its lookup
        /// would otherwise have thrown.
        /// </summary>
        public void prizeCell_2_0cell_win_grand()
        {
            // Logs "Sending event prizeCell_2_0cell win_grand". Its field was the thirteenth
            // lookup.
            Log.Info("Sending event prizeCell_2_0cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_2_0cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        /// <summary>
        /// win_major for the inner node of 2_0. Sent on its own, it leaves winElement and the other
        /// eight cells untouched.
        /// </summary>
        public void prizeCell_2_0cell_win_major()
        {
            Log.Info("Sending event prizeCell_2_0cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_2_0cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_2_0cell_win_minor()
        {
            Log.Info("Sending event prizeCell_2_0cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_2_0cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        /// <summary>
        /// Pack events for 2_0 follow the same 2, 3, 0, 1, then 4 listing as every other inner
        /// cell.
        /// </summary>
        public void prizeCell_2_0cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_2_0cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_2_0cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_2_0cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_2_0cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_2_0cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        public void prizeCell_2_0cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_2_0cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_2_0cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        public void prizeCell_2_0cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_2_0cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_2_0cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        public void prizeCell_2_0cell_win_coins()
        {
            Log.Info("Sending event prizeCell_2_0cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_2_0cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_2_0cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_2_0cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_2_0cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// Last method pair of the third group. Three groups of 26 make 78 grid methods so far.
        /// </summary>
        public void prizeCell_2_0cell_win_empty()
        {
            Log.Info("Sending event prizeCell_2_0cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        public void prizeCell_2_0cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_2_0cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_2_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Fourth group, the first whose first index is 1. It targets _prizeCell_1_2 and its inner
        /// cell.
        /// </summary>
        public void prizeCell_1_2_active()
        {
            // Logs "Sending event prizeCell_1_2 active". Its field was the 14th lookup.
            Log.Info("Sending event prizeCell_1_2 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        public void prizeCell_1_2_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 1_2. With active and dis it makes the three outer event pairs of this
        /// cell.
        /// </summary>
        public void prizeCell_1_2_win()
        {
            Log.Info("Sending event prizeCell_1_2 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_1_2_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis for 1_2. Example: prizeCell_1_2_dis_Sync(false) sends dis at once and logs nothing.
        /// </summary>
        public void prizeCell_1_2_dis()
        {
            Log.Info("Sending event prizeCell_1_2 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_1_2_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_1_2.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Inner node of prizeCell_1_2. A missing node would have been reported as
        /// _prizeCell_1_2cell, the field name, although the scene name is cell.
        /// </summary>
        public void prizeCell_1_2cell_win_grand()
        {
            // Logs "Sending event prizeCell_1_2cell win_grand". The field was the 15th lookup.
            Log.Info("Sending event prizeCell_1_2cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_1_2cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        public void prizeCell_1_2cell_win_major()
        {
            Log.Info("Sending event prizeCell_1_2cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_1_2cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_1_2cell_win_minor()
        {
            Log.Info("Sending event prizeCell_1_2cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_1_2cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        /// <summary>
        /// Pack 2 for the inner node of 1_2. Each inner cell takes ten events: five outcomes and
        /// five packs.
        /// </summary>
        public void prizeCell_1_2cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_1_2cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_1_2cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_1_2cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_1_2cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_1_2cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        public void prizeCell_1_2cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_1_2cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_1_2cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        public void prizeCell_1_2cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_1_2cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_1_2cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        /// <summary>
        /// win_coins for 1_2's inner node, listed between cell_pack_1 and cell_pack_4 as in the
        /// earlier groups.
        /// </summary>
        public void prizeCell_1_2cell_win_coins()
        {
            Log.Info("Sending event prizeCell_1_2cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_1_2cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_1_2cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_1_2cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_1_2cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// The fourth group ends here. Four groups of 26 make 104 grid methods so far.
        /// </summary>
        public void prizeCell_1_2cell_win_empty()
        {
            Log.Info("Sending event prizeCell_1_2cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        public void prizeCell_1_2cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_2cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_1_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Fifth group, for prizeCell_1_1, the cell whose indices are both 1. Its methods are
        /// shaped the same as in every other group.
        /// </summary>
        public void prizeCell_1_1_active()
        {
            // Logs "Sending event prizeCell_1_1 active". The field was the 16th lookup.
            Log.Info("Sending event prizeCell_1_1 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        public void prizeCell_1_1_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 1_1. A second call sends win again, because nothing in this class
        /// remembers a cell's state.
        /// </summary>
        public void prizeCell_1_1_win()
        {
            Log.Info("Sending event prizeCell_1_1 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_1_1_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis for 1_1. Example message: "Sending event prizeCell_1_1 dis".
        /// </summary>
        public void prizeCell_1_1_dis()
        {
            Log.Info("Sending event prizeCell_1_1 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_1_1_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_1_1.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Inner node of prizeCell_1_1. Its events carry the same names as the other eight inner
        /// nodes, so only the target field tells them apart.
        /// </summary>
        public void prizeCell_1_1cell_win_grand()
        {
            // Logs "Sending event prizeCell_1_1cell win_grand". The field was the 17th lookup,
            // searched from _prizeCell_1_1.
            Log.Info("Sending event prizeCell_1_1cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_1_1cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        public void prizeCell_1_1cell_win_major()
        {
            Log.Info("Sending event prizeCell_1_1cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_1_1cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_1_1cell_win_minor()
        {
            Log.Info("Sending event prizeCell_1_1cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_1_1cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        /// <summary>
        /// cell_pack_2 for the inner node of 1_1. Sending it does not cancel an outcome event sent
        /// earlier, since each send carries one event name.
        /// </summary>
        public void prizeCell_1_1cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_1_1cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_1_1cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_1_1cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_1_1cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_1_1cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        public void prizeCell_1_1cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_1_1cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_1_1cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        public void prizeCell_1_1cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_1_1cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_1_1cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        public void prizeCell_1_1cell_win_coins()
        {
            Log.Info("Sending event prizeCell_1_1cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_1_1cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_1_1cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_1_1cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_1_1cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// The fifth group ends. Five groups of 26 make 130 grid methods so far.
        /// </summary>
        public void prizeCell_1_1cell_win_empty()
        {
            Log.Info("Sending event prizeCell_1_1cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        public void prizeCell_1_1cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_1cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_1_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Sixth group, for prizeCell_1_0, which closes the cells whose first index is 1.
        /// </summary>
        public void prizeCell_1_0_active()
        {
            // Logs "Sending event prizeCell_1_0 active". Its field was the 18th lookup.
            Log.Info("Sending event prizeCell_1_0 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        public void prizeCell_1_0_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 1_0. Example: prizeCell_1_0_win_Sync(false) sends win immediately with no
        /// log line.
        /// </summary>
        public void prizeCell_1_0_win()
        {
            Log.Info("Sending event prizeCell_1_0 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_1_0_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis for 1_0. As with every outer event, the inner node of the same cell receives nothing
        /// from this call.
        /// </summary>
        public void prizeCell_1_0_dis()
        {
            Log.Info("Sending event prizeCell_1_0 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_1_0_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_1_0.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Inner node of prizeCell_1_0. Outcome and pack events are sent independently, and nothing
        /// here prevents sending both kinds to one cell.
        /// </summary>
        public void prizeCell_1_0cell_win_grand()
        {
            // Logs "Sending event prizeCell_1_0cell win_grand". The field was the 19th lookup.
            Log.Info("Sending event prizeCell_1_0cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_1_0cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        public void prizeCell_1_0cell_win_major()
        {
            Log.Info("Sending event prizeCell_1_0cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_1_0cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_1_0cell_win_minor()
        {
            Log.Info("Sending event prizeCell_1_0cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_1_0cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        public void prizeCell_1_0cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_1_0cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_1_0cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_1_0cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_1_0cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_1_0cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        /// <summary>
        /// cell_pack_0 for the inner node of 1_0, declared third among the packs as in each group.
        /// </summary>
        public void prizeCell_1_0cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_1_0cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_1_0cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        public void prizeCell_1_0cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_1_0cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_1_0cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        public void prizeCell_1_0cell_win_coins()
        {
            Log.Info("Sending event prizeCell_1_0cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_1_0cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_1_0cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_1_0cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_1_0cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// The sixth group ends. Six groups of 26 make 156 grid methods so far.
        /// </summary>
        public void prizeCell_1_0cell_win_empty()
        {
            Log.Info("Sending event prizeCell_1_0cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        public void prizeCell_1_0cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_1_0cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_1_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Seventh group, the first whose first index is 0. It targets _prizeCell_0_2.
        /// </summary>
        public void prizeCell_0_2_active()
        {
            // Logs "Sending event prizeCell_0_2 active". The field was the 20th lookup.
            Log.Info("Sending event prizeCell_0_2 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        public void prizeCell_0_2_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 0_2. It goes only to the node named prizeCell_0_2 and not to its inner
        /// cell.
        /// </summary>
        public void prizeCell_0_2_win()
        {
            Log.Info("Sending event prizeCell_0_2 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_0_2_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis for 0_2. Example message: "Sending event prizeCell_0_2 dis".
        /// </summary>
        public void prizeCell_0_2_dis()
        {
            Log.Info("Sending event prizeCell_0_2 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_0_2_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_0_2.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Inner node of prizeCell_0_2, found by its own search beneath that cell.
        /// </summary>
        public void prizeCell_0_2cell_win_grand()
        {
            // Logs "Sending event prizeCell_0_2cell win_grand". Its field was the 21st lookup.
            Log.Info("Sending event prizeCell_0_2cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_0_2cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        public void prizeCell_0_2cell_win_major()
        {
            Log.Info("Sending event prizeCell_0_2cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_0_2cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_0_2cell_win_minor()
        {
            Log.Info("Sending event prizeCell_0_2cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_0_2cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        public void prizeCell_0_2cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_0_2cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_0_2cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_0_2cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_0_2cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_0_2cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        public void prizeCell_0_2cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_0_2cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_0_2cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        public void prizeCell_0_2cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_0_2cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_0_2cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        /// <summary>
        /// win_coins for 0_2's inner node. The event carries no amount, only its name.
        /// </summary>
        public void prizeCell_0_2cell_win_coins()
        {
            Log.Info("Sending event prizeCell_0_2cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_0_2cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_0_2cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_0_2cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_0_2cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// The seventh group ends. Seven groups of 26 make 182 grid methods so far.
        /// </summary>
        public void prizeCell_0_2cell_win_empty()
        {
            Log.Info("Sending event prizeCell_0_2cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        public void prizeCell_0_2cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_2cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_0_2cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Eighth group, for prizeCell_0_1. Like every group here, it has no method that sends to
        /// more than one cell at once.
        /// </summary>
        public void prizeCell_0_1_active()
        {
            // Logs "Sending event prizeCell_0_1 active". The field was the 22nd lookup.
            Log.Info("Sending event prizeCell_0_1 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        public void prizeCell_0_1_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 0_1. Example: prizeCell_0_1_win_Sync() logs "Sending event prizeCell_0_1
        /// win" and calls Marshal, since marshal is true by default.
        /// </summary>
        public void prizeCell_0_1_win()
        {
            Log.Info("Sending event prizeCell_0_1 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_0_1_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis for 0_1. This class does not check whether active or win was sent first, so dis is
        /// sent whatever came before.
        /// </summary>
        public void prizeCell_0_1_dis()
        {
            Log.Info("Sending event prizeCell_0_1 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_0_1_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_0_1.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Inner node of prizeCell_0_1. Its win_grand, win_major and win_minor match the tier names
        /// of the jackpot labels.
        /// </summary>
        public void prizeCell_0_1cell_win_grand()
        {
            // Logs "Sending event prizeCell_0_1cell win_grand". The 23rd lookup resolved this
            // field.
            Log.Info("Sending event prizeCell_0_1cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_0_1cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        public void prizeCell_0_1cell_win_major()
        {
            Log.Info("Sending event prizeCell_0_1cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_0_1cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_0_1cell_win_minor()
        {
            Log.Info("Sending event prizeCell_0_1cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_0_1cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        public void prizeCell_0_1cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_0_1cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_0_1cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_0_1cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_0_1cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_0_1cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        /// <summary>
        /// cell_pack_0 for the inner node of 0_1. Example message: "Sending event prizeCell_0_1cell
        /// cell_pack_0".
        /// </summary>
        public void prizeCell_0_1cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_0_1cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_0_1cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        public void prizeCell_0_1cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_0_1cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_0_1cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        public void prizeCell_0_1cell_win_coins()
        {
            Log.Info("Sending event prizeCell_0_1cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_0_1cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_0_1cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_0_1cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_0_1cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// The eighth group ends. Eight groups of 26 make 208 grid methods so far.
        /// </summary>
        public void prizeCell_0_1cell_win_empty()
        {
            Log.Info("Sending event prizeCell_0_1cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        public void prizeCell_0_1cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_1cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_0_1cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Ninth and last group, for prizeCell_0_0, whose indices are both 0. Together with the
        /// other eight it makes the 117 grid event pairs.
        /// </summary>
        public void prizeCell_0_0_active()
        {
            // Logs "Sending event prizeCell_0_0 active". The field was the 24th lookup.
            Log.Info("Sending event prizeCell_0_0 active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("active")));
        }
        public void prizeCell_0_0_active_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0 active");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("active")));
            }
            else {
                _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("active"));
            }
        }
        
        /// <summary>
        /// Outer win for 0_0. Like every outer cell method, it sends to one cell only.
        /// </summary>
        public void prizeCell_0_0_win()
        {
            Log.Info("Sending event prizeCell_0_0 win");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("win")));
        }
        public void prizeCell_0_0_win_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0 win");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("win")));
            }
            else {
                _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("win"));
            }
        }
        
        /// <summary>
        /// dis for 0_0, the ninth of the nine outer dis events.
        /// </summary>
        public void prizeCell_0_0_dis()
        {
            Log.Info("Sending event prizeCell_0_0 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        public void prizeCell_0_0_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else {
                _prizeCell_0_0.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Inner node of prizeCell_0_0, the last of the nine inner cell nodes resolved in
        /// InitializeComponent.
        /// </summary>
        public void prizeCell_0_0cell_win_grand()
        {
            // Logs "Sending event prizeCell_0_0cell win_grand". The field was the 25th lookup.
            Log.Info("Sending event prizeCell_0_0cell win_grand");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
        }
        public void prizeCell_0_0cell_win_grand_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell win_grand");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_grand"));
            }
        }
        
        public void prizeCell_0_0cell_win_major()
        {
            Log.Info("Sending event prizeCell_0_0cell win_major");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
        }
        public void prizeCell_0_0cell_win_major_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell win_major");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_major"));
            }
        }
        
        public void prizeCell_0_0cell_win_minor()
        {
            Log.Info("Sending event prizeCell_0_0cell win_minor");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
        }
        public void prizeCell_0_0cell_win_minor_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell win_minor");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_minor"));
            }
        }
        
        public void prizeCell_0_0cell_cell_pack_2()
        {
            Log.Info("Sending event prizeCell_0_0cell cell_pack_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
        }
        public void prizeCell_0_0cell_cell_pack_2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell cell_pack_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_2"));
            }
        }
        
        public void prizeCell_0_0cell_cell_pack_3()
        {
            Log.Info("Sending event prizeCell_0_0cell cell_pack_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
        }
        public void prizeCell_0_0cell_cell_pack_3_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell cell_pack_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_3"));
            }
        }
        
        public void prizeCell_0_0cell_cell_pack_0()
        {
            Log.Info("Sending event prizeCell_0_0cell cell_pack_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
        }
        public void prizeCell_0_0cell_cell_pack_0_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell cell_pack_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_0"));
            }
        }
        
        /// <summary>
        /// cell_pack_1 for the inner node of 0_0. Example:
        /// prizeCell_0_0cell_cell_pack_1_Sync(false) sends it at once with no log line.
        /// </summary>
        public void prizeCell_0_0cell_cell_pack_1()
        {
            Log.Info("Sending event prizeCell_0_0cell cell_pack_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
        }
        public void prizeCell_0_0cell_cell_pack_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell cell_pack_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_1"));
            }
        }
        
        public void prizeCell_0_0cell_win_coins()
        {
            Log.Info("Sending event prizeCell_0_0cell win_coins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
        }
        public void prizeCell_0_0cell_win_coins_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell win_coins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_coins"));
            }
        }
        
        public void prizeCell_0_0cell_cell_pack_4()
        {
            Log.Info("Sending event prizeCell_0_0cell cell_pack_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
        }
        public void prizeCell_0_0cell_cell_pack_4_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell cell_pack_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("cell_pack_4"));
            }
        }
        
        /// <summary>
        /// Last grid method pair. Nine groups of 26 make 234 grid methods, covering 117 events that
        /// each have an async form and a _Sync form.
        /// </summary>
        public void prizeCell_0_0cell_win_empty()
        {
            Log.Info("Sending event prizeCell_0_0cell win_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
        }
        public void prizeCell_0_0cell_win_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event prizeCell_0_0cell win_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty")));
            }
            else {
                _prizeCell_0_0cell.StateMachine.SendEvent(new ParamEvent<String>("win_empty"));
            }
        }
        
        /// <summary>
        /// Sends up2 to the button's state machine. None of the four button events calls
        /// OnscratchBtnClicked.
        /// </summary>
        public void scratchBtn_up2()
        {
            // Logs "Sending event scratchBtn up2". _scratchBtn was the 26th lookup, typed as
            // ButtonNode.
            Log.Info("Sending event scratchBtn up2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
        }
        public void scratchBtn_up2_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event scratchBtn up2");
                Pulse.ContextMarshaller.Marshal(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
            }
            else {
                _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("up2"));
            }
        }
        
        /// <summary>
        /// up and up2 are separate events with separate methods. This class keeps no record of
        /// which was sent.
        /// </summary>
        public void scratchBtn_up()
        {
            // Logs "Sending event scratchBtn up". The button's four events are declared up2, up,
            // play_sound and stop_sound, and the order has no effect.
            Log.Info("Sending event scratchBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }
        public void scratchBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event scratchBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else {
                _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }
        
        /// <summary>
        /// Starting and stopping the button's sound are separate events. Nothing here records
        /// whether a sound is playing or pairs each play_sound with a stop_sound.
        /// </summary>
        public void scratchBtn_play_sound()
        {
            // Logs "Sending event scratchBtn play_sound". Calling it twice makes two sends,
            // because nothing here merges repeated sends.
            Log.Info("Sending event scratchBtn play_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("play_sound")));
        }
        public void scratchBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event scratchBtn play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("play_sound")));
            }
            else {
                _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("play_sound"));
            }
        }
        
        /// <summary>
        /// Sent the same way as play_sound. The marshal flag chooses only the thread and logging,
        /// not whether the event is sent.
        /// </summary>
        public void scratchBtn_stop_sound()
        {
            // Logs "Sending event scratchBtn stop_sound", the last event name sent by this class.
            Log.Info("Sending event scratchBtn stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("stop_sound")));
        }
        public void scratchBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event scratchBtn stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("stop_sound")));
            }
            else {
                _scratchBtn.StateMachine.SendEvent(new ParamEvent<String>("stop_sound"));
            }
        }
        

        #endregion
        // Events
        #region Events
        #region scratchBtn
        
        public event Action scratchBtnClicked;
        /// <summary>
        /// Bound to _scratchBtn.Clicked in the base constructor. The delegate points at this
        /// virtual method, so a subclass override runs on every click even though the subscription
        /// was made here. An override that does not call base.OnscratchBtnClicked drops both the
        /// log line and the scratchBtnClicked event. Nothing here marshals, so this and every
        /// handler run on whatever thread raises Clicked.
        /// </summary>
        protected virtual void OnscratchBtnClicked() {
            // The log line is written before any handler runs, so a handler that throws still
            // leaves "scratchBtnClicked" in the log.
            Log.Info("scratchBtnClicked");
            // With no subscribers the event field is null and the click is only logged. Handlers
            // run synchronously in subscription order. An exception from one of them stops the
            // rest and propagates back to whoever raised Clicked.
            if (scratchBtnClicked != null)
                scratchBtnClicked();
        }
        
        #endregion
        #endregion
        
        #region Dispose
        /// <summary>
        /// Detaches the click handler before handing over to the base dispose, so the button keeps
        /// no delegate back to this view afterwards. The other node fields are left as they are.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Written before the handler is removed and before the base runs, so the trace appears
            // even if base.Dispose throws.
            Log.Trace("Dispose");
            // The null check keeps Dispose from throwing when _scratchBtn was never assigned, for
            // example when a lookup before it failed during construction.
            if (_scratchBtn != null) _scratchBtn.Clicked -= OnscratchBtnClicked;
            // Reached for both values of disposing. This class does the same cleanup either way
            // and leaves any branching on the flag to the base.
            base.Dispose(disposing);
        }
        #endregion
    }
}
