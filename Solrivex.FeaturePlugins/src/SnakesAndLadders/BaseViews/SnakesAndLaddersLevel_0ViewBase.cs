/*
 * Wraps a loaded board scene in a view node and drives its pieces by name. Construction runs in a
 * fixed order. The base takes the root's game and content manager, then the view copies the root's
 * bounds, adopts the root as a child, and looks up each expected node, aborting on the first one
 * that is absent. After that, a caller picks a node-and-event method. The plain form logs and
 * queues the send through ContextMarshaller.MarshalAsync. The _Sync form either logs and uses
 * ContextMarshaller.Marshal, or sends at once. The resolved node fields and one static logger are
 * the only state these methods share.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.BaseViews;



namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    /// <summary>
    /// View over a loaded snakes-and-ladders scene. It adopts the scene root as its only child and
    /// resolves every named board node once, at construction. Every public method sends one fixed
    /// string event to one node's state machine. Event names are shared across nodes of the same
    /// kind, such as "snake_anim" for all five snakes, so the target node alone decides which piece
    /// reacts.
    /// </summary>
    public class SnakesAndLaddersLevel_0ViewBase : Node
    {
        /// <summary>
        /// Set to the constructor argument before any lookup runs, so every other field is resolved
        /// beneath this node.
        /// </summary>
        protected Node _root;	
        /// <summary>
        /// Receives only the six sound events: play and stop for chest, wheel and dice. No piece
        /// method below sends to this node, and none of its sound events is sent to any other node,
        /// so sound and animation are always separate calls.
        /// </summary>
        protected Node _soundStates;	
        /// <summary>
        /// Receives the four userAvatar_* events. It is looked up by the name "userAvatar",
        /// separately from the "avatar" node two fields down, so the scene must contain both names
        /// for construction to finish.
        /// </summary>
        protected Node _userAvatar;	
        /// <summary>
        /// The only field looked up as RenderTargetOutputNode. A scene node named "avatarRT" of
        /// another type fails verification even though the name exists.
        /// </summary>
        protected RenderTargetOutputNode _avatarRT;	
        /// <summary>
        /// Found by the name "avatar" and exposed through Avatar, but no event method in this class
        /// targets it. Every avatar event goes to _userAvatar instead.
        /// </summary>
        protected Node _avatar;	
        /// <summary>
        /// Snake fields are declared and resolved in the order 19, 29, 47, 38, 58, not by number.
        /// Each snake takes the same three events, snake_anim, snake_hide and snake_show, through
        /// its own async and _Sync pair per event.
        /// </summary>
        protected Node _snake_19;	
        protected Node _snake_29;	
        protected Node _snake_47;	
        protected Node _snake_38;	
        protected Node _snake_58;	
        /// <summary>
        /// Chests run from the highest number down: 55, 50, 43, 41, 25, 22, 13, 10, 5. Lookup stops
        /// at the first missing name, so an absent "chest_55" is reported before any lower chest is
        /// even checked.
        /// </summary>
        protected Node _chest_55;	
        protected Node _chest_50;	
        protected Node _chest_43;	
        protected Node _chest_41;	
        protected Node _chest_25;	
        protected Node _chest_22;	
        protected Node _chest_13;	
        protected Node _chest_10;	
        protected Node _chest_5;	
        /// <summary>
        /// Like _userAvatar, this node takes four events. Unlike the snakes, chests and jp nodes,
        /// it has no hide or show event in this class.
        /// </summary>
        protected Node _finish_60;	
        /// <summary>
        /// The only field looked up as BitmapTextNode. The "roundRewardText" node must have that
        /// type, or construction throws.
        /// </summary>
        protected BitmapTextNode _roundRewardText;	
        /// <summary>
        /// Resolved right after the reward text and before _jp_18. An exception naming _jp_18
        /// therefore means "jp_35" and everything before it were found.
        /// </summary>
        protected Node _jp_35;	
        protected Node _jp_18;	
        /// <summary>
        /// The dice are the last lookups before the cells. An exception naming _cell_50 therefore
        /// shows that every name from "soundStates" through "dice_20" was already found.
        /// </summary>
        protected Node _dice_46;	
        protected Node _dice_20;	
        /// <summary>
        /// Cell fields are declared and resolved row by row in the order shown, not by number. Each
        /// still maps only to the scene node with its own number in the name, from "cell_0" to
        /// "cell_59".
        /// </summary>
        protected Node _cell_50;	
        /// <summary>
        /// Rows are looked up in full, one after another, so all of 50 to 59 is checked before any
        /// lower cell.
        /// </summary>
        protected Node _cell_51;	
        protected Node _cell_52;	
        protected Node _cell_53;	
        protected Node _cell_54;	
        protected Node _cell_55;	
        protected Node _cell_56;	
        protected Node _cell_57;	
        protected Node _cell_58;	
        protected Node _cell_59;	
        /// <summary>
        /// The second row is declared downward, 49 to 40. Across all rows the order alternates: 50
        /// to 59 up, 49 to 40 down, 30 to 39 up, 29 to 20 down, 10 to 19 up, 9 to 0 down.
        /// </summary>
        protected Node _cell_49;	
        protected Node _cell_48;	
        protected Node _cell_47;	
        protected Node _cell_46;	
        protected Node _cell_45;	
        protected Node _cell_44;	
        protected Node _cell_43;	
        protected Node _cell_42;	
        protected Node _cell_41;	
        protected Node _cell_40;	
        /// <summary>
        /// After 40 the order jumps to 30, so _cell_39 is resolved after _cell_30 and before
        /// _cell_29.
        /// </summary>
        protected Node _cell_30;	
        protected Node _cell_31;	
        protected Node _cell_32;	
        protected Node _cell_33;	
        protected Node _cell_34;	
        protected Node _cell_35;	
        protected Node _cell_36;	
        protected Node _cell_37;	
        protected Node _cell_38;	
        protected Node _cell_39;	
        /// <summary>
        /// No event method in this class targets a cell. Cells are reached only through these
        /// protected fields and the Cell_* getters, so anything done to a cell is done by the code
        /// holding that reference.
        /// </summary>
        protected Node _cell_29;	
        protected Node _cell_28;	
        protected Node _cell_27;	
        protected Node _cell_26;	
        protected Node _cell_25;	
        protected Node _cell_24;	
        protected Node _cell_23;	
        protected Node _cell_22;	
        protected Node _cell_21;	
        protected Node _cell_20;	
        /// <summary>
        /// Start of the fifth row, which runs upward from 10. Cells 10 and 9 sit in different rows
        /// and are resolved exactly ten lookups apart.
        /// </summary>
        protected Node _cell_10;	
        protected Node _cell_11;	
        protected Node _cell_12;	
        protected Node _cell_13;	
        protected Node _cell_14;	
        protected Node _cell_15;	
        protected Node _cell_16;	
        protected Node _cell_17;	
        protected Node _cell_18;	
        protected Node _cell_19;	
        /// <summary>
        /// The final row runs downward from 9 to 0, so _cell_0 is the very last field the
        /// constructor resolves.
        /// </summary>
        protected Node _cell_9;	
        protected Node _cell_8;	
        protected Node _cell_7;	
        protected Node _cell_6;	
        protected Node _cell_5;	
        protected Node _cell_4;	
        protected Node _cell_3;	
        protected Node _cell_2;	
        protected Node _cell_1;	
        /// <summary>
        /// There are sixty cell fields in all, numbered 0 to 59 with no gaps. Adding a cell means a
        /// new field, a new getter and a new lookup, each with matching names, and the lookup
        /// literal must match the scene node.
        /// </summary>
        protected Node _cell_0;	
	
	
	
	
	
        /// <summary>
        /// This is the root passed to the constructor, which the constructor also added as a child
        /// of this view.
        /// </summary>
        public Node SceneRoot {
            get { return _root; }			
        }
			
        /// <summary>
        /// Returns the same node the sound methods use. Calling its state machine directly through
        /// this getter skips both the Info log line and ContextMarshaller.
        /// </summary>
        public Node SoundStates {
            get { return _soundStates; }			
        }
			
        /// <summary>
        /// Returns the node behind all four userAvatar methods. This is not the node named
        /// "avatar", which Avatar returns.
        /// </summary>
        public Node UserAvatar {
            get { return _userAvatar; }			
        }
			
        /// <summary>
        /// One of only two getters typed narrower than Node. A caller gets RenderTargetOutputNode
        /// members without a cast, and the typed lookup has already guaranteed that type.
        /// </summary>
        public RenderTargetOutputNode AvatarRT {
            get { return _avatarRT; }			
        }
			
        /// <summary>
        /// Gives the only outside access to the "avatar" node, since no event method in this class
        /// targets it.
        /// </summary>
        public Node Avatar {
            get { return _avatar; }			
        }
			
        /// <summary>
        /// Getters have no setter, but each one returns the protected field as it is now. If a
        /// subclass reassigns the field, this getter and the snake_19 event methods both follow the
        /// new node.
        /// </summary>
        public Node Snake_19 {
            get { return _snake_19; }			
        }
			
        public Node Snake_29 {
            get { return _snake_29; }			
        }
			
        public Node Snake_47 {
            get { return _snake_47; }			
        }
			
        public Node Snake_38 {
            get { return _snake_38; }			
        }
			
        public Node Snake_58 {
            get { return _snake_58; }			
        }
			
        /// <summary>
        /// Chest getters follow the same high-to-low order as the chest fields. That order has no
        /// effect on which node each getter returns.
        /// </summary>
        public Node Chest_55 {
            get { return _chest_55; }			
        }
			
        public Node Chest_50 {
            get { return _chest_50; }			
        }
			
        public Node Chest_43 {
            get { return _chest_43; }			
        }
			
        public Node Chest_41 {
            get { return _chest_41; }			
        }
			
        public Node Chest_25 {
            get { return _chest_25; }			
        }
			
        public Node Chest_22 {
            get { return _chest_22; }			
        }
			
        public Node Chest_13 {
            get { return _chest_13; }			
        }
			
        public Node Chest_10 {
            get { return _chest_10; }			
        }
			
        public Node Chest_5 {
            get { return _chest_5; }			
        }
			
        /// <summary>
        /// Returns the node that takes the four finish_* events.
        /// </summary>
        public Node Finish_60 {
            get { return _finish_60; }			
        }
			
        /// <summary>
        /// This class exposes the reward text node but never sets its text or sends it an event.
        /// </summary>
        public BitmapTextNode RoundRewardText {
            get { return _roundRewardText; }			
        }
			
        /// <summary>
        /// Returns the node behind the jp_35_* methods. The jp_18 node takes the same event strings
        /// through its own methods.
        /// </summary>
        public Node Jp_35 {
            get { return _jp_35; }			
        }
			
        public Node Jp_18 {
            get { return _jp_18; }			
        }
			
        /// <summary>
        /// Returns the node targeted by dice_46_dice_anim and dice_46_dice_default. The dice sound
        /// events go to SoundStates, not here.
        /// </summary>
        public Node Dice_46 {
            get { return _dice_46; }			
        }
			
        public Node Dice_20 {
            get { return _dice_20; }			
        }
			
        /// <summary>
        /// Cell getters repeat the row order of the fields, so the list reads 50 to 59 before 49.
        /// The node each getter returns still depends only on its own number.
        /// </summary>
        public Node Cell_50 {
            get { return _cell_50; }			
        }
			
        public Node Cell_51 {
            get { return _cell_51; }			
        }
			
        public Node Cell_52 {
            get { return _cell_52; }			
        }
			
        public Node Cell_53 {
            get { return _cell_53; }			
        }
			
        public Node Cell_54 {
            get { return _cell_54; }			
        }
			
        public Node Cell_55 {
            get { return _cell_55; }			
        }
			
        public Node Cell_56 {
            get { return _cell_56; }			
        }
			
        public Node Cell_57 {
            get { return _cell_57; }			
        }
			
        public Node Cell_58 {
            get { return _cell_58; }			
        }
			
        public Node Cell_59 {
            get { return _cell_59; }			
        }
			
        public Node Cell_49 {
            get { return _cell_49; }			
        }
			
        public Node Cell_48 {
            get { return _cell_48; }			
        }
			
        public Node Cell_47 {
            get { return _cell_47; }			
        }
			
        public Node Cell_46 {
            get { return _cell_46; }			
        }
			
        public Node Cell_45 {
            get { return _cell_45; }			
        }
			
        public Node Cell_44 {
            get { return _cell_44; }			
        }
			
        public Node Cell_43 {
            get { return _cell_43; }			
        }
			
        public Node Cell_42 {
            get { return _cell_42; }			
        }
			
        public Node Cell_41 {
            get { return _cell_41; }			
        }
			
        public Node Cell_40 {
            get { return _cell_40; }			
        }
			
        public Node Cell_30 {
            get { return _cell_30; }			
        }
			
        public Node Cell_31 {
            get { return _cell_31; }			
        }
			
        public Node Cell_32 {
            get { return _cell_32; }			
        }
			
        public Node Cell_33 {
            get { return _cell_33; }			
        }
			
        public Node Cell_34 {
            get { return _cell_34; }			
        }
			
        public Node Cell_35 {
            get { return _cell_35; }			
        }
			
        public Node Cell_36 {
            get { return _cell_36; }			
        }
			
        public Node Cell_37 {
            get { return _cell_37; }			
        }
			
        public Node Cell_38 {
            get { return _cell_38; }			
        }
			
        public Node Cell_39 {
            get { return _cell_39; }			
        }
			
        public Node Cell_29 {
            get { return _cell_29; }			
        }
			
        public Node Cell_28 {
            get { return _cell_28; }			
        }
			
        public Node Cell_27 {
            get { return _cell_27; }			
        }
			
        public Node Cell_26 {
            get { return _cell_26; }			
        }
			
        public Node Cell_25 {
            get { return _cell_25; }			
        }
			
        public Node Cell_24 {
            get { return _cell_24; }			
        }
			
        public Node Cell_23 {
            get { return _cell_23; }			
        }
			
        public Node Cell_22 {
            get { return _cell_22; }			
        }
			
        public Node Cell_21 {
            get { return _cell_21; }			
        }
			
        public Node Cell_20 {
            get { return _cell_20; }			
        }
			
        public Node Cell_10 {
            get { return _cell_10; }			
        }
			
        public Node Cell_11 {
            get { return _cell_11; }			
        }
			
        public Node Cell_12 {
            get { return _cell_12; }			
        }
			
        public Node Cell_13 {
            get { return _cell_13; }			
        }
			
        public Node Cell_14 {
            get { return _cell_14; }			
        }
			
        public Node Cell_15 {
            get { return _cell_15; }			
        }
			
        public Node Cell_16 {
            get { return _cell_16; }			
        }
			
        public Node Cell_17 {
            get { return _cell_17; }			
        }
			
        public Node Cell_18 {
            get { return _cell_18; }			
        }
			
        public Node Cell_19 {
            get { return _cell_19; }			
        }
			
        public Node Cell_9 {
            get { return _cell_9; }			
        }
			
        public Node Cell_8 {
            get { return _cell_8; }			
        }
			
        public Node Cell_7 {
            get { return _cell_7; }			
        }
			
        public Node Cell_6 {
            get { return _cell_6; }			
        }
			
        public Node Cell_5 {
            get { return _cell_5; }			
        }
			
        public Node Cell_4 {
            get { return _cell_4; }			
        }
			
        public Node Cell_3 {
            get { return _cell_3; }			
        }
			
        public Node Cell_2 {
            get { return _cell_2; }			
        }
			
        public Node Cell_1 {
            get { return _cell_1; }			
        }
			
        /// <summary>
        /// Last getter. Right after construction it, like every other getter here, returns a
        /// non-null node, because a missing node aborts construction.
        /// </summary>
        public Node Cell_0 {
            get { return _cell_0; }			
        }
			

        /// <summary>
        /// A static logger shared by all instances. Its name is a fixed string, so renaming the
        /// class does not change the log category.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersLevel_0ViewBase");

        /// <summary>
        /// Throws ViewVerificationException if any expected node is missing below the root, so a
        /// half-wired view is never returned. The base constructor reads root.Game and
        /// root.ContentManager before the body runs, so a null root fails there, before any
        /// logging.
        /// </summary>
        public SnakesAndLaddersLevel_0ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Written only after the base constructor has returned. A failure inside
            // base(root.Game, root.ContentManager) therefore leaves no Constructor trace.
            Log.Trace("Constructor");
						
            // The view takes the root's bounds before adopting it. This copy is made only here, so
            // later changes to the root's bounds are not mirrored.
            BoundingRect = root.BoundingRect;
            // Makes the passed root a child of this view, so SceneRoot and every field then point
            // into this view's subtree. If InitializeComponent throws next, the exception leaves
            // the constructor after the root has already been added.
            AddChild(root);
            // Runs after AddChild, so the node lookups search a root that is already attached to
            // this view.
            InitializeComponent(root);
        }
        /// <summary>
        /// Overrides only to add a trace. The base call must stay, or the base initialization would
        /// be skipped for this view.
        /// </summary>
        protected override void OnInitialize()
        {
            // Traced before base.OnInitialize runs, so the entry appears even if the base call
            // throws.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: it adds a trace line and leaves all teardown to the base. This
        /// class releases none of its own fields here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Logged before the base teardown, so the trace marks entry rather than completion.
            Log.Trace("OnDeinitialize");						
            base.OnDeinitialize();
        }
        /// <summary>
        /// Resolves each field by name below the root and throws on the first name that is not
        /// found. Only that first missing name is reported, so several missing nodes are found one
        /// build at a time. Once this returns, no field is null. The literal passed to BfSearch is
        /// the scene node name, while the exception text names the C# field. Renaming a node in the
        /// scene means changing the literal, not the field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;			
             
            _soundStates = _root.BfSearch<Node>("soundStates");
            if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
            
            _userAvatar = _root.BfSearch<Node>("userAvatar");
            if (_userAvatar == null) throw new ViewVerificationException("Can not find field _userAvatar");
            
            _avatarRT = _root.BfSearch<RenderTargetOutputNode>("avatarRT");
            if (_avatarRT == null) throw new ViewVerificationException("Can not find field _avatarRT");
            
            _avatar = _root.BfSearch<Node>("avatar");
            if (_avatar == null) throw new ViewVerificationException("Can not find field _avatar");
            
            _snake_19 = _root.BfSearch<Node>("snake_19");
            if (_snake_19 == null) throw new ViewVerificationException("Can not find field _snake_19");
            
            _snake_29 = _root.BfSearch<Node>("snake_29");
            if (_snake_29 == null) throw new ViewVerificationException("Can not find field _snake_29");
            
            _snake_47 = _root.BfSearch<Node>("snake_47");
            if (_snake_47 == null) throw new ViewVerificationException("Can not find field _snake_47");
            
            _snake_38 = _root.BfSearch<Node>("snake_38");
            if (_snake_38 == null) throw new ViewVerificationException("Can not find field _snake_38");
            
            _snake_58 = _root.BfSearch<Node>("snake_58");
            if (_snake_58 == null) throw new ViewVerificationException("Can not find field _snake_58");
            
            _chest_55 = _root.BfSearch<Node>("chest_55");
            if (_chest_55 == null) throw new ViewVerificationException("Can not find field _chest_55");
            
            _chest_50 = _root.BfSearch<Node>("chest_50");
            if (_chest_50 == null) throw new ViewVerificationException("Can not find field _chest_50");
            
            _chest_43 = _root.BfSearch<Node>("chest_43");
            if (_chest_43 == null) throw new ViewVerificationException("Can not find field _chest_43");
            
            _chest_41 = _root.BfSearch<Node>("chest_41");
            if (_chest_41 == null) throw new ViewVerificationException("Can not find field _chest_41");
            
            _chest_25 = _root.BfSearch<Node>("chest_25");
            if (_chest_25 == null) throw new ViewVerificationException("Can not find field _chest_25");
            
            _chest_22 = _root.BfSearch<Node>("chest_22");
            if (_chest_22 == null) throw new ViewVerificationException("Can not find field _chest_22");
            
            _chest_13 = _root.BfSearch<Node>("chest_13");
            if (_chest_13 == null) throw new ViewVerificationException("Can not find field _chest_13");
            
            _chest_10 = _root.BfSearch<Node>("chest_10");
            if (_chest_10 == null) throw new ViewVerificationException("Can not find field _chest_10");
            
            _chest_5 = _root.BfSearch<Node>("chest_5");
            if (_chest_5 == null) throw new ViewVerificationException("Can not find field _chest_5");
            
            _finish_60 = _root.BfSearch<Node>("finish_60");
            if (_finish_60 == null) throw new ViewVerificationException("Can not find field _finish_60");
            
            _roundRewardText = _root.BfSearch<BitmapTextNode>("roundRewardText");
            if (_roundRewardText == null) throw new ViewVerificationException("Can not find field _roundRewardText");
            
            _jp_35 = _root.BfSearch<Node>("jp_35");
            if (_jp_35 == null) throw new ViewVerificationException("Can not find field _jp_35");
            
            _jp_18 = _root.BfSearch<Node>("jp_18");
            if (_jp_18 == null) throw new ViewVerificationException("Can not find field _jp_18");
            
            _dice_46 = _root.BfSearch<Node>("dice_46");
            if (_dice_46 == null) throw new ViewVerificationException("Can not find field _dice_46");
            
            _dice_20 = _root.BfSearch<Node>("dice_20");
            if (_dice_20 == null) throw new ViewVerificationException("Can not find field _dice_20");
            
            _cell_50 = _root.BfSearch<Node>("cell_50");
            if (_cell_50 == null) throw new ViewVerificationException("Can not find field _cell_50");
            
            _cell_51 = _root.BfSearch<Node>("cell_51");
            if (_cell_51 == null) throw new ViewVerificationException("Can not find field _cell_51");
            
            _cell_52 = _root.BfSearch<Node>("cell_52");
            if (_cell_52 == null) throw new ViewVerificationException("Can not find field _cell_52");
            
            _cell_53 = _root.BfSearch<Node>("cell_53");
            if (_cell_53 == null) throw new ViewVerificationException("Can not find field _cell_53");
            
            _cell_54 = _root.BfSearch<Node>("cell_54");
            if (_cell_54 == null) throw new ViewVerificationException("Can not find field _cell_54");
            
            _cell_55 = _root.BfSearch<Node>("cell_55");
            if (_cell_55 == null) throw new ViewVerificationException("Can not find field _cell_55");
            
            _cell_56 = _root.BfSearch<Node>("cell_56");
            if (_cell_56 == null) throw new ViewVerificationException("Can not find field _cell_56");
            
            _cell_57 = _root.BfSearch<Node>("cell_57");
            if (_cell_57 == null) throw new ViewVerificationException("Can not find field _cell_57");
            
            _cell_58 = _root.BfSearch<Node>("cell_58");
            if (_cell_58 == null) throw new ViewVerificationException("Can not find field _cell_58");
            
            _cell_59 = _root.BfSearch<Node>("cell_59");
            if (_cell_59 == null) throw new ViewVerificationException("Can not find field _cell_59");
            
            _cell_49 = _root.BfSearch<Node>("cell_49");
            if (_cell_49 == null) throw new ViewVerificationException("Can not find field _cell_49");
            
            _cell_48 = _root.BfSearch<Node>("cell_48");
            if (_cell_48 == null) throw new ViewVerificationException("Can not find field _cell_48");
            
            _cell_47 = _root.BfSearch<Node>("cell_47");
            if (_cell_47 == null) throw new ViewVerificationException("Can not find field _cell_47");
            
            _cell_46 = _root.BfSearch<Node>("cell_46");
            if (_cell_46 == null) throw new ViewVerificationException("Can not find field _cell_46");
            
            _cell_45 = _root.BfSearch<Node>("cell_45");
            if (_cell_45 == null) throw new ViewVerificationException("Can not find field _cell_45");
            
            _cell_44 = _root.BfSearch<Node>("cell_44");
            if (_cell_44 == null) throw new ViewVerificationException("Can not find field _cell_44");
            
            _cell_43 = _root.BfSearch<Node>("cell_43");
            if (_cell_43 == null) throw new ViewVerificationException("Can not find field _cell_43");
            
            _cell_42 = _root.BfSearch<Node>("cell_42");
            if (_cell_42 == null) throw new ViewVerificationException("Can not find field _cell_42");
            
            _cell_41 = _root.BfSearch<Node>("cell_41");
            if (_cell_41 == null) throw new ViewVerificationException("Can not find field _cell_41");
            
            _cell_40 = _root.BfSearch<Node>("cell_40");
            if (_cell_40 == null) throw new ViewVerificationException("Can not find field _cell_40");
            
            _cell_30 = _root.BfSearch<Node>("cell_30");
            if (_cell_30 == null) throw new ViewVerificationException("Can not find field _cell_30");
            
            _cell_31 = _root.BfSearch<Node>("cell_31");
            if (_cell_31 == null) throw new ViewVerificationException("Can not find field _cell_31");
            
            _cell_32 = _root.BfSearch<Node>("cell_32");
            if (_cell_32 == null) throw new ViewVerificationException("Can not find field _cell_32");
            
            _cell_33 = _root.BfSearch<Node>("cell_33");
            if (_cell_33 == null) throw new ViewVerificationException("Can not find field _cell_33");
            
            _cell_34 = _root.BfSearch<Node>("cell_34");
            if (_cell_34 == null) throw new ViewVerificationException("Can not find field _cell_34");
            
            _cell_35 = _root.BfSearch<Node>("cell_35");
            if (_cell_35 == null) throw new ViewVerificationException("Can not find field _cell_35");
            
            _cell_36 = _root.BfSearch<Node>("cell_36");
            if (_cell_36 == null) throw new ViewVerificationException("Can not find field _cell_36");
            
            _cell_37 = _root.BfSearch<Node>("cell_37");
            if (_cell_37 == null) throw new ViewVerificationException("Can not find field _cell_37");
            
            _cell_38 = _root.BfSearch<Node>("cell_38");
            if (_cell_38 == null) throw new ViewVerificationException("Can not find field _cell_38");
            
            _cell_39 = _root.BfSearch<Node>("cell_39");
            if (_cell_39 == null) throw new ViewVerificationException("Can not find field _cell_39");
            
            _cell_29 = _root.BfSearch<Node>("cell_29");
            if (_cell_29 == null) throw new ViewVerificationException("Can not find field _cell_29");
            
            _cell_28 = _root.BfSearch<Node>("cell_28");
            if (_cell_28 == null) throw new ViewVerificationException("Can not find field _cell_28");
            
            _cell_27 = _root.BfSearch<Node>("cell_27");
            if (_cell_27 == null) throw new ViewVerificationException("Can not find field _cell_27");
            
            _cell_26 = _root.BfSearch<Node>("cell_26");
            if (_cell_26 == null) throw new ViewVerificationException("Can not find field _cell_26");
            
            _cell_25 = _root.BfSearch<Node>("cell_25");
            if (_cell_25 == null) throw new ViewVerificationException("Can not find field _cell_25");
            
            _cell_24 = _root.BfSearch<Node>("cell_24");
            if (_cell_24 == null) throw new ViewVerificationException("Can not find field _cell_24");
            
            _cell_23 = _root.BfSearch<Node>("cell_23");
            if (_cell_23 == null) throw new ViewVerificationException("Can not find field _cell_23");
            
            _cell_22 = _root.BfSearch<Node>("cell_22");
            if (_cell_22 == null) throw new ViewVerificationException("Can not find field _cell_22");
            
            _cell_21 = _root.BfSearch<Node>("cell_21");
            if (_cell_21 == null) throw new ViewVerificationException("Can not find field _cell_21");
            
            _cell_20 = _root.BfSearch<Node>("cell_20");
            if (_cell_20 == null) throw new ViewVerificationException("Can not find field _cell_20");
            
            _cell_10 = _root.BfSearch<Node>("cell_10");
            if (_cell_10 == null) throw new ViewVerificationException("Can not find field _cell_10");
            
            _cell_11 = _root.BfSearch<Node>("cell_11");
            if (_cell_11 == null) throw new ViewVerificationException("Can not find field _cell_11");
            
            _cell_12 = _root.BfSearch<Node>("cell_12");
            if (_cell_12 == null) throw new ViewVerificationException("Can not find field _cell_12");
            
            _cell_13 = _root.BfSearch<Node>("cell_13");
            if (_cell_13 == null) throw new ViewVerificationException("Can not find field _cell_13");
            
            _cell_14 = _root.BfSearch<Node>("cell_14");
            if (_cell_14 == null) throw new ViewVerificationException("Can not find field _cell_14");
            
            _cell_15 = _root.BfSearch<Node>("cell_15");
            if (_cell_15 == null) throw new ViewVerificationException("Can not find field _cell_15");
            
            _cell_16 = _root.BfSearch<Node>("cell_16");
            if (_cell_16 == null) throw new ViewVerificationException("Can not find field _cell_16");
            
            _cell_17 = _root.BfSearch<Node>("cell_17");
            if (_cell_17 == null) throw new ViewVerificationException("Can not find field _cell_17");
            
            _cell_18 = _root.BfSearch<Node>("cell_18");
            if (_cell_18 == null) throw new ViewVerificationException("Can not find field _cell_18");
            
            _cell_19 = _root.BfSearch<Node>("cell_19");
            if (_cell_19 == null) throw new ViewVerificationException("Can not find field _cell_19");
            
            _cell_9 = _root.BfSearch<Node>("cell_9");
            if (_cell_9 == null) throw new ViewVerificationException("Can not find field _cell_9");
            
            _cell_8 = _root.BfSearch<Node>("cell_8");
            if (_cell_8 == null) throw new ViewVerificationException("Can not find field _cell_8");
            
            _cell_7 = _root.BfSearch<Node>("cell_7");
            if (_cell_7 == null) throw new ViewVerificationException("Can not find field _cell_7");
            
            _cell_6 = _root.BfSearch<Node>("cell_6");
            if (_cell_6 == null) throw new ViewVerificationException("Can not find field _cell_6");
            
            _cell_5 = _root.BfSearch<Node>("cell_5");
            if (_cell_5 == null) throw new ViewVerificationException("Can not find field _cell_5");
            
            _cell_4 = _root.BfSearch<Node>("cell_4");
            if (_cell_4 == null) throw new ViewVerificationException("Can not find field _cell_4");
            
            _cell_3 = _root.BfSearch<Node>("cell_3");
            if (_cell_3 == null) throw new ViewVerificationException("Can not find field _cell_3");
            
            _cell_2 = _root.BfSearch<Node>("cell_2");
            if (_cell_2 == null) throw new ViewVerificationException("Can not find field _cell_2");
            
            _cell_1 = _root.BfSearch<Node>("cell_1");
            if (_cell_1 == null) throw new ViewVerificationException("Can not find field _cell_1");
            
            _cell_0 = _root.BfSearch<Node>("cell_0");
            if (_cell_0 == null) throw new ViewVerificationException("Can not find field _cell_0");
            
        }
        		


        /// <summary>
        /// The event is queued to the game context and this call returns before it is delivered.
        /// The lambda reads _soundStates when it runs, not when it is queued. Every method without
        /// the _Sync suffix below follows this same pattern.
        /// </summary>
        public void soundStates_sound_chestPlay()
        {
            // The log line is written on the calling thread before the event is queued. Its
            // presence means the call was made, not that the state machine received the event.
            Log.Info("Sending event soundStates sound_chestPlay");
            // A new ParamEvent<string> is built inside the lambda, so each delivery gets its own
            // event object. The event string is the only payload, and nothing is returned to the
            // caller.
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestPlay")));
        }

        /// <summary>
        /// With marshal true, the send goes through Marshal rather than MarshalAsync, so it is
        /// routed through the game context instead of being queued and forgotten. With marshal
        /// false, the event is sent directly on the calling thread with no log line. That path is
        /// only for callers already on the game context. Every _Sync method below has the same two
        /// branches.
        /// </summary>
        public void soundStates_sound_chestPlay_Sync(bool marshal = true)
        {
            // marshal defaults to true, so soundStates_sound_chestPlay_Sync() with no argument
            // takes this branch.
            if (marshal)
            {
                // Uses the same log text as the async variant, so the log alone does not show
                // whether Marshal or MarshalAsync sent the event.
                Log.Info("Sending event soundStates sound_chestPlay");
                // The lambda is the same as the async variant's. Only the ContextMarshaller entry
                // point differs.
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestPlay")));
            }
            else
            {
                // This branch has no log entry, so unmarshalled sends leave no trace in the log.
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestPlay"));
            }
        }

        public void soundStates_sound_chestStop()
        {
            // The stop event is sent whether or not sound_chestPlay was sent earlier. This class
            // keeps no play or stop state for any sound.
            Log.Info("Sending event soundStates sound_chestStop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestStop")));
        }

        public void soundStates_sound_chestStop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_chestStop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestStop")));
            }
            else
            {
                // A direct call, so any exception from SendEvent propagates straight to the caller
                // of this method.
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestStop"));
            }
        }

        public void soundStates_sound_wheelPlay()
        {
            // The wheel, chest and dice sounds share one target node. Its state machine tells them
            // apart only by the event string.
            Log.Info("Sending event soundStates sound_wheelPlay");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelPlay")));
        }

        public void soundStates_sound_wheelPlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_wheelPlay");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelPlay")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelPlay"));
            }
        }

        public void soundStates_sound_wheelStop()
        {
            Log.Info("Sending event soundStates sound_wheelStop");
            // Calling this twice queues two separate sound_wheelStop events. Nothing here
            // collapses repeats or checks that the wheel sound was started.
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelStop")));
        }

        public void soundStates_sound_wheelStop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_wheelStop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelStop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelStop"));
            }
        }

        /**
         * Dice
         */
        public void soundStates_sound_dicePlay()
        {
            // A sound event only. It goes to soundStates and does not reach either die node, which
            // takes separate dice_46 or dice_20 calls.
            Log.Info("Sending event soundStates sound_dicePlay");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_dicePlay")));
        }

        public void soundStates_sound_dicePlay_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_dicePlay");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_dicePlay")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_dicePlay"));
            }
        }

        /**
         * Dice Stop
         */
        public void soundStates_sound_diceStop()
        {
            // Sent to soundStates like the other sounds. The dice nodes get their own dice_default
            // event through separate methods, so stopping the sound and sending a die's
            // dice_default are two calls.
            Log.Info("Sending event soundStates sound_diceStop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_diceStop")));
        }

        public void soundStates_sound_diceStop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_diceStop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_diceStop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_diceStop"));
            }
        }
        /// <summary>
        /// The first word of these method names is the target node and the rest is the event
        /// string. Here the node is "userAvatar" and the event is "userAvatar_slide". The same
        /// naming holds for the snake, chest, finish, jp and dice methods.
        /// </summary>
        public void userAvatar_userAvatar_slide()
        {
            Log.Info("Sending event userAvatar userAvatar_slide");
            // The lambda captures this, not the node, so it reads _userAvatar when the game
            // context runs it.
            ContextMarshaller.MarshalAsync(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_slide")));
        }

        public void userAvatar_userAvatar_slide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userAvatar userAvatar_slide");
                ContextMarshaller.Marshal(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_slide")));
            }
            else
            {
                _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_slide"));
            }
        }

        /// <summary>
        /// Carries only the event string. No cell, distance or target position is passed with it,
        /// so this call supplies none of that.
        /// </summary>
        public void userAvatar_userAvatar_ladder()
        {
            Log.Info("Sending event userAvatar userAvatar_ladder");
            ContextMarshaller.MarshalAsync(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_ladder")));
        }

        /// <summary>
        /// Both branches send the same "userAvatar_ladder" string. marshal only decides how it is
        /// delivered and whether a log line is written.
        /// </summary>
        public void userAvatar_userAvatar_ladder_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userAvatar userAvatar_ladder");
                ContextMarshaller.Marshal(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_ladder")));
            }
            else
            {
                _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_ladder"));
            }
        }

        /// <summary>
        /// Like slide and ladder, this is a fixed string with no arguments, so repeated jumps are
        /// just repeated identical events.
        /// </summary>
        public void userAvatar_userAvatar_jump()
        {
            Log.Info("Sending event userAvatar userAvatar_jump");
            ContextMarshaller.MarshalAsync(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_jump")));
        }

        public void userAvatar_userAvatar_jump_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userAvatar userAvatar_jump");
                ContextMarshaller.Marshal(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_jump")));
            }
            else
            {
                // Sent before this method returns, on whatever thread called it.
                _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_jump"));
            }
        }

        /// <summary>
        /// Sends "userAvatar_default" to the avatar's state machine. Which state that event reaches
        /// is decided by the scene's state machine.
        /// </summary>
        public void userAvatar_userAvatar_default()
        {
            Log.Info("Sending event userAvatar userAvatar_default");
            ContextMarshaller.MarshalAsync(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_default")));
        }

        public void userAvatar_userAvatar_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event userAvatar userAvatar_default");
                // The Info line is logged before Marshal is called, so it is written even if
                // delivery then fails.
                ContextMarshaller.Marshal(Game, () => _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_default")));
            }
            else
            {
                _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_default"));
            }
        }

        // Snake 19
        public void snake_19_snake_anim()
        {
            // Worked case: snake_19_snake_anim() queues "snake_anim" for _snake_19 only.
            // _snake_29, _snake_47, _snake_38 and _snake_58 get nothing, even though their state
            // machines take the same string.
            Log.Info("Sending event snake_19 snake_anim");
            ContextMarshaller.MarshalAsync(Game, () => _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
        }

        public void snake_19_snake_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_19 snake_anim");
                ContextMarshaller.Marshal(Game, () => _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
            }
            else
            {
                _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
            }
        }

        /// <summary>
        /// Hide and show are separate events with no toggle here. Calling hide twice sends the
        /// event twice, and whether the second has any effect is up to the state machine.
        /// </summary>
        public void snake_19_snake_hide()
        {
            Log.Info("Sending event snake_19 snake_hide");
            ContextMarshaller.MarshalAsync(Game, () => _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
        }

        public void snake_19_snake_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_19 snake_hide");
                ContextMarshaller.Marshal(Game, () => _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
            }
            else
            {
                _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
            }
        }

        /// <summary>
        /// Sends "snake_show" to this snake alone. To show all five snakes, a caller must make five
        /// calls, one per snake method.
        /// </summary>
        public void snake_19_snake_show()
        {
            Log.Info("Sending event snake_19 snake_show");
            ContextMarshaller.MarshalAsync(Game, () => _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
        }

        public void snake_19_snake_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_19 snake_show");
                ContextMarshaller.Marshal(Game, () => _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
            }
            else
            {
                _snake_19.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
            }
        }

        // Snake 29
        public void snake_29_snake_anim()
        {
            Log.Info("Sending event snake_29 snake_anim");
            // Same event string as snake_19_snake_anim; only the captured field differs. When
            // copying a snake block, the node name in the log text and the field in the lambda
            // both must change.
            ContextMarshaller.MarshalAsync(Game, () => _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
        }

        public void snake_29_snake_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_29 snake_anim");
                ContextMarshaller.Marshal(Game, () => _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
            }
            else
            {
                _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
            }
        }

        public void snake_29_snake_hide()
        {
            // Hides only snake_29. The hide events of the other snakes and of the chests and jp
            // nodes are independent calls.
            Log.Info("Sending event snake_29 snake_hide");
            ContextMarshaller.MarshalAsync(Game, () => _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
        }

        public void snake_29_snake_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_29 snake_hide");
                ContextMarshaller.Marshal(Game, () => _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
            }
            else
            {
                _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
            }
        }

        public void snake_29_snake_show()
        {
            Log.Info("Sending event snake_29 snake_show");
            ContextMarshaller.MarshalAsync(Game, () => _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
        }

        public void snake_29_snake_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_29 snake_show");
                ContextMarshaller.Marshal(Game, () => _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
            }
            else
            {
                _snake_29.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
            }
        }

        // Snake 47
        public void snake_47_snake_anim()
        {
            // The snake_47 block comes before snake_38, matching the field order. Method order has
            // no effect on behavior.
            Log.Info("Sending event snake_47 snake_anim");
            ContextMarshaller.MarshalAsync(Game, () => _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
        }

        public void snake_47_snake_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_47 snake_anim");
                ContextMarshaller.Marshal(Game, () => _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
            }
            else
            {
                _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
            }
        }

        public void snake_47_snake_hide()
        {
            Log.Info("Sending event snake_47 snake_hide");
            ContextMarshaller.MarshalAsync(Game, () => _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
        }

        public void snake_47_snake_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_47 snake_hide");
                ContextMarshaller.Marshal(Game, () => _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
            }
            else
            {
                _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
            }
        }

        public void snake_47_snake_show()
        {
            Log.Info("Sending event snake_47 snake_show");
            ContextMarshaller.MarshalAsync(Game, () => _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
        }

        public void snake_47_snake_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_47 snake_show");
                ContextMarshaller.Marshal(Game, () => _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
            }
            else
            {
                _snake_47.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
            }
        }

        // Snake 38
        public void snake_38_snake_anim()
        {
            // Like every snake method, this logs the node and event as two words, here "snake_38
            // snake_anim", which is what ties a log line to its target.
            Log.Info("Sending event snake_38 snake_anim");
            ContextMarshaller.MarshalAsync(Game, () => _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
        }

        public void snake_38_snake_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_38 snake_anim");
                ContextMarshaller.Marshal(Game, () => _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
            }
            else
            {
                _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
            }
        }

        public void snake_38_snake_hide()
        {
            Log.Info("Sending event snake_38 snake_hide");
            ContextMarshaller.MarshalAsync(Game, () => _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
        }

        public void snake_38_snake_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_38 snake_hide");
                ContextMarshaller.Marshal(Game, () => _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
            }
            else
            {
                _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
            }
        }

        public void snake_38_snake_show()
        {
            Log.Info("Sending event snake_38 snake_show");
            ContextMarshaller.MarshalAsync(Game, () => _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
        }

        public void snake_38_snake_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_38 snake_show");
                ContextMarshaller.Marshal(Game, () => _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
            }
            else
            {
                _snake_38.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
            }
        }

        // Snake 58
        public void snake_58_snake_anim()
        {
            // Last of the five snake blocks, and the highest snake number; the same three events
            // end here.
            Log.Info("Sending event snake_58 snake_anim");
            ContextMarshaller.MarshalAsync(Game, () => _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
        }

        public void snake_58_snake_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_58 snake_anim");
                ContextMarshaller.Marshal(Game, () => _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
            }
            else
            {
                _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
            }
        }

        public void snake_58_snake_hide()
        {
            Log.Info("Sending event snake_58 snake_hide");
            ContextMarshaller.MarshalAsync(Game, () => _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
        }

        public void snake_58_snake_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_58 snake_hide");
                ContextMarshaller.Marshal(Game, () => _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
            }
            else
            {
                _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
            }
        }

        public void snake_58_snake_show()
        {
            Log.Info("Sending event snake_58 snake_show");
            ContextMarshaller.MarshalAsync(Game, () => _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
        }

        public void snake_58_snake_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event snake_58 snake_show");
                ContextMarshaller.Marshal(Game, () => _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
            }
            else
            {
                _snake_58.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
            }
        }

        // 1Chest 55
        public void chest_55_chest_anim()
        {
            // The chest blocks follow the high-to-low field order, starting at 55. Each block has
            // anim, hide and show, sent as the shared strings "chest_anim", "chest_hide" and
            // "chest_show".
            Log.Info("Sending event chest_55 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_55_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_55 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        /// <summary>
        /// Sends "chest_hide" to chest_55 only. Its chest sound is a separate soundStates call and
        /// is not stopped or started here.
        /// </summary>
        public void chest_55_chest_hide()
        {
            Log.Info("Sending event chest_55 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_55_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_55 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_55_chest_show()
        {
            Log.Info("Sending event chest_55 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_55_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_55 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_55.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 2Chest 50
        public void chest_50_chest_anim()
        {
            // Worked case: chest_50_chest_anim() logs "chest_50 chest_anim", then queues
            // "chest_anim" for _chest_50. The other eight chests are untouched.
            Log.Info("Sending event chest_50 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_50_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_50 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_50_chest_hide()
        {
            Log.Info("Sending event chest_50 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_50_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_50 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_50_chest_show()
        {
            Log.Info("Sending event chest_50 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_50_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_50 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_50.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 3Chest 43
        public void chest_43_chest_anim()
        {
            // Same pattern for chest_43; only the field and log text differ from the other chest
            // blocks.
            Log.Info("Sending event chest_43 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_43_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_43 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_43_chest_hide()
        {
            Log.Info("Sending event chest_43 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_43_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_43 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_43_chest_show()
        {
            Log.Info("Sending event chest_43 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_43_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_43 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_43.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 4Chest 41
        public void chest_41_chest_anim()
        {
            // chest_41 is resolved right after chest_43, and its methods follow in the same order.
            Log.Info("Sending event chest_41 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_41_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_41 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_41_chest_hide()
        {
            Log.Info("Sending event chest_41 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_41_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_41 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_41_chest_show()
        {
            Log.Info("Sending event chest_41 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_41_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_41 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_41.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 5Chest 25
        public void chest_25_chest_anim()
        {
            // chest_25 marks the jump from the 40s to the 20s in the chest order; the events are
            // unchanged.
            Log.Info("Sending event chest_25 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_25_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_25 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_25_chest_hide()
        {
            Log.Info("Sending event chest_25 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_25_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_25 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_25_chest_show()
        {
            Log.Info("Sending event chest_25 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_25_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_25 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 6Chest 22
        public void chest_22_chest_anim()
        {
            // Sends "chest_anim" to _chest_22 only.
            Log.Info("Sending event chest_22 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_22_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_22 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_22_chest_hide()
        {
            Log.Info("Sending event chest_22 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_22_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_22 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_22_chest_show()
        {
            Log.Info("Sending event chest_22 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_22_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_22 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_22.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 7Chest 13
        public void chest_13_chest_anim()
        {
            // chest_13 follows chest_22 in both field and method order.
            Log.Info("Sending event chest_13 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_13_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_13 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_13_chest_hide()
        {
            Log.Info("Sending event chest_13 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_13_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_13 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_13_chest_show()
        {
            Log.Info("Sending event chest_13 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_13_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_13 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_13.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 8Chest 10
        public void chest_10_chest_anim()
        {
            // chest_10 is the second-lowest chest. Only chest_5 follows it.
            Log.Info("Sending event chest_10 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_10_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_10 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_10_chest_hide()
        {
            Log.Info("Sending event chest_10 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_10_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_10 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_10_chest_show()
        {
            Log.Info("Sending event chest_10 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_10_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_10 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        // 9Chest
        public void chest_5_chest_anim()
        {
            // The single-digit chest. Its node name is "chest_5" with no leading zero, matching
            // the literal used in the lookup.
            Log.Info("Sending event chest_5 chest_anim");
            ContextMarshaller.MarshalAsync(Game, () => _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
        }

        public void chest_5_chest_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_5 chest_anim");
                ContextMarshaller.Marshal(Game, () => _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
            }
            else
            {
                _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
            }
        }

        public void chest_5_chest_hide()
        {
            Log.Info("Sending event chest_5 chest_hide");
            ContextMarshaller.MarshalAsync(Game, () => _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
        }

        public void chest_5_chest_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_5 chest_hide");
                ContextMarshaller.Marshal(Game, () => _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
            }
            else
            {
                _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
            }
        }

        public void chest_5_chest_show()
        {
            Log.Info("Sending event chest_5 chest_show");
            ContextMarshaller.MarshalAsync(Game, () => _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
        }

        public void chest_5_chest_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chest_5 chest_show");
                ContextMarshaller.Marshal(Game, () => _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
            }
            else
            {
                _chest_5.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
            }
        }

        /// <summary>
        /// The finish node takes four events: "finish_reward_anim", "finish_final",
        /// "finish_final_anim" and "finish_reward". This class sets no order between them; their
        /// order depends on the caller and the scene's state machine.
        /// </summary>
        public void finish_60_finish_reward_anim()
        {
            // The event string drops the node number: it is "finish_reward_anim", while the method
            // and log name "finish_60".
            Log.Info("Sending event finish_60 finish_reward_anim");
            ContextMarshaller.MarshalAsync(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_reward_anim")));
        }

        public void finish_60_finish_reward_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event finish_60 finish_reward_anim");
                ContextMarshaller.Marshal(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_reward_anim")));
            }
            else
            {
                _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_reward_anim"));
            }
        }

        /// <summary>
        /// Sends "finish_final". Each finish event is a separate string, so this does not imply or
        /// trigger "finish_final_anim" from this class.
        /// </summary>
        public void finish_60_finish_final()
        {
            Log.Info("Sending event finish_60 finish_final");
            ContextMarshaller.MarshalAsync(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_final")));
        }

        public void finish_60_finish_final_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event finish_60 finish_final");
                ContextMarshaller.Marshal(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_final")));
            }
            else
            {
                _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_final"));
            }
        }

        /// <summary>
        /// One of four independent finish sends. A caller wanting both final events must call this
        /// and finish_60_finish_final separately.
        /// </summary>
        public void finish_60_finish_final_anim()
        {
            Log.Info("Sending event finish_60 finish_final_anim");
            ContextMarshaller.MarshalAsync(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_final_anim")));
        }

        public void finish_60_finish_final_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event finish_60 finish_final_anim");
                ContextMarshaller.Marshal(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_final_anim")));
            }
            else
            {
                _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_final_anim"));
            }
        }

        /// <summary>
        /// Last of the four finish events. Like the rest, repeated calls send repeated events.
        /// </summary>
        public void finish_60_finish_reward()
        {
            Log.Info("Sending event finish_60 finish_reward");
            ContextMarshaller.MarshalAsync(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_reward")));
        }

        public void finish_60_finish_reward_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event finish_60 finish_reward");
                ContextMarshaller.Marshal(Game, () => _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_reward")));
            }
            else
            {
                _finish_60.StateMachine.SendEvent(new ParamEvent<string>("finish_reward"));
            }
        }

        /// <summary>
        /// The two jackpot nodes share the events "jp_anim", "jp_hide" and "jp_show".
        /// </summary>
        public void jp_35_jp_anim()
        {
            // Sends "jp_anim" to _jp_35 only, even though _jp_18 takes the same string.
            Log.Info("Sending event jp_35 jp_anim");
            ContextMarshaller.MarshalAsync(Game, () => _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
        }

        public void jp_35_jp_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jp_35 jp_anim");
                ContextMarshaller.Marshal(Game, () => _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
            }
            else
            {
                _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_anim"));
            }
        }

        /// <summary>
        /// Hides only jp_35. Showing it again takes jp_35_jp_show, since there is no toggle.
        /// </summary>
        public void jp_35_jp_hide()
        {
            Log.Info("Sending event jp_35 jp_hide");
            ContextMarshaller.MarshalAsync(Game, () => _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
        }

        public void jp_35_jp_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jp_35 jp_hide");
                ContextMarshaller.Marshal(Game, () => _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
            }
            else
            {
                _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_hide"));
            }
        }

        public void jp_35_jp_show()
        {
            Log.Info("Sending event jp_35 jp_show");
            ContextMarshaller.MarshalAsync(Game, () => _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
        }

        public void jp_35_jp_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jp_35 jp_show");
                ContextMarshaller.Marshal(Game, () => _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
            }
            else
            {
                _jp_35.StateMachine.SendEvent(new ParamEvent<string>("jp_show"));
            }
        }

        /// <summary>
        /// The jp_18 block repeats the jp_35 events against _jp_18.
        /// </summary>
        public void jp_18_jp_anim()
        {
            Log.Info("Sending event jp_18 jp_anim");
            ContextMarshaller.MarshalAsync(Game, () => _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
        }

        public void jp_18_jp_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jp_18 jp_anim");
                ContextMarshaller.Marshal(Game, () => _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
            }
            else
            {
                _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_anim"));
            }
        }

        public void jp_18_jp_hide()
        {
            Log.Info("Sending event jp_18 jp_hide");
            ContextMarshaller.MarshalAsync(Game, () => _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
        }

        public void jp_18_jp_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jp_18 jp_hide");
                ContextMarshaller.Marshal(Game, () => _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
            }
            else
            {
                _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_hide"));
            }
        }

        public void jp_18_jp_show()
        {
            Log.Info("Sending event jp_18 jp_show");
            ContextMarshaller.MarshalAsync(Game, () => _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
        }

        public void jp_18_jp_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event jp_18 jp_show");
                ContextMarshaller.Marshal(Game, () => _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
            }
            else
            {
                _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_show"));
            }
        }

        /// <summary>
        /// Dice nodes take only "dice_anim" and "dice_default". There is no hide or show event for
        /// them here.
        /// </summary>
        public void dice_46_dice_anim()
        {
            // Sends "dice_anim" to _dice_46 only. The matching dice sound is a separate
            // soundStates_sound_dicePlay call, and neither call triggers the other.
            Log.Info("Sending event dice_46 dice_anim");
            ContextMarshaller.MarshalAsync(Game, () => _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
        }

        public void dice_46_dice_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dice_46 dice_anim");
                ContextMarshaller.Marshal(Game, () => _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
            }
            else
            {
                _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_anim"));
            }
        }

        /// <summary>
        /// Sends "dice_default" to _dice_46. With no hide event for dice, this is the only other
        /// event a die takes here.
        /// </summary>
        public void dice_46_dice_default()
        {
            Log.Info("Sending event dice_46 dice_default");
            ContextMarshaller.MarshalAsync(Game, () => _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
        }

        public void dice_46_dice_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dice_46 dice_default");
                ContextMarshaller.Marshal(Game, () => _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
            }
            else
            {
                _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_default"));
            }
        }

        /// <summary>
        /// The dice_20 block repeats the dice_46 events against _dice_20.
        /// </summary>
        public void dice_20_dice_anim()
        {
            Log.Info("Sending event dice_20 dice_anim");
            ContextMarshaller.MarshalAsync(Game, () => _dice_20.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
        }

        public void dice_20_dice_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dice_20 dice_anim");
                ContextMarshaller.Marshal(Game, () => _dice_20.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
            }
            else
            {
                _dice_20.StateMachine.SendEvent(new ParamEvent<string>("dice_anim"));
            }
        }

        /// <summary>
        /// Sends "dice_default" to _dice_20 only, leaving _dice_46 as it is.
        /// </summary>
        public void dice_20_dice_default()
        {
            Log.Info("Sending event dice_20 dice_default");
            ContextMarshaller.MarshalAsync(Game, () => _dice_20.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
        }

        public void dice_20_dice_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event dice_20 dice_default");
                ContextMarshaller.Marshal(Game, () => _dice_20.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
            }
            else
            {
                // The last event method. Like every unmarshalled branch, it runs SendEvent
                // immediately and returns once the state machine has handled the call.
                _dice_20.StateMachine.SendEvent(new ParamEvent<string>("dice_default"));
            }
        }

    }
}
