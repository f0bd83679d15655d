/*
 * Wraps a loaded board scene in a view node. The constructor attaches the given root as a child,
 * then InitializeComponent resolves named nodes under it by exact name: the avatar nodes,
 * soundStates, finish_100, roundRewardText, 8 snake, 4 jp, 3 dice and 15 chest nodes, and 100 cell
 * nodes. It throws ViewVerificationException at the first name it cannot find. Read-only
 * properties return the cached nodes. Sender methods push fixed string events into the state
 * machines of the userAvatar, soundStates, finish_100, snake, jp, dice and chest nodes, and log
 * each marshalled send at Info level. Every event has a queued form built on
 * ContextMarshaller.MarshalAsync and a _Sync form that uses ContextMarshaller.Marshal by default,
 * or sends directly when passed false. The senders dereference cached fields without checks, so
 * they rely on construction having finished.
 */
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
   /// <summary>
   /// View over one loaded board scene. The constructor resolves every named node once and caches
   /// it in a field, so the getters and event senders below never search the tree again.
   /// Construction fails if any name is absent, so a board scene must contain every node listed in
   /// InitializeComponent.
   /// </summary>
   public class SnakesAndLaddersLevel_2ViewBase : Pulse.Scene.Node
   {
      /// <summary>
      /// The logger name is a fixed string, so renaming the class does not change the category that
      /// log output appears under.
      /// </summary>
      private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersLevel_2ViewBase");
      /// <summary>
      /// Holds the same node passed to the constructor. It becomes a child of this view, and every
      /// cached node below is looked up beneath it.
      /// </summary>
      protected Node _root;
      /// <summary>
      /// _userAvatar is the one node that receives the userAvatar_slide, userAvatar_ladder,
      /// userAvatar_jump and userAvatar_default events. It is resolved from the exact name
      /// "userAvatar", which is separate from the "avatar" lookup below. Each of the two fields is
      /// found on its own, and either one missing stops construction by itself.
      /// </summary>
      protected Node _userAvatar;
      /// <summary>
      /// This is looked up as a RenderTargetOutputNode rather than a plain Node, so the scene node
      /// named "avatarRT" must be of that type for the lookup to return it.
      /// </summary>
      protected RenderTargetOutputNode _avatarRT;
      /// <summary>
      /// _avatar is exposed through the Avatar getter, but no sender in this class targets it. Its
      /// lookup runs third, after userAvatar and avatarRT. A scene that lacks both avatarRT and
      /// avatar therefore reports only _avatarRT in the exception.
      /// </summary>
      protected Node _avatar;
      /// <summary>
      /// Sound cues are driven as state machine events on this node, not played directly. See the
      /// soundStates_* senders.
      /// </summary>
      protected Node _soundStates;
      /// <summary>
      /// Target of all finish_100_* events. Its state machine receives four distinct events:
      /// finish_reward, finish_reward_anim, finish_final and finish_final_anim.
      /// </summary>
      protected Node _finish_100;
      /// <summary>
      /// This is looked up as a BitmapTextNode, so the scene node named "roundRewardText" must be
      /// of that type for the lookup to return it.
      /// </summary>
      protected BitmapTextNode _roundRewardText;
      /// <summary>
      /// Each snake, jp, dice and chest field maps to one scene node of the same name without the
      /// leading underscore. Adding one here also needs a lookup and null check in
      /// InitializeComponent, or the field stays null.
      /// </summary>
      protected Node _snake_59;
      /// <summary>
      /// The eight snake fields run 59, 92, 66, 88, 28, 51, 99, 35. Their lookups and their sender
      /// methods use the same non-numeric order. Each snake gets three events with two senders
      /// apiece, so 48 snake sender methods appear further down.
      /// </summary>
      protected Node _snake_92;
      protected Node _snake_66;
      protected Node _snake_88;
      protected Node _snake_28;
      protected Node _snake_51;
      protected Node _snake_99;
      protected Node _snake_35;
      /// <summary>
      /// Four jp fields, in the order 73, 57, 18, 34, which is also their lookup order. Each takes
      /// jp_anim, jp_hide and jp_show in a queued and a _Sync form, so there are 24 jp sender
      /// methods.
      /// </summary>
      protected Node _jp_73;
      protected Node _jp_57;
      protected Node _jp_18;
      protected Node _jp_34;
      /// <summary>
      /// Three dice fields: 64, 21 and 46. Each gets only two events, so 12 dice sender methods
      /// cover them. That is two events per node, against three for a snake, jp or chest.
      /// </summary>
      protected Node _dice_64;
      protected Node _dice_21;
      protected Node _dice_46;
      /// <summary>
      /// Fifteen chest fields follow, from _chest_6 through _chest_10, in the same non-numeric
      /// order as their lookups. Three events in two forms each give 90 chest sender methods, the
      /// largest group of senders in this class.
      /// </summary>
      protected Node _chest_6;
      protected Node _chest_93;
      protected Node _chest_97;
      protected Node _chest_85;
      protected Node _chest_52;
      protected Node _chest_70;
      protected Node _chest_78;
      protected Node _chest_61;
      protected Node _chest_38;
      protected Node _chest_45;
      protected Node _chest_47;
      protected Node _chest_30;
      protected Node _chest_25;
      protected Node _chest_15;
      protected Node _chest_10;
      /// <summary>
      /// Cell fields are declared, and looked up, in row groups whose order alternates direction
      /// (90..99, then 89..80, and so on). The order has no effect on the result. It only decides
      /// which missing cell is reported first.
      /// </summary>
      protected Node _cell_90;
      /// <summary>
      /// No method in this class sends an event to any cell node. The hundred cell fields are
      /// reached only through their Cell_* getters, so any change to a cell is made by code that
      /// obtained the node from one of them.
      /// </summary>
      protected Node _cell_91;
      protected Node _cell_92;
      protected Node _cell_93;
      protected Node _cell_94;
      protected Node _cell_95;
      protected Node _cell_96;
      protected Node _cell_97;
      protected Node _cell_98;
      protected Node _cell_99;
      /// <summary>
      /// The second row group runs down from 89 to 80. Across the ten groups, every index from 0 to
      /// 99 appears exactly once, so the view caches 100 cell nodes in addition to the separate
      /// finish_100 node.
      /// </summary>
      protected Node _cell_89;
      protected Node _cell_88;
      protected Node _cell_87;
      protected Node _cell_86;
      protected Node _cell_85;
      protected Node _cell_84;
      protected Node _cell_83;
      protected Node _cell_82;
      protected Node _cell_81;
      protected Node _cell_80;
      /// <summary>
      /// The third group runs up from 70 to 79. Nothing here counts the cells. Dropping an index
      /// from both the declarations and the lookups would go unnoticed, because only a name that is
      /// looked up but absent from the scene gets reported.
      /// </summary>
      protected Node _cell_70;
      protected Node _cell_71;
      protected Node _cell_72;
      protected Node _cell_73;
      protected Node _cell_74;
      protected Node _cell_75;
      protected Node _cell_76;
      protected Node _cell_77;
      protected Node _cell_78;
      protected Node _cell_79;
      /// <summary>
      /// The fourth group runs down from 69 to 60. Each scene name is the field name without its
      /// leading underscore. For example, _cell_65 is resolved from "cell_65", so renaming either
      /// side alone breaks the match.
      /// </summary>
      protected Node _cell_69;
      protected Node _cell_68;
      protected Node _cell_67;
      protected Node _cell_66;
      protected Node _cell_65;
      protected Node _cell_64;
      protected Node _cell_63;
      protected Node _cell_62;
      protected Node _cell_61;
      protected Node _cell_60;
      /// <summary>
      /// The 50s run upward here and the 40s downward next. If a scene lacked both cell_55 and
      /// cell_45, the exception would name _cell_55. It is looked up first, and the throw stops the
      /// remaining lookups.
      /// </summary>
      protected Node _cell_50;
      protected Node _cell_51;
      protected Node _cell_52;
      protected Node _cell_53;
      protected Node _cell_54;
      protected Node _cell_55;
      protected Node _cell_56;
      protected Node _cell_57;
      protected Node _cell_58;
      protected Node _cell_59;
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
      /// The 30s run upward from 30 to 39, then the 20s run downward. A cell number that is also a
      /// snake or chest number, such as 35 or 30, still has its own cell node, looked up under the
      /// cell_ prefix.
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
      /// The 10s run upward from 10 to 19. Here too, cell_10 and chest_10 are two separate lookups
      /// by two different names, so the scene needs both nodes for construction to succeed.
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
      /// The last group runs down from 9 to 0. Single-digit names carry no leading zero, so the
      /// scene node must be named "cell_9", not "cell_09", for the exact-name lookup to find it.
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
      /// _cell_0 is the last field resolved. A scene that has every other node but lacks cell_0
      /// still performs all 135 earlier lookups before the constructor throws on this one.
      /// </summary>
      protected Node _cell_0;
      /// <summary>
      /// Returns the node passed to the constructor, not this view itself. This view is its parent.
      /// </summary>
      public Node SceneRoot
      {
         // Returns _root as stored. The same object is also a child of this view, because the
         // constructor passed it to AddChild before any lookup ran.
         get{ return _root; }
      }
      public Node UserAvatar
      {
         // Returns the node that the userAvatar_* senders target. Sending to its StateMachine
         // directly through this getter skips both the log line and the marshalling that those
         // senders add.
         get{ return _userAvatar; }
      }
      public RenderTargetOutputNode AvatarRT
      {
         // The property is typed as RenderTargetOutputNode, so callers can use its members without
         // a cast. The typed lookup during construction already required the scene node to be of
         // that type.
         get{ return _avatarRT; }
      }
      public Node Avatar
      {
         // No method in this class sends to the avatar node, so this getter is the only way the
         // view exposes it.
         get{ return _avatar; }
      }
      public Node SoundStates
      {
         // Returns the node whose state machine handles the sound cues. Code that sends sound
         // events through this getter, instead of through the soundStates_* methods, writes no
         // "Sending event" log entry.
         get{ return _soundStates; }
      }
      public Node Finish_100
      {
         // Returns the node that the four finish_100_* sender pairs target. The field is non-null
         // once the constructor has returned, because a missing finish_100 node makes construction
         // throw.
         get{ return _finish_100; }
      }
      public BitmapTextNode RoundRewardText
      {
         // Nothing in this class writes to this text node. Any reward text it shows is set by
         // callers through this getter.
         get{ return _roundRewardText; }
      }
      public Node Snake_59
      {
         // The snake getters return the same nodes their senders target. Code that mixes direct
         // access with, for example, snake_59_snake_hide is working on one and the same node.
         get{ return _snake_59; }
      }
      public Node Snake_92
      {
         get{ return _snake_92; }
      }
      public Node Snake_66
      {
         get{ return _snake_66; }
      }
      public Node Snake_88
      {
         get{ return _snake_88; }
      }
      public Node Snake_28
      {
         get{ return _snake_28; }
      }
      public Node Snake_51
      {
         get{ return _snake_51; }
      }
      public Node Snake_99
      {
         get{ return _snake_99; }
      }
      public Node Snake_35
      {
         get{ return _snake_35; }
      }
      public Node Jp_73
      {
         // Returns the jp_73 node, the same object that the jp_73_* senders dereference inside
         // their lambdas.
         get{ return _jp_73; }
      }
      public Node Jp_57
      {
         get{ return _jp_57; }
      }
      public Node Jp_18
      {
         get{ return _jp_18; }
      }
      public Node Jp_34
      {
         get{ return _jp_34; }
      }
      public Node Dice_64
      {
         // Returns the dice_64 node. Like every getter here, it is a plain field read and costs no
         // scene search after construction.
         get{ return _dice_64; }
      }
      public Node Dice_21
      {
         get{ return _dice_21; }
      }
      public Node Dice_46
      {
         get{ return _dice_46; }
      }
      public Node Chest_6
      {
         // The chest getters follow the field order, chest_6 first and chest_10 last, not numeric
         // order.
         get{ return _chest_6; }
      }
      public Node Chest_93
      {
         get{ return _chest_93; }
      }
      public Node Chest_97
      {
         get{ return _chest_97; }
      }
      public Node Chest_85
      {
         get{ return _chest_85; }
      }
      public Node Chest_52
      {
         get{ return _chest_52; }
      }
      public Node Chest_70
      {
         get{ return _chest_70; }
      }
      public Node Chest_78
      {
         get{ return _chest_78; }
      }
      public Node Chest_61
      {
         get{ return _chest_61; }
      }
      public Node Chest_38
      {
         get{ return _chest_38; }
      }
      public Node Chest_45
      {
         get{ return _chest_45; }
      }
      public Node Chest_47
      {
         get{ return _chest_47; }
      }
      public Node Chest_30
      {
         get{ return _chest_30; }
      }
      public Node Chest_25
      {
         get{ return _chest_25; }
      }
      public Node Chest_15
      {
         get{ return _chest_15; }
      }
      public Node Chest_10
      {
         get{ return _chest_10; }
      }
      public Node Cell_90
      {
         // The cell getters are listed in field declaration order, so this list also alternates
         // direction by row. Callers pick a cell by property name, and the position in this list
         // has no effect.
         get{ return _cell_90; }
      }
      public Node Cell_91
      {
         get{ return _cell_91; }
      }
      public Node Cell_92
      {
         get{ return _cell_92; }
      }
      public Node Cell_93
      {
         get{ return _cell_93; }
      }
      public Node Cell_94
      {
         get{ return _cell_94; }
      }
      public Node Cell_95
      {
         get{ return _cell_95; }
      }
      public Node Cell_96
      {
         get{ return _cell_96; }
      }
      public Node Cell_97
      {
         get{ return _cell_97; }
      }
      public Node Cell_98
      {
         get{ return _cell_98; }
      }
      public Node Cell_99
      {
         get{ return _cell_99; }
      }
      public Node Cell_89
      {
         get{ return _cell_89; }
      }
      public Node Cell_88
      {
         get{ return _cell_88; }
      }
      public Node Cell_87
      {
         get{ return _cell_87; }
      }
      public Node Cell_86
      {
         get{ return _cell_86; }
      }
      public Node Cell_85
      {
         get{ return _cell_85; }
      }
      public Node Cell_84
      {
         get{ return _cell_84; }
      }
      public Node Cell_83
      {
         get{ return _cell_83; }
      }
      public Node Cell_82
      {
         get{ return _cell_82; }
      }
      public Node Cell_81
      {
         get{ return _cell_81; }
      }
      public Node Cell_80
      {
         get{ return _cell_80; }
      }
      public Node Cell_70
      {
         get{ return _cell_70; }
      }
      public Node Cell_71
      {
         get{ return _cell_71; }
      }
      public Node Cell_72
      {
         get{ return _cell_72; }
      }
      public Node Cell_73
      {
         get{ return _cell_73; }
      }
      public Node Cell_74
      {
         get{ return _cell_74; }
      }
      public Node Cell_75
      {
         get{ return _cell_75; }
      }
      public Node Cell_76
      {
         get{ return _cell_76; }
      }
      public Node Cell_77
      {
         get{ return _cell_77; }
      }
      public Node Cell_78
      {
         get{ return _cell_78; }
      }
      public Node Cell_79
      {
         get{ return _cell_79; }
      }
      public Node Cell_69
      {
         get{ return _cell_69; }
      }
      public Node Cell_68
      {
         get{ return _cell_68; }
      }
      public Node Cell_67
      {
         get{ return _cell_67; }
      }
      public Node Cell_66
      {
         get{ return _cell_66; }
      }
      public Node Cell_65
      {
         get{ return _cell_65; }
      }
      public Node Cell_64
      {
         get{ return _cell_64; }
      }
      public Node Cell_63
      {
         get{ return _cell_63; }
      }
      public Node Cell_62
      {
         get{ return _cell_62; }
      }
      public Node Cell_61
      {
         get{ return _cell_61; }
      }
      public Node Cell_60
      {
         get{ return _cell_60; }
      }
      public Node Cell_50
      {
         get{ return _cell_50; }
      }
      public Node Cell_51
      {
         get{ return _cell_51; }
      }
      public Node Cell_52
      {
         get{ return _cell_52; }
      }
      public Node Cell_53
      {
         get{ return _cell_53; }
      }
      public Node Cell_54
      {
         get{ return _cell_54; }
      }
      public Node Cell_55
      {
         get{ return _cell_55; }
      }
      public Node Cell_56
      {
         get{ return _cell_56; }
      }
      public Node Cell_57
      {
         get{ return _cell_57; }
      }
      public Node Cell_58
      {
         get{ return _cell_58; }
      }
      public Node Cell_59
      {
         get{ return _cell_59; }
      }
      public Node Cell_49
      {
         get{ return _cell_49; }
      }
      public Node Cell_48
      {
         get{ return _cell_48; }
      }
      public Node Cell_47
      {
         get{ return _cell_47; }
      }
      public Node Cell_46
      {
         get{ return _cell_46; }
      }
      public Node Cell_45
      {
         get{ return _cell_45; }
      }
      public Node Cell_44
      {
         get{ return _cell_44; }
      }
      public Node Cell_43
      {
         get{ return _cell_43; }
      }
      public Node Cell_42
      {
         get{ return _cell_42; }
      }
      public Node Cell_41
      {
         get{ return _cell_41; }
      }
      public Node Cell_40
      {
         get{ return _cell_40; }
      }
      public Node Cell_30
      {
         get{ return _cell_30; }
      }
      public Node Cell_31
      {
         get{ return _cell_31; }
      }
      public Node Cell_32
      {
         get{ return _cell_32; }
      }
      public Node Cell_33
      {
         get{ return _cell_33; }
      }
      public Node Cell_34
      {
         get{ return _cell_34; }
      }
      public Node Cell_35
      {
         get{ return _cell_35; }
      }
      public Node Cell_36
      {
         get{ return _cell_36; }
      }
      public Node Cell_37
      {
         get{ return _cell_37; }
      }
      public Node Cell_38
      {
         get{ return _cell_38; }
      }
      public Node Cell_39
      {
         get{ return _cell_39; }
      }
      public Node Cell_29
      {
         get{ return _cell_29; }
      }
      public Node Cell_28
      {
         get{ return _cell_28; }
      }
      public Node Cell_27
      {
         get{ return _cell_27; }
      }
      public Node Cell_26
      {
         get{ return _cell_26; }
      }
      public Node Cell_25
      {
         get{ return _cell_25; }
      }
      public Node Cell_24
      {
         get{ return _cell_24; }
      }
      public Node Cell_23
      {
         get{ return _cell_23; }
      }
      public Node Cell_22
      {
         get{ return _cell_22; }
      }
      public Node Cell_21
      {
         get{ return _cell_21; }
      }
      public Node Cell_20
      {
         get{ return _cell_20; }
      }
      public Node Cell_10
      {
         get{ return _cell_10; }
      }
      public Node Cell_11
      {
         get{ return _cell_11; }
      }
      public Node Cell_12
      {
         get{ return _cell_12; }
      }
      public Node Cell_13
      {
         get{ return _cell_13; }
      }
      public Node Cell_14
      {
         get{ return _cell_14; }
      }
      public Node Cell_15
      {
         get{ return _cell_15; }
      }
      public Node Cell_16
      {
         get{ return _cell_16; }
      }
      public Node Cell_17
      {
         get{ return _cell_17; }
      }
      public Node Cell_18
      {
         get{ return _cell_18; }
      }
      public Node Cell_19
      {
         get{ return _cell_19; }
      }
      public Node Cell_9
      {
         get{ return _cell_9; }
      }
      public Node Cell_8
      {
         get{ return _cell_8; }
      }
      public Node Cell_7
      {
         get{ return _cell_7; }
      }
      public Node Cell_6
      {
         get{ return _cell_6; }
      }
      public Node Cell_5
      {
         get{ return _cell_5; }
      }
      public Node Cell_4
      {
         get{ return _cell_4; }
      }
      public Node Cell_3
      {
         get{ return _cell_3; }
      }
      public Node Cell_2
      {
         get{ return _cell_2; }
      }
      public Node Cell_1
      {
         get{ return _cell_1; }
      }
      public Node Cell_0
      {
         // Cell_0 is the last getter. None of the properties has a setter, so only subclasses can
         // replace a cached node, by writing the protected field.
         get{ return _cell_0; }
      }
      /// <summary>
      /// Game and ContentManager for this view are taken from the root, so the view shares them.
      /// </summary>
      public SnakesAndLaddersLevel_2ViewBase(Node root)
         : base (root.Game, root.ContentManager)
      {
         // This entry is at Trace level, so it appears only when tracing is enabled for this
         // logger. It is written before anything else in the body, so it still appears when a
         // later lookup throws.
         Log.Trace("Constructor");
         // The bounds are copied from the root once, at construction. Later changes to the root's
         // BoundingRect are not reflected here.
         BoundingRect = root.BoundingRect;
         // The root is attached before InitializeComponent runs. If a lookup then throws, the root
         // has already been added as a child of this partly built view.
         AddChild(root);
         // This must run before any getter or event sender is used. Every sender dereferences a
         // cached field without a null check.
         InitializeComponent(root);
      }
      /// <summary>
      /// Only traces and defers to the base. There is no extra set-up on initialize, because all
      /// node lookups already happened in the constructor.
      /// </summary>
      protected override void OnInitialize()
      {
         // The trace is written before the base runs, so it appears even if base initialization
         // then fails.
         Log.Trace("OnInitialize");
         // This base call must stay. Without it, whatever Pulse.Scene.Node does on initialize
         // would not run for this view.
         base.OnInitialize();
      }
      /// <summary>
      /// Only traces and defers to the base. The cached node fields are not cleared here, so they
      /// still reference the scene nodes after deinitialize.
      /// </summary>
      protected override void OnDeinitialize()
      {
         // Written first, so the log shows that deinitialize was reached even if the base call
         // then throws.
         Log.Trace("OnDeinitialize");
         base.OnDeinitialize();
      }
      /// <summary>
      /// Resolves each named node under the root with BfSearch and stores it in the matching field.
      /// The first lookup that returns null throws ViewVerificationException naming that field, and
      /// the remaining lookups are skipped. Fields before the failing one are set, and fields after
      /// it stay null. Names are matched exactly as written, so renaming a node in the scene
      /// without changing the string here makes construction fail.
      /// </summary>
      private void InitializeComponent(Node root)
      {
         _root = root;
         _userAvatar = _root.BfSearch<Node>("userAvatar");
         if (_userAvatar == null) throw new ViewVerificationException("Can not find field _userAvatar");
         _avatarRT = _root.BfSearch<RenderTargetOutputNode>("avatarRT");
         if (_avatarRT == null) throw new ViewVerificationException("Can not find field _avatarRT");
         _avatar = _root.BfSearch<Node>("avatar");
         if (_avatar == null) throw new ViewVerificationException("Can not find field _avatar");
         _soundStates = _root.BfSearch<Node>("soundStates");
         if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
         _finish_100 = _root.BfSearch<Node>("finish_100");
         if (_finish_100 == null) throw new ViewVerificationException("Can not find field _finish_100");
         _roundRewardText = _root.BfSearch<BitmapTextNode>("roundRewardText");
         if (_roundRewardText == null) throw new ViewVerificationException("Can not find field _roundRewardText");
         _snake_59 = _root.BfSearch<Node>("snake_59");
         if (_snake_59 == null) throw new ViewVerificationException("Can not find field _snake_59");
         _snake_92 = _root.BfSearch<Node>("snake_92");
         if (_snake_92 == null) throw new ViewVerificationException("Can not find field _snake_92");
         _snake_66 = _root.BfSearch<Node>("snake_66");
         if (_snake_66 == null) throw new ViewVerificationException("Can not find field _snake_66");
         _snake_88 = _root.BfSearch<Node>("snake_88");
         if (_snake_88 == null) throw new ViewVerificationException("Can not find field _snake_88");
         _snake_28 = _root.BfSearch<Node>("snake_28");
         if (_snake_28 == null) throw new ViewVerificationException("Can not find field _snake_28");
         _snake_51 = _root.BfSearch<Node>("snake_51");
         if (_snake_51 == null) throw new ViewVerificationException("Can not find field _snake_51");
         _snake_99 = _root.BfSearch<Node>("snake_99");
         if (_snake_99 == null) throw new ViewVerificationException("Can not find field _snake_99");
         _snake_35 = _root.BfSearch<Node>("snake_35");
         if (_snake_35 == null) throw new ViewVerificationException("Can not find field _snake_35");
         _jp_73 = _root.BfSearch<Node>("jp_73");
         if (_jp_73 == null) throw new ViewVerificationException("Can not find field _jp_73");
         _jp_57 = _root.BfSearch<Node>("jp_57");
         if (_jp_57 == null) throw new ViewVerificationException("Can not find field _jp_57");
         _jp_18 = _root.BfSearch<Node>("jp_18");
         if (_jp_18 == null) throw new ViewVerificationException("Can not find field _jp_18");
         _jp_34 = _root.BfSearch<Node>("jp_34");
         if (_jp_34 == null) throw new ViewVerificationException("Can not find field _jp_34");
         _dice_64 = _root.BfSearch<Node>("dice_64");
         if (_dice_64 == null) throw new ViewVerificationException("Can not find field _dice_64");
         _dice_21 = _root.BfSearch<Node>("dice_21");
         if (_dice_21 == null) throw new ViewVerificationException("Can not find field _dice_21");
         _dice_46 = _root.BfSearch<Node>("dice_46");
         if (_dice_46 == null) throw new ViewVerificationException("Can not find field _dice_46");
         _chest_6 = _root.BfSearch<Node>("chest_6");
         if (_chest_6 == null) throw new ViewVerificationException("Can not find field _chest_6");
         _chest_93 = _root.BfSearch<Node>("chest_93");
         if (_chest_93 == null) throw new ViewVerificationException("Can not find field _chest_93");
         _chest_97 = _root.BfSearch<Node>("chest_97");
         if (_chest_97 == null) throw new ViewVerificationException("Can not find field _chest_97");
         _chest_85 = _root.BfSearch<Node>("chest_85");
         if (_chest_85 == null) throw new ViewVerificationException("Can not find field _chest_85");
         _chest_52 = _root.BfSearch<Node>("chest_52");
         if (_chest_52 == null) throw new ViewVerificationException("Can not find field _chest_52");
         _chest_70 = _root.BfSearch<Node>("chest_70");
         if (_chest_70 == null) throw new ViewVerificationException("Can not find field _chest_70");
         _chest_78 = _root.BfSearch<Node>("chest_78");
         if (_chest_78 == null) throw new ViewVerificationException("Can not find field _chest_78");
         _chest_61 = _root.BfSearch<Node>("chest_61");
         if (_chest_61 == null) throw new ViewVerificationException("Can not find field _chest_61");
         _chest_38 = _root.BfSearch<Node>("chest_38");
         if (_chest_38 == null) throw new ViewVerificationException("Can not find field _chest_38");
         _chest_45 = _root.BfSearch<Node>("chest_45");
         if (_chest_45 == null) throw new ViewVerificationException("Can not find field _chest_45");
         _chest_47 = _root.BfSearch<Node>("chest_47");
         if (_chest_47 == null) throw new ViewVerificationException("Can not find field _chest_47");
         _chest_30 = _root.BfSearch<Node>("chest_30");
         if (_chest_30 == null) throw new ViewVerificationException("Can not find field _chest_30");
         _chest_25 = _root.BfSearch<Node>("chest_25");
         if (_chest_25 == null) throw new ViewVerificationException("Can not find field _chest_25");
         _chest_15 = _root.BfSearch<Node>("chest_15");
         if (_chest_15 == null) throw new ViewVerificationException("Can not find field _chest_15");
         _chest_10 = _root.BfSearch<Node>("chest_10");
         if (_chest_10 == null) throw new ViewVerificationException("Can not find field _chest_10");
         _cell_90 = _root.BfSearch<Node>("cell_90");
         if (_cell_90 == null) throw new ViewVerificationException("Can not find field _cell_90");
         _cell_91 = _root.BfSearch<Node>("cell_91");
         if (_cell_91 == null) throw new ViewVerificationException("Can not find field _cell_91");
         _cell_92 = _root.BfSearch<Node>("cell_92");
         if (_cell_92 == null) throw new ViewVerificationException("Can not find field _cell_92");
         _cell_93 = _root.BfSearch<Node>("cell_93");
         if (_cell_93 == null) throw new ViewVerificationException("Can not find field _cell_93");
         _cell_94 = _root.BfSearch<Node>("cell_94");
         if (_cell_94 == null) throw new ViewVerificationException("Can not find field _cell_94");
         _cell_95 = _root.BfSearch<Node>("cell_95");
         if (_cell_95 == null) throw new ViewVerificationException("Can not find field _cell_95");
         _cell_96 = _root.BfSearch<Node>("cell_96");
         if (_cell_96 == null) throw new ViewVerificationException("Can not find field _cell_96");
         _cell_97 = _root.BfSearch<Node>("cell_97");
         if (_cell_97 == null) throw new ViewVerificationException("Can not find field _cell_97");
         _cell_98 = _root.BfSearch<Node>("cell_98");
         if (_cell_98 == null) throw new ViewVerificationException("Can not find field _cell_98");
         _cell_99 = _root.BfSearch<Node>("cell_99");
         if (_cell_99 == null) throw new ViewVerificationException("Can not find field _cell_99");
         _cell_89 = _root.BfSearch<Node>("cell_89");
         if (_cell_89 == null) throw new ViewVerificationException("Can not find field _cell_89");
         _cell_88 = _root.BfSearch<Node>("cell_88");
         if (_cell_88 == null) throw new ViewVerificationException("Can not find field _cell_88");
         _cell_87 = _root.BfSearch<Node>("cell_87");
         if (_cell_87 == null) throw new ViewVerificationException("Can not find field _cell_87");
         _cell_86 = _root.BfSearch<Node>("cell_86");
         if (_cell_86 == null) throw new ViewVerificationException("Can not find field _cell_86");
         _cell_85 = _root.BfSearch<Node>("cell_85");
         if (_cell_85 == null) throw new ViewVerificationException("Can not find field _cell_85");
         _cell_84 = _root.BfSearch<Node>("cell_84");
         if (_cell_84 == null) throw new ViewVerificationException("Can not find field _cell_84");
         _cell_83 = _root.BfSearch<Node>("cell_83");
         if (_cell_83 == null) throw new ViewVerificationException("Can not find field _cell_83");
         _cell_82 = _root.BfSearch<Node>("cell_82");
         if (_cell_82 == null) throw new ViewVerificationException("Can not find field _cell_82");
         _cell_81 = _root.BfSearch<Node>("cell_81");
         if (_cell_81 == null) throw new ViewVerificationException("Can not find field _cell_81");
         _cell_80 = _root.BfSearch<Node>("cell_80");
         if (_cell_80 == null) throw new ViewVerificationException("Can not find field _cell_80");
         _cell_70 = _root.BfSearch<Node>("cell_70");
         if (_cell_70 == null) throw new ViewVerificationException("Can not find field _cell_70");
         _cell_71 = _root.BfSearch<Node>("cell_71");
         if (_cell_71 == null) throw new ViewVerificationException("Can not find field _cell_71");
         _cell_72 = _root.BfSearch<Node>("cell_72");
         if (_cell_72 == null) throw new ViewVerificationException("Can not find field _cell_72");
         _cell_73 = _root.BfSearch<Node>("cell_73");
         if (_cell_73 == null) throw new ViewVerificationException("Can not find field _cell_73");
         _cell_74 = _root.BfSearch<Node>("cell_74");
         if (_cell_74 == null) throw new ViewVerificationException("Can not find field _cell_74");
         _cell_75 = _root.BfSearch<Node>("cell_75");
         if (_cell_75 == null) throw new ViewVerificationException("Can not find field _cell_75");
         _cell_76 = _root.BfSearch<Node>("cell_76");
         if (_cell_76 == null) throw new ViewVerificationException("Can not find field _cell_76");
         _cell_77 = _root.BfSearch<Node>("cell_77");
         if (_cell_77 == null) throw new ViewVerificationException("Can not find field _cell_77");
         _cell_78 = _root.BfSearch<Node>("cell_78");
         if (_cell_78 == null) throw new ViewVerificationException("Can not find field _cell_78");
         _cell_79 = _root.BfSearch<Node>("cell_79");
         if (_cell_79 == null) throw new ViewVerificationException("Can not find field _cell_79");
         _cell_69 = _root.BfSearch<Node>("cell_69");
         if (_cell_69 == null) throw new ViewVerificationException("Can not find field _cell_69");
         _cell_68 = _root.BfSearch<Node>("cell_68");
         if (_cell_68 == null) throw new ViewVerificationException("Can not find field _cell_68");
         _cell_67 = _root.BfSearch<Node>("cell_67");
         if (_cell_67 == null) throw new ViewVerificationException("Can not find field _cell_67");
         _cell_66 = _root.BfSearch<Node>("cell_66");
         if (_cell_66 == null) throw new ViewVerificationException("Can not find field _cell_66");
         _cell_65 = _root.BfSearch<Node>("cell_65");
         if (_cell_65 == null) throw new ViewVerificationException("Can not find field _cell_65");
         _cell_64 = _root.BfSearch<Node>("cell_64");
         if (_cell_64 == null) throw new ViewVerificationException("Can not find field _cell_64");
         _cell_63 = _root.BfSearch<Node>("cell_63");
         if (_cell_63 == null) throw new ViewVerificationException("Can not find field _cell_63");
         _cell_62 = _root.BfSearch<Node>("cell_62");
         if (_cell_62 == null) throw new ViewVerificationException("Can not find field _cell_62");
         _cell_61 = _root.BfSearch<Node>("cell_61");
         if (_cell_61 == null) throw new ViewVerificationException("Can not find field _cell_61");
         _cell_60 = _root.BfSearch<Node>("cell_60");
         if (_cell_60 == null) throw new ViewVerificationException("Can not find field _cell_60");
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
      /// Fire-and-forget form. The log line is written on the calling thread, and the event send is
      /// handed to ContextMarshaller.MarshalAsync for the Game's context. The caller does not wait
      /// for the state machine to handle it.
      /// </summary>
      public void userAvatar_userAvatar_slide()
      {
         // Logged at Info on the calling thread before the send is queued. An entry therefore
         // shows that the event was requested, not that the state machine has already handled it.
         Log.Info("Sending event userAvatar userAvatar_slide");
         // The lambda reads _userAvatar when it runs, not when it is queued. If a subclass
         // reassigns the field in between, the event goes to the newer node.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_slide")));
      }
      /// <summary>
      /// Marshalled form, used when marshal is true (the default). The send goes through
      /// ContextMarshaller.Marshal rather than MarshalAsync. Pass false only from code that may
      /// call the state machine directly. That branch sends on the calling thread, bypasses the
      /// marshaller, and writes no log line.
      /// </summary>
      public void userAvatar_userAvatar_slide_Sync(bool marshal = true)
      {
         // marshal defaults to true. C# compiles an optional parameter's default into each call
         // site, so calls written without an argument keep passing true until they are recompiled,
         // even if this default changes.
         if(marshal)
         {
            // The log text matches the queued form's exactly, so the log alone does not show which
            // of the two senders was used.
            Log.Info("Sending event userAvatar userAvatar_slide");
            // Game is passed as the context, just as in MarshalAsync in the queued form. Only the
            // marshaller method differs between the two forms.
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_slide")));
         }
         else
         {
            // This unmarshalled branch is the only path that does not log, so events sent this way
            // leave no "Sending event" entry.
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_slide"));
         }
      }
      /// <summary>
      /// Same pattern as userAvatar_userAvatar_slide: queued via MarshalAsync, with the event
      /// string "userAvatar_ladder". The string must match the event the userAvatar state machine
      /// expects, since nothing here checks it.
      /// </summary>
      public void userAvatar_userAvatar_ladder()
      {
         // Each call logs once and queues one event. Calling this twice queues two separate
         // userAvatar_ladder events, because nothing here collapses repeats.
         Log.Info("Sending event userAvatar userAvatar_ladder");
         // The lambda builds a new ParamEvent<string> each time it runs, carrying the event name
         // as its parameter. No event object is shared between sends.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_ladder")));
      }
      /// <summary>
      /// Same pattern as userAvatar_userAvatar_slide_Sync, with the event string
      /// "userAvatar_ladder".
      /// </summary>
      public void userAvatar_userAvatar_ladder_Sync(bool marshal = true)
      {
         // true, or an omitted argument, takes the logged and marshalled branch. false takes the
         // direct branch, which writes no log.
         if(marshal)
         {
            Log.Info("Sending event userAvatar userAvatar_ladder");
            // The lambda reads _userAvatar when Marshal runs it, the same late read as in the
            // queued senders.
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_ladder")));
         }
         else
         {
            // Calls SendEvent right here on the current thread with no marshaller in between. Any
            // thread requirement the state machine has is left for the caller to meet, and an
            // exception from SendEvent propagates straight out of this method.
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_ladder"));
         }
      }
      /// <summary>
      /// Queued send of "userAvatar_jump" to the userAvatar state machine. The caller does not wait
      /// for it.
      /// </summary>
      public void userAvatar_userAvatar_jump()
      {
         // The slide, ladder, jump and default events all go to the one _userAvatar state machine.
         // Only the string tells them apart, so what each event does is decided by that state
         // machine, not here.
         Log.Info("Sending event userAvatar userAvatar_jump");
         // StateMachine is dereferenced inside the lambda. It is therefore read when the
         // marshaller runs the lambda, not when this method is called.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_jump")));
      }
      /// <summary>
      /// Send of "userAvatar_jump" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void userAvatar_userAvatar_jump_Sync(bool marshal = true)
      {
         // The same branch rule as the other _Sync senders: the marshalled path logs and the
         // direct path does not.
         if(marshal)
         {
            Log.Info("Sending event userAvatar userAvatar_jump");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_jump")));
         }
         else
         {
            // Direct send of userAvatar_jump. Because it skips the marshaller, this code sets no
            // order between it and a jump queued earlier through userAvatar_userAvatar_jump.
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_jump"));
         }
      }
      /// <summary>
      /// Queued send of "userAvatar_default". The event names here are plain strings, and a typo
      /// would not be caught at compile time.
      /// </summary>
      public void userAvatar_userAvatar_default()
      {
         // Every userAvatar sender logs under the label "userAvatar", written as a literal.
         // Renaming the field would leave these log texts unchanged, so they would have to be
         // edited by hand.
         Log.Info("Sending event userAvatar userAvatar_default");
         // The default event is queued like the others. Nothing here resets any other node, such
         // as a dice or a snake, alongside it.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_default")));
      }
      /// <summary>
      /// Send of "userAvatar_default" through Marshal, or directly and without logging when marshal
      /// is false.
      /// </summary>
      public void userAvatar_userAvatar_default_Sync(bool marshal = true)
      {
         // With marshal false, nothing is logged. A direct default send therefore leaves no entry
         // at all in the log.
         if(marshal)
         {
            Log.Info("Sending event userAvatar userAvatar_default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_default")));
         }
         else
         {
            _userAvatar.StateMachine.SendEvent(new ParamEvent<string>("userAvatar_default"));
         }
      }
      /// <summary>
      /// Sound cues are events on the soundStates node, so playing a sound means sending it an
      /// event string. Play and stop are separate events (sound_chestPlay / sound_chestStop).
      /// Sending one does not send the other.
      /// </summary>
      public void soundStates_sound_chestPlay()
      {
         // Play and stop for every cue go to the one _soundStates node. Chest, wheel and dice
         // sounds share a single state machine, and the event string alone picks the cue.
         Log.Info("Sending event soundStates sound_chestPlay");
         // Queued like the avatar events. Two quick calls queue two sound_chestPlay events, and
         // what a repeated play does is left to the state machine.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestPlay")));
      }
      /// <summary>
      /// Send of "sound_chestPlay" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void soundStates_sound_chestPlay_Sync(bool marshal = true)
      {
         // Passing false sends sound_chestPlay at once on the current thread and writes nothing to
         // the log.
         if(marshal)
         {
            Log.Info("Sending event soundStates sound_chestPlay");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestPlay")));
         }
         else
         {
            // Direct send. This is the only chest sound path that leaves no "Sending event
            // soundStates" entry.
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestPlay"));
         }
      }
      /// <summary>
      /// Queued send of "sound_chestStop" to soundStates. Because it goes through MarshalAsync, its
      /// order relative to a direct (unmarshalled) send is not fixed by this code.
      /// </summary>
      public void soundStates_sound_chestStop()
      {
         // Logged before queuing. The stop entry can therefore appear in the log while an earlier
         // queued play is still waiting to be handled.
         Log.Info("Sending event soundStates sound_chestStop");
         // Nothing in this class pairs a play with a stop automatically, so the caller decides
         // when, or whether, to send this one.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestStop")));
      }
      /// <summary>
      /// Send of "sound_chestStop" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void soundStates_sound_chestStop_Sync(bool marshal = true)
      {
         // marshal true gives the logged Marshal path, and false the silent direct send of
         // sound_chestStop.
         if(marshal)
         {
            Log.Info("Sending event soundStates sound_chestStop");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestStop")));
         }
         else
         {
            // Like every direct branch, this reads _soundStates and its StateMachine immediately
            // on the calling thread, not later inside a lambda.
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_chestStop"));
         }
      }
      /// <summary>
      /// Queued send of "sound_wheelPlay" to soundStates.
      /// </summary>
      public void soundStates_sound_wheelPlay()
      {
         // No wheel node is cached in this view. The wheel appears here only as the
         // sound_wheelPlay and sound_wheelStop events on soundStates.
         Log.Info("Sending event soundStates sound_wheelPlay");
         // Queued through MarshalAsync with Game as the context, the same context that every
         // sender in this class uses.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelPlay")));
      }
      /// <summary>
      /// Send of "sound_wheelPlay" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void soundStates_sound_wheelPlay_Sync(bool marshal = true)
      {
         // The same two-branch rule as the other _Sync senders: the default true path logs and
         // marshals, and false sends directly.
         if(marshal)
         {
            Log.Info("Sending event soundStates sound_wheelPlay");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelPlay")));
         }
         else
         {
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelPlay"));
         }
      }
      /// <summary>
      /// Queued send of "sound_wheelStop" to soundStates.
      /// </summary>
      public void soundStates_sound_wheelStop()
      {
         // Logged at Info like every marshalled send, while construction and lifecycle use Trace.
         // A log filtered at Info level shows the sends but not the view's set-up.
         Log.Info("Sending event soundStates sound_wheelStop");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelStop")));
      }
      /// <summary>
      /// Send of "sound_wheelStop" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void soundStates_sound_wheelStop_Sync(bool marshal = true)
      {
         // The wheel stop is independent of the wheel play. Sending stop without an earlier play
         // still sends the event, and its effect depends only on the state machine.
         if(marshal)
         {
            Log.Info("Sending event soundStates sound_wheelStop");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelStop")));
         }
         else
         {
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_wheelStop"));
         }
      }
      /// <summary>
      /// Queued send of "sound_dicePlay" to soundStates.
      /// </summary>
      public void soundStates_sound_dicePlay()
      {
         // sound_dicePlay is a soundStates event, separate from dice_anim on the dice nodes.
         // Animating a dice node sends no sound, and this sender sends no animation.
         Log.Info("Sending event soundStates sound_dicePlay");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_dicePlay")));
      }
      /// <summary>
      /// Send of "sound_dicePlay" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void soundStates_sound_dicePlay_Sync(bool marshal = true)
      {
         // For this sender and sound_diceStop_Sync, passing false both skips the log and sends on
         // the current thread.
         if(marshal)
         {
            Log.Info("Sending event soundStates sound_dicePlay");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_dicePlay")));
         }
         else
         {
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_dicePlay"));
         }
      }
      /// <summary>
      /// Queued send of "sound_diceStop" to soundStates.
      /// </summary>
      public void soundStates_sound_diceStop()
      {
         // Queued dice sound stop. No dice number is involved: the same sound events serve
         // dice_64, dice_21 and dice_46 alike.
         Log.Info("Sending event soundStates sound_diceStop");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_diceStop")));
      }
      /// <summary>
      /// Send of "sound_diceStop" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void soundStates_sound_diceStop_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event soundStates sound_diceStop");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_diceStop")));
         }
         else
         {
            _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_diceStop"));
         }
      }
      /// <summary>
      /// The finish_100 node takes four separate events. Each sender here sends exactly one of them
      /// and never chains to another, so any sequence between them is up to the caller.
      /// </summary>
      public void finish_100_finish_reward_anim()
      {
         // finish_reward_anim is one of four finish events. It is logged under the label
         // "finish_100", which is also the scene name the node was found under.
         Log.Info("Sending event finish_100 finish_reward_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_reward_anim")));
      }
      /// <summary>
      /// Send of "finish_reward_anim" through Marshal, or directly and without logging when marshal
      /// is false.
      /// </summary>
      public void finish_100_finish_reward_anim_Sync(bool marshal = true)
      {
         // Unlike the queued form, the false branch here sends finish_reward_anim straight to the
         // state machine, without a log entry.
         if(marshal)
         {
            Log.Info("Sending event finish_100 finish_reward_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_reward_anim")));
         }
         else
         {
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_reward_anim"));
         }
      }
      /// <summary>
      /// Queued send of "finish_final" to finish_100.
      /// </summary>
      public void finish_100_finish_final()
      {
         // finish_final is queued the same way. Its counterpart finish_final_anim has its own
         // sender pair below, and this one does not send it.
         Log.Info("Sending event finish_100 finish_final");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_final")));
      }
      /// <summary>
      /// Send of "finish_final" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void finish_100_finish_final_Sync(bool marshal = true)
      {
         // The default true path logs and marshals finish_final, and false sends it silently on
         // the current thread.
         if(marshal)
         {
            Log.Info("Sending event finish_100 finish_final");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_final")));
         }
         else
         {
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_final"));
         }
      }
      /// <summary>
      /// Queued send of "finish_final_anim" to finish_100.
      /// </summary>
      public void finish_100_finish_final_anim()
      {
         Log.Info("Sending event finish_100 finish_final_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_final_anim")));
      }
      /// <summary>
      /// Send of "finish_final_anim" through Marshal, or directly and without logging when marshal
      /// is false.
      /// </summary>
      public void finish_100_finish_final_anim_Sync(bool marshal = true)
      {
         // Calling finish_100_finish_final_anim_Sync(false) sends the same string silently, while
         // the default call logs it first.
         if(marshal)
         {
            Log.Info("Sending event finish_100 finish_final_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_final_anim")));
         }
         else
         {
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_final_anim"));
         }
      }
      /// <summary>
      /// Queued send of "finish_reward" to finish_100.
      /// </summary>
      public void finish_100_finish_reward()
      {
         // finish_reward and finish_reward_anim are two different strings, so the state machine
         // can give them different handling.
         Log.Info("Sending event finish_100 finish_reward");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_reward")));
      }
      /// <summary>
      /// Send of "finish_reward" through Marshal, or directly and without logging when marshal is
      /// false.
      /// </summary>
      public void finish_100_finish_reward_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event finish_100 finish_reward");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_reward")));
         }
         else
         {
            // Direct send. Like every finish sender, it touches only _finish_100 and no other
            // node.
            _finish_100.StateMachine.SendEvent(new ParamEvent<string>("finish_reward"));
         }
      }
      /// <summary>
      /// Every snake node receives the same three event names: snake_anim, snake_hide and
      /// snake_show. Which snake reacts depends only on the field the event is sent to, so each
      /// node's state machine must define these names itself.
      /// </summary>
      public void snake_59_snake_anim()
      {
         // The log label "snake_59" matches the scene name the node was looked up under, so a log
         // entry can be traced back to the scene node by that name.
         Log.Info("Sending event snake_59 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      /// <summary>
      /// Send of "snake_anim" to snake_59 through Marshal, or directly and without logging when
      /// marshal is false.
      /// </summary>
      public void snake_59_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_59 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            // The direct branch reads _snake_59 immediately, with no lambda. An exception from
            // SendEvent reaches the caller of this method.
            _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      /// <summary>
      /// Queued send of "snake_hide" to snake_59.
      /// </summary>
      public void snake_59_snake_hide()
      {
         // Hiding is its own event. It does not also send snake_anim or snake_show, so what hiding
         // does to a running animation is up to the snake's state machine.
         Log.Info("Sending event snake_59 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      /// <summary>
      /// Two-path sender for snake_hide on snake_59. The default true logs and marshals, and false
      /// sends directly without a log.
      /// </summary>
      public void snake_59_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_59 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      /// <summary>
      /// Queued send of "snake_show" to snake_59.
      /// </summary>
      public void snake_59_snake_show()
      {
         // snake_show and snake_hide are opposites only by name. Each is a separate string, and
         // this sender sends no anim with it.
         Log.Info("Sending event snake_59 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      /// <summary>
      /// The same two-branch layout as the other _Sync senders, here for snake_show on snake_59.
      /// </summary>
      public void snake_59_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_59 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_59.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Same three-event set as snake_59, sent to the snake_92 node.
      /// </summary>
      public void snake_92_snake_anim()
      {
         // The event string "snake_anim" carries no snake number. The target is chosen only by the
         // field the lambda reads, here _snake_92.
         Log.Info("Sending event snake_92 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      /// <summary>
      /// For snake_92, as for every snake, marshal defaults to true, and false skips both the
      /// marshaller and the log.
      /// </summary>
      public void snake_92_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_92 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      /// <summary>
      /// Queued hide for snake_92. Hiding one snake sends nothing to the other seven snake nodes.
      /// </summary>
      public void snake_92_snake_hide()
      {
         Log.Info("Sending event snake_92 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      /// <summary>
      /// Marshalled or direct hide for snake_92, selected by the marshal flag.
      /// </summary>
      public void snake_92_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_92 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      /// <summary>
      /// Queued show for snake_92. The entry is logged before queuing, and its text names both the
      /// node and the event.
      /// </summary>
      public void snake_92_snake_show()
      {
         Log.Info("Sending event snake_92 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      public void snake_92_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_92 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_92.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Same three-event set as snake_59, sent to the snake_66 node.
      /// </summary>
      public void snake_66_snake_anim()
      {
         // Each snake number appears in three places: the field name, the log label and the sender
         // name. A rename has to change all three, plus the lookup string.
         Log.Info("Sending event snake_66 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      public void snake_66_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_66 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      /// <summary>
      /// Queued hide for snake_66, built exactly like the snake_59 one, with only the field and the
      /// log label changed.
      /// </summary>
      public void snake_66_snake_hide()
      {
         Log.Info("Sending event snake_66 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      public void snake_66_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_66 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      /// <summary>
      /// Queued show for snake_66. The lambda reads the field when it runs, so it sees whatever
      /// _snake_66 holds at that time.
      /// </summary>
      public void snake_66_snake_show()
      {
         Log.Info("Sending event snake_66 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      public void snake_66_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_66 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_66.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Same three-event set as snake_59, sent to the snake_88 node.
      /// </summary>
      public void snake_88_snake_anim()
      {
         // The number 88 also names a cell, but snake_88 and cell_88 are separate nodes. Events
         // sent here do not reach the cell.
         Log.Info("Sending event snake_88 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      public void snake_88_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_88 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      /// <summary>
      /// Queued hide for snake_88. Like all the queued senders it returns void, so the caller gets
      /// no result from the state machine.
      /// </summary>
      public void snake_88_snake_hide()
      {
         Log.Info("Sending event snake_88 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      public void snake_88_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_88 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      /// <summary>
      /// Queued show for snake_88. Calling show on a snake that is already shown still sends the
      /// event, since this code keeps no visibility state.
      /// </summary>
      public void snake_88_snake_show()
      {
         Log.Info("Sending event snake_88 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      public void snake_88_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_88 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_88.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Same three-event set as snake_59, sent to the snake_28 node.
      /// </summary>
      public void snake_28_snake_anim()
      {
         // Queued anim for snake_28. The lambda reads an instance field, so it captures this view
         // and keeps it reachable until the marshaller has run it.
         Log.Info("Sending event snake_28 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      public void snake_28_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_28 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      /// <summary>
      /// Queued hide for snake_28. It is public like every sender, so any code holding the view can
      /// hide this snake.
      /// </summary>
      public void snake_28_snake_hide()
      {
         Log.Info("Sending event snake_28 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      /// <summary>
      /// marshal true logs and marshals, and false sends snake_hide to snake_28 directly on the
      /// current thread.
      /// </summary>
      public void snake_28_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_28 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      public void snake_28_snake_show()
      {
         Log.Info("Sending event snake_28 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      public void snake_28_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_28 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_28.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Same three-event set as snake_59, sent to the snake_51 node.
      /// </summary>
      public void snake_51_snake_anim()
      {
         // Queued anim for snake_51, logged first at Info level.
         Log.Info("Sending event snake_51 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      public void snake_51_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_51 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      public void snake_51_snake_hide()
      {
         Log.Info("Sending event snake_51 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      public void snake_51_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_51 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      /// <summary>
      /// Queued show for snake_51. After OnDeinitialize the field still holds the node, so this
      /// would still send to it.
      /// </summary>
      public void snake_51_snake_show()
      {
         Log.Info("Sending event snake_51 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      public void snake_51_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_51 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_51.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Same three-event set as snake_59, sent to the snake_99 node.
      /// </summary>
      public void snake_99_snake_anim()
      {
         // Queued anim for snake_99. Its number plays no part in how the event is sent, which is
         // the same for every snake.
         Log.Info("Sending event snake_99 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      public void snake_99_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_99 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      public void snake_99_snake_hide()
      {
         Log.Info("Sending event snake_99 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      public void snake_99_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_99 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      public void snake_99_snake_show()
      {
         Log.Info("Sending event snake_99 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      /// <summary>
      /// The _Sync show for snake_99 follows the usual rule: logged and marshalled by default,
      /// silent and direct with false.
      /// </summary>
      public void snake_99_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_99 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_99.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Same three-event set as snake_59, sent to the snake_35 node.
      /// </summary>
      public void snake_35_snake_anim()
      {
         // The last snake in declaration order. After its three sender pairs come the jp senders.
         Log.Info("Sending event snake_35 snake_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
      }
      public void snake_35_snake_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_35 snake_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_anim")));
         }
         else
         {
            _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_anim"));
         }
      }
      public void snake_35_snake_hide()
      {
         Log.Info("Sending event snake_35 snake_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
      }
      public void snake_35_snake_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_35 snake_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_hide")));
         }
         else
         {
            _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_hide"));
         }
      }
      /// <summary>
      /// Queued show for snake_35. It is the last queued snake sender, and it reads _snake_35 only
      /// when the marshaller runs the lambda.
      /// </summary>
      public void snake_35_snake_show()
      {
         Log.Info("Sending event snake_35 snake_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
      }
      public void snake_35_snake_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event snake_35 snake_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_show")));
         }
         else
         {
            _snake_35.StateMachine.SendEvent(new ParamEvent<string>("snake_show"));
         }
      }
      /// <summary>
      /// Each jp node receives jp_anim, jp_hide and jp_show. As with the snakes, the same strings
      /// go to every jp node, and only the target field differs.
      /// </summary>
      public void jp_73_jp_anim()
      {
         // The log label names the node and the string names the action, and only the string
         // reaches the state machine.
         Log.Info("Sending event jp_73 jp_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
      }
      /// <summary>
      /// Send of "jp_anim" to jp_73 through Marshal, or directly and without logging when marshal
      /// is false.
      /// </summary>
      public void jp_73_jp_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_73 jp_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
         }
         else
         {
            _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_anim"));
         }
      }
      /// <summary>
      /// Queued hide for jp_73. Jp events carry their own jp_ prefix, so they are distinct strings
      /// from the snake and chest events.
      /// </summary>
      public void jp_73_jp_hide()
      {
         Log.Info("Sending event jp_73 jp_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
      }
      /// <summary>
      /// Two-path hide for jp_73. The log is written only on the marshalled branch.
      /// </summary>
      public void jp_73_jp_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_73 jp_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
         }
         else
         {
            _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_hide"));
         }
      }
      /// <summary>
      /// Queued show for jp_73. Nothing here records that it was shown, so a repeated call sends
      /// again.
      /// </summary>
      public void jp_73_jp_show()
      {
         Log.Info("Sending event jp_73 jp_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
      }
      public void jp_73_jp_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_73 jp_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
         }
         else
         {
            _jp_73.StateMachine.SendEvent(new ParamEvent<string>("jp_show"));
         }
      }
      /// <summary>
      /// Same three-event set as jp_73, sent to the jp_57 node.
      /// </summary>
      public void jp_57_jp_anim()
      {
         // jp_57 gets the same three strings as jp_73. Only the field read inside the lambda
         // differs.
         Log.Info("Sending event jp_57 jp_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
      }
      /// <summary>
      /// For jp_57, the default true logs and marshals, and false sends jp_anim directly and
      /// silently.
      /// </summary>
      public void jp_57_jp_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_57 jp_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
         }
         else
         {
            _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_anim"));
         }
      }
      public void jp_57_jp_hide()
      {
         Log.Info("Sending event jp_57 jp_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
      }
      public void jp_57_jp_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_57 jp_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
         }
         else
         {
            _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_hide"));
         }
      }
      /// <summary>
      /// Queued show for jp_57. Any exception from the state machine arises when the marshaller
      /// runs the lambda, not inside this method.
      /// </summary>
      public void jp_57_jp_show()
      {
         Log.Info("Sending event jp_57 jp_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
      }
      public void jp_57_jp_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_57 jp_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
         }
         else
         {
            _jp_57.StateMachine.SendEvent(new ParamEvent<string>("jp_show"));
         }
      }
      /// <summary>
      /// Same three-event set as jp_73, sent to the jp_18 node.
      /// </summary>
      public void jp_18_jp_anim()
      {
         // Queued anim for jp_18. The lambda reads _jp_18 only when it runs.
         Log.Info("Sending event jp_18 jp_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
      }
      public void jp_18_jp_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_18 jp_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
         }
         else
         {
            _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_anim"));
         }
      }
      /// <summary>
      /// Queued hide for jp_18. Hiding one jp sends nothing to jp_73, jp_57 or jp_34.
      /// </summary>
      public void jp_18_jp_hide()
      {
         Log.Info("Sending event jp_18 jp_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
      }
      public void jp_18_jp_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_18 jp_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
         }
         else
         {
            _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_hide"));
         }
      }
      public void jp_18_jp_show()
      {
         Log.Info("Sending event jp_18 jp_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
      }
      public void jp_18_jp_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_18 jp_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
         }
         else
         {
            _jp_18.StateMachine.SendEvent(new ParamEvent<string>("jp_show"));
         }
      }
      /// <summary>
      /// Same three-event set as jp_73, sent to the jp_34 node.
      /// </summary>
      public void jp_34_jp_anim()
      {
         // Queued anim for jp_34, the last jp in declaration order.
         Log.Info("Sending event jp_34 jp_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
      }
      public void jp_34_jp_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_34 jp_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_anim")));
         }
         else
         {
            _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_anim"));
         }
      }
      public void jp_34_jp_hide()
      {
         Log.Info("Sending event jp_34 jp_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
      }
      public void jp_34_jp_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_34 jp_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_hide")));
         }
         else
         {
            _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_hide"));
         }
      }
      public void jp_34_jp_show()
      {
         Log.Info("Sending event jp_34 jp_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
      }
      public void jp_34_jp_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event jp_34 jp_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_show")));
         }
         else
         {
            // Direct jp_show for jp_34, the last jp sender. The dice senders follow.
            _jp_34.StateMachine.SendEvent(new ParamEvent<string>("jp_show"));
         }
      }
      /// <summary>
      /// Dice nodes take only two events, dice_anim and dice_default. There is no hide or show
      /// sender for them here.
      /// </summary>
      public void dice_64_dice_anim()
      {
         // Queued dice_anim for dice_64. It sends no sound, so a dice sound needs its own
         // soundStates_sound_dicePlay call.
         Log.Info("Sending event dice_64 dice_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _dice_64.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
      }
      /// <summary>
      /// Send of "dice_anim" to dice_64 through Marshal, or directly and without logging when
      /// marshal is false.
      /// </summary>
      public void dice_64_dice_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event dice_64 dice_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _dice_64.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
         }
         else
         {
            _dice_64.StateMachine.SendEvent(new ParamEvent<string>("dice_anim"));
         }
      }
      /// <summary>
      /// Queued send of "dice_default" to dice_64.
      /// </summary>
      public void dice_64_dice_default()
      {
         // Apart from dice_anim, dice_default is the only event this class sends to a dice node.
         Log.Info("Sending event dice_64 dice_default");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _dice_64.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
      }
      /// <summary>
      /// Two-path sender for dice_default on dice_64: marshalled with a log when marshal is true,
      /// and direct and silent when it is false.
      /// </summary>
      public void dice_64_dice_default_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event dice_64 dice_default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _dice_64.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
         }
         else
         {
            _dice_64.StateMachine.SendEvent(new ParamEvent<string>("dice_default"));
         }
      }
      /// <summary>
      /// Same two-event set as dice_64, sent to the dice_21 node.
      /// </summary>
      public void dice_21_dice_anim()
      {
         // dice_21 gets the same two strings as dice_64. "dice_anim" is identical, and only the
         // target field differs.
         Log.Info("Sending event dice_21 dice_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _dice_21.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
      }
      public void dice_21_dice_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event dice_21 dice_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _dice_21.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
         }
         else
         {
            _dice_21.StateMachine.SendEvent(new ParamEvent<string>("dice_anim"));
         }
      }
      /// <summary>
      /// Queued dice_default for dice_21, logged before it is queued.
      /// </summary>
      public void dice_21_dice_default()
      {
         Log.Info("Sending event dice_21 dice_default");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _dice_21.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
      }
      public void dice_21_dice_default_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event dice_21 dice_default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _dice_21.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
         }
         else
         {
            _dice_21.StateMachine.SendEvent(new ParamEvent<string>("dice_default"));
         }
      }
      /// <summary>
      /// Same two-event set as dice_64, sent to the dice_46 node.
      /// </summary>
      public void dice_46_dice_anim()
      {
         // dice_46 is the third and last dice node. Its two sender pairs complete the 12 dice
         // senders.
         Log.Info("Sending event dice_46 dice_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
      }
      public void dice_46_dice_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event dice_46 dice_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_anim")));
         }
         else
         {
            _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_anim"));
         }
      }
      /// <summary>
      /// Queued dice_default for dice_46. Sending it to one dice leaves the other two untouched.
      /// </summary>
      public void dice_46_dice_default()
      {
         Log.Info("Sending event dice_46 dice_default");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
      }
      public void dice_46_dice_default_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event dice_46 dice_default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_default")));
         }
         else
         {
            _dice_46.StateMachine.SendEvent(new ParamEvent<string>("dice_default"));
         }
      }
      /// <summary>
      /// Each chest node receives chest_anim, chest_hide and chest_show. These are separate from
      /// the soundStates chest sound events, so showing or animating a chest sends no sound cue.
      /// </summary>
      public void chest_6_chest_anim()
      {
         // The log label "chest_6" has no leading zero, matching the scene name used in the
         // lookup.
         Log.Info("Sending event chest_6 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      /// <summary>
      /// Send of "chest_anim" to chest_6 through Marshal, or directly and without logging when
      /// marshal is false.
      /// </summary>
      public void chest_6_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_6 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      /// <summary>
      /// Queued send of "chest_hide" to chest_6.
      /// </summary>
      public void chest_6_chest_hide()
      {
         // Queued hide for chest_6. It sends nothing to cell_6, the cell with the same number.
         Log.Info("Sending event chest_6 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      /// <summary>
      /// Two-path sender for chest_hide on chest_6, with the branch chosen by the marshal flag.
      /// </summary>
      public void chest_6_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_6 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued send of "chest_show" to chest_6.
      /// </summary>
      public void chest_6_chest_show()
      {
         // Queued show for chest_6. Show, hide and anim are three separate strings, and each
         // sender sends exactly one of them.
         Log.Info("Sending event chest_6 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_6_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_6 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_6.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_93 node.
      /// </summary>
      public void chest_93_chest_anim()
      {
         // The second chest in declaration order. The chest senders follow the field order, so the
         // numbers jump: 6, 93, 97, 85 and so on.
         Log.Info("Sending event chest_93 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_93_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_93 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      /// <summary>
      /// Queued hide for chest_93, logged at Info before queuing.
      /// </summary>
      public void chest_93_chest_hide()
      {
         Log.Info("Sending event chest_93 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_93_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_93 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_93. It returns nothing, so the caller cannot tell from this call
      /// whether the chest is shown yet.
      /// </summary>
      public void chest_93_chest_show()
      {
         Log.Info("Sending event chest_93 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_93_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_93 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_93.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_97 node.
      /// </summary>
      public void chest_97_chest_anim()
      {
         // Queued anim for chest_97. Like every chest anim, it sends no chest sound event.
         Log.Info("Sending event chest_97 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_97_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_97 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_97_chest_hide()
      {
         Log.Info("Sending event chest_97 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      /// <summary>
      /// For chest_97, false sends chest_hide directly, and an exception from SendEvent then
      /// reaches the caller.
      /// </summary>
      public void chest_97_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_97 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      public void chest_97_chest_show()
      {
         Log.Info("Sending event chest_97 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_97_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_97 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_97.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_85 node.
      /// </summary>
      public void chest_85_chest_anim()
      {
         // Queued anim for chest_85, read from _chest_85 when the lambda runs.
         Log.Info("Sending event chest_85 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_85_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_85 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_85_chest_hide()
      {
         Log.Info("Sending event chest_85 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_85_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_85 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_85. Nothing here checks whether it was hidden before.
      /// </summary>
      public void chest_85_chest_show()
      {
         Log.Info("Sending event chest_85 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_85_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_85 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_85.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_52 node.
      /// </summary>
      public void chest_52_chest_anim()
      {
         // Queued anim for chest_52. Chest 52 and snake 51 are separate nodes despite their
         // adjacent numbers.
         Log.Info("Sending event chest_52 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_52_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_52 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_52_chest_hide()
      {
         Log.Info("Sending event chest_52 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_52_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_52 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_52, the same pattern as chest_6 with only the target and the label
      /// changed.
      /// </summary>
      public void chest_52_chest_show()
      {
         Log.Info("Sending event chest_52 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_52_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_52 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_52.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_70 node.
      /// </summary>
      public void chest_70_chest_anim()
      {
         // Queued anim for chest_70. cell_70 is a different node and gets no event from this.
         Log.Info("Sending event chest_70 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_70_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_70 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_70_chest_hide()
      {
         Log.Info("Sending event chest_70 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      /// <summary>
      /// Marshalled or direct chest_hide for chest_70. Only the marshalled branch logs.
      /// </summary>
      public void chest_70_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_70 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      public void chest_70_chest_show()
      {
         Log.Info("Sending event chest_70 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_70_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_70 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_70.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_78 node.
      /// </summary>
      public void chest_78_chest_anim()
      {
         // Queued anim for chest_78. Each call builds its own closure over this view.
         Log.Info("Sending event chest_78 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_78_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_78 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_78_chest_hide()
      {
         Log.Info("Sending event chest_78 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_78_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_78 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_78. A second call queues a second show.
      /// </summary>
      public void chest_78_chest_show()
      {
         Log.Info("Sending event chest_78 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_78_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_78 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_78.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_61 node.
      /// </summary>
      public void chest_61_chest_anim()
      {
         // Queued anim for chest_61. The field is non-null after construction, because a missing
         // chest_61 would have made the constructor throw.
         Log.Info("Sending event chest_61 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_61_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_61 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_61_chest_hide()
      {
         Log.Info("Sending event chest_61 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_61_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_61 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_61, logged before queuing.
      /// </summary>
      public void chest_61_chest_show()
      {
         Log.Info("Sending event chest_61 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_61_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_61 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_61.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_38 node.
      /// </summary>
      public void chest_38_chest_anim()
      {
         // Queued anim for chest_38. The sender name, the log label and the scene name all use the
         // number 38 and must stay in step.
         Log.Info("Sending event chest_38 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_38_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_38 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_38_chest_hide()
      {
         Log.Info("Sending event chest_38 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_38_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_38 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_38.
      /// </summary>
      public void chest_38_chest_show()
      {
         Log.Info("Sending event chest_38 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_38_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_38 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_38.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_45 node.
      /// </summary>
      public void chest_45_chest_anim()
      {
         // Queued anim for chest_45. chest_45 and chest_47 are independent, and animating one
         // sends nothing to the other.
         Log.Info("Sending event chest_45 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_45_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_45 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_45_chest_hide()
      {
         Log.Info("Sending event chest_45 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_45_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_45 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_45.
      /// </summary>
      public void chest_45_chest_show()
      {
         Log.Info("Sending event chest_45 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_45_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_45 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_45.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_47 node.
      /// </summary>
      public void chest_47_chest_anim()
      {
         // Queued anim for chest_47, logged under "chest_47".
         Log.Info("Sending event chest_47 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_47_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_47 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_47_chest_hide()
      {
         Log.Info("Sending event chest_47 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_47_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_47 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_47. The lambda reads _chest_47 when the marshaller runs it.
      /// </summary>
      public void chest_47_chest_show()
      {
         Log.Info("Sending event chest_47 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_47_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_47 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_47.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_30 node.
      /// </summary>
      public void chest_30_chest_anim()
      {
         // Queued anim for chest_30. chest_30 and cell_30 are looked up separately, and this
         // reaches only the chest.
         Log.Info("Sending event chest_30 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_30_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_30 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_30_chest_hide()
      {
         Log.Info("Sending event chest_30 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_30_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_30 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_30.
      /// </summary>
      public void chest_30_chest_show()
      {
         Log.Info("Sending event chest_30 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_30_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_30 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_30.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_25 node.
      /// </summary>
      public void chest_25_chest_anim()
      {
         // Queued anim for chest_25.
         Log.Info("Sending event chest_25 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_25_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_25 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_25_chest_hide()
      {
         Log.Info("Sending event chest_25 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_25_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_25 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_25. Nothing here tracks whether this chest was already shown.
      /// </summary>
      public void chest_25_chest_show()
      {
         Log.Info("Sending event chest_25 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_25_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_25 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_25.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_15 node.
      /// </summary>
      public void chest_15_chest_anim()
      {
         // Queued anim for chest_15. jp_18 and snake_28 nearby on the number line are unaffected.
         Log.Info("Sending event chest_15 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_15_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_15 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_15_chest_hide()
      {
         Log.Info("Sending event chest_15 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_15_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_15 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_15.
      /// </summary>
      public void chest_15_chest_show()
      {
         Log.Info("Sending event chest_15 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      public void chest_15_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_15 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            _chest_15.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
      /// <summary>
      /// Same three-event set as chest_6, sent to the chest_10 node.
      /// </summary>
      public void chest_10_chest_anim()
      {
         // chest_10 is the last chest in declaration order. Its sender pairs are the final methods
         // of the class.
         Log.Info("Sending event chest_10 chest_anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
      }
      public void chest_10_chest_anim_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_10 chest_anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_anim")));
         }
         else
         {
            _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_anim"));
         }
      }
      public void chest_10_chest_hide()
      {
         Log.Info("Sending event chest_10 chest_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
      }
      public void chest_10_chest_hide_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_10 chest_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_hide")));
         }
         else
         {
            _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_hide"));
         }
      }
      /// <summary>
      /// Queued show for chest_10, the last queued sender in the class.
      /// </summary>
      public void chest_10_chest_show()
      {
         Log.Info("Sending event chest_10 chest_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
      }
      /// <summary>
      /// The final _Sync sender. As everywhere, true logs and marshals and false sends chest_show
      /// directly.
      /// </summary>
      public void chest_10_chest_show_Sync(bool marshal = true)
      {
         if(marshal)
         {
            Log.Info("Sending event chest_10 chest_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_show")));
         }
         else
         {
            // The last direct send in the class. It runs on the calling thread with no log entry,
            // like every other false branch.
            _chest_10.StateMachine.SendEvent(new ParamEvent<string>("chest_show"));
         }
      }
   }
}
