/*
 * Wraps a loaded scene subtree as a popup view: the constructor adopts the root node, looks up
 * every named child by breadth-first search and stores it in a field exposed through a read-only
 * property. A missing node aborts construction with a ViewVerificationException. Clicks on the two
 * numbered buttons and the close button flow through overridable handlers into public C# events.
 * The remaining public methods send fixed string events to the state machines of the text group,
 * the button group or a single button, each in a queued form, a marshalled form or a direct form.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsDynamicQuestionViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance; lifecycle steps log at Trace level and
        /// state events and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsDynamicQuestionViewBase");
        
        // Fields for View's Scene
        protected Node _root;
        /// <summary>
        /// Every scene field is assigned only in InitializeComponent, so once the constructor
        /// returns all of them are non-null.
        /// </summary>
        protected BitmapTextNode _titleText;
        /// <summary>
        /// Line1_text to Line3_text are searched beneath this node rather than the root, and the
        /// textCount events are sent to its state machine.
        /// </summary>
        protected Node _textStates;
        protected BitmapTextNode _line3_text;
        protected BitmapTextNode _line2_text;
        protected BitmapTextNode _line1_text;
        /// <summary>
        /// Parent of both numbered buttons; the buttons_1 and buttons_2 events go to this node's
        /// state machine, not to the buttons themselves.
        /// </summary>
        protected Node _buttonsStates;
        protected ButtonNode _button_1;
        /// <summary>
        /// Searched beneath _button_1, and _button_0BtnName beneath _button_0, so both buttons can
        /// contain a child with the same name "BtnName" and each field still gets its own button's
        /// label.
        /// </summary>
        protected BitmapTextNode _button_1BtnName;
        protected ButtonNode _button_0;
        protected BitmapTextNode _button_0BtnName;
        protected ButtonNode _closeBtn;
        
        // Exposed properties of Scene
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// The properties have no setters, so callers can reach the nodes but cannot swap them for
        /// others.
        /// </summary>
        public BitmapTextNode TitleText { get { return _titleText; } }
        public Node TextStates { get { return _textStates; } }
        public BitmapTextNode Line3_text { get { return _line3_text; } }
        public BitmapTextNode Line2_text { get { return _line2_text; } }
        public BitmapTextNode Line1_text { get { return _line1_text; } }
        public Node ButtonsStates { get { return _buttonsStates; } }
        public ButtonNode Button_1 { get { return _button_1; } }
        public BitmapTextNode Button_1BtnName { get { return _button_1BtnName; } }
        public ButtonNode Button_0 { get { return _button_0; } }
        public BitmapTextNode Button_0BtnName { get { return _button_0BtnName; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        
        //Exposed events of Scene
        public event Action Button_1Clicked;
        public event Action Button_0Clicked;
        public event Action CloseBtnClicked;
        
        /// <summary>
        /// The base node takes Game and ContentManager from the given root. The bounding rect is
        /// copied before the root is attached. InitializeComponent runs last, so a missing node
        /// throws out of the constructor after the root has already become a child.
        /// </summary>
        public PopupsPopupsDynamicQuestionViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Initializing with scene's root

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Only logs and defers to the base; a subclass that overrides this should still call base.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }
        
        /// <summary>
        /// Only logs and defers to the base, like OnInitialize.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Initialize all fields with corresponding child of scene's root.
        /// It also subscribes to all events of all view's child nodes.
        /// </summary>
        /// <param name="root">Base view scene root.</param>
        private void InitializeComponent(Node root)
        {
            // Initialize all view fields and scene shortcuts with corresponding nodes
            
            _root = root;
            _titleText = _root.BfSearch<BitmapTextNode>("TitleText");
            if (_titleText == null) throw new ViewVerificationException("Can not find field _titleText");
            _textStates = _root.BfSearch<Node>("textStates");
            if (_textStates == null) throw new ViewVerificationException("Can not find field _textStates");
            _line3_text = _textStates.BfSearch<BitmapTextNode>("Line3_text");
            if (_line3_text == null) throw new ViewVerificationException("Can not find field _line3_text");
            _line2_text = _textStates.BfSearch<BitmapTextNode>("Line2_text");
            if (_line2_text == null) throw new ViewVerificationException("Can not find field _line2_text");
            _line1_text = _textStates.BfSearch<BitmapTextNode>("Line1_text");
            if (_line1_text == null) throw new ViewVerificationException("Can not find field _line1_text");
            _buttonsStates = _root.BfSearch<Node>("ButtonsStates");
            if (_buttonsStates == null) throw new ViewVerificationException("Can not find field _buttonsStates");
            _button_1 = _buttonsStates.BfSearch<ButtonNode>("Button_1");
            if (_button_1 == null) throw new ViewVerificationException("Can not find field _button_1");
            _button_1BtnName = _button_1.BfSearch<BitmapTextNode>("BtnName");
            if (_button_1BtnName == null) throw new ViewVerificationException("Can not find field _button_1BtnName");
            _button_0 = _buttonsStates.BfSearch<ButtonNode>("Button_0");
            if (_button_0 == null) throw new ViewVerificationException("Can not find field _button_0");
            _button_0BtnName = _button_0.BfSearch<BitmapTextNode>("BtnName");
            if (_button_0BtnName == null) throw new ViewVerificationException("Can not find field _button_0BtnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            // Initialize events
            
            _button_1.Clicked += OnButton_1Clicked;
            _button_0.Clicked += OnButton_0Clicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        
        /// <summary>
        /// Logs, then passes a lambda to ContextMarshaller.MarshalAsync with the Game. The lambda
        /// reads _textStates and builds a new ParamEvent when it runs, not when this method is
        /// called.
        /// </summary>
        public void textStates_textCount_2()
        {
            Log.Info("Sending event textStates textCount_2");
            
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_2")));
        }
        
        /// <summary>
        /// marshal defaults to true. The true path logs and goes through ContextMarshaller.Marshal.
        /// The false path calls the state machine directly on the caller's thread and does not log.
        /// </summary>
        public void textStates_textCount_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textStates textCount_2");
                
                ContextMarshaller.Marshal(Game, () => { _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_2")); });
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_2"));
            }
        }
        
        /// <summary>
        /// Same pattern as textStates_textCount_2, with the name "textCount_3". The name has to
        /// match an event in the scene's state machine for the send to have any effect there.
        /// </summary>
        public void textStates_textCount_3()
        {
            Log.Info("Sending event textStates textCount_3");
            
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_3")));
        }
        
        /// <summary>
        /// Same three-way choice as textStates_textCount_2_Sync: passing false sends "textCount_3"
        /// at once and leaves no log line.
        /// </summary>
        public void textStates_textCount_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textStates textCount_3");
                
                ContextMarshaller.Marshal(Game, () => { _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_3")); });
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_3"));
            }
        }
        
        /// <summary>
        /// Queued send of "textCount_1" to the text group's state machine, built the same way as
        /// the other textCount senders.
        /// </summary>
        public void textStates_textCount_1()
        {
            Log.Info("Sending event textStates textCount_1");
            
            ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_1")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "textCount_1"; only the marshalled path is logged.
        /// </summary>
        public void textStates_textCount_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event textStates textCount_1");
                
                ContextMarshaller.Marshal(Game, () => { _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_1")); });
            }
            else
            {
                _textStates.StateMachine.SendEvent(new ParamEvent<string>("textCount_1"));
            }
        }
        
        /// <summary>
        /// Sends "buttons_2" to the button group's state machine through MarshalAsync, using the
        /// same pattern as the textStates senders.
        /// </summary>
        public void ButtonsStates_buttons_2()
        {
            Log.Info("Sending event ButtonsStates buttons_2");
            
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("buttons_2")));
        }
        
        /// <summary>
        /// With marshal true the send is logged and passed to Marshal; with marshal false it is
        /// made directly and not logged.
        /// </summary>
        public void ButtonsStates_buttons_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ButtonsStates buttons_2");
                
                ContextMarshaller.Marshal(Game, () => { _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("buttons_2")); });
            }
            else
            {
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("buttons_2"));
            }
        }
        
        /// <summary>
        /// Queued send of "buttons_1" to ButtonsStates.
        /// </summary>
        public void ButtonsStates_buttons_1()
        {
            Log.Info("Sending event ButtonsStates buttons_1");
            
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("buttons_1")));
        }
        
        /// <summary>
        /// Marshalled or direct counterpart of ButtonsStates_buttons_1.
        /// </summary>
        public void ButtonsStates_buttons_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ButtonsStates buttons_1");
                
                ContextMarshaller.Marshal(Game, () => { _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("buttons_1")); });
            }
            else
            {
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("buttons_1"));
            }
        }

        
        /// <summary>
        /// The click_sound events go to Button_1's own state machine, not to ButtonsStates, so they
        /// affect only this button.
        /// </summary>
        public void Button_1_click_sound_play()
        {
            Log.Info("Sending event Button_1 click_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () => _button_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Direct or marshalled counterpart of Button_1_click_sound_play; the direct path skips
        /// logging.
        /// </summary>
        public void Button_1_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Button_1 click_sound_play");
                
                ContextMarshaller.Marshal(Game, () => { _button_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _button_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends "click_sound_default" to Button_1's own state machine through MarshalAsync.
        /// </summary>
        public void Button_1_click_sound_default()
        {
            Log.Info("Sending event Button_1 click_sound_default");
            
            ContextMarshaller.MarshalAsync(Game, () => _button_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to Button_1.
        /// </summary>
        public void Button_1_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Button_1 click_sound_default");
                
                ContextMarshaller.Marshal(Game, () => { _button_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _button_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        
        /// <summary>
        /// Mirrors Button_1_click_sound_play but targets _button_0's state machine.
        /// </summary>
        public void Button_0_click_sound_play()
        {
            Log.Info("Sending event Button_0 click_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () => _button_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "click_sound_play" to Button_0.
        /// </summary>
        public void Button_0_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Button_0 click_sound_play");
                
                ContextMarshaller.Marshal(Game, () => { _button_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _button_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends "click_sound_default" to Button_0's own state machine through MarshalAsync.
        /// </summary>
        public void Button_0_click_sound_default()
        {
            Log.Info("Sending event Button_0 click_sound_default");
            
            ContextMarshaller.MarshalAsync(Game, () => _button_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to Button_0.
        /// </summary>
        public void Button_0_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Button_0 click_sound_default");
                
                ContextMarshaller.Marshal(Game, () => { _button_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _button_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        
        /// <summary>
        /// Sends "hide" to the close button's own state machine, leaving the rest of the popup's
        /// state machines alone.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "hide" to CloseBtn; only the marshalled path is logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends "up" to the close button's own state machine through MarshalAsync.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "up" to CloseBtn.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Close-button counterpart of the numbered buttons' click_sound_play senders.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "click_sound_play" to CloseBtn.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends "click_sound_default" to CloseBtn through MarshalAsync.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Marshalled or direct send of "click_sound_default" to CloseBtn.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        
        /// <summary>
        /// Subscribed to _button_1.Clicked in InitializeComponent. An override that does not call
        /// base stops Button_1Clicked from being raised.
        /// </summary>
        protected virtual void OnButton_1Clicked()
        {
            Log.Info("Button_1Clicked");
            
            // The null check covers the case of no subscribers, where invoking the event field
            // would throw.
            if (Button_1Clicked != null)
            {
                Button_1Clicked();
            }
        }
        
        /// <summary>
        /// Handler for _button_0.Clicked; forwards to Button_0Clicked under the same rules as
        /// OnButton_1Clicked.
        /// </summary>
        protected virtual void OnButton_0Clicked()
        {
            Log.Info("Button_0Clicked");
            
            if (Button_0Clicked != null)
            {
                Button_0Clicked();
            }
        }
        
        /// <summary>
        /// Handler for _closeBtn.Clicked; raises CloseBtnClicked. Nothing here hides or removes the
        /// popup, so that is left to subscribers or subclasses.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Detaches the three click handlers before base disposal, so the button nodes no longer
        /// hold delegates that point back at this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // The null checks let Dispose run even when a button field was never assigned.
            if (_button_1 != null) _button_1.Clicked -= OnButton_1Clicked;
            if (_button_0 != null) _button_0.Clicked -= OnButton_0Clicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            
            base.Dispose(disposing);
        }

    }
}
