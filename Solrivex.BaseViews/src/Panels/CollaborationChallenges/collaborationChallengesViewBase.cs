using System;
using Pulse;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;
#if WINDOWS || MACOSX
using System.Windows.Forms;
#endif

namespace Solrivex.BaseViews.Panels.CollaborationChallenges
{
    public class collaborationChallengesViewBase : Node
    {
	    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<collaborationChallengesViewBase>();

		public collaborationChallengesViewBase(Node root) : base(
                root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

		/// <summary>
		/// Called each time the view is initialized / shown.
		/// Place functionality here to bind to base view, etc.
		/// </summary>
		protected override void OnInitialize()
		{
		    Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Called each time the view is deinitialized / hidden.
		/// Place functionality here to unbind to base view, etc.
		/// </summary>
		protected override void OnDeinitialize()
		{
		    Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		// prevent race condition where:
		// - a senior nodes deinit event (i.e. unbind the event), kicks in before
		// - some subscribers (i.e. others nodes on bind) to the event has completed
		// therefore by not deregistering the event handler until we are disposing,
		// ensure all event handlers get a chance to complete
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_solrivexChallengeBtn != null)
			{
				_solrivexChallengeBtn.Clicked -= OnSolrivexChallengeBtnClicked;
			}

			if (_solrivexChallengeSlideBtn != null)
			{
				_solrivexChallengeSlideBtn.Clicked -= OnSolrivexChallengeSlideBtnClicked;
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent(Node root)
        {
            _root = root;

			_sounds = _root.BfSearch<Node>("Sounds");
			if(_sounds == null)
			    throw new ViewVerificationException("Can not find field _sounds");

			_solrivexChallengeStates = _root.BfSearch<Node>("SolrivexChallengeStates");
			if(_solrivexChallengeStates == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengeStates");

			_solrivexChallengeTipAnim = _root.BfSearch<Node>("SolrivexChallengeTipAnim");
			if(_solrivexChallengeTipAnim == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengeTipAnim");

			_solrivexChallengeTipStates = _root.BfSearch<Node>("SolrivexChallengeTipStates");
			if(_solrivexChallengeTipStates == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengeTipStates");

			_solrivexChallengeBtn = _root.BfSearch<ButtonNode>("SolrivexChallengeBtn");
			if(_solrivexChallengeBtn == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengeBtn");

			_solrivexChallengeSlideBtn = _root.BfSearch<ButtonNode>("SolrivexChallengeSlideBtn");
			if(_solrivexChallengeSlideBtn == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengeSlideBtn");

			_solrivexChallengeTimerText = _root.BfSearch<BitmapTextNode>("SolrivexChallengeTimerText");
			if(_solrivexChallengeTimerText == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengeTimerText");

			_solrivexChallengePercentText = _root.BfSearch<BitmapTextNode>("SolrivexChallengePercentText");
			if(_solrivexChallengePercentText == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengePercentText");

			_solrivexChallengeProgress = _root.BfSearch<ProgressBarNode>("SolrivexChallengeProgress");
			if(_solrivexChallengeProgress == null)
			    throw new ViewVerificationException("Can not find field _solrivexChallengeProgress");

			_winAnim = _root.BfSearch<Node>("WinAnim");
			if(_winAnim == null)
			    throw new ViewVerificationException("Can not find field _winAnim");

			_winAnim2 = _root.BfSearch<Node>("WinAnim2");
			if(_winAnim2 == null)
			    throw new ViewVerificationException("Can not find field _winAnim2");

			_solrivexChallengeBtn.Clicked += OnSolrivexChallengeBtnClicked;
			_solrivexChallengeSlideBtn.Clicked += OnSolrivexChallengeSlideBtnClicked;
        }

		public void Sounds_progress_sound()
		{
		    Log.Info("Sending event Sounds progress_sound");

			ContextMarshaller.MarshalAsync(Game, () => {_sounds.StateMachine.SendEvent(new ParamEvent<string>("progress_sound"));});
		}

		public void Sounds_no_progress_sound()
		{
		    Log.Info("Sending event Sounds no_progress_sound");

			ContextMarshaller.MarshalAsync(Game, () => {_sounds.StateMachine.SendEvent(new ParamEvent<string>("no_progress_sound"));});
		}

		public void SolrivexChallengeStates_solrivex_challenge_hide_anim_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_anim_dis");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim_dis"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim_dis"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_show_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_dis");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_dis"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_dis"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_show_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_anim");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_anim");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_anim"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_hide_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_hide_dis");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_dis"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_hide_dis"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_empty");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_empty"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_empty"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_show_anim_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show_anim_dis");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim_dis"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show_anim_dis"));
			}
		}

		public void SolrivexChallengeStates_solrivex_challenge_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeStates solrivex_challenge_show");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show"));});
			}
			else
			{
				_solrivexChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("solrivex_challenge_show"));
			}
		}

		public void SolrivexChallengeTipAnim_tip_hide_anim()
		{
		    Log.Info("Sending event SolrivexChallengeTipAnim tip_hide_anim");

			ContextMarshaller.MarshalAsync(Game, () => {_solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_hide_anim"));});
		}

		public void SolrivexChallengeTipAnim_tip_show_anim()
		{
		    Log.Info("Sending event SolrivexChallengeTipAnim tip_show_anim");

			ContextMarshaller.MarshalAsync(Game, () => {_solrivexChallengeTipAnim.StateMachine.SendEvent(new ParamEvent<string>("tip_show_anim"));});
		}

		public void SolrivexChallengeTipStates_tip_75_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeTipStates tip_75");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_75"));});
			}
			else
			{
				_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_75"));
			}
		}

		public void SolrivexChallengeTipStates_tip_99_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeTipStates tip_99");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_99"));});
			}
			else
			{
				_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_99"));
			}
		}

		public void SolrivexChallengeTipStates_tip_90_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeTipStates tip_90");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_90"));});
			}
			else
			{
				_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_90"));
			}
		}

		public void SolrivexChallengeTipStates_tip_50_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event SolrivexChallengeTipStates tip_50");

				ContextMarshaller.Marshal(Game, () => {_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_50"));});
			}
			else
			{
				_solrivexChallengeTipStates.StateMachine.SendEvent(new ParamEvent<string>("tip_50"));
			}
		}

		public void WinAnim_winAnim_show_short_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event WinAnim winAnim_show_short");

				ContextMarshaller.Marshal(Game, () => {_winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short"));});
			}
			else
			{
				_winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short"));
			}
		}

		public void WinAnim_winAnim_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event WinAnim winAnim_hide");

				ContextMarshaller.Marshal(Game, () => {_winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide"));});
			}
			else
			{
				_winAnim.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide"));
			}
		}

		public void WinAnim2_winAnim_show_short_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event WinAnim2 winAnim_show_short");

				ContextMarshaller.Marshal(Game, () => {_winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short"));});
			}
			else
			{
				_winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_show_short"));
			}
		}

		public void WinAnim2_winAnim_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    Log.Info("Sending event WinAnim2 winAnim_hide");

				ContextMarshaller.Marshal(Game, () => {_winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide"));});
			}
			else
			{
				_winAnim2.StateMachine.SendEvent(new ParamEvent<string>("winAnim_hide"));
			}
		}

        public Node SolrivexChallengeStates
        {
            get { return _solrivexChallengeStates; }
        }

        public BitmapTextNode SolrivexChallengeTimerText
        {
            get { return _solrivexChallengeTimerText; }
        }

        public BitmapTextNode SolrivexChallengePercentText
        {
            get { return _solrivexChallengePercentText; }
        }

        public ProgressBarNode SolrivexChallengeProgress
        {
            get { return _solrivexChallengeProgress; }
        }

        private Action SolrivexChallengeBtnClicked;

        public event Action SolrivexChallengeSlideBtnClicked;

        protected virtual void OnSolrivexChallengeBtnClicked()
        {
            Log.Info("SolrivexChallengeBtnClicked");

            if (SolrivexChallengeBtnClicked != null)
            {
                SolrivexChallengeBtnClicked();
            }
        }
        protected virtual void OnSolrivexChallengeSlideBtnClicked()
        {
            Log.Info("SolrivexChallengeSlideBtnClicked");

            if (SolrivexChallengeSlideBtnClicked != null)
            {
                SolrivexChallengeSlideBtnClicked();
            }
        }

        protected Node _root;

		protected Node _sounds;

		protected Node _solrivexChallengeStates;

		protected Node _solrivexChallengeTipAnim;

		protected Node _solrivexChallengeTipStates;

		protected ButtonNode _solrivexChallengeBtn;

		protected ButtonNode _solrivexChallengeSlideBtn;

		protected BitmapTextNode _solrivexChallengeTimerText;

		protected BitmapTextNode _solrivexChallengePercentText;

		protected ProgressBarNode _solrivexChallengeProgress;

		protected Node _winAnim;

		protected Node _winAnim2;

	}
}
