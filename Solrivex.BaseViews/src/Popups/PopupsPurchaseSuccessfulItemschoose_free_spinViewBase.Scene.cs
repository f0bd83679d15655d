/*
 * Wraps a scene node as a view, binds a name node and a count text node inside it, and drives the
 * name node's state machine with two string events, freeRespin and default. Each event has an
 * async form that logs and hands the send to ContextMarshaller.MarshalAsync. It also has a _Sync
 * form that by default goes through ContextMarshaller.Marshal. Both forms need the constructor to
 * have resolved _name first.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
using Pulse;


namespace Solrivex.BaseViews.Popups
{
    public class PopupsPurchaseSuccessfulItemschoose_free_spinViewBase : Node
    {
        protected Node _root;
        protected Node _name;
        protected BitmapTextNode _count;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Name
        {
            get { return _name; }
        }
        public BitmapTextNode Count
        {
            get { return _count; }
        }
        public PopupsPurchaseSuccessfulItemschoose_free_spinViewBase(Node root)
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
        /// <summary>
        /// count is searched under _name rather than under _root, so it must sit inside the name
        /// subtree. _name has to be resolved first, or the second lookup would have no start node.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _name = _root.BfSearch< Node>("name");
             if(_name == null) throw new ViewVerificationException("Can not find field _name");
            _count = _name.BfSearch< BitmapTextNode>("count");
             if(_count == null) throw new ViewVerificationException("Can not find field _count");
        }
        public void name_freeRespin()
        {
            Log.Info("Sending event name freeRespin");
            ContextMarshaller.MarshalAsync(Game, delegate
            {
                _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
            });
        }
        /// <summary>
        /// Passing marshal as false skips both the log line and ContextMarshaller and sends the
        /// event directly on the calling thread. The default of true marshals through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void name_freeRespin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event name freeRespin");
                ContextMarshaller.Marshal(Game, delegate
                {
                    _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
                });
            }
            else
            {
                _name.StateMachine.SendEvent(new ParamEvent<string>("freeRespin"));
            }
        }
        /// <summary>
        /// Same pattern as name_freeRespin, with the event string default in place of freeRespin.
        /// </summary>
        public void name_default()
        {
            Log.Info("Sending event name default");
            ContextMarshaller.MarshalAsync(Game, delegate
            {
                _name.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }
        public void name_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event name default");
                ContextMarshaller.Marshal(Game, delegate
                {
                    _name.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });
            }
            else
            {
                _name.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #region Logger
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPurchaseSuccessfulItemschoose_free_spinViewBase");
        #endregion
    }
}
