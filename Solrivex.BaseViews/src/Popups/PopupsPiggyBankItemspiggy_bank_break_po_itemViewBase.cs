/*
 * Wraps a root node and binds one inner node, textItemStates, whose state machine the public
 * methods drive. The constructor copies the root's bounds, adds it as a child, then looks up
 * textItemStates. A missing node makes construction throw. Each event has two forms: one hands the
 * send to ContextMarshaller.MarshalAsync, and a _Sync form uses ContextMarshaller.Marshal, or
 * sends in the caller when marshal is false.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankItemspiggy_bank_break_po_itemViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankItemspiggy_bank_break_po_itemViewBase", null);

        protected Node _root;
        protected Node _textItemStates;
        
        public Node SceneRoot
        { 
            get { return _root; }
        }
        
        public Node TextItemStates
        { 
            get { return _textItemStates; }
        }
        
        public PopupsPiggyBankItemspiggy_bank_break_po_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
            _textItemStates = _root.BfSearch<Node>("textItemStates");
            if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
        }
        
        /// <summary>
        /// Logs first, then queues the send through MarshalAsync with Game. Each call builds a new
        /// ParamEvent carrying "text_off".
        /// </summary>
        public void textItemStates_text_off()
        {
            Log.Info("Sending event textItemStates text_off");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
        }
        
        /// <summary>
        /// With the default marshal true, this logs and goes through Marshal. With false it sends
        /// straight from the caller and writes no log line.
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event textItemStates text_off");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
        }
        
        /// <summary>
        /// Same shape as textItemStates_text_off, but the event name is "main_text_on".
        /// </summary>
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
        }
        
        /// <summary>
        /// The false branch skips both logging and ContextMarshaller.
        /// </summary>
        public void textItemStates_main_text_on_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event textItemStates main_text_on");
                ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
        }
    }
}
