/*
 * Lobby tile icon for a high roller game, used as a scroll item. It builds a
 * HighRollerIconController through Autofac with itself as the IGameIconView, and reports taps,
 * long taps, swipes and video clicks to an event notifier together with a place hint. Each frame,
 * Update first keeps a treasure box place registered for the current model id. Only on frames
 * where no re-registration is needed does it run the controller's update pass, hide the lock tier
 * after four seconds and update the base. Most other members toggle the Hidden flag of named child
 * nodes.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.GameIconsScroll;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse.MVC;
using ViewType = Solrivex.BaseViews.LobbyIconSquareViewBase;
using PresenterType = Solrivex.Features.HighRollerRoom.UI.HighRollerIconController;

namespace Solrivex.Features.HighRollerRoom.UI
{
    public class HighRollerTileGameIconView : ViewType, IScrollItem<GameIconModel>, IGameIconView, ITileGameIconView, IUpdateableScrollIcon
    {
        private readonly IContestSettings _contestSettings;
        private readonly ITreasureBox _treasureBox;
        private readonly IGameIconEventsNotifier _eventsNotifier;
        /// <summary>
        /// Treasure box registration for the current model; null when none is held. Update compares
        /// its description parameter with the model id to detect a model change.
        /// </summary>
        private TreasurePlace _treasurePlace = null;
        private GameIconModel _model;
        /// <summary>
        /// Time the lock tier was last shown by a click; Update compares it with the current time.
        /// </summary>
        private DateTime _showLockTime;
        /// <summary>
        /// True while a click has shown the lock tier. It is toggled by each click on a locked icon
        /// and cleared by the timeout in Update.
        /// </summary>
        private bool _lockShown;
        /// <summary>
        /// Set through WithPlaceHint and passed with every notifier call; null until then.
        /// </summary>
        private string _placeHint;
        /// <summary>
        /// Backs Views, whose only element is this view.
        /// </summary>
        private readonly Node[] _views = new Node[1];

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action<GameIconModel> Clicked = _ => {
        };
        public event Action<GameIconModel> PlayVideoClicked = _ => {
        };
        public event Action<GameIconModel> LongTapped = _ => {
        };

        public event Action<GameIconModel, SwipeEvent> Swiped = (_, __) => {
        };
        
        public HighRollerTileGameIconView(Node root,
                                        IContestSettings contestSettings,
                                        ILifetimeScope scope,
                                        ITreasureBox treasureBox,
                                        IGameIconEventsNotifier eventsNotifier) : base(root)
        {
            _contestSettings = contestSettings;
            _treasureBox = treasureBox;
            _eventsNotifier = eventsNotifier;
            _views[0] = this;

            SetVisibility(IconBtn, true);
            IconBtn.TouchEvent += IconTouch;
            // Both typed parameters make Autofac pass this view as IGameIconView and a resolved
            // TileGameIconProvider as IIconProvider to the controller's constructor.
            Controller = scope.Resolve<PresenterType>(new TypedParameter(typeof(IGameIconView), this),
                                         new TypedParameter(typeof(IIconProvider), scope.Resolve<TileGameIconProvider>()));
        }

        public new Game Game => base.Game;
        public HighRollerIconController Controller { get; private set; }
        public Node RootNode => _root;
        public BitmapTextNode LockLevelText => _levelText;
        public BitmapTextNode LockLevel2Text => _levelText2;
        public ButtonNode VideoBtn => _playMovieBtn;
        public Node Premium => _premiumPlan;

        /// <summary>
        /// Handles only long touches and swipes; plain taps arrive through OnIconBtnClicked. Each
        /// handled event is accepted before it is reported.
        /// </summary>
        private void IconTouch(Node arg1, AbstractTouchEvent e)
        {
            if (e is LongTouchEvent)
            {
                e.Accept();

                _eventsNotifier.OnLongTapped(_placeHint, GameModel);
            }

            if (e is SwipeEvent swipeEvent)
            {
                swipeEvent.Accept();

                _eventsNotifier.OnSwiped(_placeHint, GameModel, swipeEvent);
            }
        }

        /// <summary>
        /// Stores the model and passes it to the controller. SetModel alone stores it without
        /// notifying the controller.
        /// </summary>
        public void SetData(GameIconModel model)
        {
            SetModel(model);
            Controller.SetData(model);
        }

        public void SetModel(GameIconModel model)
        {
            _model = model;
        }

        private void UnregisterPlace()
        {
            if (_treasurePlace != null)
            {
                _treasureBox.UnregisterPlace(_treasurePlace);

                _treasurePlace = null;
            }
        }

        private void RegisterPlace(GameIconModel model)
        {
            _treasurePlace = new TreasurePlace(this, this, new TreasurePlaceDescription(Places.GameIcon, model.Id), true);
            _treasureBox.RegisterPlace(_treasurePlace);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Re-registers when a model is set and either no place exists or the place belongs to
            // another id, e.g. after SetData swaps model 5 for model 7. That frame skips the
            // controller pass, the lock timeout and the base update; they resume on the next
            // frame.
            if (_model != null && (_treasurePlace == null || _treasurePlace.Description.Param != _model.Id))
            {
                UnregisterPlace();

                RegisterPlace(_model);
            }
            else
            {
                Controller.DoUpdatePass();

                // If the lock tier was shown at time t, the first frame at t+4 seconds or later
                // clears the flag and sends hide_tier to the lock state machine.
                if (_lockShown && (DateTime.Now - _showLockTime).TotalSeconds >= 4)
                {
                    _lockShown = false;
                    _lock.StateMachine.SendEvent(new ParamEvent<string>("hide_tier"));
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

            _eventsNotifier.OnClicked(_placeHint, GameModel);

            // Acts only when the model is locked and the lock node is visible. The first click
            // shows the tier and starts the four-second timer; the next click hides it early.
            if (GameModel != null && _model.Locked && !_lock.Hidden)
            {
                if (!_lockShown)
                {
                    _lockShown = true;
                    _showLockTime = DateTime.Now;
                    Lock_show_tier();
                }
                else
                {
                    _lockShown = false;
                    Lock_hide_tier();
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
            // Disposes the controller and detaches the touch handler before the base dispose,
            // whatever the value of disposing.
            Controller.Dispose();
            IconBtn.TouchEvent -= IconTouch;
            base.Dispose(disposing);
        }

        public void Reset()
        {
            // Hides every child of the first child of _modes. It then sends "icon" followed by the
            // model's SizeType to the modes state machine, so a model must already be set.
            foreach (var child in _modes.Children[0].Children)
            {                
                SetVisibility(child, false);
            }

            var iconKey = _model.SizeType;
            _modes.StateMachine.SendEvent(new ParamEvent<string>("icon" + iconKey));
        }

        public void ShowNew()
        {
            SetVisibility(_new, true);
        }

        public void SetPauseVisibility(bool visibility)
        {
            // Changes the preloader state only on a real transition. Asking for pause while
            // already paused, or for text while not paused, does nothing.
            bool isAlreadyPaused = IsAlreadyPaused();

            if (visibility)
            {                
                if (!isAlreadyPaused)
                    Preloader_pause();
            }
            else
            {                
                if (isAlreadyPaused)
                    Preloader_text();                
            }
        }

        public void ShowDefaultIcon(bool loading)
        {
            // The loading indicator is shown only when loading is true; HideDefaultIcon hides both
            // nodes.
            SetVisibility(_defaultIcon, true);

            SetVisibility(_loadingIndicator, loading);
        }

        public void HideDefaultIcon()
        {
            SetVisibility(_defaultIcon, false);

            SetVisibility(_loadingIndicator, false);
        }

        public bool IsAlreadyPaused()
        {
            // Paused means any active state of the preloader state machine has the id "pause".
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
            SetVisibility(_oneTimeRibbon, visibility);
        }

        public void SetOpenTodayBadgeVisibility(bool visibility)
        {
            SetVisibility(OpenTodayBadge, visibility);
        }

        public void SetHrrBadgeVisibility(bool visibility)
        {
            SetVisibility(HrrBadge, visibility);
        }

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

        public IReadOnlyList<Node> Views => _views;
        /// <summary>
        /// Unscaled size of the icon button, unlike GetSize, which multiplies by the button's
        /// scale.
        /// </summary>
        public Size ItemSize => IconBtn.BoundingRect.Size;
        public GameIconModel GameModel => _model;
        public IContestSettings ContestSettings => _contestSettings;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // A model set before initialization is applied and registered here. Update then finds
            // a matching place and does not register it again.
            if(_model != null)
            {
                SetData(_model);

                RegisterPlace(_model);
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            // Drops the treasure box registration. A later OnInitialize, or an Update with a model
            // set, registers it again.
            UnregisterPlace();
        }

        public Size GetSize(string sizeType)
        {
            // Initializes on demand, so a size can be measured before the view is shown.
            if (!IsInitialized)
                Initialize();

            _modes.StateMachine.SendEvent(new ParamEvent<string>("icon" + sizeType));

            // Bounds times scale, truncated to int: a width of 200 at scale 0.75 gives 150.
            return new Size(
                (int)(IconBtn.BoundingRect.Width * IconBtn.TransformModel.Scale.X),
                (int)(IconBtn.BoundingRect.Height * IconBtn.TransformModel.Scale.Y)
            );
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Only another HighRollerTileGameIconView qualifies. UpdateFrom casts to that type
            // without checking, so call it only after this returns true.
            return updateCandidate is HighRollerTileGameIconView;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
            // Copies only the candidate's model, through SetData, so the controller is refreshed
            // as well.
            SetData(((HighRollerTileGameIconView)updateCandidate).GameModel);
        }

        public HighRollerTileGameIconView WithPlaceHint(string placeHint)
        {
            _placeHint = placeHint;

            // Returns this so the hint can be set inline where the view is created.
            return this;
        }

        /// <summary>
        /// Explicit interface members hand the base view's nodes and state methods to the
        /// controller under the IGameIconView names.
        /// </summary>
        Node IGameIconView.GameIconPlace => base.GameIconPlace;
        Node IGameIconView.UpdateMachine => base.UpdateMachine;
        Node IGameIconView.Maintenance => base.Maintenance;
        Node IGameIconView.JackpotIndicator => base.JackpotIndicator;
        BitmapTextNode IGameIconView.JackpotValue => base.JackpotValue;
        BitmapTextNode IGameIconView.MultiplierText => base.MultiplierText;
        Node IGameIconView.Lock => base.Lock;
        BitmapTextNode IGameIconView.PreloaderText => base.PreloaderText;
        ProgressBarNode IGameIconView.Preloader => base.Preloader;
        ButtonNode IGameIconView.IconBtn => base.IconBtn;
        Node IGameIconView.GameIconBtn => base.GameIconBtn;
        Node IGameIconView.FeaturedIcon => base.FeaturedIcon;
        Node IGameIconView.ComingSoon => base.ComingSoon;
        Node IGameIconView.DownloadIcon => base.DownloadIcon;
        Node IGameIconView.ContestTimer => base.ContestTimer;
        BitmapTextNode IGameIconView.ContestDurationText => base.ContestDurationText;
        Node IGameIconView.TimeStates => base.TimeStates;
        BitmapTextNode IGameIconView.TimerText => base.TimerText;
        BitmapTextNode IGameIconView.PrizeText => base.PrizeText;
        Node IGameIconView.PlayingNow => base.PlayingNow;
        Node IGameIconView.UncomplitedFS => base.UncomplitedFS;
        Node IGameIconView.UncomplitedBG => base.UncomplitedBG;
        Node IGameIconView.UncomplitedBG_FS => base.UncomplitedBG_FS;
        void IGameIconView.ContestTimer_open() => base.ContestTimer_open();
        void IGameIconView.ContestTimer_lock() => base.ContestTimer_lock();
    }
}
