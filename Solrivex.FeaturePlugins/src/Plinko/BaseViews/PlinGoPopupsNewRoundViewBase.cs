/*
 * Wraps a scene whose "Modes" node holds a prizeTxt BitmapTextNode and close and ok ButtonNodes,
 * exposing them as properties and raising closeBtnClicked and okBtnClicked on clicks. Construction
 * adds the scene as a child, then looks each node up by name and throws ViewVerificationException
 * on the first one missing. The sound methods send "sound_play" or "sound_stop" to a button's
 * state machine, marshalled with Game unless the _Sync variant is called with marshal false. No
 * method here writes to prizeTxt; it is only found and exposed through PrizeTxt.
 */
using System;
using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public class PlinGoPopupsNewRoundViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PlinGoPopupsNewRoundViewBase>();

        /// <summary>
        /// prizeTxt is looked up before the buttons, so a scene missing both prizeTxt and a button
        /// reports prizeTxt. All three are searched under _modes, not under the root, and handlers
        /// attach only after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        // Methods 

        public void closeBtn_sound_play()
        {
            Log.Info(@"Sending event closeBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
        }

        /// <summary>
        /// Passing false skips both ContextMarshaller and the log line and calls SendEvent at once
        /// on the caller's thread.
        /// </summary>
        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event closeBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play"));
            }
        }

        public void closeBtn_sound_stop()
        {
            Log.Info(@"Sending event closeBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event closeBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop"));
            }
        }

        public void okBtn_sound_play()
        {
            Log.Info(@"Sending event okBtn sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event okBtn sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_play"));
            }
        }

        public void okBtn_sound_stop()
        {
            Log.Info(@"Sending event okBtn sound_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info(@"Sending event okBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("sound_stop"));
            }
        }

        // Events
        
		public event System.Action closeBtnClicked;

		public event System.Action okBtnClicked;

        // Event call backs

        protected virtual void OncloseBtnClicked()
        {
            Log.Info(@"closeBtnClicked");
			// Logs every click, then raises closeBtnClicked only if it has subscribers; an
			// override that skips base suppresses the event.
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info(@"okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
        }








		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Modes
		{
			get { return _modes; }
		}

		/// <summary>
		/// Set only if found during construction, and the constructor throws otherwise, so a
		/// constructed view returns non-null here unless a subclass reassigns the protected field.
		/// </summary>
		public BitmapTextNode PrizeTxt
		{
			get { return _prizeTxt; }
		}

		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}

		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}

		protected Node _root;
		protected Node _modes;
		protected BitmapTextNode _prizeTxt;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;

		/// <summary>
		/// AddChild runs before InitializeComponent, so the scene is already this node's child when
		/// a lookup fails.
		/// </summary>
		public PlinGoPopupsNewRoundViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Detaches both click handlers before base disposal; null fields are skipped.
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
