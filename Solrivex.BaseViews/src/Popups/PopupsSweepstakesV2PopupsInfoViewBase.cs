/*
 * Wraps a prebuilt scene subtree as a popup node: it finds the subtree's named children once,
 * exposes them, drives their state machines with string events, and relays three button clicks as
 * C# events. The constructor adopts the passed root as a child and resolves every reference in a
 * fixed parent-to-child order. It throws ViewVerificationException at the first name it cannot
 * find, so a constructed instance always has every reference field set. Each trigger comes in two
 * forms: a plain one that logs and hands the send to ContextMarshaller.MarshalAsync, and a _Sync
 * one that uses ContextMarshaller.Marshal or, with marshal false, sends directly. Button
 * subscriptions made at the end of construction are removed again in Dispose.
 */
using System;
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Every reference field is protected, so a subclass can read it directly, while public
    /// getter-only properties hand the same objects to outside callers. None of the properties has
    /// a setter, so after construction the references change only if a subclass assigns the fields
    /// itself.
    /// </summary>
    public class PopupsSweepstakesV2PopupsInfoViewBase : Pulse.Scene.Node
    {

        /// <summary>
        /// Holds the very node passed to the constructor, which is also added as this node's child.
        /// It is the starting point only for the lookup of "Modes"; every other lookup starts from
        /// a node found after it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Returns the constructor's root argument, not this wrapper node, so a caller walking from
        /// SceneRoot starts inside the loaded content rather than at the wrapper that holds it.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        /// <summary>
        /// Found under _root by the name "Modes". It is the search parent for the three buttons and
        /// for page, so those four lookups cannot run until it is found, and its state machine
        /// receives the hide and show events.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }

        /// <summary>
        /// Resolved under _modes by "CloseBtn". Its Clicked event stays wired to OnCloseBtnClicked
        /// from the end of InitializeComponent until Dispose, and its own state machine takes the
        /// two click_sound events.
        /// </summary>
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }

        /// <summary>
        /// Resolved under _modes by the lowercase name "next". Its Clicked feeds nextClicked, and
        /// the dis, up and click_sound events are sent to its state machine.
        /// </summary>
        protected ButtonNode _next;
        public ButtonNode Next
        {
            get
            {
                return _next;
            }
        }

        /// <summary>
        /// Resolved under _modes by "back" and handled like _next: its Clicked feeds backClicked,
        /// and it accepts the same four event names as next.
        /// </summary>
        protected ButtonNode _back;
        public ButtonNode Back
        {
            get
            {
                return _back;
            }
        }

        /// <summary>
        /// Resolved under _modes by "page". It is the search parent for info_0, info_1, info_2 and
        /// winController, so all four of those lookups depend on it being found first. Its state
        /// machine takes page_1_0 and page_0.
        /// </summary>
        protected Pulse.Scene.Node _page;
        public Pulse.Scene.Node Page
        {
            get
            {
                return _page;
            }
        }

        /// <summary>
        /// One of three sibling nodes under _page whose subtrees use the same child names. Each of
        /// the three accepts the same set of event names through its own group of trigger methods.
        /// </summary>
        protected Pulse.Scene.Node _info_2;
        public Pulse.Scene.Node Info_2
        {
            get
            {
                return _info_2;
            }
        }

        /// <summary>
        /// The node named "valueTxt" found by searching from _info_2, not from _page. info_1 and
        /// info_0 each hold a child of the same name, so the node the search starts from is what
        /// selects this one.
        /// </summary>
        protected BitmapTextNode _info_2valueTxt;
        public BitmapTextNode Info_2valueTxt
        {
            get
            {
                return _info_2valueTxt;
            }
        }

        /// <summary>
        /// The MultilineBitmapTextNode named "taskDescriptionTxt" under _info_2. The single-line
        /// valueTxt beside it is a BitmapTextNode, so the two are looked up with different type
        /// arguments.
        /// </summary>
        protected MultilineBitmapTextNode _info_2taskDescriptionTxt;
        public MultilineBitmapTextNode Info_2taskDescriptionTxt
        {
            get
            {
                return _info_2taskDescriptionTxt;
            }
        }

        /// <summary>
        /// Second of the three info siblings, resolved under _page by "info_1". It serves as the
        /// search parent for its own valueTxt and taskDescriptionTxt.
        /// </summary>
        protected Pulse.Scene.Node _info_1;
        public Pulse.Scene.Node Info_1
        {
            get
            {
                return _info_1;
            }
        }

        /// <summary>
        /// The "valueTxt" node searched from _info_1. This class never writes its text; callers set
        /// it through Info_1valueTxt.
        /// </summary>
        protected BitmapTextNode _info_1valueTxt;
        public BitmapTextNode Info_1valueTxt
        {
            get
            {
                return _info_1valueTxt;
            }
        }

        /// <summary>
        /// The "taskDescriptionTxt" node searched from _info_1, typed as MultilineBitmapTextNode
        /// like the other two description fields.
        /// </summary>
        protected MultilineBitmapTextNode _info_1taskDescriptionTxt;
        public MultilineBitmapTextNode Info_1taskDescriptionTxt
        {
            get
            {
                return _info_1taskDescriptionTxt;
            }
        }

        /// <summary>
        /// Third info sibling, resolved under _page by "info_0". It is found after info_2 and
        /// info_1, but the three lookups do not depend on each other, only on _page.
        /// </summary>
        protected Pulse.Scene.Node _info_0;
        public Pulse.Scene.Node Info_0
        {
            get
            {
                return _info_0;
            }
        }

        /// <summary>
        /// The "valueTxt" node searched from _info_0. It has the same name as the valueTxt under
        /// the other two info nodes but is a separate object.
        /// </summary>
        protected BitmapTextNode _info_0valueTxt;
        public BitmapTextNode Info_0valueTxt
        {
            get
            {
                return _info_0valueTxt;
            }
        }

        /// <summary>
        /// The "taskDescriptionTxt" node searched from _info_0. No trigger method passes text to
        /// it, so its content is whatever a caller assigns.
        /// </summary>
        protected MultilineBitmapTextNode _info_0taskDescriptionTxt;
        public MultilineBitmapTextNode Info_0taskDescriptionTxt
        {
            get
            {
                return _info_0taskDescriptionTxt;
            }
        }

        /// <summary>
        /// Resolved under _page by "winController", so like the info nodes it requires page to be
        /// found. It is the search parent for boosterCount, boosterHolder and coinsWinTxt, and it
        /// receives one_booster and regular.
        /// </summary>
        protected Pulse.Scene.Node _winController;
        public Pulse.Scene.Node WinController
        {
            get
            {
                return _winController;
            }
        }

        /// <summary>
        /// A BitmapTextNode found under _winController by "boosterCount". It is exposed for callers
        /// to fill; no method here sets it.
        /// </summary>
        protected BitmapTextNode _boosterCount;
        public BitmapTextNode BoosterCount
        {
            get
            {
                return _boosterCount;
            }
        }

        /// <summary>
        /// A plain Node found under _winController by "boosterHolder". It is exposed as a container
        /// for callers and is not otherwise touched by this class.
        /// </summary>
        protected Pulse.Scene.Node _boosterHolder;
        public Pulse.Scene.Node BoosterHolder
        {
            get
            {
                return _boosterHolder;
            }
        }

        /// <summary>
        /// A BitmapTextNode found under _winController by "coinsWinTxt". It is the last lookup in
        /// InitializeComponent, so it is the last name whose absence can abort construction.
        /// </summary>
        protected BitmapTextNode _coinsWinTxt;
        public BitmapTextNode CoinsWinTxt
        {
            get
            {
                return _coinsWinTxt;
            }
        }



        /// <summary>
        /// root is read before the body runs: the base call takes root.Game and
        /// root.ContentManager, so a null root fails there with NullReferenceException before the
        /// constructor trace is written.
        /// </summary>
        public PopupsSweepstakesV2PopupsInfoViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // Log is a static field, so it is initialized before the first instance is built; this
            // trace works even though the field is declared further down in the class.
            Log.Trace("Constructor");
            // Copies root's bounds so this wrapper reports the same area as the content it holds.
            // Nothing else in this class assigns BoundingRect again.
            BoundingRect = root.BoundingRect;
            // The child is attached before the lookups run, so if InitializeComponent throws, root
            // has already been added to this node.
            AddChild(root);
            // Must run after AddChild and before any trigger method is used, because it fills
            // every reference field and subscribes the button handlers, and every trigger
            // dereferences one of those fields.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base. Lookups and subscriptions are not repeated here;
        /// they were done once in the constructor and last until Dispose.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Also only traces and defers to the base. The button handlers stay subscribed across
        /// deinitialize and are removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }


        /// <summary>
        /// Assigns _root, then resolves each field with BfSearch, starting from the node found just
        /// before it: Modes from root, the buttons and page from Modes, the info nodes and
        /// winController from page, and text nodes from their own parent. That order is required,
        /// because each search starts from a field set earlier. The three info nodes reuse the
        /// child names valueTxt and taskDescriptionTxt, so starting from the right info node is
        /// what tells them apart. Any null result throws ViewVerificationException naming the
        /// field, and the three Clicked subscriptions at the end are made only when every lookup
        /// succeeded.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;


            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }


            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }


            _next = _modes.BfSearch<ButtonNode>("next");
            if (_next == null)
            {
                throw new ViewVerificationException("Can not find field _next");
            }


            _back = _modes.BfSearch<ButtonNode>("back");
            if (_back == null)
            {
                throw new ViewVerificationException("Can not find field _back");
            }


            _page = _modes.BfSearch<Pulse.Scene.Node>("page");
            if (_page == null)
            {
                throw new ViewVerificationException("Can not find field _page");
            }


            _info_2 = _page.BfSearch<Pulse.Scene.Node>("info_2");
            if (_info_2 == null)
            {
                throw new ViewVerificationException("Can not find field _info_2");
            }


            _info_2valueTxt = _info_2.BfSearch<BitmapTextNode>("valueTxt");
            if (_info_2valueTxt == null)
            {
                throw new ViewVerificationException("Can not find field _info_2valueTxt");
            }


            _info_2taskDescriptionTxt = _info_2.BfSearch<MultilineBitmapTextNode>("taskDescriptionTxt");
            if (_info_2taskDescriptionTxt == null)
            {
                throw new ViewVerificationException("Can not find field _info_2taskDescriptionTxt");
            }


            _info_1 = _page.BfSearch<Pulse.Scene.Node>("info_1");
            if (_info_1 == null)
            {
                throw new ViewVerificationException("Can not find field _info_1");
            }


            _info_1valueTxt = _info_1.BfSearch<BitmapTextNode>("valueTxt");
            if (_info_1valueTxt == null)
            {
                throw new ViewVerificationException("Can not find field _info_1valueTxt");
            }


            _info_1taskDescriptionTxt = _info_1.BfSearch<MultilineBitmapTextNode>("taskDescriptionTxt");
            if (_info_1taskDescriptionTxt == null)
            {
                throw new ViewVerificationException("Can not find field _info_1taskDescriptionTxt");
            }


            _info_0 = _page.BfSearch<Pulse.Scene.Node>("info_0");
            if (_info_0 == null)
            {
                throw new ViewVerificationException("Can not find field _info_0");
            }


            _info_0valueTxt = _info_0.BfSearch<BitmapTextNode>("valueTxt");
            if (_info_0valueTxt == null)
            {
                throw new ViewVerificationException("Can not find field _info_0valueTxt");
            }


            _info_0taskDescriptionTxt = _info_0.BfSearch<MultilineBitmapTextNode>("taskDescriptionTxt");
            if (_info_0taskDescriptionTxt == null)
            {
                throw new ViewVerificationException("Can not find field _info_0taskDescriptionTxt");
            }


            _winController = _page.BfSearch<Pulse.Scene.Node>("winController");
            if (_winController == null)
            {
                throw new ViewVerificationException("Can not find field _winController");
            }


            _boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
            if (_boosterCount == null)
            {
                throw new ViewVerificationException("Can not find field _boosterCount");
            }


            _boosterHolder = _winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if (_boosterHolder == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolder");
            }


            _coinsWinTxt = _winController.BfSearch<BitmapTextNode>("coinsWinTxt");
            if (_coinsWinTxt == null)
            {
                throw new ViewVerificationException("Can not find field _coinsWinTxt");
            }


            _closeBtn.Clicked += OnCloseBtnClicked;

            _next.Clicked += OnnextClicked;

            _back.Clicked += OnbackClicked;
        }

        /// <summary>
        /// Shared by all instances. The logger name is a string literal, so subclasses log under
        /// this base class's name as well.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory
            .DefaultLogManager.GetLogger("PopupsSweepstakesV2PopupsInfoViewBase");

        /// <summary>
        /// Fire-and-forget form: the log line is written on the calling thread, while the send is
        /// wrapped in a lambda and passed with Game to ContextMarshaller.MarshalAsync. Any result
        /// that call returns is discarded.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// marshal defaults to true. In that case the same lambda goes through
        /// ContextMarshaller.Marshal rather than MarshalAsync.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // Only this branch logs; the unmarshalled branch below writes no log line.
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // With marshal false, SendEvent runs directly on whichever thread calls this
                // method, with no ContextMarshaller involvement and no logging.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show" the same way Modes_hide sends "hide". When a hide and a show are both
        /// queued through the async form, the order in which they arrive depends on
        /// ContextMarshaller, not on this class.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Same three-way choice as Modes_hide_Sync, with the event "show".
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the close button's own state machine, not to the popup's.
        /// next and back each expose the same pair of click_sound events for their own buttons.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With the default marshal true, this logs and goes through ContextMarshaller.Marshal;
        /// with false it sends directly to _closeBtn and writes no log line.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _closeBtn. It is a separate event from click_sound_play,
        /// and this class does not record which of the two was sent last.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Synchronous counterpart of CloseBtn_click_sound_default, with the same marshal switch.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Example trace: next_dis() logs "Sending event next dis", then passes MarshalAsync a
        /// lambda that builds a new ParamEvent&lt;string&gt; carrying "dis" and sends it to
        /// _next.StateMachine. A fresh event object is created for every send.
        /// </summary>
        public void next_dis()
        {
            Log.Info("Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Passing marshal false sends "dis" to _next at once on the caller's thread and skips the
        /// log line.
        /// </summary>
        public void next_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next dis");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to _next. No field tracks whether up or dis was sent last, so a caller that
        /// needs the button's current state must keep it itself.
        /// </summary>
        public void next_up()
        {
            Log.Info("Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void next_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next up");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to _next, the same event name that CloseBtn and back use on
        /// their own buttons.
        /// </summary>
        public void next_click_sound_play()
        {
            Log.Info("Sending event next click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void next_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next click_sound_play");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _next's state machine through MarshalAsync.
        /// </summary>
        public void next_click_sound_default()
        {
            Log.Info("Sending event next click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void next_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event next click_sound_default");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _next.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// back uses the same event names as next; only the target node differs. Here "up" goes to
        /// _back.StateMachine.
        /// </summary>
        public void back_up()
        {
            Log.Info("Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void back_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event back up");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "dis" to _back. It is independent of next_dis, so enabling or disabling one button
        /// never touches the other.
        /// </summary>
        public void back_dis()
        {
            Log.Info("Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event back dis");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to _back.
        /// </summary>
        public void back_click_sound_play()
        {
            Log.Info("Sending event back click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void back_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event back click_sound_play");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to _back. The _Sync form below follows the same marshal
        /// switch as every other trigger.
        /// </summary>
        public void back_click_sound_default()
        {
            Log.Info("Sending event back click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void back_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event back click_sound_default");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _back.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The method name repeats "page" because it joins the node name with the event name
        /// "page_1_0". Every trigger in this class follows that node_event pattern, with _Sync
        /// appended for the second form.
        /// </summary>
        public void page_page_1_0()
        {
            Log.Info("Sending event page page_1_0");
            ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
        }

        public void page_page_1_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event page page_1_0");
                ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0"));
            }
        }

        /// <summary>
        /// Sends "page_0" to _page. Only these two page events have triggers here; any other page
        /// change would have to go through Page.StateMachine directly.
        /// </summary>
        public void page_page_0()
        {
            Log.Info("Sending event page page_0");
            ContextMarshaller.MarshalAsync(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
        }

        public void page_page_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event page page_0");
                ContextMarshaller.Marshal(Game, () => _page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
            }
            else
            {
                _page.StateMachine.SendEvent(new ParamEvent<string>("page_0"));
            }
        }

        /// <summary>
        /// The twelve info_2 event names below differ only in the string. Each builds a
        /// ParamEvent&lt;string&gt; with that exact name, and what the state machine does with a
        /// name is decided there, not here.
        /// </summary>
        public void info_2_BIGWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_2 BIGWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
        }

        /// <summary>
        /// Marshalled or direct send of "BIGWIN_X_TIMES_ON_MACHINE" to _info_2, chosen by marshal.
        /// </summary>
        public void info_2_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 BIGWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
            }
        }

        /// <summary>
        /// "BIGWIN_X_TIMES" and the "_ON_MACHINE" form above are separate strings. This class
        /// enforces no link between them, and either can be sent at any time.
        /// </summary>
        public void info_2_BIGWIN_X_TIMES()
        {
            Log.Info("Sending event info_2 BIGWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
        }

        public void info_2_BIGWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 BIGWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
            }
        }

        /// <summary>
        /// Sends "HIT_X_FS_ROUNDS" to _info_2 only; the info_1 and info_0 nodes are addressed
        /// through their own methods.
        /// </summary>
        public void info_2_HIT_X_FS_ROUNDS()
        {
            Log.Info("Sending event info_2 HIT_X_FS_ROUNDS");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
        }

        public void info_2_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 HIT_X_FS_ROUNDS");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
            }
        }

        public void info_2_HIT_X_FS_ROUNDS_ON_MACHINE()
        {
            Log.Info("Sending event info_2 HIT_X_FS_ROUNDS_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
        }

        public void info_2_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 HIT_X_FS_ROUNDS_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
            }
        }

        /// <summary>
        /// The event carries only its name. Any number shown in the entry has to be written to
        /// Info_2valueTxt by the caller, since this call passes none.
        /// </summary>
        public void info_2_PLAY_X_SPINS_IN_MAX_BET()
        {
            Log.Info("Sending event info_2 PLAY_X_SPINS_IN_MAX_BET");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
        }

        public void info_2_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 PLAY_X_SPINS_IN_MAX_BET");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
            }
        }

        public void info_2_MEGAWIN_X_TIMES()
        {
            Log.Info("Sending event info_2 MEGAWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
        }

        public void info_2_MEGAWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 MEGAWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
            }
        }

        /// <summary>
        /// "custom_description" passes no text either; the description itself has to be set on
        /// Info_2taskDescriptionTxt separately, before or after this send.
        /// </summary>
        public void info_2_custom_description()
        {
            Log.Info("Sending event info_2 custom_description");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("custom_description")));
        }

        public void info_2_custom_description_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 custom_description");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("custom_description")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("custom_description"));
            }
        }

        /// <summary>
        /// Sends "WIN_X_RESPINS_ON_MACHINE" to _info_2 through MarshalAsync.
        /// </summary>
        public void info_2_WIN_X_RESPINS_ON_MACHINE()
        {
            Log.Info("Sending event info_2 WIN_X_RESPINS_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
        }

        public void info_2_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 WIN_X_RESPINS_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
            }
        }

        public void info_2_MEGAWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_2 MEGAWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_2_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 MEGAWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
            }
        }

        /// <summary>
        /// Sends "EPICWIN_X_TIMES" to _info_2. Calling several info_2 triggers in a row queues one
        /// event per call; nothing here merges or cancels earlier sends.
        /// </summary>
        public void info_2_EPICWIN_X_TIMES()
        {
            Log.Info("Sending event info_2 EPICWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
        }

        public void info_2_EPICWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 EPICWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
            }
        }

        public void info_2_EPICWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_2 EPICWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_2_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 EPICWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
            }
        }

        /// <summary>
        /// Last of the info_2 group: sends "WIN_X_RESPINS".
        /// </summary>
        public void info_2_WIN_X_RESPINS()
        {
            Log.Info("Sending event info_2 WIN_X_RESPINS");
            ContextMarshaller.MarshalAsync(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
        }

        public void info_2_WIN_X_RESPINS_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_2 WIN_X_RESPINS");
                ContextMarshaller.Marshal(Game, () => _info_2.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
            }
            else
            {
                _info_2.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
            }
        }

        /// <summary>
        /// The info_1 group repeats the info_2 event names one for one, but sends to
        /// _info_1.StateMachine. Filling all three entries therefore takes one call per info node.
        /// </summary>
        public void info_1_BIGWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_1 BIGWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_1_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 BIGWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
            }
        }

        public void info_1_BIGWIN_X_TIMES()
        {
            Log.Info("Sending event info_1 BIGWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
        }

        public void info_1_BIGWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 BIGWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
            }
        }

        /// <summary>
        /// Sends "HIT_X_FS_ROUNDS" to _info_1.
        /// </summary>
        public void info_1_HIT_X_FS_ROUNDS()
        {
            Log.Info("Sending event info_1 HIT_X_FS_ROUNDS");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
        }

        public void info_1_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 HIT_X_FS_ROUNDS");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
            }
        }

        public void info_1_HIT_X_FS_ROUNDS_ON_MACHINE()
        {
            Log.Info("Sending event info_1 HIT_X_FS_ROUNDS_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
        }

        public void info_1_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 HIT_X_FS_ROUNDS_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
            }
        }

        public void info_1_PLAY_X_SPINS_IN_MAX_BET()
        {
            Log.Info("Sending event info_1 PLAY_X_SPINS_IN_MAX_BET");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
        }

        public void info_1_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 PLAY_X_SPINS_IN_MAX_BET");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
            }
        }

        public void info_1_MEGAWIN_X_TIMES()
        {
            Log.Info("Sending event info_1 MEGAWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
        }

        public void info_1_MEGAWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 MEGAWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
            }
        }

        /// <summary>
        /// As with info_2, "custom_description" carries no text; the description goes on
        /// Info_1taskDescriptionTxt.
        /// </summary>
        public void info_1_custom_description()
        {
            Log.Info("Sending event info_1 custom_description");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("custom_description")));
        }

        /// <summary>
        /// With marshal false this sends to _info_1 directly and writes no log line.
        /// </summary>
        public void info_1_custom_description_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 custom_description");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("custom_description")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("custom_description"));
            }
        }

        public void info_1_WIN_X_RESPINS_ON_MACHINE()
        {
            Log.Info("Sending event info_1 WIN_X_RESPINS_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
        }

        public void info_1_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 WIN_X_RESPINS_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
            }
        }

        public void info_1_MEGAWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_1 MEGAWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_1_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 MEGAWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
            }
        }

        public void info_1_EPICWIN_X_TIMES()
        {
            Log.Info("Sending event info_1 EPICWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
        }

        public void info_1_EPICWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 EPICWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
            }
        }

        public void info_1_EPICWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_1 EPICWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_1_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 EPICWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
            }
        }

        /// <summary>
        /// Sends "WIN_X_RESPINS" to _info_1 through MarshalAsync.
        /// </summary>
        public void info_1_WIN_X_RESPINS()
        {
            Log.Info("Sending event info_1 WIN_X_RESPINS");
            ContextMarshaller.MarshalAsync(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
        }

        public void info_1_WIN_X_RESPINS_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_1 WIN_X_RESPINS");
                ContextMarshaller.Marshal(Game, () => _info_1.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
            }
            else
            {
                _info_1.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
            }
        }

        /// <summary>
        /// The info_0 group is the third copy of the same event-name set, aimed at
        /// _info_0.StateMachine.
        /// </summary>
        public void info_0_BIGWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_0 BIGWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_0_BIGWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 BIGWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES_ON_MACHINE"));
            }
        }

        public void info_0_BIGWIN_X_TIMES()
        {
            Log.Info("Sending event info_0 BIGWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
        }

        public void info_0_BIGWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 BIGWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("BIGWIN_X_TIMES"));
            }
        }

        public void info_0_HIT_X_FS_ROUNDS()
        {
            Log.Info("Sending event info_0 HIT_X_FS_ROUNDS");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
        }

        public void info_0_HIT_X_FS_ROUNDS_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 HIT_X_FS_ROUNDS");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS"));
            }
        }

        public void info_0_HIT_X_FS_ROUNDS_ON_MACHINE()
        {
            Log.Info("Sending event info_0 HIT_X_FS_ROUNDS_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
        }

        public void info_0_HIT_X_FS_ROUNDS_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 HIT_X_FS_ROUNDS_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("HIT_X_FS_ROUNDS_ON_MACHINE"));
            }
        }

        /// <summary>
        /// Sends "PLAY_X_SPINS_IN_MAX_BET" to _info_0. The value it refers to is not passed and
        /// belongs in Info_0valueTxt.
        /// </summary>
        public void info_0_PLAY_X_SPINS_IN_MAX_BET()
        {
            Log.Info("Sending event info_0 PLAY_X_SPINS_IN_MAX_BET");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
        }

        public void info_0_PLAY_X_SPINS_IN_MAX_BET_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 PLAY_X_SPINS_IN_MAX_BET");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("PLAY_X_SPINS_IN_MAX_BET"));
            }
        }

        public void info_0_MEGAWIN_X_TIMES()
        {
            Log.Info("Sending event info_0 MEGAWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
        }

        public void info_0_MEGAWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 MEGAWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES"));
            }
        }

        /// <summary>
        /// Sends "custom_description" to _info_0. The text is set separately through
        /// Info_0taskDescriptionTxt.
        /// </summary>
        public void info_0_custom_description()
        {
            Log.Info("Sending event info_0 custom_description");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("custom_description")));
        }

        public void info_0_custom_description_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 custom_description");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("custom_description")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("custom_description"));
            }
        }

        public void info_0_WIN_X_RESPINS_ON_MACHINE()
        {
            Log.Info("Sending event info_0 WIN_X_RESPINS_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
        }

        public void info_0_WIN_X_RESPINS_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 WIN_X_RESPINS_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS_ON_MACHINE"));
            }
        }

        public void info_0_MEGAWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_0 MEGAWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_0_MEGAWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 MEGAWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("MEGAWIN_X_TIMES_ON_MACHINE"));
            }
        }

        public void info_0_EPICWIN_X_TIMES()
        {
            Log.Info("Sending event info_0 EPICWIN_X_TIMES");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
        }

        public void info_0_EPICWIN_X_TIMES_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 EPICWIN_X_TIMES");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES"));
            }
        }

        public void info_0_EPICWIN_X_TIMES_ON_MACHINE()
        {
            Log.Info("Sending event info_0 EPICWIN_X_TIMES_ON_MACHINE");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
        }

        public void info_0_EPICWIN_X_TIMES_ON_MACHINE_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 EPICWIN_X_TIMES_ON_MACHINE");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("EPICWIN_X_TIMES_ON_MACHINE"));
            }
        }

        /// <summary>
        /// Last of the info_0 group: sends "WIN_X_RESPINS" to _info_0.
        /// </summary>
        public void info_0_WIN_X_RESPINS()
        {
            Log.Info("Sending event info_0 WIN_X_RESPINS");
            ContextMarshaller.MarshalAsync(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
        }

        public void info_0_WIN_X_RESPINS_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event info_0 WIN_X_RESPINS");
                ContextMarshaller.Marshal(Game, () => _info_0.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS")));
            }
            else
            {
                _info_0.StateMachine.SendEvent(new ParamEvent<string>("WIN_X_RESPINS"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to _winController. BoosterCount and CoinsWinTxt are not set here;
        /// callers fill them through the properties.
        /// </summary>
        public void winController_one_booster()
        {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }

        public void winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event winController one_booster");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _winController. Like one_booster, it passes no data.
        /// </summary>
        public void winController_regular()
        {
            Log.Info("Sending event winController regular");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event winController regular");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Raised from OnCloseBtnClicked, which is subscribed to _closeBtn.Clicked. Its handlers
        /// run synchronously inside the button's Clicked dispatch, on the thread that raises
        /// Clicked.
        /// </summary>
        public event System.Action CloseBtnClicked;

        /// <summary>
        /// Protected virtual, and InitializeComponent subscribes it as a method group, so the
        /// button calls the most derived override. An override that does not call base skips both
        /// the log line and the CloseBtnClicked raise.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // With no subscribers, a click is only logged.
            if(CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Raised from OnnextClicked whenever _next reports Clicked, from construction until
        /// Dispose.
        /// </summary>
        public event System.Action nextClicked;

        /// <summary>
        /// Same pattern as OnCloseBtnClicked: it logs, then invokes nextClicked when any handler is
        /// attached. Overriding it without calling base silences the event.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            if(nextClicked != null)
            {
                nextClicked();
            }
        }

        /// <summary>
        /// Raised from OnbackClicked for each _back click.
        /// </summary>
        public event System.Action backClicked;

        /// <summary>
        /// Logs "backClicked" and then invokes backClicked if any handler is attached.
        /// </summary>
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if(backClicked != null)
            {
                backClicked();
            }
        }


        /// <summary>
        /// Removes exactly the method groups added in InitializeComponent, so after disposal the
        /// buttons no longer call back into this popup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks let Dispose run even for a button field that was never assigned.
            if(_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_next != null)
                _next.Clicked -= OnnextClicked;
            if(_back != null)
                _back.Clicked -= OnbackClicked;
            // Base disposal runs only after all three Clicked handlers have been detached.
            base.Dispose(disposing);
        }

    }
}
