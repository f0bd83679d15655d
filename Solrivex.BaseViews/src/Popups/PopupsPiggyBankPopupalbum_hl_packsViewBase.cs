/*
 * Wraps a root node and binds three inner nodes under it: the text node packsCount and the
 * state-machine holders forceWild and rank. The constructor copies the root's bounds, adds it as a
 * child, then looks up the three nodes in order, throwing on the first one missing. Public methods
 * come in pairs per event. The plain form queues the send with ContextMarshaller.MarshalAsync. The
 * _Sync form uses ContextMarshaller.Marshal, or sends directly when marshal is false. forceWild
 * takes "true" and "false", and rank takes "1" to "5" and "pack_1" to "pack_5".
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupalbum_hl_packsViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupalbum_hl_packsViewBase", null);

        protected Node _root;
        /// <summary>
        /// A BitmapTextNode rather than a plain Node. No method here changes it, so callers reach
        /// it through PacksCount.
        /// </summary>
        protected BitmapTextNode _packsCount;
        protected Node _forceWild;
        protected Node _rank;
        
        public Node SceneRoot
        { 
            get { return _root; }
        }
        
        public BitmapTextNode PacksCount
        { 
            get { return _packsCount; }
        }
        
        public Node ForceWild
        { 
            get { return _forceWild; }
        }
        
        public Node Rank
        { 
            get { return _rank; }
        }
        
        public PopupsPiggyBankPopupalbum_hl_packsViewBase(Node root)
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
        /// Lookups run packsCount, forceWild, rank. If one is missing, ViewVerificationException is
        /// thrown and the later fields stay null. The root has already been added as a child by
        /// then.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _packsCount = _root.BfSearch<BitmapTextNode>("packsCount");
            if (_packsCount == null) throw new ViewVerificationException("Can not find field _packsCount");
            _forceWild = _root.BfSearch<Node>("forceWild");
            if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");
            _rank = _root.BfSearch<Node>("rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");
        }
        
        /// <summary>
        /// Logs, then queues a new ParamEvent with "true" to the forceWild state machine through
        /// MarshalAsync with Game.
        /// </summary>
        public void forceWild_true()
        {
            Log.Info("Sending event forceWild true");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
        }
        
        /// <summary>
        /// marshal true logs and uses Marshal instead of MarshalAsync. marshal false sends in the
        /// caller with no log and no ContextMarshaller.
        /// </summary>
        public void forceWild_true_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event forceWild true");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
			}
			else
			{
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
			}
        }
        
        /// <summary>
        /// Same as forceWild_true with the event "false".
        /// </summary>
        public void forceWild_false()
        {
            Log.Info("Sending event forceWild false");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
        }
        
        /// <summary>
        /// The false branch again bypasses logging and marshalling.
        /// </summary>
        public void forceWild_false_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event forceWild false");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
			}
			else
			{
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
			}
        }
        
        /// <summary>
        /// rank events are plain strings. This one sends "3", and its siblings differ only in that
        /// string.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }
        
        /// <summary>
        /// Direct send when marshal is false, otherwise logged and passed to Marshal.
        /// </summary>
        public void rank_3_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank 3");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
			}
        }
        
        /// <summary>
        /// Sends "2" to the rank state machine asynchronously.
        /// </summary>
        public void rank_2()
        {
            Log.Info("Sending event rank 2");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }
        
        /// <summary>
        /// Sync form for "2", with the same marshal switch.
        /// </summary>
        public void rank_2_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank 2");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
			}
        }
        
        /// <summary>
        /// Sends "5" to rank through MarshalAsync.
        /// </summary>
        public void rank_5()
        {
            Log.Info("Sending event rank 5");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }
        
        /// <summary>
        /// Sync form for "5".
        /// </summary>
        public void rank_5_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank 5");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
			}
        }
        
        /// <summary>
        /// Sends "4" to rank through MarshalAsync.
        /// </summary>
        public void rank_4()
        {
            Log.Info("Sending event rank 4");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }
        
        /// <summary>
        /// Sync form for "4".
        /// </summary>
        public void rank_4_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank 4");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
			}
        }
        
        /// <summary>
        /// Sends "1" to rank through MarshalAsync.
        /// </summary>
        public void rank_1()
        {
            Log.Info("Sending event rank 1");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
        
        /// <summary>
        /// Sync form for "1". Passing false skips the log.
        /// </summary>
        public void rank_1_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank 1");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
			}
        }
        
        /// <summary>
        /// The pack_ events go to the same _rank state machine as the numeric ones, so both sets
        /// drive one node. This sends "pack_4".
        /// </summary>
        public void rank_pack_4()
        {
            Log.Info("Sending event rank pack_4");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
        }
        
        /// <summary>
        /// Sync form for "pack_4".
        /// </summary>
        public void rank_pack_4_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank pack_4");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
			}
        }
        
        /// <summary>
        /// Sends "pack_5" to rank asynchronously.
        /// </summary>
        public void rank_pack_5()
        {
            Log.Info("Sending event rank pack_5");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
        }
        
        /// <summary>
        /// Sync form for "pack_5".
        /// </summary>
        public void rank_pack_5_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank pack_5");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_5")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_5"));
			}
        }
        
        /// <summary>
        /// Sends "pack_2" to rank asynchronously.
        /// </summary>
        public void rank_pack_2()
        {
            Log.Info("Sending event rank pack_2");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
        }
        
        /// <summary>
        /// Sync form for "pack_2".
        /// </summary>
        public void rank_pack_2_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank pack_2");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
			}
        }
        
        /// <summary>
        /// Sends "pack_3" to rank asynchronously.
        /// </summary>
        public void rank_pack_3()
        {
            Log.Info("Sending event rank pack_3");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
        }
        
        /// <summary>
        /// Sync form for "pack_3".
        /// </summary>
        public void rank_pack_3_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank pack_3");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
			}
        }
        
        /// <summary>
        /// Sends "pack_1" to rank asynchronously.
        /// </summary>
        public void rank_pack_1()
        {
            Log.Info("Sending event rank pack_1");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
        }
        
        /// <summary>
        /// Sync form for "pack_1". With marshal false it sends from the caller with no log.
        /// </summary>
        public void rank_pack_1_Sync(bool marshal = true)
        {
			if (marshal)
			{
				Log.Info("Sending event rank pack_1");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
			}
			else
			{
                _rank.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
			}
        }
    }
}
