/*
 * Displays one game icon in the lobby scroll, wrapping the generated icon layout and handing
 * model-driven display logic to an IconController resolved from the scope. Data arrives through
 * SetData or ScheduleSetData, which store the model locally and pass it to the controller. Each
 * Update keeps a treasure box place registered under the current model's Id before running the
 * controller pass and the base update. Touch, click and video events go to the events notifier
 * with the place hint. A click on a locked icon toggles its lock overlay, which hides itself after
 * four seconds. The view also answers scroll sizing and in-place update requests.
 */
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.GameIconsScroll;
using Solrivex.Lobby.Lobby.Carousel;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Graphics;
using Pulse.MVC;
using Pulse.Scene;
using System;
using System.Collections.Generic;
using Pulse.Audio;
using Solrivex.Common.View;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public class TileGameIconView : BaseViews.LobbyIconSquareViewBase, IScrollItem<GameIconModel>, IGameIconView, ITileGameIconView, IUpdateableScrollIcon
    {
        /// <summary>
        /// Holds just this view and is returned through Views, so the scroll sees the icon as a
        /// single node.
        /// </summary>
        private readonly Node[] _views = new Node[1];
        private readonly ITreasureBox _treasureBox;
        private readonly IGameIconEventsNotifier _eventsNotifier;
        private GameIconModel _model;
        /// <summary>
        /// Current treasure box registration, keyed by the model Id it was made for; null when none
        /// is registered.
        /// </summary>
        private TreasurePlace _treasurePlace = null;
        /// <summary>
        /// Moment a click opened the lock overlay. Update checks it to hide the overlay again after
        /// four seconds.
        /// </summary>
        private DateTime _showLockTime;
        private bool _lockShown;
        private string _placeHint;

        public TileGameIconView(Node root, ILifetimeScope scope, ITreasureBox treasureBox, IGameIconEventsNotifier eventsNotifier) : base(root)
        {
            _treasureBox = treasureBox;
            _eventsNotifier = eventsNotifier;
            _views[0] = this;
            SetVisibility(IconBtn, true);

            IconBtn.TouchEvent += IconTouch;

            // The controller receives this view as its IGameIconView and a TileGameIconProvider,
            // resolved from the same scope, as its icon provider.
            Controller = scope.Resolve<IconController>(new TypedParameter(typeof(IGameIconView), this),
                                                             new TypedParameter(typeof(IIconProvider), scope.Resolve<TileGameIconProvider>()));
        }

        public new Game Game { get { return base.Game; } }

        public IconController Controller { get; private set; }

        public Node RootNode { get { return _root; } }
        public BitmapTextNode LockLevelText { get { return _levelText; } }
        public BitmapTextNode LockLevel2Text { get { return _levelText2; } }
        public ButtonNode VideoBtn { get { return _playMovieBtn; } }
        public Node Premium{ get { return _premiumPlan; } }
        
        private void IconTouch(Node arg1, AbstractTouchEvent e)
        {
            // A long touch and a swipe are checked independently. Each is accepted and reported
            // with the place hint and current model, and any other touch event is left unaccepted.
            if (e is LongTouchEvent)
            {
                e.Accept();
                _eventsNotifier.OnLongTapped(_placeHint, GameModel);
            }

            var swipeEvent = e as SwipeEvent;
            if (swipeEvent != null)
            {
                swipeEvent.Accept();
                _eventsNotifier.OnSwiped(_placeHint, GameModel, swipeEvent);
            }
        }

        public void ScheduleSetData(GameIconModel model)
        {
            // The model is stored before the controller sees it, so GameModel and the next
            // Update's registration check already reflect the new game.
            SetModel(model);
            Controller.ScheduleSetData(model);
        }

        public void SetData(GameIconModel model)
        {
            SetModel(model);
            Controller.SetData(model);
        }

        public void SetModel(GameIconModel model)
        {
            // Only stores the model; the treasure box place follows on the next Update.
            _model = model;
        }

        private void UnregisterPlace()
        {
            // Does nothing when no place is registered, so it can run before every RegisterPlace.
            if (_treasurePlace != null)
            {
                _treasureBox.UnregisterPlace(_treasurePlace);
                _treasurePlace = null;
            }
        }

        private void RegisterPlace(GameIconModel model)
        {
            // The place is described by the game icon place type and the model's Id. Update
            // compares against that Id to detect a model change.
            _treasurePlace = new TreasurePlace(this, this,
                new TreasurePlaceDescription(Places.GameIcon, model.Id), true);

            _treasureBox.RegisterPlace(_treasurePlace);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // When the model's Id differs from the registered place, this frame only re-registers
            // and skips the controller pass, lock timer and base update. Example: a view switched
            // from game A to game B re-registers under B on one Update and resumes its normal work
            // on the next.
            if(_model != null && (_treasurePlace == null || _treasurePlace.Description.Param != _model.Id))
            {
                UnregisterPlace();
                RegisterPlace(_model);
            }
            else
            {
                Controller.DoUpdatePass();

                // Uses wall-clock time: a lock opened at t seconds is hidden on the first normal
                // Update at or after t + 4.
                if (_lockShown && (DateTime.Now - _showLockTime).TotalSeconds >= 4)
                {
                    _lockShown = false;
                    _lock.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }

                base.Update(time, transformModel, customModels);
            }
        }

        public void SetVisibility(BaseNode component, bool visible)
        {
            component.Hidden = !visible;
        }

        protected override void OnIconBtnClicked()
        {
            base.OnIconBtnClicked();
            // The notifier hears every click, whatever the lock state.
            _eventsNotifier.OnClicked(_placeHint, GameModel);

            // The overlay toggles only for a locked model whose lock node is visible. The first
            // click opens it and records the time, and the next click closes it before the timer
            // does.
            if (GameModel != null && _model.Locked && !_lock.Hidden) 
            {
                if (!_lockShown)
                {
                    _lockShown = true;
                    _showLockTime = DateTime.Now;
                    Lock_show();
                }
                else
                {
                     _lockShown = false;
                    Lock_hide();
                }
            }
        }

        protected override void OnPlayMovieBtnClicked()
        {
            base.OnPlayMovieBtnClicked();
            _eventsNotifier.OnPlayVideoClicked(_placeHint, GameModel);
        }

        public void ShowLock()
        {
            SetVisibility(Lock, true);
        }
        
        protected override void Dispose(bool disposing)
        {
            // The controller is disposed and the touch handler removed before the base view is
            // torn down.
            Controller.Dispose();

            IconBtn.TouchEvent -= IconTouch;

            base.Dispose(disposing);
        }

        #region IGameIconView implementation

        public void Reset()
        {
            // Every mode node under the first child of _modes is hidden, then the state machine is
            // sent "icon" plus the model's SizeType. A model must already be set.
            foreach (BaseNode mode in _modes.Children[0].Children)
            {
                SetVisibility(mode, false);
            }

            string sizeState = _model.SizeType;
            _modes.StateMachine.SendEvent(new ParamEvent<string>("icon" + sizeState));
        }
       
        public void ShowNew()
        {
            SetVisibility(_new, true);
        }

        public void SetPauseVisibility(bool visibility)
        {
            // Transitions are sent only when the preloader's pause state differs from the
            // requested one, so repeated calls with the same value do nothing.
            var isAlreadyPaused = IsAlreadyPaused();

            if (visibility)
            {
                if(!isAlreadyPaused)
                    Preloader_pause();       
            }
            else
            {
                if(isAlreadyPaused)
                    Preloader_text();
            }
        }

        public void ShowDefaultIcon(bool loading)
        {
            // The loading indicator shows only when loading is true; HideDefaultIcon hides both
            // nodes.
            SetVisibility(_defaultIcon, true);
            SetVisibility(_loadingIndicator, loading);
        }

        public void HideDefaultIcon ()
        {
            SetVisibility(_defaultIcon, false);
            SetVisibility(_loadingIndicator, false);
        }

        public bool IsAlreadyPaused()
        {
            return Preloader.StateMachine.AnyActiveState(st => st.Id == "pause");
        }

        public void SetVIPHighLimitVisibility(bool visibility)
        {
            SetVisibility(_vIP_high_limit_ribon, visibility);
        }

        public void SetVIPExclusiveVisibility(bool visibility)
        {
            SetVisibility(_vIP_exclusive_ribon, visibility);
        }

        public void SetVIPFreeSpinsVisibility(bool visibility)
        {
            SetVisibility(_vIP_fs_ribon, visibility);
        }

        public void SetWoFIconVisibility(bool visibility)
        {
            SetVisibility(_woF_ribon, visibility);
        }

        public void SetEarlyAccessVisibility(bool visibility)
        {
            SetVisibility(_earlyAccess_ribon, visibility);
        }

        public void SetOneTimeEntryVisibility(bool visibility)
        {
            SetVisibility(OneTimeRibbon, visibility);
        }

        public void SetOpenTodayBadgeVisibility(bool visibility)
        {
            SetVisibility(OpenTodayBadge, visibility);
        }

        public void SetHrrBadgeVisibility(bool visibility)
        {
            SetVisibility(HrrBadge, visibility);
        }

        #endregion

        #region IDisplayableScrollIcon implementation

        public string FixedSize { get { return null;} }

        public void SetNewVisibility(bool visibility)
        {
            SetVisibility(_new, visibility);
        }

        public void SetHotVisibility(bool visibility)
        {
            SetVisibility(_hot, visibility);
        }

        public void SetIconBtnVisibility(bool visibility)
        {
            SetVisibility(IconBtn, visibility);
        }

        #endregion

        #region IScrollItem implemetation

        public IReadOnlyList<Node> Views { get { return _views; } }

        public Size ItemSize
        {
            get 
            {
                // Unscaled size of the icon button, while GetSize applies the button's scale.
                // GameIconPlugin.UpdateIfCan matches views by the text of this value.
                return IconBtn.BoundingRect.Size; 
            }
        }

        public GameIconModel GameModel { get { return _model; } }

        #endregion

        #region implemented abstract members of BaseNode

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // A model assigned before initialization is applied and registered here. Otherwise
            // registration waits for the first Update after a model is set.
            if (_model != null)
            {
                SetData(_model);
                RegisterPlace(GameModel);
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Because the place is unregistered here, a reinitialized view registers again from
            // OnInitialize or Update.
            UnregisterPlace();
        }

        #endregion
        #region IScrollItem implementation

        public Size GetSize(string sizeType)
        {
            // Measuring may initialize the view, and it leaves the modes state machine in the
            // requested size state.
            if (!IsInitialized)
            {
                Initialize();
            }

            _modes.StateMachine.SendEvent(new ParamEvent<string>("icon" + sizeType));

            // The bounding size is scaled and then truncated: a 101 by 50 button at scale 0.5
            // gives 50 by 25.
            return new Size(
                (int)(IconBtn.BoundingRect.Width * IconBtn.TransformModel.Scale.X),
                (int)(IconBtn.BoundingRect.Height * IconBtn.TransformModel.Scale.Y));
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Only another TileGameIconView can supply its model. UpdateFrom then applies that
            // model at once through SetData.
            return updateCandidate is TileGameIconView;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
            SetData(((TileGameIconView)updateCandidate).GameModel);
        }

        public TileGameIconView WithPlaceHint(string placeHint)
        {
            // Returns the view itself, so the hint can be chained onto creation.
            _placeHint = placeHint;
            return this;
        }

        #endregion
        #region Interface implementations

        /// <summary>
        /// Explicit interface members forward to the generated base members, so code holding the
        /// view as IGameIconView reaches the base layout nodes and lock animations.
        /// </summary>
        Node IGameIconView.GameIconPlace { get { return base.GameIconPlace; } }
        Node IGameIconView.UpdateMachine { get { return base.UpdateMachine; } }
        Node IGameIconView.Maintenance { get { return base.Maintenance; } }
        Node IGameIconView.JackpotIndicator { get { return base.JackpotIndicator; } }
        BitmapTextNode IGameIconView.JackpotValue { get { return base.JackpotValue; } }
        BitmapTextNode IGameIconView.MultiplierText { get { return base.MultiplierText; } }
        Node IGameIconView.Lock { get { return base.Lock; } }
        BitmapTextNode IGameIconView.PreloaderText { get { return base.PreloaderText; } }
        ProgressBarNode IGameIconView.Preloader { get { return base.Preloader; } }
        ButtonNode IGameIconView.IconBtn { get { return base.IconBtn; } }
        Node IGameIconView.GameIconBtn { get { return base.GameIconBtn; } }
        Node IGameIconView.FeaturedIcon { get { return base.FeaturedIcon; } }
        Node IGameIconView.ComingSoon { get { return base.ComingSoon; } }
        Node IGameIconView.DownloadIcon { get { return base.DownloadIcon; } }
        Node IGameIconView.ContestTimer { get { return base.ContestTimer; } }
        BitmapTextNode IGameIconView.ContestDurationText { get { return base.ContestDurationText; } }
        Node IGameIconView.TimeStates { get { return base.TimeStates; } }
        BitmapTextNode IGameIconView.TimerText { get { return base.TimerText; } }
        BitmapTextNode IGameIconView.PrizeText { get { return base.PrizeText; } }
        Node IGameIconView.PlayingNow { get { return base.PlayingNow; } }
        Node IGameIconView.UncomplitedFS { get { return base.UncomplitedFS; } }
        Node IGameIconView.UncomplitedBG { get { return base.UncomplitedBG; } }
        Node IGameIconView.UncomplitedBG_FS { get { return base.UncomplitedBG_FS; } }
        void IGameIconView.ContestTimer_open() { base.ContestTimer_open(); }
        void IGameIconView.ContestTimer_lock () { base.ContestTimer_lock(); }
        #endregion
    }
}
