/*
 * Hosts one scratch-card round at a time under MapHolder and the tutorial view under
 * TutorialHolder, and drives card open and close by sending state events to the round's nodes
 * "item_0" to "item_3". Every scene-tree change goes through ContextMarshaller on Game. Update
 * raises Updated each frame and then starts the tutorial finger animation, which reads
 * CurrentCardIndex and the tutorial's StartedShowingHand flag. The two tooltips share a lock and
 * remember which one is shown, so showing one hides the other. The button toggles look up child
 * buttons by id and skip any that are missing.
 */
namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    using Common.Util;
    using Common.View;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;
    using Services;
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using BaseViews;
    using MetroLog;
    using UI.Rounds;
    using ViewFactory;

    public class ScratchCardsPopupView : ScratchCardViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardsPopupView>();

        /// <summary>
        /// CreateRound passes one of these two values to the round factory: 2 for the last round
        /// and 1 for every other round.
        /// </summary>
        private const int CommonRoundIndex = 1;
        private const int LastRoundIndex = 2;

        private readonly IViewFactory _viewFactory;
        private readonly IScratchCardsViewFactory _scratchCardsViewFactory;
        private readonly IScratchCardsManager _featureManager;

        public event Action Updated;
        
        /// <summary>
        /// Set by ShowCard and cleared by HideCard, so null means no card is open. The tutorial
        /// finger animation scratches the card at this index.
        /// </summary>
        public int? CurrentCardIndex { get; private set; }

        public ScratchCardsRoundView CurrentRound { get; private set; }
        public ScratchCardsTutorialView Tutorial { get; private set; }

        public ScratchCardsPopupView(
            Node root,
            IViewFactory viewFactory,
            IScratchCardsViewFactory scratchCardsViewFactory,
            IScratchCardsManager featureManager)
            : base(root)
        {
            _viewFactory = viewFactory;
            _scratchCardsViewFactory = scratchCardsViewFactory;
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The back reference lets the tutorial disable and enable this view's buttons while
            // its steps run.
            Tutorial = _viewFactory.CreateView<ScratchCardsTutorialView>().SetParentView(this);
            ContextMarshaller.Marshal(Game, () => TutorialHolder.AddChild(Tutorial));
        }
        
        public void CreateRound(bool isLastRound)
        {
            // The previous round is removed and disposed before the new one is added, so MapHolder
            // holds only one round at a time.
            if (CurrentRound != null)
                ContextMarshaller.Marshal(Game, () => MapHolder.RemoveChild(CurrentRound, ComponentRemoveMode.Dispose));


            // For example, CreateRound(true) builds round 2 and CreateRound(false) builds round 1.
            int index = isLastRound ? LastRoundIndex : CommonRoundIndex;
            
            CurrentRound = _scratchCardsViewFactory.CreateRound(index);
            // The round is initialized and linked to this view before it is added to MapHolder.
            CurrentRound.Initialize();
            CurrentRound.MainView = this;
            ContextMarshaller.Marshal(Game, () => MapHolder.AddChild(CurrentRound));
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Listeners run after the base update, so they see this frame's state before the
            // finger animation is checked.
            Updated?.Invoke();
            // The returned task is not awaited, so a finger sequence runs across many frames.
            // _isFingerAnimating stops a new sequence from starting on each frame.
            TryToScratchUnderFingerInTutorial();
        }

        public void ShowCard(int cardIndex)
        {
            // The index is set right away, so later calls see the open card before the marshalled
            // node changes run.
            CurrentCardIndex = cardIndex;
            ContextMarshaller.Marshal(Game, () =>
            {
                Log.Info($"ShowCard: cardIndex = {cardIndex}");
                // Hides every item except the opened one and stops at the first missing item id.
                // With three items, for example, the loop stops at index 3.
                for (var index = 0; index < 4; index++)
                {
                    if (index == cardIndex)
                        continue;
                    if (!ChangeItemState(index, "item_hide"))
                        break;
                }
                var cardItem = CurrentRound.FindById($"item_{cardIndex}");
                // Raising the draw order by 10 makes the opened card draw above the others.
                // HideCard subtracts the same 10 to restore it.
                if (cardItem != null)
                    cardItem.DrawOrder += 10;
                ChangeItemState(cardIndex, "item_open_card");
                soundStates_bg_sound_stop();
                soundStates_bgCard_sound_play();
                Modes_open_card();
            });
        }

        public async Task HideCard(int cardIndex)
        {
            CurrentCardIndex = null;
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                Log.Info($"HideCard: cardIndex = {cardIndex}");
                for (var index = 0; index < 4; index++)
                    ChangeItemState(index, "item_idle");
                var cardItem = CurrentRound.FindById($"item_{cardIndex}");
                if (cardItem != null)
                    cardItem.DrawOrder -= 10;
                Modes_idle();
            });
        }

        /// <summary>
        /// Returns false only when the current round has no node with that item id.
        /// </summary>
        private bool ChangeItemState(int itemIndex, string itemState)
        {
            var itemNode = CurrentRound.FindById($"item_{itemIndex}");
            if (itemNode == null)
                return false;
            itemNode.SendEventIfNeeded(itemState);
            return true;
        }

        /// <summary>
        /// Also toggles the round's progress button, so CurrentRound must exist before this is
        /// called.
        /// </summary>
        public void ChangeButtonsStates(bool isEnabled)
        {
            CloseBtn.IsTouchable = isEnabled;
            InfoBtn.IsTouchable = isEnabled;
            BalanceBtn.IsTouchable = isEnabled;
            BuyBtn.IsTouchable = isEnabled;
            ChangeItemsState(isEnabled);
            CurrentRound.ProgressBtn.IsTouchable = isEnabled;
        }

        /// <summary>
        /// The tutorial uses this to enable the pay-table buttons for its pay-table step only.
        /// </summary>
        public void ChangePayTableButtonStates(bool isEnabled)
        {
            for (var index = 0; index < 4; index++)
            {
                var itemNode = CurrentRound.FindById($"item_{index}");
                if (itemNode == null)
                    continue;
                var payTableBtnNode = itemNode.FindById("paytableBtn");
                if (payTableBtnNode != null)
                    payTableBtnNode.IsTouchable = isEnabled;
            }
        }

        private void ChangeItemsState(bool isEnabled)
        {
            for (var index = 0; index < 4; index++)
            {
                var itemNode = CurrentRound.FindById($"item_{index}");
                if (itemNode == null)
                    continue;
                var playBtnNode = itemNode.FindById("playBtn");
                if (playBtnNode != null)
                    playBtnNode.IsTouchable = isEnabled;
                var keyBtnNode = itemNode.FindById("keyBtn");
                if (keyBtnNode != null)
                    keyBtnNode.IsTouchable = isEnabled;
                var biggerPrizeBtnNode = itemNode.FindById("biggerPrizeBtn");
                if (biggerPrizeBtnNode != null)
                    biggerPrizeBtnNode.IsTouchable = isEnabled;
                var scratchTooltipBtnNode = itemNode.FindById("scratchTooltipBtn");
                if (scratchTooltipBtnNode != null)
                    scratchTooltipBtnNode.IsTouchable = isEnabled;
                var paytableBtnNode = itemNode.FindById("paytableBtn");
                if (paytableBtnNode != null)
                    paytableBtnNode.IsTouchable = isEnabled;
            }
        }

        public async Task ShowCells(int cardIndex)
        {
            // Waits 2500 ms before revealing the icons. An out-of-range card index returns without
            // any change.
            await GameTimer.Wait(2500).ConfigureAwait(false);
            var cardView = CurrentRound.Cards.ElementAtOrDefault(cardIndex);
            if (cardView == null)
                return;
            foreach (var cellModel in cardView.CellModels)
                cellModel.Icon.Hidden = false;
        }

        public async Task ShowGrandPrizeTooltip()
        {
            string showState = "tooltip_show";
            string hideState = "tooltip_hide";
            await ShowTooltip(showState, hideState, GrandPrizeTooltipStates).ConfigureAwait(false);
        }
        
        public async Task ShowBalanceTooltip()
        {
            string showState = "tooltip_show";
            string hideState = "tooltip_hide";
            await ShowTooltip(showState, hideState, BalanceTooltipStates).ConfigureAwait(false);
        }
        
        private readonly object _tooltipLocker = new object();
        
        /// <summary>
        /// Hide event of the tooltip currently shown, or null when no tooltip is shown.
        /// </summary>
        private string _hideState;
        
        private Node _tooltipNode;
        
        /// <summary>
        /// Returns at once if this tooltip is already showing. Otherwise it hides the previous
        /// tooltip and shows this one, waits TooltipDuration, and then hides it only if it is still
        /// in the show state. For example, if Balance is shown and then GrandPrize, Balance is
        /// hidden at once. When Balance's timer ends, it finds Balance no longer shown and leaves
        /// the fields alone.
        /// </summary>
        public async Task ShowTooltip(string showState, string hideState, Node tooltipNode)
        {
            lock (_tooltipLocker)
            {
                if (tooltipNode.StateIn(showState))
                    return;
                if (_hideState != null)
                    _tooltipNode.SendEventIfNeeded(_hideState);
                _tooltipNode = tooltipNode;
                _hideState = hideState;
                tooltipNode.SendEventIfNeeded(showState);
            }
            
            await GameTimer.Wait(_featureManager.TooltipDuration).ConfigureAwait(false);
            
            lock (_tooltipLocker)
            {
                if (!tooltipNode.StateIn(showState))
                    return;
                tooltipNode.SendEventIfNeeded(hideState);
                _hideState = null;
                _tooltipNode = null;
            }
        }
        
        private bool _isFingerAnimating;
        
        /// <summary>
        /// Runs only while a card is open and the tutorial is showing the hand. It waits 2000 ms,
        /// plays "hand_start", then scratches from 0 to 0.3 and back to 0, with each stroke taking
        /// 1000 ms. It checks StartedShowingHand again after each wait, so the sequence stops once
        /// the tutorial leaves the hand step.
        /// </summary>
        private async Task TryToScratchUnderFingerInTutorial()
        {
            if (_isFingerAnimating)
                return;
            // The index is copied at the start, so the same card is used even if the card is later
            // hidden.
            var currentCardIndex = CurrentCardIndex;
            if (currentCardIndex is null)
                return;
            if (Tutorial is null || !Tutorial.TutorialStarted)
                return;
            if (!Tutorial.StartedShowingHand)
                return;
            _isFingerAnimating = true;
            await GameTimer.Wait(2000).ConfigureAwait(false);
            if (!Tutorial.StartedShowingHand)
                return;
            await Tutorial.Tutorial_2_hand.SendEventAndWait("hand_start", true).ConfigureAwait(false);
            if (!Tutorial.StartedShowingHand)
                return;
            var cardView = CurrentRound.Cards.ElementAtOrDefault(currentCardIndex.Value);
            if (cardView == null)
                return;
            cardView.ScratchTutorialCell(0, 0.3f, 1000);
            // The first stroke is not awaited. This 1500 ms wait covers its 1000 ms run before the
            // return stroke starts.
            await GameTimer.Wait(1500).ConfigureAwait(false);
            if (!Tutorial.StartedShowingHand)
                return;
            await cardView.ScratchTutorialCell(0.3f, 0, 1000).ConfigureAwait(false);
            if (!Tutorial.StartedShowingHand)
                return;
            _isFingerAnimating = false;
        }
    }
}
