/*
 * Wraps a loaded scene as a popup view. The constructor adopts the root, and InitializeComponent
 * caches eleven named nodes, throwing ViewVerificationException for any that is missing. Three
 * text nodes are searched for from WinStates rather than the root, so WinStates must be found
 * first. Clicks on the button and the check box pass through protected virtual handlers that log
 * and forward them, and Dispose detaches them. Three methods send string events to state machines:
 * two to the root through MarshalAsync, and one to WinStates that can be marshalled or sent
 * directly.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews.Popups
{

    public class CongratulationsPopupViewBase : Node
    {
        
        #region Logger
        /// <summary>
        /// Static logger named after the class, shared by all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CongratulationsPopupViewBase");
        #endregion
        
        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;
		
        /// <summary>
        /// _usdRateText node - cached value.
        /// </summary>
        protected BitmapTextNode _usdRateText;
		
        /// <summary>
        /// _greatBtn node - cached value.
        /// </summary>
        protected ButtonNode _greatBtn;
		
        /// <summary>
        /// _contest node - cached value.
        /// </summary>
        protected BitmapTextNode _contest;
		
        /// <summary>
        /// _teamName node - cached value.
        /// </summary>
        protected TtfTextNode _teamName;
		
        /// <summary>
        /// _prizePack node - cached value.
        /// </summary>
        protected BitmapTextNode _prizePack;
		
        /// <summary>
        /// _winStates node - cached value.
        /// </summary>
        protected Node _winStates;
		
        /// <summary>
        /// _tierBonusText node - cached value.
        /// </summary>
        protected BitmapTextNode _tierBonusText;
		
        /// <summary>
        /// _coinsWinText node - cached value.
        /// </summary>
        protected BitmapTextNode _coinsWinText;
		
        /// <summary>
        /// _usdWinText node - cached value.
        /// </summary>
        protected BitmapTextNode _usdWinText;
		
        /// <summary>
        /// _rank node - cached value.
        /// </summary>
        protected BitmapTextNode _rank;
		
        /// <summary>
        /// _shareChb node - cached value.
        /// </summary>
        protected CheckBoxNode _shareChb;
		
        /// <summary>
        /// Occurs when greatBtn clicked.
        /// </summary>
        public event Action greatBtnClicked;
        /// <summary>
        /// Invoked when ShareChb clicked.
        /// </summary>
        private Action ShareChbClicked;
		
        public CongratulationsPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // Copying root's bounds makes this wrapper cover the same rectangle as the adopted
            // scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Called last, after root is a child; any missing node makes the constructor throw.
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
        /// The order matters: _winStates is looked up before TierBonusText, CoinsWinText and
        /// UsdWinText because those three are searched starting from it, not from _root. Handlers
        /// are attached only once all eleven lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root) {

            _root = root;
			
            _usdRateText = _root.BfSearch<BitmapTextNode>("UsdRateText");
            if(_usdRateText == null) throw new ViewVerificationException("Can not find field _usdRateText");
			
            _greatBtn = _root.BfSearch<ButtonNode>("greatBtn");
            if(_greatBtn == null) throw new ViewVerificationException("Can not find field _greatBtn");
			
            _contest = _root.BfSearch<BitmapTextNode>("contest");
            if(_contest == null) throw new ViewVerificationException("Can not find field _contest");
			
            _teamName = _root.BfSearch<TtfTextNode>("TeamName");
            if(_teamName == null) throw new ViewVerificationException("Can not find field _teamName");
			
            _prizePack = _root.BfSearch<BitmapTextNode>("prizePack");
            if(_prizePack == null) throw new ViewVerificationException("Can not find field _prizePack");
			
            _winStates = _root.BfSearch<Node>("WinStates");
            if(_winStates == null) throw new ViewVerificationException("Can not find field _winStates");
			
            _tierBonusText = _winStates.BfSearch<BitmapTextNode>("TierBonusText");
            if(_tierBonusText == null) throw new ViewVerificationException("Can not find field _tierBonusText");
			
            _coinsWinText = _winStates.BfSearch<BitmapTextNode>("CoinsWinText");
            if(_coinsWinText == null) throw new ViewVerificationException("Can not find field _coinsWinText");
			
            _usdWinText = _winStates.BfSearch<BitmapTextNode>("UsdWinText");
            if(_usdWinText == null) throw new ViewVerificationException("Can not find field _usdWinText");
			
            _rank = _root.BfSearch<BitmapTextNode>("rank");
            if(_rank == null) throw new ViewVerificationException("Can not find field _rank");
			
            _shareChb = _root.BfSearch<CheckBoxNode>("ShareChb");
            if(_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			
          _greatBtn.Clicked += OngreatBtnClicked;
          _shareChb.Clicked += OnShareChbClicked;
			
        }
		
		/// <summary>
		/// Always goes through ContextMarshaller.MarshalAsync with this.Game, with no flag to send
		/// directly, and logs before queuing the "coins_pack_group" event for the root's state
		/// machine.
		/// </summary>
		public void Root_coins_pack_group()
        {
          Log.Info("Sending event Root coins_pack_group");
          ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("coins_pack_group")));
        }
		
		/// <summary>
		/// Same path as Root_coins_pack_group, sending "coins_pack" instead.
		/// </summary>
		public void Root_coins_pack()
        {
          Log.Info("Sending event Root coins_pack");
          ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("coins_pack")));
        }
		
		/// <summary>
		/// With marshal true, the default, the "win_no_mult" send is logged and passed to
		/// ContextMarshaller.Marshal; with false it runs at once on the caller's thread without
		/// logging.
		/// </summary>
		public void WinStates_win_no_mult_Sync(bool marshal = true)
        {
          if (marshal)
          {
            Log.Info("Sending event WinStates win_no_mult");
            ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")));
          }
          else
          {
            _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult"));
          }
        }
		
		
        protected virtual void OngreatBtnClicked()
        {
          Log.Info("greatBtnClicked");
          // The null check keeps a click with no subscribers from throwing NullReferenceException.
          if (greatBtnClicked != null)
          {
            greatBtnClicked();
          }
        }
		
        /// <summary>
        /// ShareChbClicked is a private delegate field rather than an event, so only code in this
        /// class can assign it; the handler calls it only when it is set.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
          Log.Info("ShareChbClicked");
          if (ShareChbClicked != null)
          {
            ShareChbClicked();
          }
        }
		

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Null checks let Dispose run even when a field was never assigned.
            if (_greatBtn != null) _greatBtn.Clicked -= OngreatBtnClicked;
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            base.Dispose(disposing);
        }

    }
    
}
