/*
 * Wraps a loaded board scene in a view node. The constructor adopts the scene root as its child,
 * copies its bounds, and resolves each named node below it into a protected field that a read-only
 * property exposes. A missing name aborts construction, which is why the event methods use their
 * fields without null checks. Each event method turns one call into one named string event on one
 * node's state machine. The send is either queued through ContextMarshaller.MarshalAsync, handed
 * to ContextMarshaller.Marshal, or, when a Sync flag is false, made directly. The only order the
 * code needs is construction before any event call.
 */
using System.Diagnostics;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
	/// <summary>
	/// Base class for SnakesAndLaddersLevel_1ViewBase
	/// Provides access to the nodes and state machines of the
	/// corresponding Pulse scene.
	/// </summary>
	public class SnakesAndLaddersLevel_1ViewBase : Node
	{ 
		/// <summary>
		/// Read-only accessors for the fields that the constructor filled. These properties never
		/// return null on a constructed view.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		/// <summary>
		/// Receives the slide, ladder, jump and default events below. This property and those
		/// methods read the same _userAvatar field, so both see any later change a derived class
		/// makes to that field.
		/// </summary>
		public Pulse.Scene.Node UserAvatar { get { return _userAvatar; } }
		/// <summary>
		/// No method in this class touches AvatarRT or Avatar. They are looked up and verified only
		/// so derived or outside code can use them.
		/// </summary>
		public Pulse.Scene.RenderTargetOutputNode AvatarRT { get { return _avatarRT; } }
		/// <summary>
		/// Looked up by the exact name avatar, in a search separate from userAvatar. Avatar events
		/// go to UserAvatar, not to this node.
		/// </summary>
		public Pulse.Scene.Node Avatar { get { return _avatar; } }
		/// <summary>
		/// Holds the one state machine that receives every sound event in this class: play and stop
		/// for chest, wheel and dice.
		/// </summary>
		public Pulse.Scene.Node SoundStates { get { return _soundStates; } }
		/// <summary>
		/// The number in each snake name is part of the scene node name and is matched literally.
		/// Renaming a snake in the scene means changing its lookup string, field, property, log
		/// texts and six event methods together.
		/// </summary>
		public Pulse.Scene.Node Snake_49 { get { return _snake_49; } }
		public Pulse.Scene.Node Snake_16 { get { return _snake_16; } }
		public Pulse.Scene.Node Snake_53 { get { return _snake_53; } }
		public Pulse.Scene.Node Snake_76 { get { return _snake_76; } }
		public Pulse.Scene.Node Snake_59 { get { return _snake_59; } }
		public Pulse.Scene.Node Snake_31 { get { return _snake_31; } }
		public Pulse.Scene.Node Snake_37 { get { return _snake_37; } }
		/// <summary>
		/// Takes only reward and final events. Unlike the snake, chest and jp nodes, it has no hide
		/// or show event in this class.
		/// </summary>
		public Pulse.Scene.Node Finish_80 { get { return _finish_80; } }
		/// <summary>
		/// Typed as BitmapTextNode because its lookup asks for that type, so callers get it without
		/// a cast. No method in this class writes to it.
		/// </summary>
		public Pulse.Scene.BitmapTextNode RoundRewardText { get { return _roundRewardText; } }
		/// <summary>
		/// Both dice nodes accept the same two event names. Which node a caller reaches depends
		/// only on the method it calls, not on the event string.
		/// </summary>
		public Pulse.Scene.Node Dice_25 { get { return _dice_25; } }
		public Pulse.Scene.Node Dice_68 { get { return _dice_68; } }
		/// <summary>
		/// The chest properties follow lookup order, not numeric order. The constructor requires
		/// all twelve chest names to exist in the scene.
		/// </summary>
		public Pulse.Scene.Node Chest_58 { get { return _chest_58; } }
		public Pulse.Scene.Node Chest_63 { get { return _chest_63; } }
		public Pulse.Scene.Node Chest_73 { get { return _chest_73; } }
		public Pulse.Scene.Node Chest_62 { get { return _chest_62; } }
		public Pulse.Scene.Node Chest_39 { get { return _chest_39; } }
		public Pulse.Scene.Node Chest_44 { get { return _chest_44; } }
		public Pulse.Scene.Node Chest_48 { get { return _chest_48; } }
		public Pulse.Scene.Node Chest_27 { get { return _chest_27; } }
		public Pulse.Scene.Node Chest_24 { get { return _chest_24; } }
		public Pulse.Scene.Node Chest_19 { get { return _chest_19; } }
		public Pulse.Scene.Node Chest_7 { get { return _chest_7; } }
		public Pulse.Scene.Node Chest_3 { get { return _chest_3; } }
		/// <summary>
		/// The three jp properties close the list of nodes that have event methods. Only the cells
		/// come after them, and no method here sends events to a cell.
		/// </summary>
		public Pulse.Scene.Node Jp_54 { get { return _jp_54; } }
		public Pulse.Scene.Node Jp_15 { get { return _jp_15; } }
		public Pulse.Scene.Node Jp_32 { get { return _jp_32; } }
		/// <summary>
		/// Cell properties follow the field order rather than numeric order. The names run from
		/// cell_0 to cell_79.
		/// </summary>
		public Pulse.Scene.Node Cell_70 { get { return _cell_70; } }
		public Pulse.Scene.Node Cell_71 { get { return _cell_71; } }
		public Pulse.Scene.Node Cell_72 { get { return _cell_72; } }
		public Pulse.Scene.Node Cell_73 { get { return _cell_73; } }
		public Pulse.Scene.Node Cell_74 { get { return _cell_74; } }
		public Pulse.Scene.Node Cell_75 { get { return _cell_75; } }
		public Pulse.Scene.Node Cell_76 { get { return _cell_76; } }
		public Pulse.Scene.Node Cell_77 { get { return _cell_77; } }
		public Pulse.Scene.Node Cell_78 { get { return _cell_78; } }
		public Pulse.Scene.Node Cell_79 { get { return _cell_79; } }
		/// <summary>
		/// The order turns here: 70 up to 79, then 69 down to 60, then 50 up to 59, alternating by
		/// tens down to 0. The constructor searches in this same order.
		/// </summary>
		public Pulse.Scene.Node Cell_69 { get { return _cell_69; } }
		public Pulse.Scene.Node Cell_68 { get { return _cell_68; } }
		public Pulse.Scene.Node Cell_67 { get { return _cell_67; } }
		public Pulse.Scene.Node Cell_66 { get { return _cell_66; } }
		public Pulse.Scene.Node Cell_65 { get { return _cell_65; } }
		public Pulse.Scene.Node Cell_64 { get { return _cell_64; } }
		public Pulse.Scene.Node Cell_63 { get { return _cell_63; } }
		public Pulse.Scene.Node Cell_62 { get { return _cell_62; } }
		public Pulse.Scene.Node Cell_61 { get { return _cell_61; } }
		public Pulse.Scene.Node Cell_60 { get { return _cell_60; } }
		/// <summary>
		/// Ascending block, 50 through 59.
		/// </summary>
		public Pulse.Scene.Node Cell_50 { get { return _cell_50; } }
		public Pulse.Scene.Node Cell_51 { get { return _cell_51; } }
		public Pulse.Scene.Node Cell_52 { get { return _cell_52; } }
		public Pulse.Scene.Node Cell_53 { get { return _cell_53; } }
		public Pulse.Scene.Node Cell_54 { get { return _cell_54; } }
		public Pulse.Scene.Node Cell_55 { get { return _cell_55; } }
		public Pulse.Scene.Node Cell_56 { get { return _cell_56; } }
		public Pulse.Scene.Node Cell_57 { get { return _cell_57; } }
		public Pulse.Scene.Node Cell_58 { get { return _cell_58; } }
		public Pulse.Scene.Node Cell_59 { get { return _cell_59; } }
		/// <summary>
		/// Descending block, 49 down to 40.
		/// </summary>
		public Pulse.Scene.Node Cell_49 { get { return _cell_49; } }
		public Pulse.Scene.Node Cell_48 { get { return _cell_48; } }
		public Pulse.Scene.Node Cell_47 { get { return _cell_47; } }
		public Pulse.Scene.Node Cell_46 { get { return _cell_46; } }
		public Pulse.Scene.Node Cell_45 { get { return _cell_45; } }
		public Pulse.Scene.Node Cell_44 { get { return _cell_44; } }
		public Pulse.Scene.Node Cell_43 { get { return _cell_43; } }
		public Pulse.Scene.Node Cell_42 { get { return _cell_42; } }
		public Pulse.Scene.Node Cell_41 { get { return _cell_41; } }
		public Pulse.Scene.Node Cell_40 { get { return _cell_40; } }
		/// <summary>
		/// Ascending block, 30 through 39.
		/// </summary>
		public Pulse.Scene.Node Cell_30 { get { return _cell_30; } }
		public Pulse.Scene.Node Cell_31 { get { return _cell_31; } }
		public Pulse.Scene.Node Cell_32 { get { return _cell_32; } }
		public Pulse.Scene.Node Cell_33 { get { return _cell_33; } }
		public Pulse.Scene.Node Cell_34 { get { return _cell_34; } }
		public Pulse.Scene.Node Cell_35 { get { return _cell_35; } }
		public Pulse.Scene.Node Cell_36 { get { return _cell_36; } }
		public Pulse.Scene.Node Cell_37 { get { return _cell_37; } }
		public Pulse.Scene.Node Cell_38 { get { return _cell_38; } }
		public Pulse.Scene.Node Cell_39 { get { return _cell_39; } }
		/// <summary>
		/// Descending block, 29 down to 20.
		/// </summary>
		public Pulse.Scene.Node Cell_29 { get { return _cell_29; } }
		public Pulse.Scene.Node Cell_28 { get { return _cell_28; } }
		public Pulse.Scene.Node Cell_27 { get { return _cell_27; } }
		public Pulse.Scene.Node Cell_26 { get { return _cell_26; } }
		public Pulse.Scene.Node Cell_25 { get { return _cell_25; } }
		public Pulse.Scene.Node Cell_24 { get { return _cell_24; } }
		public Pulse.Scene.Node Cell_23 { get { return _cell_23; } }
		public Pulse.Scene.Node Cell_22 { get { return _cell_22; } }
		public Pulse.Scene.Node Cell_21 { get { return _cell_21; } }
		public Pulse.Scene.Node Cell_20 { get { return _cell_20; } }
		/// <summary>
		/// Ascending block, 10 through 19.
		/// </summary>
		public Pulse.Scene.Node Cell_10 { get { return _cell_10; } }
		public Pulse.Scene.Node Cell_11 { get { return _cell_11; } }
		public Pulse.Scene.Node Cell_12 { get { return _cell_12; } }
		public Pulse.Scene.Node Cell_13 { get { return _cell_13; } }
		public Pulse.Scene.Node Cell_14 { get { return _cell_14; } }
		public Pulse.Scene.Node Cell_15 { get { return _cell_15; } }
		public Pulse.Scene.Node Cell_16 { get { return _cell_16; } }
		public Pulse.Scene.Node Cell_17 { get { return _cell_17; } }
		public Pulse.Scene.Node Cell_18 { get { return _cell_18; } }
		public Pulse.Scene.Node Cell_19 { get { return _cell_19; } }
		/// <summary>
		/// Descending block, 9 down to 0. Single-digit names have no leading zero, so the lookup
		/// string is cell_9.
		/// </summary>
		public Pulse.Scene.Node Cell_9 { get { return _cell_9; } }
		public Pulse.Scene.Node Cell_8 { get { return _cell_8; } }
		public Pulse.Scene.Node Cell_7 { get { return _cell_7; } }
		public Pulse.Scene.Node Cell_6 { get { return _cell_6; } }
		public Pulse.Scene.Node Cell_5 { get { return _cell_5; } }
		public Pulse.Scene.Node Cell_4 { get { return _cell_4; } }
		public Pulse.Scene.Node Cell_3 { get { return _cell_3; } }
		public Pulse.Scene.Node Cell_2 { get { return _cell_2; } }
		public Pulse.Scene.Node Cell_1 { get { return _cell_1; } }
		/// <summary>
		/// The last property. cell_0 is also the last of the 110 names the constructor searches
		/// for. A scene missing only this name still runs the other 109 searches before the throw.
		/// </summary>
		public Pulse.Scene.Node Cell_0 { get { return _cell_0; } }
		
		/// <summary>
		/// Constructs an object of this class and looks up all of the scene
		/// nodes automatically.
		/// </summary>
		public SnakesAndLaddersLevel_1ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{ 
			// The base constructor has already read root.Game and root.ContentManager. A null root
			// therefore throws a NullReferenceException in the base call, before this trace line
			// is written.
			Log.Trace ( "Constructor"); 
			// The view takes the root's bounds so it lays out with the same size as the scene it
			// wraps.
			BoundingRect = root.BoundingRect;
			// The scene root becomes a child of this view, so the view's transforms and lifetime
			// now carry the whole board scene.
			AddChild(root);
			// Lookup runs last, after the root has been attached and the bounds copied, and it may
			// throw. A throw here means the constructor never completes and no view object is
			// returned to the caller.
			InitializeComponent(root);
		}
		
		#region Initialize and Deinitialize
		
		/// <summary>
		/// Only adds a trace line, then defers to the base class.
		/// </summary>
		protected override void OnInitialize() 
		{ 
			// The trace is written before base.OnInitialize, so it appears even when the base call
			// throws.
			Log.Trace ( "OnInitialize"); 

			// Nothing else happens here. Setup a derived view needs belongs in its own override,
			// and that override has to reach this call for Node's own initialization to run.
			base.OnInitialize(); 
		}

		/// <summary>
		/// Only adds a trace line, then defers to the base class. The node references are not
		/// cleared here.
		/// </summary>
		protected override void OnDeinitialize()
		{ 
			// Written before base.OnDeinitialize, so the trace marks the start of teardown rather
			// than its end.
			Log.Trace ( "OnDeinitialize"); 

			// The node fields stay set after this returns. An event method called later still
			// finds non-null nodes and does not throw on a field; what a state machine then does
			// with the event is decided by the scene.
			base.OnDeinitialize(); 
		}
		
		#endregion
		#region Node search in the scene
		/// <summary>
		/// Looks up every named node under the given root with a breadth-first search and stores it
		/// in its field. Any missing node throws ViewVerificationException at once, so a scene
		/// without one of these names cannot produce a view. The search strings must match the
		/// scene's node names exactly; the type argument also limits the match for avatarRT and
		/// roundRewardText.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{ 
			_root = root;
			_userAvatar = _root.BfSearch<Pulse.Scene.Node>("userAvatar");
			if (_userAvatar == null) throw new ViewVerificationException("Can not find field _userAvatar");
			_avatarRT = _root.BfSearch<Pulse.Scene.RenderTargetOutputNode>("avatarRT");
			if (_avatarRT == null) throw new ViewVerificationException("Can not find field _avatarRT");
			_avatar = _root.BfSearch<Pulse.Scene.Node>("avatar");
			if (_avatar == null) throw new ViewVerificationException("Can not find field _avatar");
			_soundStates = _root.BfSearch<Pulse.Scene.Node>("soundStates");
			if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
			_snake_49 = _root.BfSearch<Pulse.Scene.Node>("snake_49");
			if (_snake_49 == null) throw new ViewVerificationException("Can not find field _snake_49");
			_snake_16 = _root.BfSearch<Pulse.Scene.Node>("snake_16");
			if (_snake_16 == null) throw new ViewVerificationException("Can not find field _snake_16");
			_snake_53 = _root.BfSearch<Pulse.Scene.Node>("snake_53");
			if (_snake_53 == null) throw new ViewVerificationException("Can not find field _snake_53");
			_snake_76 = _root.BfSearch<Pulse.Scene.Node>("snake_76");
			if (_snake_76 == null) throw new ViewVerificationException("Can not find field _snake_76");
			_snake_59 = _root.BfSearch<Pulse.Scene.Node>("snake_59");
			if (_snake_59 == null) throw new ViewVerificationException("Can not find field _snake_59");
			_snake_31 = _root.BfSearch<Pulse.Scene.Node>("snake_31");
			if (_snake_31 == null) throw new ViewVerificationException("Can not find field _snake_31");
			_snake_37 = _root.BfSearch<Pulse.Scene.Node>("snake_37");
			if (_snake_37 == null) throw new ViewVerificationException("Can not find field _snake_37");
			_finish_80 = _root.BfSearch<Pulse.Scene.Node>("finish_80");
			if (_finish_80 == null) throw new ViewVerificationException("Can not find field _finish_80");
			_roundRewardText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("roundRewardText");
			if (_roundRewardText == null) throw new ViewVerificationException("Can not find field _roundRewardText");
			_dice_25 = _root.BfSearch<Pulse.Scene.Node>("dice_25");
			if (_dice_25 == null) throw new ViewVerificationException("Can not find field _dice_25");
			_dice_68 = _root.BfSearch<Pulse.Scene.Node>("dice_68");
			if (_dice_68 == null) throw new ViewVerificationException("Can not find field _dice_68");
			_chest_58 = _root.BfSearch<Pulse.Scene.Node>("chest_58");
			if (_chest_58 == null) throw new ViewVerificationException("Can not find field _chest_58");
			_chest_63 = _root.BfSearch<Pulse.Scene.Node>("chest_63");
			if (_chest_63 == null) throw new ViewVerificationException("Can not find field _chest_63");
			_chest_73 = _root.BfSearch<Pulse.Scene.Node>("chest_73");
			if (_chest_73 == null) throw new ViewVerificationException("Can not find field _chest_73");
			_chest_62 = _root.BfSearch<Pulse.Scene.Node>("chest_62");
			if (_chest_62 == null) throw new ViewVerificationException("Can not find field _chest_62");
			_chest_39 = _root.BfSearch<Pulse.Scene.Node>("chest_39");
			if (_chest_39 == null) throw new ViewVerificationException("Can not find field _chest_39");
			_chest_44 = _root.BfSearch<Pulse.Scene.Node>("chest_44");
			if (_chest_44 == null) throw new ViewVerificationException("Can not find field _chest_44");
			_chest_48 = _root.BfSearch<Pulse.Scene.Node>("chest_48");
			if (_chest_48 == null) throw new ViewVerificationException("Can not find field _chest_48");
			_chest_27 = _root.BfSearch<Pulse.Scene.Node>("chest_27");
			if (_chest_27 == null) throw new ViewVerificationException("Can not find field _chest_27");
			_chest_24 = _root.BfSearch<Pulse.Scene.Node>("chest_24");
			if (_chest_24 == null) throw new ViewVerificationException("Can not find field _chest_24");
			_chest_19 = _root.BfSearch<Pulse.Scene.Node>("chest_19");
			if (_chest_19 == null) throw new ViewVerificationException("Can not find field _chest_19");
			_chest_7 = _root.BfSearch<Pulse.Scene.Node>("chest_7");
			if (_chest_7 == null) throw new ViewVerificationException("Can not find field _chest_7");
			_chest_3 = _root.BfSearch<Pulse.Scene.Node>("chest_3");
			if (_chest_3 == null) throw new ViewVerificationException("Can not find field _chest_3");
			_jp_54 = _root.BfSearch<Pulse.Scene.Node>("jp_54");
			if (_jp_54 == null) throw new ViewVerificationException("Can not find field _jp_54");
			_jp_15 = _root.BfSearch<Pulse.Scene.Node>("jp_15");
			if (_jp_15 == null) throw new ViewVerificationException("Can not find field _jp_15");
			_jp_32 = _root.BfSearch<Pulse.Scene.Node>("jp_32");
			if (_jp_32 == null) throw new ViewVerificationException("Can not find field _jp_32");
			_cell_70 = _root.BfSearch<Pulse.Scene.Node>("cell_70");
			if (_cell_70 == null) throw new ViewVerificationException("Can not find field _cell_70");
			_cell_71 = _root.BfSearch<Pulse.Scene.Node>("cell_71");
			if (_cell_71 == null) throw new ViewVerificationException("Can not find field _cell_71");
			_cell_72 = _root.BfSearch<Pulse.Scene.Node>("cell_72");
			if (_cell_72 == null) throw new ViewVerificationException("Can not find field _cell_72");
			_cell_73 = _root.BfSearch<Pulse.Scene.Node>("cell_73");
			if (_cell_73 == null) throw new ViewVerificationException("Can not find field _cell_73");
			_cell_74 = _root.BfSearch<Pulse.Scene.Node>("cell_74");
			if (_cell_74 == null) throw new ViewVerificationException("Can not find field _cell_74");
			_cell_75 = _root.BfSearch<Pulse.Scene.Node>("cell_75");
			if (_cell_75 == null) throw new ViewVerificationException("Can not find field _cell_75");
			_cell_76 = _root.BfSearch<Pulse.Scene.Node>("cell_76");
			if (_cell_76 == null) throw new ViewVerificationException("Can not find field _cell_76");
			_cell_77 = _root.BfSearch<Pulse.Scene.Node>("cell_77");
			if (_cell_77 == null) throw new ViewVerificationException("Can not find field _cell_77");
			_cell_78 = _root.BfSearch<Pulse.Scene.Node>("cell_78");
			if (_cell_78 == null) throw new ViewVerificationException("Can not find field _cell_78");
			_cell_79 = _root.BfSearch<Pulse.Scene.Node>("cell_79");
			if (_cell_79 == null) throw new ViewVerificationException("Can not find field _cell_79");
			_cell_69 = _root.BfSearch<Pulse.Scene.Node>("cell_69");
			if (_cell_69 == null) throw new ViewVerificationException("Can not find field _cell_69");
			_cell_68 = _root.BfSearch<Pulse.Scene.Node>("cell_68");
			if (_cell_68 == null) throw new ViewVerificationException("Can not find field _cell_68");
			_cell_67 = _root.BfSearch<Pulse.Scene.Node>("cell_67");
			if (_cell_67 == null) throw new ViewVerificationException("Can not find field _cell_67");
			_cell_66 = _root.BfSearch<Pulse.Scene.Node>("cell_66");
			if (_cell_66 == null) throw new ViewVerificationException("Can not find field _cell_66");
			_cell_65 = _root.BfSearch<Pulse.Scene.Node>("cell_65");
			if (_cell_65 == null) throw new ViewVerificationException("Can not find field _cell_65");
			_cell_64 = _root.BfSearch<Pulse.Scene.Node>("cell_64");
			if (_cell_64 == null) throw new ViewVerificationException("Can not find field _cell_64");
			_cell_63 = _root.BfSearch<Pulse.Scene.Node>("cell_63");
			if (_cell_63 == null) throw new ViewVerificationException("Can not find field _cell_63");
			_cell_62 = _root.BfSearch<Pulse.Scene.Node>("cell_62");
			if (_cell_62 == null) throw new ViewVerificationException("Can not find field _cell_62");
			_cell_61 = _root.BfSearch<Pulse.Scene.Node>("cell_61");
			if (_cell_61 == null) throw new ViewVerificationException("Can not find field _cell_61");
			_cell_60 = _root.BfSearch<Pulse.Scene.Node>("cell_60");
			if (_cell_60 == null) throw new ViewVerificationException("Can not find field _cell_60");
			_cell_50 = _root.BfSearch<Pulse.Scene.Node>("cell_50");
			if (_cell_50 == null) throw new ViewVerificationException("Can not find field _cell_50");
			_cell_51 = _root.BfSearch<Pulse.Scene.Node>("cell_51");
			if (_cell_51 == null) throw new ViewVerificationException("Can not find field _cell_51");
			_cell_52 = _root.BfSearch<Pulse.Scene.Node>("cell_52");
			if (_cell_52 == null) throw new ViewVerificationException("Can not find field _cell_52");
			_cell_53 = _root.BfSearch<Pulse.Scene.Node>("cell_53");
			if (_cell_53 == null) throw new ViewVerificationException("Can not find field _cell_53");
			_cell_54 = _root.BfSearch<Pulse.Scene.Node>("cell_54");
			if (_cell_54 == null) throw new ViewVerificationException("Can not find field _cell_54");
			_cell_55 = _root.BfSearch<Pulse.Scene.Node>("cell_55");
			if (_cell_55 == null) throw new ViewVerificationException("Can not find field _cell_55");
			_cell_56 = _root.BfSearch<Pulse.Scene.Node>("cell_56");
			if (_cell_56 == null) throw new ViewVerificationException("Can not find field _cell_56");
			_cell_57 = _root.BfSearch<Pulse.Scene.Node>("cell_57");
			if (_cell_57 == null) throw new ViewVerificationException("Can not find field _cell_57");
			_cell_58 = _root.BfSearch<Pulse.Scene.Node>("cell_58");
			if (_cell_58 == null) throw new ViewVerificationException("Can not find field _cell_58");
			_cell_59 = _root.BfSearch<Pulse.Scene.Node>("cell_59");
			if (_cell_59 == null) throw new ViewVerificationException("Can not find field _cell_59");
			_cell_49 = _root.BfSearch<Pulse.Scene.Node>("cell_49");
			if (_cell_49 == null) throw new ViewVerificationException("Can not find field _cell_49");
			_cell_48 = _root.BfSearch<Pulse.Scene.Node>("cell_48");
			if (_cell_48 == null) throw new ViewVerificationException("Can not find field _cell_48");
			_cell_47 = _root.BfSearch<Pulse.Scene.Node>("cell_47");
			if (_cell_47 == null) throw new ViewVerificationException("Can not find field _cell_47");
			_cell_46 = _root.BfSearch<Pulse.Scene.Node>("cell_46");
			if (_cell_46 == null) throw new ViewVerificationException("Can not find field _cell_46");
			_cell_45 = _root.BfSearch<Pulse.Scene.Node>("cell_45");
			if (_cell_45 == null) throw new ViewVerificationException("Can not find field _cell_45");
			_cell_44 = _root.BfSearch<Pulse.Scene.Node>("cell_44");
			if (_cell_44 == null) throw new ViewVerificationException("Can not find field _cell_44");
			_cell_43 = _root.BfSearch<Pulse.Scene.Node>("cell_43");
			if (_cell_43 == null) throw new ViewVerificationException("Can not find field _cell_43");
			_cell_42 = _root.BfSearch<Pulse.Scene.Node>("cell_42");
			if (_cell_42 == null) throw new ViewVerificationException("Can not find field _cell_42");
			_cell_41 = _root.BfSearch<Pulse.Scene.Node>("cell_41");
			if (_cell_41 == null) throw new ViewVerificationException("Can not find field _cell_41");
			_cell_40 = _root.BfSearch<Pulse.Scene.Node>("cell_40");
			if (_cell_40 == null) throw new ViewVerificationException("Can not find field _cell_40");
			_cell_30 = _root.BfSearch<Pulse.Scene.Node>("cell_30");
			if (_cell_30 == null) throw new ViewVerificationException("Can not find field _cell_30");
			_cell_31 = _root.BfSearch<Pulse.Scene.Node>("cell_31");
			if (_cell_31 == null) throw new ViewVerificationException("Can not find field _cell_31");
			_cell_32 = _root.BfSearch<Pulse.Scene.Node>("cell_32");
			if (_cell_32 == null) throw new ViewVerificationException("Can not find field _cell_32");
			_cell_33 = _root.BfSearch<Pulse.Scene.Node>("cell_33");
			if (_cell_33 == null) throw new ViewVerificationException("Can not find field _cell_33");
			_cell_34 = _root.BfSearch<Pulse.Scene.Node>("cell_34");
			if (_cell_34 == null) throw new ViewVerificationException("Can not find field _cell_34");
			_cell_35 = _root.BfSearch<Pulse.Scene.Node>("cell_35");
			if (_cell_35 == null) throw new ViewVerificationException("Can not find field _cell_35");
			_cell_36 = _root.BfSearch<Pulse.Scene.Node>("cell_36");
			if (_cell_36 == null) throw new ViewVerificationException("Can not find field _cell_36");
			_cell_37 = _root.BfSearch<Pulse.Scene.Node>("cell_37");
			if (_cell_37 == null) throw new ViewVerificationException("Can not find field _cell_37");
			_cell_38 = _root.BfSearch<Pulse.Scene.Node>("cell_38");
			if (_cell_38 == null) throw new ViewVerificationException("Can not find field _cell_38");
			_cell_39 = _root.BfSearch<Pulse.Scene.Node>("cell_39");
			if (_cell_39 == null) throw new ViewVerificationException("Can not find field _cell_39");
			_cell_29 = _root.BfSearch<Pulse.Scene.Node>("cell_29");
			if (_cell_29 == null) throw new ViewVerificationException("Can not find field _cell_29");
			_cell_28 = _root.BfSearch<Pulse.Scene.Node>("cell_28");
			if (_cell_28 == null) throw new ViewVerificationException("Can not find field _cell_28");
			_cell_27 = _root.BfSearch<Pulse.Scene.Node>("cell_27");
			if (_cell_27 == null) throw new ViewVerificationException("Can not find field _cell_27");
			_cell_26 = _root.BfSearch<Pulse.Scene.Node>("cell_26");
			if (_cell_26 == null) throw new ViewVerificationException("Can not find field _cell_26");
			_cell_25 = _root.BfSearch<Pulse.Scene.Node>("cell_25");
			if (_cell_25 == null) throw new ViewVerificationException("Can not find field _cell_25");
			_cell_24 = _root.BfSearch<Pulse.Scene.Node>("cell_24");
			if (_cell_24 == null) throw new ViewVerificationException("Can not find field _cell_24");
			_cell_23 = _root.BfSearch<Pulse.Scene.Node>("cell_23");
			if (_cell_23 == null) throw new ViewVerificationException("Can not find field _cell_23");
			_cell_22 = _root.BfSearch<Pulse.Scene.Node>("cell_22");
			if (_cell_22 == null) throw new ViewVerificationException("Can not find field _cell_22");
			_cell_21 = _root.BfSearch<Pulse.Scene.Node>("cell_21");
			if (_cell_21 == null) throw new ViewVerificationException("Can not find field _cell_21");
			_cell_20 = _root.BfSearch<Pulse.Scene.Node>("cell_20");
			if (_cell_20 == null) throw new ViewVerificationException("Can not find field _cell_20");
			_cell_10 = _root.BfSearch<Pulse.Scene.Node>("cell_10");
			if (_cell_10 == null) throw new ViewVerificationException("Can not find field _cell_10");
			_cell_11 = _root.BfSearch<Pulse.Scene.Node>("cell_11");
			if (_cell_11 == null) throw new ViewVerificationException("Can not find field _cell_11");
			_cell_12 = _root.BfSearch<Pulse.Scene.Node>("cell_12");
			if (_cell_12 == null) throw new ViewVerificationException("Can not find field _cell_12");
			_cell_13 = _root.BfSearch<Pulse.Scene.Node>("cell_13");
			if (_cell_13 == null) throw new ViewVerificationException("Can not find field _cell_13");
			_cell_14 = _root.BfSearch<Pulse.Scene.Node>("cell_14");
			if (_cell_14 == null) throw new ViewVerificationException("Can not find field _cell_14");
			_cell_15 = _root.BfSearch<Pulse.Scene.Node>("cell_15");
			if (_cell_15 == null) throw new ViewVerificationException("Can not find field _cell_15");
			_cell_16 = _root.BfSearch<Pulse.Scene.Node>("cell_16");
			if (_cell_16 == null) throw new ViewVerificationException("Can not find field _cell_16");
			_cell_17 = _root.BfSearch<Pulse.Scene.Node>("cell_17");
			if (_cell_17 == null) throw new ViewVerificationException("Can not find field _cell_17");
			_cell_18 = _root.BfSearch<Pulse.Scene.Node>("cell_18");
			if (_cell_18 == null) throw new ViewVerificationException("Can not find field _cell_18");
			_cell_19 = _root.BfSearch<Pulse.Scene.Node>("cell_19");
			if (_cell_19 == null) throw new ViewVerificationException("Can not find field _cell_19");
			_cell_9 = _root.BfSearch<Pulse.Scene.Node>("cell_9");
			if (_cell_9 == null) throw new ViewVerificationException("Can not find field _cell_9");
			_cell_8 = _root.BfSearch<Pulse.Scene.Node>("cell_8");
			if (_cell_8 == null) throw new ViewVerificationException("Can not find field _cell_8");
			_cell_7 = _root.BfSearch<Pulse.Scene.Node>("cell_7");
			if (_cell_7 == null) throw new ViewVerificationException("Can not find field _cell_7");
			_cell_6 = _root.BfSearch<Pulse.Scene.Node>("cell_6");
			if (_cell_6 == null) throw new ViewVerificationException("Can not find field _cell_6");
			_cell_5 = _root.BfSearch<Pulse.Scene.Node>("cell_5");
			if (_cell_5 == null) throw new ViewVerificationException("Can not find field _cell_5");
			_cell_4 = _root.BfSearch<Pulse.Scene.Node>("cell_4");
			if (_cell_4 == null) throw new ViewVerificationException("Can not find field _cell_4");
			_cell_3 = _root.BfSearch<Pulse.Scene.Node>("cell_3");
			if (_cell_3 == null) throw new ViewVerificationException("Can not find field _cell_3");
			_cell_2 = _root.BfSearch<Pulse.Scene.Node>("cell_2");
			if (_cell_2 == null) throw new ViewVerificationException("Can not find field _cell_2");
			_cell_1 = _root.BfSearch<Pulse.Scene.Node>("cell_1");
			if (_cell_1 == null) throw new ViewVerificationException("Can not find field _cell_1");
			_cell_0 = _root.BfSearch<Pulse.Scene.Node>("cell_0");
			if (_cell_0 == null) throw new ViewVerificationException("Can not find field _cell_0");
		}
		#endregion
		#region StateMachine Methods
		/// <summary>
		/// Queues the slide event onto the game thread through MarshalAsync and returns without
		/// waiting, so the avatar's state may not have changed yet when this returns. The log line
		/// is written on the calling thread at queue time.
		/// </summary>
		public void userAvatar_userAvatar_slide()
		{
			// The log text is "Sending event", then the node name, then the event name. The
			// marshalled Sync path writes the same text, so the log cannot tell the two calls
			// apart.
			Log.Info ("Sending event userAvatar userAvatar_slide" ); 
			// The lambda reads _userAvatar only when it runs, not when it is queued.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				// A new ParamEvent carrying the event name is built for every send. The name must
				// match a transition in the node's state machine.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_slide"));
			});
		}
		/// <summary>
		/// Sync variant of the slide event. With marshal true it logs, then hands the send to
		/// ContextMarshaller.Marshal and waits for it on the game thread. With marshal false it
		/// sends directly on the calling thread and logs nothing, so pass false only when already
		/// on the game thread.
		/// </summary>
		public void userAvatar_userAvatar_slide_Sync(bool marshal = true)
		{
			// The default true routes the send through the game thread. Callers already on that
			// thread pass false to avoid marshalling.
			if (marshal)
			{
				// This line sits only in the marshal branch. A run that mixes marshalled and
				// direct calls logs fewer lines than events sent.
				Log.Info ("Sending event userAvatar userAvatar_slide" ); 
				// Game comes from the Node base class, which was built from root.Game in the
				// constructor. Every marshaller call in this class passes it.
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_slide")));
			    }
			else
			{
				// Direct send with no marshalling and no log line.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_slide"));
			}
		}
		/// <summary>
		/// Queued ladder event for the avatar. It follows the same rules as the slide event: it
		/// does not wait, and the log line is written before the event runs.
		/// </summary>
		public void userAvatar_userAvatar_ladder()
		{
			// Only the event string differs from the slide methods. The compiler never checks
			// userAvatar_ladder against the scene, so a misspelt name still builds.
			Log.Info ("Sending event userAvatar userAvatar_ladder" ); 
			// Each call hands over its own lambda. Two ladder calls in a row therefore queue two
			// separate sends, each building its own event object.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				// The ParamEvent is created inside the lambda, on whatever thread runs it, not on
				// the calling thread.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_ladder"));
			});
		}
		/// <summary>
		/// Blocking or direct ladder event. The marshal flag works the same way as in the slide
		/// variant.
		/// </summary>
		public void userAvatar_userAvatar_ladder_Sync(bool marshal = true)
		{
			// With no argument the default true applies, so a plain call takes the marshalled
			// path.
			if (marshal)
			{
				// The line is logged before Marshal is called, so it appears even if the send then
				// throws.
				Log.Info ("Sending event userAvatar userAvatar_ladder" ); 
				// This expression-bodied lambda makes the same single SendEvent call as the block
				// lambda in the queued variant. Only the marshaller method differs.
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_ladder")));
			    }
			else
			{
				// On this direct path, an exception from SendEvent reaches the caller at once. On
				// the queued path, it is raised wherever the marshaller runs the lambda.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_ladder"));
			}
		}
		/// <summary>
		/// Queued jump event for the avatar.
		/// </summary>
		public void userAvatar_userAvatar_jump()
		{
			// The jump methods have the same shape as the slide methods; only the string
			// userAvatar_jump and the log text change.
			Log.Info ("Sending event userAvatar userAvatar_jump" ); 
			// Nothing is returned, so the caller has no handle to wait on and no way to learn from
			// this call whether the event was handled.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				// All four avatar events go to the one state machine on _userAvatar, so their
				// effect depends on the order in which they arrive there.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_jump"));
			});
		}
		/// <summary>
		/// Blocking or direct jump event for the avatar.
		/// </summary>
		public void userAvatar_userAvatar_jump_Sync(bool marshal = true)
		{
			// Passing false skips both the log and the marshaller, and the send completes inside
			// this call.
			if (marshal)
			{
				Log.Info ("Sending event userAvatar userAvatar_jump" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_jump")));
			    }
			else
			{
				// The event string matches the queued jump method exactly, so both routes drive
				// the same transition in the avatar's machine.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_jump"));
			}
		}
		/// <summary>
		/// Queued default event for the avatar.
		/// </summary>
		public void userAvatar_userAvatar_default()
		{
			// The event string is userAvatar_default, which is distinct from dice_default. Each
			// node's events carry their own prefix, so names never collide across nodes.
			Log.Info ("Sending event userAvatar userAvatar_default" ); 
			// Queued like the other avatar events. A default sent right after a jump is handed
			// over second, behind the jump.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				// The lambda closes over this, not over the node. A derived view that assigns
				// _userAvatar before the lambda runs redirects this send to the new node.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_default"));
			});
		}
		/// <summary>
		/// Blocking or direct default event for the avatar.
		/// </summary>
		public void userAvatar_userAvatar_default_Sync(bool marshal = true)
		{
			// The flag is read once per call, so one caller can mix marshalled and direct sends to
			// the same node.
			if (marshal)
			{
				Log.Info ("Sending event userAvatar userAvatar_default" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_default")));
			    }
			else
			{
				// A direct send with no log and no marshalling. It is the only route in this
				// method that runs entirely on the caller's thread.
				_userAvatar.StateMachine.SendEvent(new ParamEvent<string> 
				("userAvatar_default"));
			}
		}
		/// <summary>
		/// Sound cues are state machine events on the soundStates node, not direct audio calls.
		/// Play and Stop are separate events, so each Play needs a matching Stop. This sends chest
		/// play, queued.
		/// </summary>
		public void soundStates_sound_chestPlay()
		{
			// The log names soundStates as the node. Searching the logs for sound_chestPlay finds
			// both the queued and the marshalled sends of this event, but not the direct ones.
			Log.Info ("Sending event soundStates sound_chestPlay" ); 
			// Chest, wheel and dice sounds all go to the one soundStates machine, in the order
			// they are handed over.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_chestPlay"));
			});
		}
		/// <summary>
		/// Chest sound play, blocking or direct depending on marshal.
		/// </summary>
		public void soundStates_sound_chestPlay_Sync(bool marshal = true)
		{
			// Marshalled by default. Passing false sends directly and silently.
			if (marshal)
			{
				Log.Info ("Sending event soundStates sound_chestPlay" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_chestPlay")));
			    }
			else
			{
				// A chest sound started through this branch leaves no Info line in the log.
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_chestPlay"));
			}
		}
		/// <summary>
		/// Chest sound stop, queued. Because it is queued, it runs after any earlier queued events
		/// that have not run yet.
		/// </summary>
		public void soundStates_sound_chestStop()
		{
			// Nothing here tracks whether a sound is playing. A chestStop with no earlier
			// chestPlay still sends its event.
			Log.Info ("Sending event soundStates sound_chestStop" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_chestStop"));
			});
		}
		/// <summary>
		/// Chest sound stop, blocking or direct.
		/// </summary>
		public void soundStates_sound_chestStop_Sync(bool marshal = true)
		{
			// Same flag rule as the other Sync methods: true logs and marshals, false sends
			// directly.
			if (marshal)
			{
				Log.Info ("Sending event soundStates sound_chestStop" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_chestStop")));
			    }
			else
			{
				// The direct stop does not wait for, or cancel, any queued chestPlay that has not
				// run yet.
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_chestStop"));
			}
		}
		/// <summary>
		/// Wheel sound play, queued.
		/// </summary>
		public void soundStates_sound_wheelPlay()
		{
			// No wheel node is looked up. These two sound events are the only place the class
			// refers to a wheel.
			Log.Info ("Sending event soundStates sound_wheelPlay" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_wheelPlay"));
			});
		}
		/// <summary>
		/// Wheel sound play, blocking or direct.
		/// </summary>
		public void soundStates_sound_wheelPlay_Sync(bool marshal = true)
		{
			// Marshalled wheel play by default.
			if (marshal)
			{
				Log.Info ("Sending event soundStates sound_wheelPlay" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_wheelPlay")));
			    }
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_wheelPlay"));
			}
		}
		/// <summary>
		/// Wheel sound stop, queued.
		/// </summary>
		public void soundStates_sound_wheelStop()
		{
			// No flag or counter links wheelStop to wheelPlay. Each call sends its own event, even
			// when several stops are made in a row.
			Log.Info ("Sending event soundStates sound_wheelStop" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_wheelStop"));
			});
		}
		/// <summary>
		/// Wheel sound stop, blocking or direct.
		/// </summary>
		public void soundStates_sound_wheelStop_Sync(bool marshal = true)
		{
			// Marshalled or direct wheel stop, chosen per call.
			if (marshal)
			{
				Log.Info ("Sending event soundStates sound_wheelStop" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_wheelStop")));
			    }
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_wheelStop"));
			}
		}
		/// <summary>
		/// Dice sound play, queued.
		/// </summary>
		public void soundStates_sound_dicePlay()
		{
			// The dice sound is separate from the dice node events. dice_25_dice_anim does not
			// start this sound, and this method does not animate a dice node.
			Log.Info ("Sending event soundStates sound_dicePlay" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_dicePlay"));
			});
		}
		/// <summary>
		/// Dice sound play, blocking or direct.
		/// </summary>
		public void soundStates_sound_dicePlay_Sync(bool marshal = true)
		{
			// Pass false only from code that already runs where the scene may be touched directly.
			if (marshal)
			{
				Log.Info ("Sending event soundStates sound_dicePlay" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_dicePlay")));
			    }
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_dicePlay"));
			}
		}
		/// <summary>
		/// Dice sound stop, queued.
		/// </summary>
		public void soundStates_sound_diceStop()
		{
			// Dice stop, queued. Like the other sound stops, it is not tied to any dice node.
			Log.Info ("Sending event soundStates sound_diceStop" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_diceStop"));
			});
		}
		/// <summary>
		/// Dice sound stop, blocking or direct.
		/// </summary>
		public void soundStates_sound_diceStop_Sync(bool marshal = true)
		{
			// Marshalled or direct dice stop.
			if (marshal)
			{
				Log.Info ("Sending event soundStates sound_diceStop" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_diceStop")));
			    }
			else
			{
				_soundStates.StateMachine.SendEvent(new ParamEvent<string> 
				("sound_diceStop"));
			}
		}
		/// <summary>
		/// Every snake node gets the same three event names: snake_anim, snake_hide and snake_show.
		/// Each method differs only in which node receives the event. This sends anim to snake_49,
		/// queued.
		/// </summary>
		public void snake_49_snake_anim()
		{
			// Each snake method carries its own copy of the node name, both in its log text and in
			// the field it reads.
			Log.Info ("Sending event snake_49 snake_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				// Only snake_49's state machine gets this event. The other snakes accept the same
				// string but are not affected by this call.
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			});
		}
		/// <summary>
		/// Anim to snake_49, blocking or direct.
		/// </summary>
		public void snake_49_snake_anim_Sync(bool marshal = true)
		{
			// The anim event to snake_49 can take either route: marshalled by default, or direct
			// with false.
			if (marshal)
			{
				Log.Info ("Sending event snake_49 snake_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim")));
			    }
			else
			{
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			}
		}
		/// <summary>
		/// Hide to snake_49, queued.
		/// </summary>
		public void snake_49_snake_hide()
		{
			// No state is checked first. Hiding a snake that is already hidden still sends the
			// event, and its state machine decides what to do with it.
			Log.Info ("Sending event snake_49 snake_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to snake_49, marshalled by default or directly with false. It logs
		/// only on the marshalled path.
		/// </summary>
		public void snake_49_snake_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_49 snake_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide")));
			    }
			else
			{
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			}
		}
		/// <summary>
		/// Show to snake_49, queued.
		/// </summary>
		public void snake_49_snake_show()
		{
			// Show and hide are independent strings, and nothing here makes them alternate.
			Log.Info ("Sending event snake_49 snake_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			});
		}
		/// <summary>
		/// Sends the show event to snake_49, marshalled or direct. Like every Sync method, it
		/// returns nothing.
		/// </summary>
		public void snake_49_snake_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_49 snake_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show")));
			    }
			else
			{
				_snake_49.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			}
		}
		/// <summary>
		/// Same anim, hide and show set, for snake_16.
		/// </summary>
		public void snake_16_snake_anim()
		{
			// snake_16's methods repeat snake_49's with a different field and log text. Copying a
			// set for a new snake means changing both, plus adding a lookup in the constructor.
			Log.Info ("Sending event snake_16 snake_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to snake_16, marshalled or direct.
		/// </summary>
		public void snake_16_snake_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_16 snake_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim")));
			    }
			else
			{
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to snake_16, queued. The log line is written at queue time, before
		/// the event runs.
		/// </summary>
		public void snake_16_snake_hide()
		{
			Log.Info ("Sending event snake_16 snake_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to snake_16. Passing false is what removes the log line.
		/// </summary>
		public void snake_16_snake_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_16 snake_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide")));
			    }
			else
			{
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to snake_16, queued.
		/// </summary>
		public void snake_16_snake_show()
		{
			Log.Info ("Sending event snake_16 snake_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			});
		}
		/// <summary>
		/// Sends the show event to snake_16, marshalled or direct.
		/// </summary>
		public void snake_16_snake_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_16 snake_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show")));
			    }
			else
			{
				_snake_16.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			}
		}
		/// <summary>
		/// Same anim, hide and show set, for snake_53.
		/// </summary>
		public void snake_53_snake_anim()
		{
			// The log names snake_53, and the lambda reads _snake_53. The two must change together
			// if the node is renamed.
			Log.Info ("Sending event snake_53 snake_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to snake_53. The flag is checked on every call, so the two routes
		/// can be mixed freely.
		/// </summary>
		public void snake_53_snake_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_53 snake_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim")));
			    }
			else
			{
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to snake_53, queued. Its log line can appear before the event is
		/// actually sent.
		/// </summary>
		public void snake_53_snake_hide()
		{
			Log.Info ("Sending event snake_53 snake_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to snake_53, marshalled or direct.
		/// </summary>
		public void snake_53_snake_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_53 snake_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide")));
			    }
			else
			{
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to snake_53, queued.
		/// </summary>
		public void snake_53_snake_show()
		{
			Log.Info ("Sending event snake_53 snake_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			});
		}
		/// <summary>
		/// Sends the show event to snake_53, marshalled or direct.
		/// </summary>
		public void snake_53_snake_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_53 snake_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show")));
			    }
			else
			{
				_snake_53.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			}
		}
		/// <summary>
		/// Same anim, hide and show set, for snake_76.
		/// </summary>
		public void snake_76_snake_anim()
		{
			// The snake_76 set works like the others: one field, three strings, a queued and a
			// Sync form for each.
			Log.Info ("Sending event snake_76 snake_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to snake_76, marshalled or direct.
		/// </summary>
		public void snake_76_snake_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_76 snake_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim")));
			    }
			else
			{
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to snake_76, queued.
		/// </summary>
		public void snake_76_snake_hide()
		{
			Log.Info ("Sending event snake_76 snake_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to snake_76, marshalled or direct.
		/// </summary>
		public void snake_76_snake_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_76 snake_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide")));
			    }
			else
			{
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to snake_76, queued.
		/// </summary>
		public void snake_76_snake_show()
		{
			Log.Info ("Sending event snake_76 snake_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			});
		}
		/// <summary>
		/// Sends the show event to snake_76, marshalled or direct.
		/// </summary>
		public void snake_76_snake_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_76 snake_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show")));
			    }
			else
			{
				_snake_76.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			}
		}
		/// <summary>
		/// Same anim, hide and show set, for snake_59.
		/// </summary>
		public void snake_59_snake_anim()
		{
			// Sends the anim event to snake_59, queued. The event object is built when the lambda
			// runs.
			Log.Info ("Sending event snake_59 snake_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to snake_59, marshalled or direct.
		/// </summary>
		public void snake_59_snake_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_59 snake_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim")));
			    }
			else
			{
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to snake_59, queued.
		/// </summary>
		public void snake_59_snake_hide()
		{
			Log.Info ("Sending event snake_59 snake_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to snake_59, marshalled or direct.
		/// </summary>
		public void snake_59_snake_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_59 snake_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide")));
			    }
			else
			{
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to snake_59, queued.
		/// </summary>
		public void snake_59_snake_show()
		{
			Log.Info ("Sending event snake_59 snake_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			});
		}
		/// <summary>
		/// Sends the show event to snake_59, marshalled or direct.
		/// </summary>
		public void snake_59_snake_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_59 snake_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show")));
			    }
			else
			{
				_snake_59.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			}
		}
		/// <summary>
		/// Same anim, hide and show set, for snake_31.
		/// </summary>
		public void snake_31_snake_anim()
		{
			// Sends the anim event to snake_31, queued. Snake numbers are not in numeric order;
			// they follow the field list.
			Log.Info ("Sending event snake_31 snake_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to snake_31, marshalled or direct.
		/// </summary>
		public void snake_31_snake_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_31 snake_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim")));
			    }
			else
			{
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to snake_31, queued.
		/// </summary>
		public void snake_31_snake_hide()
		{
			Log.Info ("Sending event snake_31 snake_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to snake_31, marshalled or direct.
		/// </summary>
		public void snake_31_snake_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_31 snake_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide")));
			    }
			else
			{
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to snake_31, queued.
		/// </summary>
		public void snake_31_snake_show()
		{
			Log.Info ("Sending event snake_31 snake_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			});
		}
		/// <summary>
		/// Sends the show event to snake_31, marshalled or direct.
		/// </summary>
		public void snake_31_snake_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_31 snake_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show")));
			    }
			else
			{
				_snake_31.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			}
		}
		/// <summary>
		/// Same anim, hide and show set, for snake_37.
		/// </summary>
		public void snake_37_snake_anim()
		{
			// snake_37 is the last snake set. Its methods read _snake_37 and log its name.
			Log.Info ("Sending event snake_37 snake_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to snake_37, marshalled or direct.
		/// </summary>
		public void snake_37_snake_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_37 snake_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim")));
			    }
			else
			{
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to snake_37, queued.
		/// </summary>
		public void snake_37_snake_hide()
		{
			Log.Info ("Sending event snake_37 snake_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to snake_37, marshalled or direct.
		/// </summary>
		public void snake_37_snake_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_37 snake_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide")));
			    }
			else
			{
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to snake_37, queued.
		/// </summary>
		public void snake_37_snake_show()
		{
			Log.Info ("Sending event snake_37 snake_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			});
		}
		/// <summary>
		/// Sends the show event to snake_37, marshalled or direct.
		/// </summary>
		public void snake_37_snake_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event snake_37 snake_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show")));
			    }
			else
			{
				_snake_37.StateMachine.SendEvent(new ParamEvent<string> 
				("snake_show"));
			}
		}
		/// <summary>
		/// finish_80 takes four distinct events: finish_reward_anim, finish_final,
		/// finish_final_anim and finish_reward. This sends reward_anim, queued.
		/// </summary>
		public void finish_80_finish_reward_anim()
		{
			// finish_reward_anim differs from finish_reward only by its suffix. Each is a separate
			// event, and sending one does not send the other.
			Log.Info ("Sending event finish_80 finish_reward_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_reward_anim"));
			});
		}
		/// <summary>
		/// Sends the reward animation event to finish_80, marshalled or direct.
		/// </summary>
		public void finish_80_finish_reward_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event finish_80 finish_reward_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_reward_anim")));
			    }
			else
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_reward_anim"));
			}
		}
		/// <summary>
		/// Final event to finish_80, queued.
		/// </summary>
		public void finish_80_finish_final()
		{
			// finish_final is a different string from finish_final_anim. Separate methods send
			// them, and nothing here orders one before the other.
			Log.Info ("Sending event finish_80 finish_final" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_final"));
			});
		}
		/// <summary>
		/// Sends the final event to finish_80, marshalled or direct.
		/// </summary>
		public void finish_80_finish_final_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event finish_80 finish_final" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_final")));
			    }
			else
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_final"));
			}
		}
		/// <summary>
		/// Final anim event to finish_80, queued.
		/// </summary>
		public void finish_80_finish_final_anim()
		{
			// A caller that wants both the final and the final-anim events must call both methods.
			// The order of those calls is the order the events are handed over.
			Log.Info ("Sending event finish_80 finish_final_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_final_anim"));
			});
		}
		/// <summary>
		/// Sends the final animation event to finish_80, marshalled or direct.
		/// </summary>
		public void finish_80_finish_final_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event finish_80 finish_final_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_final_anim")));
			    }
			else
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_final_anim"));
			}
		}
		/// <summary>
		/// Reward event to finish_80, queued.
		/// </summary>
		public void finish_80_finish_reward()
		{
			// The plain reward event. It goes to the same finish_80 machine as the other three
			// finish events.
			Log.Info ("Sending event finish_80 finish_reward" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_reward"));
			});
		}
		/// <summary>
		/// Sends the reward event to finish_80, marshalled or direct.
		/// </summary>
		public void finish_80_finish_reward_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event finish_80 finish_reward" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_reward")));
			    }
			else
			{
				_finish_80.StateMachine.SendEvent(new ParamEvent<string> 
				("finish_reward"));
			}
		}
		/// <summary>
		/// Dice nodes take only anim and default. This sends anim to dice_25, queued.
		/// </summary>
		public void dice_25_dice_anim()
		{
			// dice_25 and dice_68 both receive the string dice_anim. The field read inside the
			// lambda, not the string, decides which node gets it.
			Log.Info ("Sending event dice_25 dice_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_dice_25.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to dice_25, marshalled or direct.
		/// </summary>
		public void dice_25_dice_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dice_25 dice_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_dice_25.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_anim")));
			    }
			else
			{
				_dice_25.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_anim"));
			}
		}
		/// <summary>
		/// Default event to dice_25, queued.
		/// </summary>
		public void dice_25_dice_default()
		{
			// dice_default goes to the same dice_25 machine as dice_anim.
			Log.Info ("Sending event dice_25 dice_default" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_dice_25.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_default"));
			});
		}
		/// <summary>
		/// Sends the default event to dice_25, marshalled or direct.
		/// </summary>
		public void dice_25_dice_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dice_25 dice_default" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_dice_25.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_default")));
			    }
			else
			{
				_dice_25.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_default"));
			}
		}
		/// <summary>
		/// Anim and default events, for dice_68.
		/// </summary>
		public void dice_68_dice_anim()
		{
			// The same two dice events, sent to the dice_68 node.
			Log.Info ("Sending event dice_68 dice_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_dice_68.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to dice_68, marshalled or direct.
		/// </summary>
		public void dice_68_dice_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dice_68 dice_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_dice_68.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_anim")));
			    }
			else
			{
				_dice_68.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_anim"));
			}
		}
		/// <summary>
		/// Sends the default event to dice_68, queued.
		/// </summary>
		public void dice_68_dice_default()
		{
			Log.Info ("Sending event dice_68 dice_default" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_dice_68.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_default"));
			});
		}
		/// <summary>
		/// Sends the default event to dice_68, marshalled or direct.
		/// </summary>
		public void dice_68_dice_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event dice_68 dice_default" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_dice_68.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_default")));
			    }
			else
			{
				_dice_68.StateMachine.SendEvent(new ParamEvent<string> 
				("dice_default"));
			}
		}
		/// <summary>
		/// Every chest node gets the same three event names: chest_anim, chest_hide and chest_show.
		/// This sends anim to chest_58, queued.
		/// </summary>
		public void chest_58_chest_anim()
		{
			// chest_anim goes only to chest_58. It does not play the chest sound, which is a
			// separate soundStates event.
			Log.Info ("Sending event chest_58 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to chest_58, marshalled or direct.
		/// </summary>
		public void chest_58_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_58 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_58, queued. Nothing checks whether the chest is already
		/// hidden.
		/// </summary>
		public void chest_58_chest_hide()
		{
			Log.Info ("Sending event chest_58 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to chest_58, marshalled or direct.
		/// </summary>
		public void chest_58_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_58 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_58, queued.
		/// </summary>
		public void chest_58_chest_show()
		{
			Log.Info ("Sending event chest_58 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		/// <summary>
		/// Sends the show event to chest_58, marshalled or direct.
		/// </summary>
		public void chest_58_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_58 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_58.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_63.
		/// </summary>
		public void chest_63_chest_anim()
		{
			// Sends the anim event to chest_63, queued.
			Log.Info ("Sending event chest_63 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to chest_63, marshalled or direct.
		/// </summary>
		public void chest_63_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_63 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_63, queued.
		/// </summary>
		public void chest_63_chest_hide()
		{
			Log.Info ("Sending event chest_63 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_63_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_63 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_63, queued.
		/// </summary>
		public void chest_63_chest_show()
		{
			Log.Info ("Sending event chest_63 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_63_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_63 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_63.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_73.
		/// </summary>
		public void chest_73_chest_anim()
		{
			// Sends the anim event to chest_73, queued.
			Log.Info ("Sending event chest_73 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_73_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_73 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_73, queued.
		/// </summary>
		public void chest_73_chest_hide()
		{
			Log.Info ("Sending event chest_73 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_73_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_73 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_73, queued.
		/// </summary>
		public void chest_73_chest_show()
		{
			Log.Info ("Sending event chest_73 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_73_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_73 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_73.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_62.
		/// </summary>
		public void chest_62_chest_anim()
		{
			// Sends the anim event to chest_62, queued.
			Log.Info ("Sending event chest_62 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_62_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_62 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_62, queued.
		/// </summary>
		public void chest_62_chest_hide()
		{
			Log.Info ("Sending event chest_62 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_62_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_62 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_62, queued.
		/// </summary>
		public void chest_62_chest_show()
		{
			Log.Info ("Sending event chest_62 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_62_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_62 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_62.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_39.
		/// </summary>
		public void chest_39_chest_anim()
		{
			// Sends the anim event to chest_39, queued.
			Log.Info ("Sending event chest_39 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_39_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_39 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_39, queued.
		/// </summary>
		public void chest_39_chest_hide()
		{
			Log.Info ("Sending event chest_39 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_39_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_39 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_39, queued.
		/// </summary>
		public void chest_39_chest_show()
		{
			Log.Info ("Sending event chest_39 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_39_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_39 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_39.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_44.
		/// </summary>
		public void chest_44_chest_anim()
		{
			// Sends the anim event to chest_44, queued.
			Log.Info ("Sending event chest_44 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_44_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_44 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_44, queued.
		/// </summary>
		public void chest_44_chest_hide()
		{
			Log.Info ("Sending event chest_44 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_44_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_44 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_44, queued.
		/// </summary>
		public void chest_44_chest_show()
		{
			Log.Info ("Sending event chest_44 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_44_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_44 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_44.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_48.
		/// </summary>
		public void chest_48_chest_anim()
		{
			// Sends the anim event to chest_48, queued.
			Log.Info ("Sending event chest_48 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_48_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_48 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_48, queued.
		/// </summary>
		public void chest_48_chest_hide()
		{
			Log.Info ("Sending event chest_48 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_48_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_48 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_48, queued.
		/// </summary>
		public void chest_48_chest_show()
		{
			Log.Info ("Sending event chest_48 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_48_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_48 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_48.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_27.
		/// </summary>
		public void chest_27_chest_anim()
		{
			// Sends the anim event to chest_27, queued.
			Log.Info ("Sending event chest_27 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_27_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_27 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_27, queued.
		/// </summary>
		public void chest_27_chest_hide()
		{
			Log.Info ("Sending event chest_27 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_27_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_27 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_27, queued.
		/// </summary>
		public void chest_27_chest_show()
		{
			Log.Info ("Sending event chest_27 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_27_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_27 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_27.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_24.
		/// </summary>
		public void chest_24_chest_anim()
		{
			// Sends the anim event to chest_24, queued.
			Log.Info ("Sending event chest_24 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_24_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_24 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_24, queued.
		/// </summary>
		public void chest_24_chest_hide()
		{
			Log.Info ("Sending event chest_24 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_24_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_24 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_24, queued.
		/// </summary>
		public void chest_24_chest_show()
		{
			Log.Info ("Sending event chest_24 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_24_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_24 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_24.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_19.
		/// </summary>
		public void chest_19_chest_anim()
		{
			// Sends the anim event to chest_19, queued.
			Log.Info ("Sending event chest_19 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_19_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_19 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_19, queued.
		/// </summary>
		public void chest_19_chest_hide()
		{
			Log.Info ("Sending event chest_19 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_19_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_19 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_19, queued.
		/// </summary>
		public void chest_19_chest_show()
		{
			Log.Info ("Sending event chest_19 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_19_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_19 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_19.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_7.
		/// </summary>
		public void chest_7_chest_anim()
		{
			// Sends the anim event to chest_7. The single-digit name has no leading zero in the
			// field, the log text or the lookup.
			Log.Info ("Sending event chest_7 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_7_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_7 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_7, queued.
		/// </summary>
		public void chest_7_chest_hide()
		{
			Log.Info ("Sending event chest_7 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_7_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_7 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_7, queued.
		/// </summary>
		public void chest_7_chest_show()
		{
			Log.Info ("Sending event chest_7 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		public void chest_7_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_7 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_7.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Same chest set, for chest_3.
		/// </summary>
		public void chest_3_chest_anim()
		{
			// chest_3 is the last chest set, matching its place at the end of the chest lookups.
			Log.Info ("Sending event chest_3 chest_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			});
		}
		public void chest_3_chest_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_3 chest_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim")));
			    }
			else
			{
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to chest_3, queued.
		/// </summary>
		public void chest_3_chest_hide()
		{
			Log.Info ("Sending event chest_3 chest_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			});
		}
		public void chest_3_chest_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_3 chest_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide")));
			    }
			else
			{
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to chest_3, queued.
		/// </summary>
		public void chest_3_chest_show()
		{
			Log.Info ("Sending event chest_3 chest_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			});
		}
		/// <summary>
		/// Sends the show event to chest_3, marshalled or direct. This is the last chest method.
		/// </summary>
		public void chest_3_chest_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event chest_3 chest_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show")));
			    }
			else
			{
				_chest_3.StateMachine.SendEvent(new ParamEvent<string> 
				("chest_show"));
			}
		}
		/// <summary>
		/// Jp nodes take jp_anim, jp_hide and jp_show. This sends anim to jp_54, queued.
		/// </summary>
		public void jp_54_jp_anim()
		{
			// jp_anim uses the jp_ prefix, so it cannot be confused with chest_anim or snake_anim
			// on another node.
			Log.Info ("Sending event jp_54 jp_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim"));
			});
		}
		/// <summary>
		/// Sends the anim event to jp_54, marshalled or direct.
		/// </summary>
		public void jp_54_jp_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_54 jp_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim")));
			    }
			else
			{
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to jp_54, queued.
		/// </summary>
		public void jp_54_jp_hide()
		{
			Log.Info ("Sending event jp_54 jp_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide"));
			});
		}
		/// <summary>
		/// Sends the hide event to jp_54, marshalled or direct.
		/// </summary>
		public void jp_54_jp_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_54 jp_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide")));
			    }
			else
			{
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to jp_54, queued.
		/// </summary>
		public void jp_54_jp_show()
		{
			Log.Info ("Sending event jp_54 jp_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show"));
			});
		}
		/// <summary>
		/// Sends the show event to jp_54, marshalled or direct.
		/// </summary>
		public void jp_54_jp_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_54 jp_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show")));
			    }
			else
			{
				_jp_54.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show"));
			}
		}
		/// <summary>
		/// Same jp set, for jp_15.
		/// </summary>
		public void jp_15_jp_anim()
		{
			// Sends the anim event to jp_15, queued.
			Log.Info ("Sending event jp_15 jp_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim"));
			});
		}
		public void jp_15_jp_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_15 jp_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim")));
			    }
			else
			{
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to jp_15, queued.
		/// </summary>
		public void jp_15_jp_hide()
		{
			Log.Info ("Sending event jp_15 jp_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide"));
			});
		}
		public void jp_15_jp_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_15 jp_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide")));
			    }
			else
			{
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to jp_15, queued.
		/// </summary>
		public void jp_15_jp_show()
		{
			Log.Info ("Sending event jp_15 jp_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show"));
			});
		}
		public void jp_15_jp_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_15 jp_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show")));
			    }
			else
			{
				_jp_15.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show"));
			}
		}
		/// <summary>
		/// Same jp set, for jp_32.
		/// </summary>
		public void jp_32_jp_anim()
		{
			// Sends the anim event to jp_32, queued.
			Log.Info ("Sending event jp_32 jp_anim" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim"));
			});
		}
		public void jp_32_jp_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_32 jp_anim" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim")));
			    }
			else
			{
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_anim"));
			}
		}
		/// <summary>
		/// Sends the hide event to jp_32, queued.
		/// </summary>
		public void jp_32_jp_hide()
		{
			Log.Info ("Sending event jp_32 jp_hide" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide"));
			});
		}
		public void jp_32_jp_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_32 jp_hide" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide")));
			    }
			else
			{
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_hide"));
			}
		}
		/// <summary>
		/// Sends the show event to jp_32, queued.
		/// </summary>
		public void jp_32_jp_show()
		{
			Log.Info ("Sending event jp_32 jp_show" ); 
			Pulse.ContextMarshaller.MarshalAsync(Game, () => 
			{
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show"));
			});
		}
		/// <summary>
		/// Sends the show event to jp_32, marshalled or direct. This is the last event method in
		/// the class.
		/// </summary>
		public void jp_32_jp_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info ("Sending event jp_32 jp_show" ); 
				Pulse.ContextMarshaller.Marshal(Game, () => 
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show")));
			    }
			else
			{
				_jp_32.StateMachine.SendEvent(new ParamEvent<string> 
				("jp_show"));
			}
		}
		#endregion
		#region Variables to hold references to the nodes and state machines
		/// <summary>
		/// Fields are protected so derived views can use the nodes directly. After a completed
		/// constructor, each one is non-null, because lookup throws on any miss.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// The field is not readonly. A derived view that reassigns it changes where every later
		/// avatar event goes, including queued sends that have not run yet.
		/// </summary>
		protected Pulse.Scene.Node _userAvatar;
		/// <summary>
		/// Declared with the type its lookup asks for, so no cast is needed when it is read.
		/// </summary>
		protected Pulse.Scene.RenderTargetOutputNode _avatarRT;
		protected Pulse.Scene.Node _avatar;
		/// <summary>
		/// Read by each of the six sound methods, and only by them.
		/// </summary>
		protected Pulse.Scene.Node _soundStates;
		/// <summary>
		/// Each snake field is read by six methods: anim, hide and show, each in a queued and a
		/// Sync form.
		/// </summary>
		protected Pulse.Scene.Node _snake_49;
		protected Pulse.Scene.Node _snake_16;
		protected Pulse.Scene.Node _snake_53;
		protected Pulse.Scene.Node _snake_76;
		protected Pulse.Scene.Node _snake_59;
		protected Pulse.Scene.Node _snake_31;
		protected Pulse.Scene.Node _snake_37;
		/// <summary>
		/// Read by the eight finish methods, four events in two forms each.
		/// </summary>
		protected Pulse.Scene.Node _finish_80;
		/// <summary>
		/// The only BitmapTextNode field. It is filled and exposed but never used in this class.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _roundRewardText;
		/// <summary>
		/// Each dice field is read by four methods: anim and default, each in two forms.
		/// </summary>
		protected Pulse.Scene.Node _dice_25;
		protected Pulse.Scene.Node _dice_68;
		/// <summary>
		/// Each chest field is read by six methods, the same count as a snake field.
		/// </summary>
		protected Pulse.Scene.Node _chest_58;
		protected Pulse.Scene.Node _chest_63;
		protected Pulse.Scene.Node _chest_73;
		protected Pulse.Scene.Node _chest_62;
		protected Pulse.Scene.Node _chest_39;
		protected Pulse.Scene.Node _chest_44;
		protected Pulse.Scene.Node _chest_48;
		protected Pulse.Scene.Node _chest_27;
		protected Pulse.Scene.Node _chest_24;
		protected Pulse.Scene.Node _chest_19;
		protected Pulse.Scene.Node _chest_7;
		protected Pulse.Scene.Node _chest_3;
		/// <summary>
		/// Each jp field is read by six methods, matching the chest and snake pattern.
		/// </summary>
		protected Pulse.Scene.Node _jp_54;
		protected Pulse.Scene.Node _jp_15;
		protected Pulse.Scene.Node _jp_32;
		/// <summary>
		/// Cell fields are listed in the same order as the lookups. Nothing here sends events to
		/// cells; they are only held for derived code.
		/// </summary>
		protected Pulse.Scene.Node _cell_70;
		/// <summary>
		/// The cell fields run in the same alternating blocks of ten as their properties.
		/// </summary>
		protected Pulse.Scene.Node _cell_71;
		protected Pulse.Scene.Node _cell_72;
		protected Pulse.Scene.Node _cell_73;
		protected Pulse.Scene.Node _cell_74;
		protected Pulse.Scene.Node _cell_75;
		protected Pulse.Scene.Node _cell_76;
		protected Pulse.Scene.Node _cell_77;
		protected Pulse.Scene.Node _cell_78;
		protected Pulse.Scene.Node _cell_79;
		protected Pulse.Scene.Node _cell_69;
		protected Pulse.Scene.Node _cell_68;
		protected Pulse.Scene.Node _cell_67;
		protected Pulse.Scene.Node _cell_66;
		protected Pulse.Scene.Node _cell_65;
		protected Pulse.Scene.Node _cell_64;
		protected Pulse.Scene.Node _cell_63;
		protected Pulse.Scene.Node _cell_62;
		protected Pulse.Scene.Node _cell_61;
		protected Pulse.Scene.Node _cell_60;
		/// <summary>
		/// Here the ascending block 50 to 59 begins.
		/// </summary>
		protected Pulse.Scene.Node _cell_50;
		protected Pulse.Scene.Node _cell_51;
		protected Pulse.Scene.Node _cell_52;
		protected Pulse.Scene.Node _cell_53;
		protected Pulse.Scene.Node _cell_54;
		protected Pulse.Scene.Node _cell_55;
		protected Pulse.Scene.Node _cell_56;
		protected Pulse.Scene.Node _cell_57;
		protected Pulse.Scene.Node _cell_58;
		protected Pulse.Scene.Node _cell_59;
		protected Pulse.Scene.Node _cell_49;
		protected Pulse.Scene.Node _cell_48;
		protected Pulse.Scene.Node _cell_47;
		protected Pulse.Scene.Node _cell_46;
		protected Pulse.Scene.Node _cell_45;
		protected Pulse.Scene.Node _cell_44;
		protected Pulse.Scene.Node _cell_43;
		protected Pulse.Scene.Node _cell_42;
		protected Pulse.Scene.Node _cell_41;
		protected Pulse.Scene.Node _cell_40;
		/// <summary>
		/// Here the ascending block 30 to 39 begins.
		/// </summary>
		protected Pulse.Scene.Node _cell_30;
		protected Pulse.Scene.Node _cell_31;
		protected Pulse.Scene.Node _cell_32;
		protected Pulse.Scene.Node _cell_33;
		protected Pulse.Scene.Node _cell_34;
		protected Pulse.Scene.Node _cell_35;
		protected Pulse.Scene.Node _cell_36;
		protected Pulse.Scene.Node _cell_37;
		protected Pulse.Scene.Node _cell_38;
		protected Pulse.Scene.Node _cell_39;
		protected Pulse.Scene.Node _cell_29;
		protected Pulse.Scene.Node _cell_28;
		protected Pulse.Scene.Node _cell_27;
		protected Pulse.Scene.Node _cell_26;
		protected Pulse.Scene.Node _cell_25;
		protected Pulse.Scene.Node _cell_24;
		protected Pulse.Scene.Node _cell_23;
		protected Pulse.Scene.Node _cell_22;
		protected Pulse.Scene.Node _cell_21;
		protected Pulse.Scene.Node _cell_20;
		/// <summary>
		/// Here the ascending block 10 to 19 begins.
		/// </summary>
		protected Pulse.Scene.Node _cell_10;
		protected Pulse.Scene.Node _cell_11;
		protected Pulse.Scene.Node _cell_12;
		protected Pulse.Scene.Node _cell_13;
		protected Pulse.Scene.Node _cell_14;
		protected Pulse.Scene.Node _cell_15;
		protected Pulse.Scene.Node _cell_16;
		protected Pulse.Scene.Node _cell_17;
		protected Pulse.Scene.Node _cell_18;
		protected Pulse.Scene.Node _cell_19;
		protected Pulse.Scene.Node _cell_9;
		protected Pulse.Scene.Node _cell_8;
		protected Pulse.Scene.Node _cell_7;
		protected Pulse.Scene.Node _cell_6;
		protected Pulse.Scene.Node _cell_5;
		protected Pulse.Scene.Node _cell_4;
		protected Pulse.Scene.Node _cell_3;
		protected Pulse.Scene.Node _cell_2;
		protected Pulse.Scene.Node _cell_1;
		/// <summary>
		/// Filled by the final lookup. If the constructor completes, this and every field above it
		/// are non-null.
		/// </summary>
		protected Pulse.Scene.Node _cell_0;
		#endregion
		#region Private static members
		/// <summary>
		/// A single static logger is shared by all instances, with the class name as the logger
		/// name. It is created when the type is first used.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersLevel_1ViewBase", null);
		#endregion
	}
}
