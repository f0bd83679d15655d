/*
 * Binds a prebuilt scene subtree to typed handles and relays signals in both directions between it
 * and calling code. The constructor adopts the given root as a child, then InitializeComponent
 * finds each named node by searching below a parent it found earlier, fails with
 * ViewVerificationException on the first name it cannot find, and only then hooks five button
 * Clicked events. Clicks come out as plain Action events through overridable On... methods. Going
 * the other way, pairs of methods send fixed string events into the state machines of the found
 * nodes, either through ContextMarshaller for this.Game or directly. Dispose removes the click
 * subscriptions before base disposal.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.SideBet.BaseViews
{
    /// <summary>
    /// Node subclass that wraps the scene root passed to its constructor; subclasses add behaviour
    /// by overriding the On...Clicked hooks or by calling the state-event methods below.
    /// </summary>
    public class SideBetPopupsViewBase : Node
    {
        /// <summary>
        /// The subtree handed to the constructor, kept as-is and exposed through SceneRoot; every
        /// other lookup starts from it, directly or indirectly.
        /// </summary>
        protected Node       _root;
        /// <summary>
        /// Parent for most lookups in InitializeComponent, so it must be found first; it also owns
        /// the state machine driven by the Modes_ methods.
        /// </summary>
        protected Node       _modes;
        /// <summary>
        /// Found under _modes; its state machine receives the level_0, level_1 and level_2 events.
        /// </summary>
        protected Node       _difficultyLevelStates;
        protected BitmapTextNode _winCoinsText;
        protected BitmapTextNode _taskName;
        protected BitmapTextNode _taskCount;
        protected BitmapTextNode _spinsLeftText;
        /// <summary>
        /// Found under _modes; its state machine receives the sound events. Play and stop are
        /// separate methods, so callers must send them in the right order themselves.
        /// </summary>
        protected Node       _soundStates;
        protected ButtonNode _closeBtn;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Looked up inside _buyBtn rather than _modes, so a scene where the price text sits
        /// outside the buy button fails verification.
        /// </summary>
        protected BitmapTextNode _priceText;
        protected ButtonNode _switchTaskBtn;
        protected ButtonNode _arrowBtnLeft;
        protected ButtonNode _arrowBtnRight;
        protected BitmapTextNode _betAmount;
        /// <summary>
        /// Found under _modes; it is the search parent for the three task holders and receives the
        /// tasks_ switch, static and open events.
        /// </summary>
        protected Node       _tasksStates;
        /// <summary>
        /// The three holders are searched only under _tasksStates. The view exposes them as nodes
        /// and sends them no events of its own.
        /// </summary>
        protected Node       _taskHolder_2;
        protected Node       _taskHolder_1;
        protected Node       _taskHolder_0;

        /// <summary>
        /// Static, so every instance of this view shares one logger under the fixed name
        /// "SideBetPopupsViewBase".
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SideBetPopupsViewBase");

        /// <summary>
        /// Read-only accessors over the fields. After a successful construction none of them
        /// returns null, because InitializeComponent throws rather than leave a field unset.
        /// </summary>
        public Node      SceneRoot { get { return _root; } }
        public Node      Modes { get { return _modes; } }
        public Node      DifficultyLevelStates { get { return _difficultyLevelStates; } }
        public BitmapTextNode      WinCoinsText { get { return _winCoinsText; } }
        public BitmapTextNode      TaskName { get { return _taskName; } }
        public BitmapTextNode      TaskCount { get { return _taskCount; } }
        public BitmapTextNode      SpinsLeftText { get { return _spinsLeftText; } }
        public Node      SoundStates { get { return _soundStates; } }
        public ButtonNode      CloseBtn { get { return _closeBtn; } }
        public ButtonNode      BuyBtn { get { return _buyBtn; } }
        public BitmapTextNode      PriceText { get { return _priceText; } }
        public ButtonNode      SwitchTaskBtn { get { return _switchTaskBtn; } }
        public ButtonNode      ArrowBtnLeft { get { return _arrowBtnLeft; } }
        public ButtonNode      ArrowBtnRight { get { return _arrowBtnRight; } }
        public BitmapTextNode      BetAmount { get { return _betAmount; } }
        public Node      TasksStates { get { return _tasksStates; } }
        public Node      TaskHolder_2 { get { return _taskHolder_2; } }
        public Node      TaskHolder_1 { get { return _taskHolder_1; } }
        public Node      TaskHolder_0 { get { return _taskHolder_0; } }

        /// <summary>
        /// Raised by the matching On...Clicked methods after logging. With no subscriber, a click
        /// is logged and then dropped.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action buyBtnClicked;
        public event Action switchTaskBtnClicked;
        public event Action arrowBtnLeftClicked;
        public event Action arrowBtnRightClicked;


        /// <summary>
        /// Reads root.Game and root.ContentManager in the base initialiser, so a null root fails
        /// before any of the body runs.
        /// </summary>
        public SideBetPopupsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds at construction time only; later changes to the root's
            // BoundingRect are not mirrored here.
            BoundingRect = root.BoundingRect;
            // The root is attached before verification runs. If InitializeComponent throws, the
            // root has already been reparented under this partly built node.
            AddChild(root);        
            // Must run last in the constructor because it throws on a missing node; every field it
            // assigns is usable only after it returns.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line around the base initialisation; any per-view setup belongs in an
        /// override that still calls this.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize: traces and defers entirely to the base teardown. Click
        /// subscriptions are removed in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Order matters here: _modes must be found before everything searched under it, _buyBtn
        /// before _priceText, and _tasksStates before the three holders, because each later
        /// BfSearch runs on an earlier result. The first lookup that returns null throws
        /// ViewVerificationException naming the field, and the remaining fields stay null. The
        /// Clicked subscriptions are attached only after all nineteen lookups succeed, so a failed
        /// verification leaves no handlers attached. Each search is by name and type, so a node
        /// with the right name but a different type still counts as missing.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = this._root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _difficultyLevelStates = this._modes.BfSearch<Node>("difficultyLevelStates");
            if (_difficultyLevelStates == null) throw new ViewVerificationException("Can not find field _difficultyLevelStates");
            _winCoinsText = this._modes.BfSearch<BitmapTextNode>("winCoinsText");
            if (_winCoinsText == null) throw new ViewVerificationException("Can not find field _winCoinsText");
            _taskName = this._modes.BfSearch<BitmapTextNode>("taskName");
            if (_taskName == null) throw new ViewVerificationException("Can not find field _taskName");
            _taskCount = this._modes.BfSearch<BitmapTextNode>("taskCount");
            if (_taskCount == null) throw new ViewVerificationException("Can not find field _taskCount");
            _spinsLeftText = this._modes.BfSearch<BitmapTextNode>("spinsLeftText");
            if (_spinsLeftText == null) throw new ViewVerificationException("Can not find field _spinsLeftText");
            _soundStates = this._modes.BfSearch<Node>("soundStates");
            if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
            _closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _buyBtn = this._modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceText = this._buyBtn.BfSearch<BitmapTextNode>("priceText");
            if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
            _switchTaskBtn = this._modes.BfSearch<ButtonNode>("switchTaskBtn");
            if (_switchTaskBtn == null) throw new ViewVerificationException("Can not find field _switchTaskBtn");
            _arrowBtnLeft = this._modes.BfSearch<ButtonNode>("arrowBtnLeft");
            if (_arrowBtnLeft == null) throw new ViewVerificationException("Can not find field _arrowBtnLeft");
            _arrowBtnRight = this._modes.BfSearch<ButtonNode>("arrowBtnRight");
            if (_arrowBtnRight == null) throw new ViewVerificationException("Can not find field _arrowBtnRight");
            _betAmount = this._modes.BfSearch<BitmapTextNode>("betAmount");
            if (_betAmount == null) throw new ViewVerificationException("Can not find field _betAmount");
            _tasksStates = this._modes.BfSearch<Node>("tasksStates");
            if (_tasksStates == null) throw new ViewVerificationException("Can not find field _tasksStates");
            _taskHolder_2 = this._tasksStates.BfSearch<Node>("taskHolder_2");
            if (_taskHolder_2 == null) throw new ViewVerificationException("Can not find field _taskHolder_2");
            _taskHolder_1 = this._tasksStates.BfSearch<Node>("taskHolder_1");
            if (_taskHolder_1 == null) throw new ViewVerificationException("Can not find field _taskHolder_1");
            _taskHolder_0 = this._tasksStates.BfSearch<Node>("taskHolder_0");
            if (_taskHolder_0 == null) throw new ViewVerificationException("Can not find field _taskHolder_0");
            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _switchTaskBtn.Clicked += OnswitchTaskBtnClicked;
            _arrowBtnLeft.Clicked += OnarrowBtnLeftClicked;
            _arrowBtnRight.Clicked += OnarrowBtnRightClicked;
        }

        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync for this.Game instead of calling it on
        /// the current thread. The lambda reads _modes when it runs, not when it is queued. Every
        /// method without a _Sync suffix below follows this same shape with its own node and event
        /// string.
        /// </summary>
        public void Modes_static_regular() {
            Log.Info("Sending event Modes static_regular");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static_regular"));
            });
        }

        /// <summary>
        /// Sync counterpart of Modes_static_regular. It uses ContextMarshaller.Marshal when marshal
        /// is true (the default), and calls the state machine directly when it is false. All _Sync
        /// methods below share this shape.
        /// </summary>
        public void Modes_static_regular_Sync(bool marshal = true) 
        {
            // Pass false only when the caller already runs where the state machine may be touched.
            // With false, the send happens immediately on the calling thread.
            if (marshal) 
            {
                Log.Info("Sending event Modes static_regular");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("static_regular"));
                });
            } 
            else 
            {
                 // The unmarshalled branch skips the Info log, so events sent this way leave no
                 // "Sending event" trace.
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("static_regular"));
            }
        }

        /// <summary>
        /// The string must match an event name defined in the Modes state machine of the scene. A
        /// name the machine lacks is passed on unchanged; this class does not check it.
        /// </summary>
        public void Modes_hide_regular() {
            Log.Info("Sending event Modes hide_regular");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_regular"));
            });
        }

        public void Modes_hide_regular_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes hide_regular");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_regular"));
                });
            } 
            else 
            {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_regular"));
            }
        }

        /// <summary>
        /// The show_, static_ and hide_ events for the challengeActive variant parallel the
        /// _regular trio above. Which of them apply from the current state is decided by the
        /// scene's machine, not here.
        /// </summary>
        public void Modes_show_challengeActive() {
            Log.Info("Sending event Modes show_challengeActive");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_challengeActive"));
            });
        }

        public void Modes_show_challengeActive_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes show_challengeActive");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show_challengeActive"));
                });
            } 
            else 
            {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("show_challengeActive"));
            }
        }

        public void Modes_show_regular() {
            Log.Info("Sending event Modes show_regular");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_regular"));
            });
        }

        public void Modes_show_regular_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes show_regular");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show_regular"));
                });
            } 
            else 
            {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("show_regular"));
            }
        }

        /// <summary>
        /// Sends regular_challengeActive to _modes, an event name separate from the show_, static_
        /// and hide_ strings above.
        /// </summary>
        public void Modes_regular_challengeActive() {
            Log.Info("Sending event Modes regular_challengeActive");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("regular_challengeActive"));
            });
        }

        public void Modes_regular_challengeActive_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes regular_challengeActive");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("regular_challengeActive"));
                });
            } 
            else 
            {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("regular_challengeActive"));
            }
        }

        public void Modes_static_challengeActive() {
            Log.Info("Sending event Modes static_challengeActive");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static_challengeActive"));
            });
        }

        public void Modes_static_challengeActive_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes static_challengeActive");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("static_challengeActive"));
                });
            } 
            else 
            {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("static_challengeActive"));
            }
        }

        public void Modes_hide_challengeActive() {
            Log.Info("Sending event Modes hide_challengeActive");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_challengeActive"));
            });
        }

        public void Modes_hide_challengeActive_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes hide_challengeActive");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_challengeActive"));
                });
            } 
            else 
            {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_challengeActive"));
            }
        }

        /// <summary>
        /// Sends the plain "empty" event to _modes. As with the other Modes_ senders, what it does
        /// depends entirely on the scene's state machine.
        /// </summary>
        public void Modes_empty() {
            Log.Info("Sending event Modes empty");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            });
        }

        public void Modes_empty_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(this.Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
            } 
            else 
            {
                 _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The difficulty methods differ only in the level_ string. Callers pick the method for the
        /// level they want; nothing here maps a numeric level to a method.
        /// </summary>
        public void difficultyLevelStates_level_1() {
            Log.Info("Sending event difficultyLevelStates level_1");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_1"));
            });
        }

        public void difficultyLevelStates_level_1_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event difficultyLevelStates level_1");
                ContextMarshaller.Marshal(this.Game, () => {
                    _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_1"));
                });
            } 
            else 
            {
                 _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_1"));
            }
        }

        public void difficultyLevelStates_level_2() {
            Log.Info("Sending event difficultyLevelStates level_2");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_2"));
            });
        }

        public void difficultyLevelStates_level_2_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event difficultyLevelStates level_2");
                ContextMarshaller.Marshal(this.Game, () => {
                    _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_2"));
                });
            } 
            else 
            {
                 _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_2"));
            }
        }

        public void difficultyLevelStates_level_0() {
            Log.Info("Sending event difficultyLevelStates level_0");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_0"));
            });
        }

        public void difficultyLevelStates_level_0_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event difficultyLevelStates level_0");
                ContextMarshaller.Marshal(this.Game, () => {
                    _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_0"));
                });
            } 
            else 
            {
                 _difficultyLevelStates.StateMachine.SendEvent(new ParamEvent<string>("level_0"));
            }
        }

        /// <summary>
        /// Sound cues are driven through a state machine event rather than an audio call, so the
        /// cue only plays if the soundStates machine defines btn_sound_play.
        /// </summary>
        public void soundStates_btn_sound_play() {
            Log.Info("Sending event soundStates btn_sound_play");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            });
        }

        public void soundStates_btn_sound_play_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event soundStates btn_sound_play");
                ContextMarshaller.Marshal(this.Game, () => {
                    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
                });
            } 
            else 
            {
                 _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
        }

        public void soundStates_btn_sound_stop() {
            Log.Info("Sending event soundStates btn_sound_stop");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            });
        }

        public void soundStates_btn_sound_stop_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event soundStates btn_sound_stop");
                ContextMarshaller.Marshal(this.Game, () => {
                    _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
                });
            } 
            else 
            {
                 _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
        }

        /// <summary>
        /// Sends "dis" to the close button's own state machine. This class still keeps its Clicked
        /// subscription, so whether clicks stop depends on the button node, not on this code.
        /// </summary>
        public void closeBtn_dis() {
            Log.Info("Sending event closeBtn dis");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        public void closeBtn_dis_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event closeBtn dis");
                ContextMarshaller.Marshal(this.Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            } 
            else 
            {
                 _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button's state machine; the switch and arrow buttons below have
        /// matching dis/up pairs.
        /// </summary>
        public void closeBtn_up() {
            Log.Info("Sending event closeBtn up");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void closeBtn_up_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event closeBtn up");
                ContextMarshaller.Marshal(this.Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            } 
            else 
            {
                 _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Same dis/up pattern for the switch-task button. The buy button has no such pair in this
        /// class.
        /// </summary>
        public void switchTaskBtn_dis() {
            Log.Info("Sending event switchTaskBtn dis");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _switchTaskBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        public void switchTaskBtn_dis_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event switchTaskBtn dis");
                ContextMarshaller.Marshal(this.Game, () => {
                    _switchTaskBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            } 
            else 
            {
                 _switchTaskBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void switchTaskBtn_up() {
            Log.Info("Sending event switchTaskBtn up");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _switchTaskBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void switchTaskBtn_up_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event switchTaskBtn up");
                ContextMarshaller.Marshal(this.Game, () => {
                    _switchTaskBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            } 
            else 
            {
                 _switchTaskBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Left arrow disable. The arrows are toggled independently, so a caller paging through
        /// tasks must disable and enable each end itself.
        /// </summary>
        public void arrowBtnLeft_dis() {
            Log.Info("Sending event arrowBtnLeft dis");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _arrowBtnLeft.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        public void arrowBtnLeft_dis_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event arrowBtnLeft dis");
                ContextMarshaller.Marshal(this.Game, () => {
                    _arrowBtnLeft.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            } 
            else 
            {
                 _arrowBtnLeft.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void arrowBtnLeft_up() {
            Log.Info("Sending event arrowBtnLeft up");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _arrowBtnLeft.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void arrowBtnLeft_up_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event arrowBtnLeft up");
                ContextMarshaller.Marshal(this.Game, () => {
                    _arrowBtnLeft.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            } 
            else 
            {
                 _arrowBtnLeft.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Right arrow counterpart of arrowBtnLeft_dis. It sends the same "dis" string to a
        /// different state machine.
        /// </summary>
        public void arrowBtnRight_dis() {
            Log.Info("Sending event arrowBtnRight dis");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _arrowBtnRight.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        public void arrowBtnRight_dis_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event arrowBtnRight dis");
                ContextMarshaller.Marshal(this.Game, () => {
                    _arrowBtnRight.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            } 
            else 
            {
                 _arrowBtnRight.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void arrowBtnRight_up() {
            Log.Info("Sending event arrowBtnRight up");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _arrowBtnRight.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        public void arrowBtnRight_up_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event arrowBtnRight up");
                ContextMarshaller.Marshal(this.Game, () => {
                    _arrowBtnRight.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            } 
            else 
            {
                 _arrowBtnRight.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The task events go to _tasksStates, the parent of the three holders. A switch is started
        /// and ended by two separate sends, and the caller must issue both.
        /// </summary>
        public void tasksStates_tasks_startSwitch() {
            Log.Info("Sending event tasksStates tasks_startSwitch");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_startSwitch"));
            });
        }

        public void tasksStates_tasks_startSwitch_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event tasksStates tasks_startSwitch");
                ContextMarshaller.Marshal(this.Game, () => {
                    _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_startSwitch"));
                });
            } 
            else 
            {
                 _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_startSwitch"));
            }
        }

        public void tasksStates_tasks_endSwitch() {
            Log.Info("Sending event tasksStates tasks_endSwitch");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_endSwitch"));
            });
        }

        public void tasksStates_tasks_endSwitch_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event tasksStates tasks_endSwitch");
                ContextMarshaller.Marshal(this.Game, () => {
                    _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_endSwitch"));
                });
            } 
            else 
            {
                 _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_endSwitch"));
            }
        }

        /// <summary>
        /// Sends tasks_static to _tasksStates; the scene machine decides how this relates to the
        /// switch events above.
        /// </summary>
        public void tasksStates_tasks_static() {
            Log.Info("Sending event tasksStates tasks_static");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_static"));
            });
        }

        public void tasksStates_tasks_static_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event tasksStates tasks_static");
                ContextMarshaller.Marshal(this.Game, () => {
                    _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_static"));
                });
            } 
            else 
            {
                 _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_static"));
            }
        }

        /// <summary>
        /// Sends tasks_open to _tasksStates, the last of the four task events this class exposes.
        /// </summary>
        public void tasksStates_tasks_open() {
            Log.Info("Sending event tasksStates tasks_open");
                        ContextMarshaller.MarshalAsync(this.Game, () => {
                _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_open"));
            });
        }

        public void tasksStates_tasks_open_Sync(bool marshal = true) 
        {
            if (marshal) 
            {
                Log.Info("Sending event tasksStates tasks_open");
                ContextMarshaller.Marshal(this.Game, () => {
                    _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_open"));
                });
            } 
            else 
            {
                 _tasksStates.StateMachine.SendEvent(new ParamEvent<string>("tasks_open"));
            }
        }

        /// <summary>
        /// Protected virtual so a subclass can intercept a close click. An override that skips base
        /// stops the public closeBtnClicked event from being raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for the buy button: logs, then raises buyBtnClicked only if it has at least
        /// one subscriber.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        /// <summary>
        /// Relays switch-task clicks. It does not touch tasksStates itself, so any switch animation
        /// must be started by a subscriber or subclass.
        /// </summary>
        protected virtual void OnswitchTaskBtnClicked()
        {
            Log.Info("switchTaskBtnClicked");
            if (switchTaskBtnClicked != null)
            {
                switchTaskBtnClicked();
            }
        }

        /// <summary>
        /// Relays left-arrow clicks to arrowBtnLeftClicked; it does not check the arrow's dis/up
        /// state before raising.
        /// </summary>
        protected virtual void OnarrowBtnLeftClicked()
        {
            Log.Info("arrowBtnLeftClicked");
            if (arrowBtnLeftClicked != null)
            {
                arrowBtnLeftClicked();
            }
        }

        /// <summary>
        /// Relays right-arrow clicks to arrowBtnRightClicked, with the same log-then-raise shape as
        /// the other four.
        /// </summary>
        protected virtual void OnarrowBtnRightClicked()
        {
            Log.Info("arrowBtnRightClicked");
            if (arrowBtnRightClicked != null)
            {
                arrowBtnRightClicked();
            }
        }

        /// <summary>
        /// Removes the click handlers added at the end of InitializeComponent, so button clicks no
        /// longer reach this view once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks cover a construction that threw partway, where later button fields
            // were never assigned and no handlers were attached.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_switchTaskBtn != null) _switchTaskBtn.Clicked -= OnswitchTaskBtnClicked;
            if (_arrowBtnLeft != null) _arrowBtnLeft.Clicked -= OnarrowBtnLeftClicked;
            if (_arrowBtnRight != null) _arrowBtnRight.Clicked -= OnarrowBtnRightClicked;
            // Runs after unsubscribing, so the buttons stop calling back into this view before the
            // base disposal.
            base.Dispose(disposing);
        }
    }
}
