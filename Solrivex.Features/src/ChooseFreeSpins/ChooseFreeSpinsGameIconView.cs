/*
 * Drives one game tile in the choose-free-spins scroll. It forwards taps, long taps and swipes on
 * the icon button, and on an optional play button, to an events notifier. It toggles a lock
 * overlay that hides itself after four seconds, and it exposes setters that show or hide badges
 * and ribbons. A controller resolved from the Autofac scope receives the model through SetData and
 * gets an update pass every frame before the lock timer is checked. The model may arrive before
 * initialization, in which case OnInitialize applies it then.
 */
using System;
using Autofac;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Util;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.ChooseFreeSpins
{
    public class ChooseFreeSpinsGameIconView : LobbyIconSquareViewBase, ITileGameIconView, IUpdateableScrollIcon
    {
        public new Game Game { get { return base.Game; } }

        public ChooseFreeSpinsGameIconController Controller { get; private set; }

        public Node RootNode { get { return _root; } }

        public BitmapTextNode LockLevelText { get { return _levelText; } }

        public BitmapTextNode LockLevel2Text { get { return _levelText2; } }

        public ButtonNode VideoBtn { get { return _playMovieBtn; } }

        public Node Premium { get { return _premiumPlan; } }

        private readonly IGameIconEventsNotifier _eventsNotifier;

        /// <summary>
        /// _showLockTime and _lockShown together drive the four-second auto-hide in Update, and
        /// _lockShown also decides whether a late play button starts in the 'dis' state.
        /// </summary>
        private GameIconModel _model;
        private DateTime _showLockTime;
        private bool _lockShown;

        private ButtonNode _playButton;

        public ChooseFreeSpinsGameIconView(Node root, ILifetimeScope scope, IGameIconEventsNotifier eventsNotifier) : base(root)
        {
            _eventsNotifier = eventsNotifier;
            // Views always holds exactly this one view, because the array is sized to one at its
            // declaration.
            _views[0] = this;

            SetVisibility(IconBtn, true);

            IconBtn.TouchEvent += IconTouch;
            // The controller is resolved last, so it receives this already set-up view as its
            // typed constructor argument.
            Controller = scope.Resolve<ChooseFreeSpinsGameIconController>(new TypedParameter(typeof(ChooseFreeSpinsGameIconView), this));
        }

        public void SetupPlayButton(ButtonNode playButtonNode)
        {
            // Only the first play button is wired, and later calls return early, so its handlers
            // are never attached twice.
            if (_playButton != null)
            {
                return;
            }

            _playButton = playButtonNode;

            // A button attached while the lock is already shown goes straight into the 'dis' state
            // to match it.
            if (_lockShown)
            {
                _playButton.SendEventIfNeeded("dis");
            }

            _playButton.TouchEvent += IconTouch;
            _playButton.Clicked += OnIconBtnClicked;
        }
 
        protected override void OnIconBtnClicked()
        {
            base.OnIconBtnClicked();
            _eventsNotifier.OnClicked("choose_free_spins", GameModel);

            // The lock toggles only when a model is set and the lock node is visible. Each click
            // flips between showing the lock, stamping the time, and hiding it.
            if (GameModel != null && !_lock.Hidden)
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

        private void IconTouch(Node arg1, AbstractTouchEvent e)
        {
            // Long taps and swipes are accepted so they stop here, then they are reported under
            // the same feature name as clicks. Other touch events pass through untouched.
            if (e is LongTouchEvent)
            {
                e.Accept();
                _eventsNotifier.OnLongTapped("choose_free_spins", GameModel);
            }

            SwipeEvent swipe = e as SwipeEvent;
            if (swipe != null)
            {
                swipe.Accept();
                _eventsNotifier.OnSwiped("choose_free_spins", GameModel, swipe);
            }
        }

        public void SetData(GameIconModel model)
        {
            SetModel(model);
            Controller.SetDataInternal(model);
        }

        public void SetModel(GameIconModel model)
        {
            _model = model;
        }
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Controller work runs first each frame. A lock shown at time t is hidden by the first
            // update at or after t plus 4 s. For example, if it is shown at 0 s and frames arrive
            // at 3.9 s and 4.02 s, it hides at 4.02 s.
            Controller.DoUpdatePass();
            if (_lockShown)
            {
                if ((DateTime.Now - _showLockTime).TotalSeconds >= 4.0)
                {
                    _lockShown = false;
                    _lock.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
            }
            base.Update(time, transformModel, customModels);
        }
        public void SetVisibility(BaseNode component, bool visible)
        {
            component.Hidden = !visible;
        }

        public void ShowLock()
        {
            SetVisibility(Lock, true);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unhooks the handlers added in the constructor and in SetupPlayButton.
            IconBtn.TouchEvent -= IconTouch;
            if (_playButton != null)
            {
                _playButton.TouchEvent -= IconTouch;
                _playButton.Clicked -= OnIconBtnClicked;
            }
        }

        public void Reset()
        {
            // Needs a model from SetModel or SetData first. It switches _modes to the state 'icon'
            // plus the size type, for example 'icon1x2', then hides every child under its first
            // child.
            string sizeType = _model.MachineInfo.GetSizeType();
            _modes.StateMachine.SendEvent(new ParamEvent<string>("icon" + sizeType));
            foreach (var child in _modes.Children[0].Children)
            {
                SetVisibility(child, false);
            }
        }

        public void ShowNew()
        {
            SetVisibility(_new, true);
        }

        public void SetPauseVisibility(bool visibility)
        {
            // Checking the current state first stops repeated calls from re-sending the same
            // transition: it pauses only when not paused, and returns to text only when paused.
            bool preloaderUploadAlreadyHidden = IsAlreadyPaused();
            if (visibility)
            {
                if (!preloaderUploadAlreadyHidden)
                {
                    Preloader_pause();
                }
            }
            else
            {
                if (preloaderUploadAlreadyHidden)
                {
                    Preloader_text();
                }
            }
        }

        public void ShowDefaultIcon(bool loading)
        {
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

        public void SetOpenTodayBadgeVisibility(bool visibility)
        {
            SetVisibility(OpenTodayBadge, visibility);
        }

        public void SetHrrBadgeVisibility(bool visibility)
        {
            SetVisibility(HrrBadge, visibility);
        }

        private readonly Node[] _views = new Node[1];

        public System.Collections.Generic.IReadOnlyList<Node> Views { get { return _views; } }

        public Size ItemSize { get { return IconBtn.BoundingRect.Size; } }

        public GameIconModel GameModel { get { return _model; } }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // A model set before initialization is applied here, so SetData or SetModel may come
            // either before or after Initialize.
            if (_model != null)
            {
                SetData(_model);
            }
        }

        public Size GetSize(string sizeType)
        {
            // Initializes on demand so a size can be measured before the tile is shown, and the
            // mode switch stays in effect after the call. The box is scaled and truncated to int;
            // for example, width 201 at scale 0.5 gives 100.
            if (!IsInitialized)
            {
                Initialize();
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("icon" + sizeType));
            return new Size((int)(IconBtn.BoundingRect.Width * IconBtn.TransformModel.Scale.X), (int)(IconBtn.BoundingRect.Height * IconBtn.TransformModel.Scale.Y));
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Only another tile of this same view type is accepted as a candidate.
            return updateCandidate is ChooseFreeSpinsGameIconView;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
    }
}
