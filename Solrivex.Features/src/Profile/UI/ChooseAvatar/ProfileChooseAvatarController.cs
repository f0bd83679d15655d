/*
 * Runs a scrolling avatar picker and reports the selected avatar id: -1 stands for the IsFacebook
 * avatar and null for closing. OnInitializeAsync hooks the view events and works out the item size
 * and the IsFacebook icon size. ShowScroll then places the models into slots in groups of three,
 * loads their icons and hands the result to the view. Each model's ChooseAvatar callback either
 * moves the selection or, for a VIP avatar picked by a non-VIP user, shows a pooled tooltip that a
 * timer, a scroll or an arrow button hides. _chosenAvatar is shared by these callbacks, the
 * confirm handler and the initial active flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Scroll;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Avatars;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Profile.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.UserService.Dto;
using Pulse;
using Pulse.Scene;
using ScrollNode = Pulse.Scene.ScrollNode;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public class ProfileChooseAvatarController : OperationControllerBase<ProfileChooseAvatarOperation, ProfileChooseAvatarView>
    {
        private readonly IViewFactory _viewFactory;
        private readonly IUserAvatarsHolder _avatarsHolder;
        private readonly ICustomAvatarsResourceLoader _avatarsResourceLoader;
        private readonly IVipManager _vipManager;
        private readonly IDisplayConfiguration _displayConfiguration;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;
        private readonly IUserInfoHolder _userInfoHolder;

        private ChildViewCreator<ChooseAvatarItemView> _childViewCreator;
        private ChooseAvatarScrollModel _scrollModel;
        private ChooseAvatarScrollBinding _scrollBinding;
        /// <summary>
        /// Pool of hidden tooltips that are free for reuse. It is locked because timer
        /// continuations add to it.
        /// </summary>
        private readonly List<PopupsProfileAvatarVipTooltipViewBase> _tooltipScenes = new List<PopupsProfileAvatarVipTooltipViewBase>();
        /// <summary>
        /// Tooltips currently on screen. Whichever caller removes a tooltip from this list does the
        /// hide, so a tooltip is hidden once even if the timer and HideAllVipTooltips both reach
        /// it.
        /// </summary>
        private readonly List<PopupsProfileAvatarVipTooltipViewBase> _shownTooltips = new List<PopupsProfileAvatarVipTooltipViewBase>();
        /// <summary>
        /// The slot list handed to the scroll model, where null marks an empty slot. The
        /// ChooseAvatar callbacks search it by AvatarId, and OnStop disposes its icons.
        /// </summary>
        private List<ChooseAvatarIconModel> _avatarsModels;
        private Size AvatarSize { get; set; }
        private Size FBAvatarSize { get; set; }
        /// <summary>
        /// Selected avatar id, where -1 is the IsFacebook avatar. It stays null only if
        /// SetChoosenAvatar never ran, and then the IsFacebook model starts active.
        /// </summary>
        private int? _chosenAvatar;
        /// <summary>
        /// View.ScrollPosition at the moment the last tooltip appeared, which OnScrolled measures
        /// drift against.
        /// </summary>
        private Vector2D _scrollPositionOnLastTooltip;

        public ProfileChooseAvatarController(ProfileChooseAvatarView view, ProfileChooseAvatarOperation operation, ScrollIconDownloader downloader, IViewFactory viewFactory, IUserAvatarsHolder avatarsHolder, ICustomAvatarsResourceLoader avatarsResourceLoader, IVipManager vipManager, IDisplayConfiguration displayConfiguration, IAuthorizationHolder authorizationHolder, IUserAvatarSceneProvider userAvatarSceneProvider, IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _viewFactory = viewFactory;
            _avatarsHolder = avatarsHolder;
            _avatarsResourceLoader = avatarsResourceLoader;
            _vipManager = vipManager;
            _displayConfiguration = displayConfiguration;
            _authorizationHolder = authorizationHolder;
            _userAvatarSceneProvider = userAvatarSceneProvider;
            _userInfoHolder = userInfoHolder;
        }

        public void SetChoosenAvatar(int? choosenAvatar)
        {
            // Null is stored as -1, so confirming without a new pick returns -1 rather than null.
            _chosenAvatar = choosenAvatar ?? -1;
        }

        protected override async Task OnInitializeAsync()
        {
            View.CancelBtnClicked += CloseClicked;
            View.CloseBtnClicked += CloseClicked;
            View.ConfirmBtnClicked += ViewOnConfirmBtnClicked;
            View.LeftBtnClicked += LeftBtnClicked;
            View.RightBtnClicked += RightBtnClicked;
            View.Scrolled += OnScrolled;
            // A throwaway item view is made only to read ItemSize, and the using block disposes
            // it.
            using (ChooseAvatarItemView it = _viewFactory.CreateView<ChooseAvatarItemView>())
            {
                // On a 4:3 display items shrink to 80%, so 200x250 becomes 160x200. CreateItemView
                // applies the same factor to every item.
                AvatarSize = _displayConfiguration.GetNearestAspect() == AspectType.Ratio4X3 ? new Size((int)(it.ItemSize.Width * 0.8), (int)(it.ItemSize.Height * 0.8)) : it.ItemSize;
            }
            if (!_authorizationHolder.IsStandAlone && _avatarsHolder.UserAvatarsCollection?.Media != null && _avatarsHolder.UserAvatarsCollection.Media.Count > 0)
            {
                // This reads Media[0], so the condition above requires a non-empty Media list.
                using (Node fbAvatar = await _avatarsResourceLoader.CreateCustomAvatar(_avatarsHolder.UserAvatarsCollection.Media[0].Id ?? 0))
                {
                    // The IsFacebook icon is later fetched at this size, measured from the custom
                    // avatar of the first media entry, with a null Id read as 0. If this block is
                    // skipped, FBAvatarSize keeps its default value.
                    FBAvatarSize = fbAvatar.BoundingRect.Size;
                }
            }
            // Runs after both sizes are set, since icon loading uses FBAvatarSize and the view
            // setup uses AvatarSize.
            await ShowScroll();
        }
        
        private void ViewOnConfirmBtnClicked()
        {
            // Reports the current selection, which is still the value passed in if the user picked
            // nothing.
            Operation.Complete(_chosenAvatar);
        }
        
        private async Task ShowScroll()
        {
            List<ChooseAvatarIconModel> models = null;
            // Without a Media collection, models stays null and the view's scroll is never set up.
            if (_avatarsHolder.UserAvatarsCollection?.Media != null)
            {
                // Regular avatars fill the indices whose remainder mod 3 is 0 or 1 (0, 1, 3, 4, 6,
                // ...), and VIP avatars fill remainder 2 (2, 5, 8, ...). Each group of three
                // therefore holds two regular slots and one VIP slot.
                int currentRegularAvatarIndex = 0;
                int currentVipAvatarIndex = 2;
                int totalAvatarsCount = _avatarsHolder.UserAvatarsCollection.Media.Count;
                if (!_authorizationHolder.IsStandAlone)
                {
                    totalAvatarsCount += 1;
                }
                // Rounds the count up to a multiple of three: 4 avatars leave remainder 1 and give
                // 6 slots, while 6 avatars stay at 6. Media entries without an Id are counted here
                // but skipped below, which leaves their slot null.
                int reminder = totalAvatarsCount % 3;
                int minModelsCount = totalAvatarsCount;
                if (reminder > 0)
                {
                    minModelsCount += 3 - reminder;
                }

                models = Enumerable.Repeat<ChooseAvatarIconModel>(null, minModelsCount).ToList();
                if (!_authorizationHolder.IsStandAlone)
                {
                    // The IsFacebook avatar takes the first VIP slot for VIP users and the first
                    // regular slot otherwise; the index that was used then advances.
                    int index = _vipManager.IsVipTier ? currentVipAvatarIndex : currentRegularAvatarIndex;
                    // It carries id -1 and starts active when nothing was chosen or -1 was chosen.
                    models[index] = new ChooseAvatarIconModel("-1")
                    {
                        IsFacebook = true, UserId = _userInfoHolder.User.UserId, SocialId = _userInfoHolder.User.SocialId,
                        AvatarId = -1, Vip = _vipManager.IsVipTier, IsActive = !_chosenAvatar.HasValue || _chosenAvatar.Value == -1,
                        ChooseAvatar = (avatarId, position) =>
                        {
                            // Every tap first hides any visible VIP tooltip.
                            HideAllVipTooltips();
                            var model = _avatarsModels.FirstOrDefault(e => e != null && e.AvatarId == avatarId);
                            // A VIP avatar tapped by a non-VIP user only shows the tooltip at the
                            // tap position, and the selection stays as it was.
                            if (model != null && model.Vip && !_vipManager.IsVipTier)
                            {
                                ShowVipTooltip(position);
                            }
                            else
                            {
                                if (_chosenAvatar.HasValue)
                                {
                                    // The previous choice is unmarked and pushed to the scroll
                                    // model before the new one is marked, so one item at a time
                                    // shows as active.
                                    var lastChosen = _avatarsModels.FirstOrDefault(e => e != null && e.AvatarId == _chosenAvatar.GetValueOrDefault() && _chosenAvatar.HasValue);
                                    if (lastChosen != null)
                                    {
                                        lastChosen.IsActive = false;
                                        _scrollModel.UpdateModel(lastChosen);
                                    }
                                }
                                if (model != null)
                                {
                                    model.IsActive = true;
                                    _scrollModel.UpdateModel(model);
                                }
                                // Set even when no model matched avatarId.
                                _chosenAvatar = avatarId;
                            }
                        }
                    };
                    if (_vipManager.IsVipTier)
                    {
                        currentVipAvatarIndex+=3;
                    }
                    else currentRegularAvatarIndex = (currentRegularAvatarIndex + 1) % 3 == 2 ? currentRegularAvatarIndex + 2 : currentRegularAvatarIndex + 1;
                }

                // Example for a non-VIP user with two regular entries A and B and one VIP entry C:
                // 4 avatars round up to 6 slots, the IsFacebook avatar goes to 0, A to 1, B to 3
                // and C to 2, giving [FB, A, C, B, null, null].
                foreach (UserLocalMediaDTO avatar in _avatarsHolder.UserAvatarsCollection.Media)
                {
                    if (avatar.Id.HasValue)
                    {
                        int index = avatar.Vip.GetValueOrDefault() ? currentVipAvatarIndex : currentRegularAvatarIndex;
                        // If the next slot lies past the end, one group of three empty slots is
                        // appended. Each index moves at most three beyond the last slot of its
                        // kind, which already fit, so one group is enough.
                        if (models.Count <= index)
                        {
                            models.AddRange(new ChooseAvatarIconModel[3]);
                        }
                        // Custom models get the same ChooseAvatar behaviour as the IsFacebook
                        // model and start active when their id equals the chosen id.
                        models[index] = new ChooseAvatarIconModel(avatar.Id.ToString())
                        {
                            IsFacebook = false, 
                            PackageUrl = avatar.Location,
                            AvatarId = avatar.Id.Value, 
                            Vip = avatar.Vip.GetValueOrDefault(), 
                            IsActive = _chosenAvatar.HasValue && _chosenAvatar.Value == avatar.Id.Value,
                            ChooseAvatar = (avatarId, position) =>
                            {
                                HideAllVipTooltips();
                                var model = _avatarsModels.FirstOrDefault(e => e != null && e.AvatarId == avatarId);
                                if (model != null && model.Vip && !_vipManager.IsVipTier)
                                {
                                    ShowVipTooltip(position);
                                }
                                else
                                {
                                    if (_chosenAvatar.HasValue)
                                    {
                                        var lastChosen = _avatarsModels.FirstOrDefault(e => e != null && e.AvatarId == _chosenAvatar.GetValueOrDefault() && _chosenAvatar.HasValue);
                                        if (lastChosen != null)
                                        {
                                            lastChosen.IsActive = false;
                                            _scrollModel.UpdateModel(lastChosen);
                                        }
                                    }
                                    if (model != null)
                                    {
                                        model.IsActive = true;
                                        _scrollModel.UpdateModel(model);
                                    }
                                    _chosenAvatar = avatarId;
                                }
                            }
                        };
                        if (avatar.Vip.GetValueOrDefault())
                        {
                            currentVipAvatarIndex += 3;
                        }
                        else currentRegularAvatarIndex = (currentRegularAvatarIndex + 1) % 3 == 2
                            ? currentRegularAvatarIndex + 2
                            : currentRegularAvatarIndex + 1;
                    }
                }
            }
            if (models != null)
            {
                _avatarsModels = models;
                // Icons are loaded before the scroll model is built, so the view receives models
                // that already have their icons attached.
                List<ChooseAvatarIconModel> toLoadIcons = await LoadReadyIcons(models);
                
                _scrollModel = new ChooseAvatarScrollModel(models);
                // The binding and its child view creator are built once and reused if ShowScroll
                // runs again.
                _scrollBinding = _scrollBinding ?? CreateScrollBinding(models.Count);
                View.SetupScroll(_scrollModel, _scrollBinding, AvatarSize);
            }
        }

        private void ShowVipTooltip(Vector2D position)
        {
            // Saved so that OnScrolled can tell a real scroll from a drift of a few pixels after
            // the tooltip appears.
            _scrollPositionOnLastTooltip = View.ScrollPosition;
            PopupsProfileAvatarVipTooltipViewBase tooltip = null;
            // Takes a pooled tooltip if one is free. Otherwise it creates and initializes a new
            // one and queues its addition to the view through MarshalAsync.
            lock (_tooltipScenes)
            {
                tooltip = _tooltipScenes.FirstOrDefault();
                if (tooltip == null)
                {
                    tooltip = _viewFactory.CreateView<PopupsProfileAvatarVipTooltipViewBase>();
                    tooltip.Initialize();
                    View.MarshalAsync(() => View.AddChild(tooltip));
                }
                else
                {
                    _tooltipScenes.Remove(tooltip);
                }
            }
            // The tooltip is placed at the tapped position and switched to its shown state, and it
            // stays listed as shown until it is hidden.
            tooltip.TransformModel.Position = position;
            tooltip.tooltipStates_show_tooltip();
            lock (_shownTooltips)
            {
                _shownTooltips.Add(tooltip);
            }
            // Hides itself after GameTimer.Wait(2000); if something else hid it first,
            // HideVipTooltipIfNeeded no longer finds it and does nothing.
            GameTimer.Wait(2000).ContinueWith(_ => HideVipTooltipIfNeeded(tooltip));
        }
        
        private void HideVipTooltipIfNeeded(PopupsProfileAvatarVipTooltipViewBase tooltip)
        {
            // Removal under the lock decides who hides the tooltip: only the call that finds and
            // removes it plays the hide state and later returns it to the pool.
            bool needToHide = false;
            lock (_shownTooltips)
            {
                if (_shownTooltips.Contains(tooltip))
                {
                    needToHide = true;
                    _shownTooltips.Remove(tooltip);
                }
            }
            if (needToHide)
            {
                tooltip.tooltipStates_hide_tooltip();
                // The tooltip re-enters the pool only after GameTimer.Wait(3500), so it is not
                // handed out again before that wait ends.
                GameTimer.Wait(3500).ContinueWith(_ =>
                {
                    lock (_tooltipScenes)
                    {
                        _tooltipScenes.Add(tooltip);
                    }
                });
            }
        }
        
        private void HideAllVipTooltips()
        {
            List<PopupsProfileAvatarVipTooltipViewBase> allTooltips;
            lock (_shownTooltips)
            {
                // The list is copied under the lock and hidden outside it, because
                // HideVipTooltipIfNeeded removes entries from _shownTooltips and would otherwise
                // change the list being walked.
                allTooltips = _shownTooltips.ToList();
            }
            allTooltips.DoForEach(HideVipTooltipIfNeeded);
        }

        private async Task<List<ChooseAvatarIconModel>> LoadReadyIcons(List<ChooseAvatarIconModel> models)
        {
            // Empty slots are skipped, and icons load one at a time, each awaited before the next.
            var toLoadModels = models.Where(m => m != null);
            List<ChooseAvatarIconModel> toLoadIcons = new List<ChooseAvatarIconModel>();
            foreach (var model in toLoadModels)
            {
                if (model.IsFacebook)
                {
                    // IsFacebook models fetch their icon by social id and user id at FBAvatarSize.
                    // A null result leaves Icon unset and is not added to the returned list.
                    Node icon = await _userAvatarSceneProvider.GetIconNode(model.SocialId, model.UserId, FBAvatarSize, null, null, false);
                    if (icon != null)
                    {
                        model.Icon = icon;
                    }
                }
                else
                {
                    Node icon = await _avatarsResourceLoader.CreateCustomAvatar(model.AvatarId);
                    if (icon != null)
                    {
                        model.Icon = icon;
                    }
                    else
                    {
                        // Only custom models whose icon came back null are collected and returned.
                        toLoadIcons.Add(model);
                    }
                }
            }
            return toLoadIcons;
        }
        
        protected ChooseAvatarScrollBinding CreateScrollBinding(int modelCount)
        {
            if (_childViewCreator == null)
            {
                // Created only once, with both count arguments capped by the model count: 6 models
                // give 6 and 6, and 100 models give 20 and 40.
                _childViewCreator = new ChildViewCreator<ChooseAvatarItemView>(CreateItemView, Math.Min(20, modelCount),
                    Math.Min(40, modelCount));

            }
            return new ChooseAvatarScrollBinding(_childViewCreator);
        }

        private ChooseAvatarItemView CreateItemView()
        {
            var child = _viewFactory.CreateView<ChooseAvatarItemView>();
            if (_displayConfiguration.GetNearestAspect() == AspectType.Ratio4X3)
            {
                child.TransformModel.Scale = new Vector2D(0.8f, 0.8f);
                // Scaling the transform and shrinking the root bounds to 80% keep each item the
                // same size as AvatarSize on 4:3 displays.
                child.SetRootBounds(new Rectangle(0, 0, (int)(child.ItemSize.Width * 0.8f), (int)(child.ItemSize.Height * 0.8f)));
            }
            View.AddOwnerhip(child);
            return child;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.CancelBtnClicked -= CloseClicked;
            View.CloseBtnClicked -= CloseClicked;
            View.ConfirmBtnClicked -= ViewOnConfirmBtnClicked;
            View.LeftBtnClicked -= LeftBtnClicked;
            View.RightBtnClicked -= RightBtnClicked;
            View.Scrolled -= OnScrolled;
            // Icon cleanup is queued through View.Game.MarshalAsync after the handlers are gone.
            // Null slots are passed over, icons with a parent are detached in Dispose mode, and
            // each icon is then disposed.
            View.Game.MarshalAsync(() =>
            {
                if (_avatarsModels != null)
                {
                    foreach (ChooseAvatarIconModel v in _avatarsModels)
                    {
                        v?.Icon?.Parent?.RemoveChild(v.Icon, ComponentRemoveMode.Dispose);
                        v?.Icon?.Dispose();
                    }
                }
            });
        }
        
        private void OnScrolled(Vector2D distance)
        {
            // Hides tooltips only when the horizontal position has moved more than 5 from where
            // the last tooltip appeared: going from 100 to 104 keeps them, and going from 100 to
            // 106 hides them.
            if (Math.Abs(distance.X - _scrollPositionOnLastTooltip.X) > 5)
            {
                HideAllVipTooltips();
            }
        }
        private void CloseClicked()
        {
            // Both the cancel and close buttons land here, and null keeps closing apart from a
            // confirmed choice.
            Operation.Complete(null);
        }
        
        private void LeftBtnClicked()
        {
            // Tooltips are hidden before the scroll triggered by the button, just as a manual
            // scroll of more than 5 would hide them.
            HideAllVipTooltips();
            View.ScrollToLeft();
        }
        private void RightBtnClicked()
        {
            HideAllVipTooltips();
            View.ScrollToRight();
        }
    }
}
