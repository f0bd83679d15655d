/*
 * Wraps a loaded scene tree as a game view node. The constructor adopts the scene's root as a
 * child. InitializeComponent then looks up named nodes beneath it and stores them in fields that
 * read-only properties expose. Once those fields are set, the many trigger methods send fixed
 * string events to the state machines of those nodes, either handed to ContextMarshaller on Game
 * or called directly. Clicks on the two buttons found in the scene go through virtual handlers to
 * public C# events, and Dispose removes those subscriptions before the base node is torn down.
 */
using System;

#region View Injections: ViewUsings

using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

#endregion

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// Derived views reach the scene through the protected fields and can override the two click
    /// handlers. Apart from node lookup, logging, event forwarding and state-machine triggers, the
    /// class holds no behaviour of its own.
    /// </summary>
    public class DiceWheelJPGameViewBase : Pulse.Scene.Node
    {
        #region View Injections: ViewConstants

        
        /// <summary>
        /// Each *0Count value sizes a loop over the format string that follows it. Here indices 0
        /// to 3 yield item_0 through item_3, the same strings as Item0Name to Item3Name.
        /// </summary>
        public readonly int Item0Count = 4;
        /// <summary>
        /// Format strings take an index or a collection entry. For example,
        /// string.Format(ItemFormat, 2) gives "item_2", the same as Item2Name.
        /// </summary>
        public readonly string ItemFormat = "item_{0}";
        /// <summary>
        /// Marker numbers run across all kinds, not per kind, so the two majors are majorJP_0 and
        /// majorJP_3. string.Format(MajorJPFormat, 3) is what yields MajorJP3Name.
        /// </summary>
        public readonly int MajorJP0Count = 2;
        public readonly string MajorJPFormat = "majorJP_{0}";
        /// <summary>
        /// The two grand markers carry the numbers 1 and 5, so string.Format(GrandJPFormat, 5)
        /// gives grandJP_5, the name of the second one.
        /// </summary>
        public readonly int GrandJP0Count = 2;
        public readonly string GrandJPFormat = "grandJP_{0}";
        /// <summary>
        /// Mini markers are numbered 2 and 6, so formatting MiniJPFormat with 6 gives miniJP_6.
        /// </summary>
        public readonly int MiniJP0Count = 2;
        public readonly string MiniJPFormat = "miniJP_{0}";
        /// <summary>
        /// Minor markers are numbered 4 and 7, so formatting with 7 gives minorJP_7. Across the
        /// four kinds, each number from 0 to 7 is used exactly once.
        /// </summary>
        public readonly int MinorJP0Count = 2;
        public readonly string MinorJPFormat = "minorJP_{0}";
        /// <summary>
        /// The node-name constants mirror the literals passed to BfSearch in InitializeComponent.
        /// Renaming a scene node needs both places changed.
        /// </summary>
        public readonly string SceneRootName = "Root";
        /// <summary>
        /// Modes is the only name searched directly from the root. Every other lookup starts from
        /// Modes, collectBtn or wheelController.
        /// </summary>
        public readonly string ModesName = "Modes";
        public readonly string CollectBtnName = "collectBtn";
        /// <summary>
        /// This name is looked up starting from collectBtn, not from Modes, so in the scene the
        /// progress bar belongs beneath the collect button.
        /// </summary>
        public readonly string BtnProgressName = "btn_progress";
        public readonly string ListenerName = "listener";
        public readonly string JPtypeStatesName = "JPtypeStates";
        public readonly string SpinBtnName = "spinBtn";
        public readonly string PopupPrizeTextName = "popupPrizeText";
        public readonly string SoundStatesName = "soundStates";
        /// <summary>
        /// The eight jackpot marker names below are all searched starting from this node rather
        /// than from Modes.
        /// </summary>
        public readonly string WheelControllerName = "wheelController";
        public readonly string Item2Name = "item_2";
        public readonly string PrizeTxtName = "prizeTxt";
        public readonly string MajorJP0Name = "majorJP_0";
        public readonly string GrandJP1Name = "grandJP_1";
        public readonly string Item3Name = "item_3";
        public readonly string MiniJP2Name = "miniJP_2";
        public readonly string Item0Name = "item_0";
        public readonly string MajorJP3Name = "majorJP_3";
        public readonly string MinorJP4Name = "minorJP_4";
        public readonly string Item1Name = "item_1";
        public readonly string GrandJP5Name = "grandJP_5";
        public readonly string MiniJP6Name = "miniJP_6";
        public readonly string MinorJP7Name = "minorJP_7";
        public readonly string GrandJPName = "grandJP";
        public readonly string MinorJPName = "minorJP";
        public readonly int Jp0Count = 4;
        /// <summary>
        /// Combined with Jp0Collection, the first entry gives string.Format(JpFormat, "minor") =
        /// "jp_minor", which is JpMinorState. The four entries line up with Jp0Count = 4.
        /// </summary>
        public readonly string JpFormat = "jp_{0}";
        /// <summary>
        /// Position in this array matters when formatting: index 1 gives jp_major and index 3 gives
        /// jp_mini. This is the same order in which the JPtypeStates trigger methods are declared.
        /// </summary>
        public static readonly string[] Jp0Collection = { "minor", "major", "grand", "mini" };
        /// <summary>
        /// The sound events go to two different nodes. sound_play and sound_stop are sent to
        /// spinBtn, while sound_winPlay and sound_winStop go to soundStates, so a formatted sound
        /// name alone does not tell which node receives it.
        /// </summary>
        public readonly int Sound0Count = 4;
        /// <summary>
        /// SoundFormat with "winPlay" from Sound0Collection gives "sound_winPlay", which is
        /// SoundWinPlayState.
        /// </summary>
        public readonly string SoundFormat = "sound_{0}";
        public static readonly string[] Sound0Collection = { "play", "stop", "winPlay", "winStop" };
        /// <summary>
        /// Index 0 is off and index 1 is on. Both btnBG events are sent to spinBtn's state machine,
        /// not to a background node of their own.
        /// </summary>
        public readonly int BtnBG0Count = 2;
        /// <summary>
        /// BtnBGFormat with "on" from BtnBG0Collection gives "btnBG_on", which is BtnBGOnState.
        /// </summary>
        public readonly string BtnBGFormat = "btnBG_{0}";
        public static readonly string[] BtnBG0Collection = { "off", "on" };
        /// <summary>
        /// The btn_sound pair targets collectBtn, while the similarly named sound_ pair targets
        /// spinBtn. The two prefixes cannot be swapped.
        /// </summary>
        public readonly int BtnSound0Count = 2;
        /// <summary>
        /// BtnSoundFormat with "play" gives "btn_sound_play", the event sent to collectBtn.
        /// </summary>
        public readonly string BtnSoundFormat = "btn_sound_{0}";
        public static readonly string[] BtnSound0Collection = { "play", "stop" };
        /// <summary>
        /// Indices 0 to 3 cover the four sector events. wheelController_default is a fifth event on
        /// the same node, and this format does not produce it.
        /// </summary>
        public readonly int WheelControllerSector0Count = 4;
        /// <summary>
        /// WheelControllerSectorFormat with an index from 0 to 3 gives the four sector events sent
        /// to wheelController, for example "wheelController_sector_3".
        /// </summary>
        public readonly string WheelControllerSectorFormat = "wheelController_sector_{0}";
        /// <summary>
        /// The *State constants repeat the event literals written inside the trigger methods below.
        /// Those methods do not read these fields, so changing a constant leaves the event actually
        /// sent unchanged, and both places have to be edited together.
        /// </summary>
        public readonly string ModesWheelShowState = "modes_wheel_show";
        public readonly string ModesPopupHideState = "modes_popup_hide";
        public readonly string ModesWheelToPopupState = "modes_wheel_to_popup";
        public readonly string ModesEmptyState = "modes_empty";
        public readonly string BtnSoundPlayState = "btn_sound_play";
        public readonly string BtnSoundStopState = "btn_sound_stop";
        public readonly string JpMinorState = "jp_minor";
        public readonly string JpMajorState = "jp_major";
        public readonly string JpGrandState = "jp_grand";
        public readonly string JpMiniState = "jp_mini";
        /// <summary>
        /// dis and up carry no node prefix, and both are sent only to spinBtn.
        /// </summary>
        public readonly string DisState = "dis";
        public readonly string UpState = "up";
        public readonly string SoundPlayState = "sound_play";
        public readonly string SoundStopState = "sound_stop";
        public readonly string BtnBGOffState = "btnBG_off";
        public readonly string BtnBGOnState = "btnBG_on";
        public readonly string SoundWinPlayState = "sound_winPlay";
        public readonly string SoundWinStopState = "sound_winStop";
        /// <summary>
        /// Declared in the order 3, 2, 0, 1, matching the order of the sector trigger methods.
        /// Nothing in this class depends on that order.
        /// </summary>
        public readonly string WheelControllerSector3State = "wheelController_sector_3";
        public readonly string WheelControllerSector2State = "wheelController_sector_2";
        public readonly string WheelControllerSector0State = "wheelController_sector_0";
        public readonly string WheelControllerSector1State = "wheelController_sector_1";
        /// <summary>
        /// Distinct from DefaultState: this event goes to wheelController, while the plain default
        /// event goes to a single jackpot marker.
        /// </summary>
        public readonly string WheelControllerDefaultState = "wheelController_default";
        /// <summary>
        /// The last four constants have no node prefix because one string serves all eight markers.
        /// </summary>
        public readonly string WinAnimState = "winAnim";
        public readonly string DisAnimState = "disAnim";
        public readonly string DisAnim2State = "disAnim2";
        public readonly string DefaultState = "default";


        #endregion

        /// <summary>
        /// One static logger is shared by all instances of this view.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DiceWheelJPGameViewBase", null);

        #region View Injections: ViewFields

        /// <summary>
        /// These fields are assigned only in InitializeComponent and are exposed read-only through
        /// the properties below.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Parent of every lookup except btn_progress and the markers. If Modes is missing, no
        /// other field gets assigned.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Typed as ButtonNode because InitializeComponent subscribes to its Clicked event and
        /// Dispose unsubscribes from it.
        /// </summary>
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Found beneath collectBtn, so it is only assigned after _collectBtn has passed its null
        /// check.
        /// </summary>
        protected ProgressBarNode _btn_progress;
        protected Node _listener;
        protected Node _jPtypeStates;
        protected ButtonNode _spinBtn;
        /// <summary>
        /// Located here and exposed through PopupPrizeText. No method in this class writes to it.
        /// </summary>
        protected BitmapTextNode _popupPrizeText;
        protected Node _soundStates;
        /// <summary>
        /// Parent of all eight marker fields that follow. Its own state machine takes the sector
        /// events and wheelController_default.
        /// </summary>
        protected Node _wheelController;
        /// <summary>
        /// Marker fields are numbered 0 to 7 across kinds. The kind in each name decides which
        /// *JPFormat constant rebuilds it.
        /// </summary>
        protected Node _majorJP_0;
        protected Node _grandJP_1;
        protected Node _miniJP_2;
        protected Node _majorJP_3;
        protected Node _minorJP_4;
        protected Node _grandJP_5;
        protected Node _miniJP_6;
        protected Node _minorJP_7;
        /// <summary>
        /// Returns the node handed to the constructor, which after AddChild is also a child of this
        /// view.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        public ProgressBarNode Btn_progress { get { return _btn_progress; } }
        public Node Listener { get { return _listener; } }
        public Node JPtypeStates { get { return _jPtypeStates; } }
        public ButtonNode SpinBtn { get { return _spinBtn; } }
        public BitmapTextNode PopupPrizeText { get { return _popupPrizeText; } }
        public Node SoundStates { get { return _soundStates; } }
        public Node WheelController { get { return _wheelController; } }
        public Node MajorJP_0 { get { return _majorJP_0; } }
        public Node GrandJP_1 { get { return _grandJP_1; } }
        public Node MiniJP_2 { get { return _miniJP_2; } }
        public Node MajorJP_3 { get { return _majorJP_3; } }
        public Node MinorJP_4 { get { return _minorJP_4; } }
        public Node GrandJP_5 { get { return _grandJP_5; } }
        public Node MiniJP_6 { get { return _miniJP_6; } }
        public Node MinorJP_7 { get { return _minorJP_7; } }

        #endregion

        #region View Injections: ViewEvents

        /// <summary>
        /// Raised from OncollectBtnClicked. Handlers run inside the button's Clicked callback.
        /// </summary>
        public event Action collectBtnClicked;
        /// <summary>
        /// Raised from OnspinBtnClicked.
        /// </summary>
        public event Action spinBtnClicked;

        #endregion

        /// <summary>
        /// Builds the view around a loaded scene root. BoundingRect is copied before the root is
        /// attached so this node takes the scene's size. InitializeComponent runs only after
        /// AddChild, and any ViewVerificationException from it escapes the constructor.
        /// </summary>
        public DiceWheelJPGameViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            // By this point the base constructor has already read root.Game and
            // root.ContentManager. A null root therefore throws NullReferenceException before this
            // trace line is reached.
            Log.Trace("Constructor");            
            
            // dimentons
            this.BoundingRect = root.BoundingRect;

            // attach the root and construct
            base.AddChild(root);
            // If a lookup throws here, the caller never receives the object, yet root has already
            // been made its child.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds trace logging only. The base call keeps the Node lifecycle intact.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds trace logging only. The base call must stay.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in dependency order: btn_progress is searched only under collectBtn, and the
        /// jackpot markers only under wheelController, so each parent must be found and checked
        /// before its children. A missing node throws at the first gap, which leaves later fields
        /// null and the click handlers unhooked.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // view
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");

            _btn_progress = _collectBtn.BfSearch<ProgressBarNode>("btn_progress");
            if (_btn_progress == null)
                throw new ViewVerificationException("Can not find field _btn_progress");

            _listener = _modes.BfSearch<Node>("listener");
            if (_listener == null)
                throw new ViewVerificationException("Can not find field _listener");

            _jPtypeStates = _modes.BfSearch<Node>("JPtypeStates");
            if (_jPtypeStates == null)
                throw new ViewVerificationException("Can not find field _jPtypeStates");

            _spinBtn = _modes.BfSearch<ButtonNode>("spinBtn");
            if (_spinBtn == null)
                throw new ViewVerificationException("Can not find field _spinBtn");

            _popupPrizeText = _modes.BfSearch<BitmapTextNode>("popupPrizeText");
            if (_popupPrizeText == null)
                throw new ViewVerificationException("Can not find field _popupPrizeText");

            _soundStates = _modes.BfSearch<Node>("soundStates");
            if (_soundStates == null)
                throw new ViewVerificationException("Can not find field _soundStates");

            _wheelController = _modes.BfSearch<Node>("wheelController");
            if (_wheelController == null)
                throw new ViewVerificationException("Can not find field _wheelController");

            _majorJP_0 = _wheelController.BfSearch<Node>("majorJP_0");
            if (_majorJP_0 == null)
                throw new ViewVerificationException("Can not find field _majorJP_0");

            _grandJP_1 = _wheelController.BfSearch<Node>("grandJP_1");
            if (_grandJP_1 == null)
                throw new ViewVerificationException("Can not find field _grandJP_1");

            _miniJP_2 = _wheelController.BfSearch<Node>("miniJP_2");
            if (_miniJP_2 == null)
                throw new ViewVerificationException("Can not find field _miniJP_2");

            _majorJP_3 = _wheelController.BfSearch<Node>("majorJP_3");
            if (_majorJP_3 == null)
                throw new ViewVerificationException("Can not find field _majorJP_3");

            _minorJP_4 = _wheelController.BfSearch<Node>("minorJP_4");
            if (_minorJP_4 == null)
                throw new ViewVerificationException("Can not find field _minorJP_4");

            _grandJP_5 = _wheelController.BfSearch<Node>("grandJP_5");
            if (_grandJP_5 == null)
                throw new ViewVerificationException("Can not find field _grandJP_5");

            _miniJP_6 = _wheelController.BfSearch<Node>("miniJP_6");
            if (_miniJP_6 == null)
                throw new ViewVerificationException("Can not find field _miniJP_6");

            _minorJP_7 = _wheelController.BfSearch<Node>("minorJP_7");
            if (_minorJP_7 == null)
                throw new ViewVerificationException("Can not find field _minorJP_7");


            _collectBtn.Clicked += OncollectBtnClicked;
            _spinBtn.Clicked += OnspinBtnClicked;
        }

        #region View Injections: SendEventSyncAsync

        /// <summary>
        /// Each state-machine trigger comes as a pair. The plain form logs and hands the SendEvent
        /// to ContextMarshaller.MarshalAsync on Game. The _Sync form uses ContextMarshaller.Marshal
        /// when marshal is true. With marshal false it calls SendEvent directly on the caller's
        /// thread and writes no log line, so only pass false from code already on the right
        /// context.
        /// </summary>
        public void Modes_modes_wheel_show()
        {
            // Log.Info runs on the calling thread and comes before the handoff to MarshalAsync, so
            // the log line precedes the event.
            Log.Info("Sending event Modes modes_wheel_show");
            // The lambda captures this and reads _modes when it runs, not when it is built, so the
            // send uses whatever the field holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_wheel_show")));
		}
		
        /// <summary>
        /// marshal defaults to true, so a call with no argument logs and marshals like the plain
        /// form, but goes through Marshal instead of MarshalAsync.
        /// </summary>
        public void Modes_modes_wheel_show_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event Modes modes_wheel_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_wheel_show")));
            }
            else  
            {            
                // With marshal false, SendEvent has already run by the time this method returns,
                // because nothing stands between the call and the state machine.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_wheel_show"));
            }
		}
		
        /// <summary>
        /// Method names join the target field's name and the event string with an underscore: Modes
        /// plus modes_popup_hide gives Modes_modes_popup_hide.
        /// </summary>
        public void Modes_modes_popup_hide()
        {
            Log.Info("Sending event Modes modes_popup_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_popup_hide")));
		}
		
        /// <summary>
        /// Each call builds a fresh ParamEvent&lt;string&gt; that holds only the event name, with
        /// no other payload attached.
        /// </summary>
        public void Modes_modes_popup_hide_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event Modes modes_popup_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_popup_hide")));
            }
            else  
            {            
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_popup_hide"));
            }
		}
		
        /// <summary>
        /// All four Modes triggers address the single state machine on _modes, and the string alone
        /// tells them apart.
        /// </summary>
        public void Modes_modes_wheel_to_popup()
        {
            Log.Info("Sending event Modes modes_wheel_to_popup");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_wheel_to_popup")));
		}
		
        public void Modes_modes_wheel_to_popup_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event Modes modes_wheel_to_popup");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_wheel_to_popup")));
            }
            else  
            {            
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_wheel_to_popup"));
            }
		}
		
        /// <summary>
        /// modes_empty is the fourth Modes event and travels by the same path as the other three.
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
		}
		
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event Modes modes_empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
            }
            else  
            {            
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
		}
		
        /// <summary>
        /// Sends to the state machine of collectBtn, the same ButtonNode whose Clicked event drives
        /// collectBtnClicked. This class keeps the two paths separate.
        /// </summary>
        public void collectBtn_btn_sound_play()
        {
            Log.Info("Sending event collectBtn btn_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
		}
		
        public void collectBtn_btn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event collectBtn btn_sound_play");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
            }
            else  
            {            
                // Unmarshalled, the btn_sound_play event reaches collectBtn's state machine before
                // this method returns, and no log line is written.
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
		}
		
        /// <summary>
        /// btn_sound_stop pairs with btn_sound_play and equals string.Format(BtnSoundFormat,
        /// BtnSound0Collection[1]).
        /// </summary>
        public void collectBtn_btn_sound_stop()
        {
            Log.Info("Sending event collectBtn btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
		}
		
        public void collectBtn_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event collectBtn btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
            }
            else  
            {            
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
		}
		
        /// <summary>
        /// JPtypeStates triggers go only to the JPtypeStates node. Choosing a jackpot type here
        /// sends nothing to the marker nodes under wheelController.
        /// </summary>
        public void JPtypeStates_jp_minor()
        {
            Log.Info("Sending event JPtypeStates jp_minor");
            ContextMarshaller.MarshalAsync(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_minor")));
		}
		
        public void JPtypeStates_jp_minor_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event JPtypeStates jp_minor");
                ContextMarshaller.Marshal(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_minor")));
            }
            else  
            {            
                _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_minor"));
            }
		}
		
        /// <summary>
        /// jp_major is index 1 of Jp0Collection formatted through JpFormat.
        /// </summary>
        public void JPtypeStates_jp_major()
        {
            Log.Info("Sending event JPtypeStates jp_major");
            ContextMarshaller.MarshalAsync(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_major")));
		}
		
        public void JPtypeStates_jp_major_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event JPtypeStates jp_major");
                ContextMarshaller.Marshal(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_major")));
            }
            else  
            {            
                _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_major"));
            }
		}
		
        /// <summary>
        /// jp_grand is index 2 of Jp0Collection.
        /// </summary>
        public void JPtypeStates_jp_grand()
        {
            Log.Info("Sending event JPtypeStates jp_grand");
            ContextMarshaller.MarshalAsync(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_grand")));
		}
		
        public void JPtypeStates_jp_grand_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event JPtypeStates jp_grand");
                ContextMarshaller.Marshal(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_grand")));
            }
            else  
            {            
                _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_grand"));
            }
		}
		
        /// <summary>
        /// jp_mini is the last entry of Jp0Collection, at index 3.
        /// </summary>
        public void JPtypeStates_jp_mini()
        {
            Log.Info("Sending event JPtypeStates jp_mini");
            ContextMarshaller.MarshalAsync(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_mini")));
		}
		
        public void JPtypeStates_jp_mini_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event JPtypeStates jp_mini");
                ContextMarshaller.Marshal(Game, () => _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_mini")));
            }
            else  
            {            
                _jPtypeStates.StateMachine.SendEvent(new ParamEvent<string>("jp_mini"));
            }
		}
		
        /// <summary>
        /// spinBtn takes six different events from this class, all on one state machine: dis, up,
        /// sound_play, sound_stop, btnBG_off and btnBG_on.
        /// </summary>
        public void spinBtn_dis()
        {
            Log.Info("Sending event spinBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
        public void spinBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event spinBtn dis");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else  
            {            
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
		}
		
        /// <summary>
        /// up is the other bare event for spinBtn and goes by the same marshalled path as dis.
        /// </summary>
        public void spinBtn_up()
        {
            Log.Info("Sending event spinBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
        public void spinBtn_up_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event spinBtn up");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else  
            {            
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
		}
		
        /// <summary>
        /// sound_play is string.Format(SoundFormat, Sound0Collection[0]). Unlike the win sounds, it
        /// targets spinBtn.
        /// </summary>
        public void spinBtn_sound_play()
        {
            Log.Info("Sending event spinBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
		
        public void spinBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event spinBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else  
            {            
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
		}
		
        /// <summary>
        /// sound_stop is index 1 of Sound0Collection and also goes to spinBtn.
        /// </summary>
        public void spinBtn_sound_stop()
        {
            Log.Info("Sending event spinBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
		
        public void spinBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event spinBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else  
            {            
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
		}
		
        /// <summary>
        /// btnBG_off is string.Format(BtnBGFormat, BtnBG0Collection[0]). It shares spinBtn's state
        /// machine with the button's other events.
        /// </summary>
        public void spinBtn_btnBG_off()
        {
            Log.Info("Sending event spinBtn btnBG_off");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_off")));
		}
		
        public void spinBtn_btnBG_off_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event spinBtn btnBG_off");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_off")));
            }
            else  
            {            
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_off"));
            }
		}
		
        /// <summary>
        /// btnBG_on, index 1 of BtnBG0Collection, reaches the same spinBtn state machine as
        /// btnBG_off.
        /// </summary>
        public void spinBtn_btnBG_on()
        {
            Log.Info("Sending event spinBtn btnBG_on");
            ContextMarshaller.MarshalAsync(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_on")));
		}
		
        public void spinBtn_btnBG_on_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event spinBtn btnBG_on");
                ContextMarshaller.Marshal(Game, () => _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_on")));
            }
            else  
            {            
                _spinBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_on"));
            }
		}
		
        /// <summary>
        /// The win sound pair goes to soundStates, a node under Modes separate from spinBtn, even
        /// though both sound pairs are built from SoundFormat.
        /// </summary>
        public void soundStates_sound_winPlay()
        {
            Log.Info("Sending event soundStates sound_winPlay");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winPlay")));
		}
		
        public void soundStates_sound_winPlay_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event soundStates sound_winPlay");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winPlay")));
            }
            else  
            {            
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winPlay"));
            }
		}
		
        /// <summary>
        /// sound_winStop is index 3 of Sound0Collection and, like sound_winPlay, is sent to
        /// soundStates.
        /// </summary>
        public void soundStates_sound_winStop()
        {
            Log.Info("Sending event soundStates sound_winStop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winStop")));
		}
		
        public void soundStates_sound_winStop_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event soundStates sound_winStop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winStop")));
            }
            else  
            {            
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_winStop"));
            }
		}
		
        /// <summary>
        /// The wheelController sector events target wheelController's own state machine. The
        /// jackpot marker nodes found under it have separate state machines, driven by the methods
        /// further down.
        /// </summary>
        public void wheelController_wheelController_sector_3()
        {
            // The event string itself begins with wheelController_, so joining the field name and
            // the event gives the doubled method name.
            Log.Info("Sending event wheelController wheelController_sector_3");
            ContextMarshaller.MarshalAsync(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_3")));
		}
		
        /// <summary>
        /// string.Format(WheelControllerSectorFormat, 3) produces exactly the string sent here.
        /// </summary>
        public void wheelController_wheelController_sector_3_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event wheelController wheelController_sector_3");
                ContextMarshaller.Marshal(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_3")));
            }
            else  
            {            
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_3"));
            }
		}
		
        /// <summary>
        /// Sector 2 is string.Format(WheelControllerSectorFormat, 2) and goes to the same state
        /// machine as the other sectors.
        /// </summary>
        public void wheelController_wheelController_sector_2()
        {
            Log.Info("Sending event wheelController wheelController_sector_2");
            ContextMarshaller.MarshalAsync(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_2")));
		}
		
        public void wheelController_wheelController_sector_2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event wheelController wheelController_sector_2");
                ContextMarshaller.Marshal(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_2")));
            }
            else  
            {            
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_2"));
            }
		}
		
        /// <summary>
        /// Sector 0 is the first index of the sector format, at WheelControllerSector0Count = 4
        /// entries.
        /// </summary>
        public void wheelController_wheelController_sector_0()
        {
            Log.Info("Sending event wheelController wheelController_sector_0");
            ContextMarshaller.MarshalAsync(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_0")));
		}
		
        public void wheelController_wheelController_sector_0_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event wheelController wheelController_sector_0");
                ContextMarshaller.Marshal(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_0")));
            }
            else  
            {            
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_0"));
            }
		}
		
        /// <summary>
        /// Sector 1 is the last of the four sector events declared here.
        /// </summary>
        public void wheelController_wheelController_sector_1()
        {
            Log.Info("Sending event wheelController wheelController_sector_1");
            ContextMarshaller.MarshalAsync(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_1")));
		}
		
        public void wheelController_wheelController_sector_1_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event wheelController wheelController_sector_1");
                ContextMarshaller.Marshal(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_1")));
            }
            else  
            {            
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_sector_1"));
            }
		}
		
        /// <summary>
        /// wheelController_default is not built by WheelControllerSectorFormat. It is the only
        /// wheelController event outside the sector range.
        /// </summary>
        public void wheelController_wheelController_default()
        {
            Log.Info("Sending event wheelController wheelController_default");
            ContextMarshaller.MarshalAsync(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default")));
		}
		
        public void wheelController_wheelController_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event wheelController wheelController_default");
                ContextMarshaller.Marshal(Game, () => _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default")));
            }
            else  
            {            
                _wheelController.StateMachine.SendEvent(new ParamEvent<string>("wheelController_default"));
            }
		}
		
        /// <summary>
        /// Every jackpot marker accepts the same four events: winAnim, disAnim, disAnim2 and
        /// default. Each one is sent to that marker's own state machine only.
        /// </summary>
        public void majorJP_0_winAnim()
        {
            // Marker methods follow the field names, so majorJP_0 plus winAnim gives
            // majorJP_0_winAnim, while the event sent is the bare winAnim string.
            Log.Info("Sending event majorJP_0 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void majorJP_0_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_0 winAnim");
                ContextMarshaller.Marshal(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        /// <summary>
        /// disAnim and disAnim2 are separate events, and sending one does not send the other.
        /// </summary>
        public void majorJP_0_disAnim()
        {
            Log.Info("Sending event majorJP_0 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void majorJP_0_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_0 disAnim");
                ContextMarshaller.Marshal(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void majorJP_0_disAnim2()
        {
            Log.Info("Sending event majorJP_0 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void majorJP_0_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_0 disAnim2");
                ContextMarshaller.Marshal(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        /// <summary>
        /// default here is the marker event matching DefaultState, not wheelController_default.
        /// </summary>
        public void majorJP_0_default()
        {
            Log.Info("Sending event majorJP_0 default");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        /// <summary>
        /// Called with false, this sends default to majorJP_0 before returning, with no log entry.
        /// </summary>
        public void majorJP_0_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_0 default");
                ContextMarshaller.Marshal(Game, () => _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _majorJP_0.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		
        /// <summary>
        /// No method addresses a kind as a group. To send winAnim to both grand markers, call
        /// grandJP_1_winAnim and grandJP_5_winAnim separately.
        /// </summary>
        public void grandJP_1_winAnim()
        {
            Log.Info("Sending event grandJP_1 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void grandJP_1_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_1 winAnim");
                ContextMarshaller.Marshal(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        public void grandJP_1_disAnim()
        {
            Log.Info("Sending event grandJP_1 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void grandJP_1_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_1 disAnim");
                ContextMarshaller.Marshal(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void grandJP_1_disAnim2()
        {
            Log.Info("Sending event grandJP_1 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void grandJP_1_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_1 disAnim2");
                ContextMarshaller.Marshal(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        public void grandJP_1_default()
        {
            Log.Info("Sending event grandJP_1 default");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        public void grandJP_1_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_1 default");
                ContextMarshaller.Marshal(Game, () => _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _grandJP_1.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		
        /// <summary>
        /// miniJP_2 and miniJP_6 are the two mini markers, and each needs its own call.
        /// </summary>
        public void miniJP_2_winAnim()
        {
            Log.Info("Sending event miniJP_2 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void miniJP_2_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_2 winAnim");
                ContextMarshaller.Marshal(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        public void miniJP_2_disAnim()
        {
            Log.Info("Sending event miniJP_2 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void miniJP_2_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_2 disAnim");
                ContextMarshaller.Marshal(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void miniJP_2_disAnim2()
        {
            Log.Info("Sending event miniJP_2 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void miniJP_2_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_2 disAnim2");
                ContextMarshaller.Marshal(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        public void miniJP_2_default()
        {
            Log.Info("Sending event miniJP_2 default");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        public void miniJP_2_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_2 default");
                ContextMarshaller.Marshal(Game, () => _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _miniJP_2.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		
        /// <summary>
        /// majorJP_3 is the second major marker after majorJP_0, so string.Format(MajorJPFormat, 3)
        /// names it.
        /// </summary>
        public void majorJP_3_winAnim()
        {
            Log.Info("Sending event majorJP_3 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void majorJP_3_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_3 winAnim");
                ContextMarshaller.Marshal(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        public void majorJP_3_disAnim()
        {
            Log.Info("Sending event majorJP_3 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void majorJP_3_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_3 disAnim");
                ContextMarshaller.Marshal(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void majorJP_3_disAnim2()
        {
            Log.Info("Sending event majorJP_3 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void majorJP_3_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_3 disAnim2");
                ContextMarshaller.Marshal(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        public void majorJP_3_default()
        {
            Log.Info("Sending event majorJP_3 default");
            ContextMarshaller.MarshalAsync(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        /// <summary>
        /// majorJP_3_default_Sync(false) reaches majorJP_3's state machine directly, and the other
        /// major marker is left untouched.
        /// </summary>
        public void majorJP_3_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event majorJP_3 default");
                ContextMarshaller.Marshal(Game, () => _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _majorJP_3.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		
        /// <summary>
        /// minorJP_4 and minorJP_7 form the minor pair. These four methods touch only minorJP_4.
        /// </summary>
        public void minorJP_4_winAnim()
        {
            Log.Info("Sending event minorJP_4 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void minorJP_4_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_4 winAnim");
                ContextMarshaller.Marshal(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        public void minorJP_4_disAnim()
        {
            Log.Info("Sending event minorJP_4 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void minorJP_4_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_4 disAnim");
                ContextMarshaller.Marshal(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void minorJP_4_disAnim2()
        {
            Log.Info("Sending event minorJP_4 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void minorJP_4_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_4 disAnim2");
                ContextMarshaller.Marshal(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        public void minorJP_4_default()
        {
            Log.Info("Sending event minorJP_4 default");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        public void minorJP_4_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_4 default");
                ContextMarshaller.Marshal(Game, () => _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _minorJP_4.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		
        /// <summary>
        /// grandJP_5 is the second grand marker. Its events do not reach grandJP_1.
        /// </summary>
        public void grandJP_5_winAnim()
        {
            Log.Info("Sending event grandJP_5 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void grandJP_5_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_5 winAnim");
                ContextMarshaller.Marshal(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        public void grandJP_5_disAnim()
        {
            Log.Info("Sending event grandJP_5 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void grandJP_5_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_5 disAnim");
                ContextMarshaller.Marshal(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void grandJP_5_disAnim2()
        {
            Log.Info("Sending event grandJP_5 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void grandJP_5_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_5 disAnim2");
                ContextMarshaller.Marshal(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        public void grandJP_5_default()
        {
            Log.Info("Sending event grandJP_5 default");
            ContextMarshaller.MarshalAsync(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        public void grandJP_5_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event grandJP_5 default");
                ContextMarshaller.Marshal(Game, () => _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _grandJP_5.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		
        /// <summary>
        /// miniJP_6 is the second mini marker, named by string.Format(MiniJPFormat, 6).
        /// </summary>
        public void miniJP_6_winAnim()
        {
            Log.Info("Sending event miniJP_6 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void miniJP_6_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_6 winAnim");
                ContextMarshaller.Marshal(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        public void miniJP_6_disAnim()
        {
            Log.Info("Sending event miniJP_6 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void miniJP_6_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_6 disAnim");
                ContextMarshaller.Marshal(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void miniJP_6_disAnim2()
        {
            Log.Info("Sending event miniJP_6 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void miniJP_6_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_6 disAnim2");
                ContextMarshaller.Marshal(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        public void miniJP_6_default()
        {
            Log.Info("Sending event miniJP_6 default");
            ContextMarshaller.MarshalAsync(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        public void miniJP_6_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event miniJP_6 default");
                ContextMarshaller.Marshal(Game, () => _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _miniJP_6.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		
        /// <summary>
        /// minorJP_7 carries the highest marker number, 7, and takes the same four events as every
        /// other marker.
        /// </summary>
        public void minorJP_7_winAnim()
        {
            Log.Info("Sending event minorJP_7 winAnim");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
		}
		
        public void minorJP_7_winAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_7 winAnim");
                ContextMarshaller.Marshal(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("winAnim")));
            }
            else  
            {            
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("winAnim"));
            }
		}
		
        public void minorJP_7_disAnim()
        {
            Log.Info("Sending event minorJP_7 disAnim");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
		}
		
        public void minorJP_7_disAnim_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_7 disAnim");
                ContextMarshaller.Marshal(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim")));
            }
            else  
            {            
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim"));
            }
		}
		
        public void minorJP_7_disAnim2()
        {
            Log.Info("Sending event minorJP_7 disAnim2");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
		}
		
        public void minorJP_7_disAnim2_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_7 disAnim2");
                ContextMarshaller.Marshal(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim2")));
            }
            else  
            {            
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("disAnim2"));
            }
		}
		
        public void minorJP_7_default()
        {
            Log.Info("Sending event minorJP_7 default");
            ContextMarshaller.MarshalAsync(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
        public void minorJP_7_default_Sync(bool marshal = true)
        {
            if (marshal)            
            {
                Log.Info("Sending event minorJP_7 default");
                ContextMarshaller.Marshal(Game, () => _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else  
            {            
                _minorJP_7.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
		}
		


        #endregion

        #region View Injections: ViewEventHandlers

        /// <summary>
        /// Raises collectBtnClicked only when a handler is attached. An override that does not call
        /// the base version stops the public event from firing.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            // This line is logged on every click, whether or not a handler is attached.
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null)
            {
                // Handlers run synchronously in subscription order. An exception from one skips
                // the remaining handlers and propagates back into the button's Clicked invocation.
                collectBtnClicked();
            }
        }
        /// <summary>
        /// Raises spinBtnClicked only when a handler is attached. Overrides must call the base
        /// version to keep the public event working.
        /// </summary>
        protected virtual void OnspinBtnClicked()
        {
            // Logs before checking for subscribers, in the same way as the collect handler.
            Log.Info("spinBtnClicked");
            if (spinBtnClicked != null)
            {
                // Action takes no arguments, so subscribers learn only that the spin button was
                // clicked, with no other state passed along.
                spinBtnClicked();
            }
        }

        #endregion

        #region Disposal

        /// <summary>
        /// Both unhooks are null-guarded because InitializeComponent subscribes only at its very
        /// end. If a lookup threw, either button field may be null or never subscribed. Unhooking
        /// before base.Dispose keeps disposed buttons from calling back into this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The trace line runs for both values of disposing, since nothing here tests that
            // flag.
            Log.Trace("Dispose");

            // unhook events
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            // Removing a handler that was never added leaves the event unchanged, so this line has
            // no effect when InitializeComponent stopped before subscribing.
            if (_spinBtn != null) _spinBtn.Clicked -= OnspinBtnClicked;

			// The base class runs last, after both button subscriptions are gone. The public
			// collectBtnClicked and spinBtnClicked events are left as they are, so their
			// subscribers stay attached to this object.
			base.Dispose(disposing);
        }

        #endregion
    }
}
