/*
 * Drives the V6 album popup scene: it fills twelve album buttons and five pack buttons, shows the
 * countdown on each frame, and plays the pack-opening sequence through named state-machine events.
 * Most setters post their work to the Game context through ContextMarshaller, and the animation
 * methods return tasks that complete when a state or timer finishes. The unpack methods share one
 * card layout chosen by card count, so callers must pass the same total to each of them.
 * InitNextClickTask and OnnextBtnClicked share a lock-guarded completion source, which lets a
 * caller await the next-button press.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.BaseViews;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumV6PopupView : AlbumHlViewBase
    {
        private readonly IAlbumViewFactory _albumViewFactory;
        private readonly IAlbumV6Manager _albumManager;
        /// <summary>
        /// Every AlbumV6PackType value needs an entry here, because SetupPacks looks up each value
        /// of the enum in this map.
        /// </summary>
        private readonly Dictionary<AlbumV6PackType, ButtonNode> _packButtons;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumV6PopupView");
        /// <summary>
        /// Holds twelve buttons, and InitAlbums and SetupAlbum index into it, so an album index
        /// must stay below 12.
        /// </summary>
        public List<ButtonNode> AlbumButtons { get; }
                      
        /// <summary>
        /// Starts with an empty handler, so Update can raise it without a null check.
        /// </summary>
        public event Action TimeEnded = () => { };

        
        /// <summary>
        /// Guards _nextBtnClickedCompleter, which InitNextClickTask replaces and OnnextBtnClicked
        /// completes.
        /// </summary>
        readonly object _syncLock = new object();
        private TaskCompletionSource<bool> _nextBtnClickedCompleter;
        private readonly ActionActivator _actionActivator;
        private int _counter;
        private bool _showTimer;

        public AlbumV6PopupView(Node root, IAlbumViewFactory albumViewFactory, IAlbumV6Manager albumManager,
            IClientProperties clientProperties) : base(root)
        {
            _albumViewFactory = albumViewFactory;
            _albumManager = albumManager;
            // Read once here, so the timer stays shown or hidden for the life of this view.
            _showTimer = clientProperties.Get("albumHeadline.showTimer", true);

            _packButtons = new Dictionary<AlbumV6PackType, ButtonNode>
            {
                {AlbumV6PackType.Pack1, Pack_0_btn},
                {AlbumV6PackType.Pack2, Pack_1_btn},
                {AlbumV6PackType.Pack3, Pack_2_btn},
                {AlbumV6PackType.Pack4, Pack_3_btn},
                {AlbumV6PackType.Pack5, Pack_4_btn}
            };

            AlbumButtons = new List<ButtonNode>
            {
                AlbumBtn_0,
                AlbumBtn_1,
                AlbumBtn_2,
                AlbumBtn_3,
                AlbumBtn_4,
                AlbumBtn_5,
                AlbumBtn_6,
                AlbumBtn_7,
                AlbumBtn_8,
                AlbumBtn_9,
                AlbumBtn_10,
                AlbumBtn_11
            };

            _actionActivator = new ActionActivator(FramePulse);
            DuplicateCardCounterTxt.Text = "";
        }

        /// <summary>
        /// Plays the collect animation for the named pack state and returns when that state's enter
        /// action has finished.
        /// </summary>
        public async Task CollectPack(string packType)
        {
            await SwitchContext.To(Game);

            var completion = new TaskCompletionSource<bool>();
            var state = PacksCollect.StateMachine.GetChildState(packType);
            // The existing enter action is wrapped in a sequence that resolves the completion
            // afterwards, which is what lets this method await the end of the animation.
            state.EnterAction = new SequenceIntervalAction(state.EnterAction as AbstractIntervalAction, new FuncIntervalAction(() => completion.TrySetResult(true)));
            PacksCollect.SendEvent(packType);

            await completion.Task.ConfigureAwait(false);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            var remainingTime = _albumManager.TimeToEnd;
            // Once the end time has passed, TimeEnded fires on every frame, and the display is
            // clamped to zero instead of showing negative time.
            if (remainingTime.TotalMilliseconds < 0)
            {
                TimeEnded();
                remainingTime = TimeSpan.Zero;
            }

            if (_showTimer)
            {
                var timeFormated = TimeUtils.FormatFeatureTimer(remainingTime);
                TimerTxt.Text = timeFormated;
                // Less than a day left selects the last-day timer state: 23 hours 59 minutes left
                // uses last_day, while exactly 24 hours uses default.
                if (remainingTime.TotalHours < 24)
                {
                    timerStates_last_day_timer_Sync(false);
                }
                else
                {
                    timerStates_default_timer_Sync(false);
                }
                TimerTxt.Visible = TimerTxt.Active = true;
            }
            else
            {
                TimerTxt.Visible = TimerTxt.Active = false;
                timerStates_hide_timer_Sync(false);
            }
        }

        public void SetBgSoundVolume(float volume)
        {
            var bgSounds = BgSound.FindByType<SoundPlayerNode>();
            foreach(var bgSound in bgSounds)
            {
                bgSound.SoundModel.Volume = volume;
            }
        }

        /// <summary>
        /// Puts album i into button i and replaces whatever that button's albumHolder held, so more
        /// than twelve albums would index past AlbumButtons.
        /// </summary>
        public void InitAlbums(List<Node> albums)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                for (var i = 0; i < albums.Count; i++)
                {
                    var albumHolder = AlbumButtons[i].FindById("albumHolder");
                    albumHolder.RemoveAllChildren();
                    AlbumButtons[i].FindById("albumHolder").AddChild(albums[i]);
                }
            });
        }

        public void SetupPacks(List<Network.Api.Common.Dto.PackHLDTO> packs, string collectedPackType)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                foreach (AlbumV6PackType packType in Enum.GetValues(typeof(AlbumV6PackType)))
                {
                    // The pack just collected is subtracted once, matched by its description
                    // string. For example, 3 owned of the collected type shows 2.
                    var correctPackCount = collectedPackType != null && collectedPackType == packType.GetDescription() ? 1 : 0;
                    SetupPack(_packButtons[packType], packs.GetPackCount(packType) - correctPackCount);
                }
            });
        }

        public void SetupPack(ButtonNode packButton, int packCount)
        {
            var indicator = packButton.FindById("indicator");
            // Counts above 99 show as 99+, so 150 shows 99+. A count of zero or less hides the
            // indicator.
            indicator.FindById<TextRendererNode>("indicatorTxt").Text = packCount > 99 ? "99+" : NumberFormatter.Format(packCount);
            indicator.SendEvent(packCount > 0 ? "indicator_show" : "indicator_hide");
        }

        public void SetupAlbum(int index, Network.Api.Album.Dto.AlbumHLDTO album)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                var button = AlbumButtons[index];
                button.FindById("badgeNew").SendEvent(album.IsAlbumNew() ? "show_static" : "hide");
                var cardCount = album.GetCardCount();
                button.FindById<TextRendererNode>("cardsCountTxt").Text = NumberFormatter.Format(cardCount);
                // Twelve or more cards put the album content in its complete state, and fewer
                // cards show the counter.
                button.FindById("albumContent").SendEvent(cardCount >= 12 ? "complete" : "counter");
            });
        }

        public void SetupAlbumBtnDrawOrder(int index, int drawOrder, bool touchable)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                var button = AlbumButtons[index];
                button.DrawOrder = drawOrder;
                button.IsTouchable = touchable;
            });
        }

        public int DuplicateCounter
        {
            get => _counter;
            set
            {
                _counter = value;
                // Zero shows an empty text, and any other value shows a plus sign before the
                // formatted count, e.g. 3 shows +3.
                DuplicateCardCounterTxt.Text = _counter == 0 ? "" : "+" + NumberFormatter.Format(_counter);
            }
        }

        public async Task AnimateScratchCardToCenter(int totalCount, int scratchIndex)
        {
            // The state name combines card count and scratch position, so 4 cards with the scratch
            // card at index 2 gives four_2_scratch_card.
            await CardsStates.SendEventAndWait(GetScratchToCenterState(totalCount, scratchIndex), marshal: true).ConfigureAwait(false);
        }

        public async Task AnimateScratchCardBack(int totalCount, int scratchIndex)
        {
            var cardHolderStates = GetCardHolderStates(totalCount);
            var holderStates = FindById($"{cardHolderStates}_{scratchIndex}");
            // The holder first turns the scratch back into a card, and only after that finishes
            // does the card group return to its layout.
            await holderStates.SendEventAndWait("scratch_to_card", marshal: true).ConfigureAwait(false);
            await CardsStates.SendEventAndWait(GetScratchBackState(totalCount, scratchIndex), marshal: true).ConfigureAwait(false);
        }

        /// <summary>
        /// cardViews must list the new cards first and then the duplicates, in the same order as
        /// newCards and duplicateCards.
        /// </summary>
        public async Task StartFlyCardsBackAnimation(List<Node> cardViews, List<Network.Api.Album.Dto.CardHLDTO> newCards, List<Network.Api.Album.Dto.CardHLDTO> duplicateCards)
        {
            NextBtn.MarshalEvent("hide");
            PacksTxt.MarshalEvent("packs_hide");
            PackPopups_fadeout.SendEvent("fadeout_anim_off");
            for (int i = 0; i < cardViews.Count; i++)
            {
                // Copies the loop variable, because the lambda runs later on the Game context and
                // a for loop shares one variable across iterations.
                var index = i;
                ContextMarshaller.Marshal(Game, () =>
                {
                    var cardHolderStates = GetCardHolderStates(cardViews.Count);
                    var states = FindById($"{cardHolderStates}_{index}");
                    if (index < newCards.Count)
                    {
                        // Album ids become zero-based state names, so album id 3 sends
                        // card_to_album_2.
                        states.SendEvent($"card_to_album_{newCards[index].AlbumId.GetValueOrDefault() - 1}");
                    }
                    else
                    {
                        // Duplicates follow the new cards: with 3 new cards, view 4 maps to
                        // duplicateCards[1]. When its flight completes, the card moves into the
                        // duplicate holder and the counter grows by its rank.
                        var duplicateIndex = index - newCards.Count;
                        states.SendEventWithCompleteAction("card_to_duplicate", () => UpdateLastDuplicateHolder(cardViews[index], duplicateCards[duplicateIndex].Rank.GetValueOrDefault()));
                    }
                });
                // Cards start 200 ms apart, and the task completes 2000 ms after the last card
                // starts.
                await GameTimer.Wait(200).ConfigureAwait(false);
            }
            await GameTimer.Wait(2000).ConfigureAwait(false);
        }

        public Task InitNextClickTask()
        {
            Task nextClickTask;
            lock (_syncLock)
            {
                // A still-pending earlier task is resolved with false, so anyone awaiting the
                // previous next click is released instead of waiting forever.
                if (_nextBtnClickedCompleter != null && !(_nextBtnClickedCompleter.Task.IsCompleted))
                {
                    _nextBtnClickedCompleter.TrySetResult(false);
                }
                _nextBtnClickedCompleter = new TaskCompletionSource<bool>();
                nextClickTask = _nextBtnClickedCompleter.Task;
            }
            return nextClickTask;
        }

        public void StartUnpackAnimation(AlbumV6PackType v6PackType, bool showNextButton, int totalCount, bool isTutorialRunning, int packCount, int counter)
        {
            var cardStatesId = GetCardStatesId(totalCount);
            PackPopups.SendEvent("empty");
            NextBtn.SendEvent(showNextButton ? "up" : "hide");
            ColorPicker.SendEvent("ready_for_pick");
            CardsStates.SendEvent("one_card");
            PacksCountTxt.Text = $"{counter}/{packCount}";
            PacksTxt.SendEvent("packs_show");
            // The pack colour state uses the enum's integer value, e.g. pack_1 for a value of 1.
            ColorPicker.SendEvent("pack_" + (int) v6PackType);
            PackPopups.SendEvent("pack_open" + (isTutorialRunning ? "_tutorial" : ""));
            // The cards group is set to one_card before it switches to the layout for totalCount,
            // such as three_cards.
            CardsStates.SendEvent(cardStatesId);
        }

        public void InitCards(List<Node> cardViews, int scratchIndex, Node scratchNode)
        {
            var cardHolderStates = GetCardHolderStates(cardViews.Count);
            for (var i = 0; i < cardViews.Count; i++)
            {
                var states = FindById($"{cardHolderStates}_{i}");
                var cardHolder = states.FindById("cardHolder");
                cardHolder.RemoveAllChildren();
                cardHolder.AddChild(cardViews[i]);
                // Only the card at scratchIndex gets the scratch overlay and scratch state. An
                // index outside the list leaves every card idle.
                if (i == scratchIndex)
                {
                    states.FindById("scratchHolder").AddChild(scratchNode);
                    states.SendEvent("scratch");
                }
                else
                {
                    states.SendEvent("card_idle");
                }
            }
        }

        public void UpdateLastDuplicateHolder(Node cardView, int increment)
        {
            // Detaches the card view from its current holder before it goes into
            // TutorialCardHolder, which keeps only the latest duplicate.
            cardView.Parent?.RemoveChild(cardView);
            TutorialCardHolder.RemoveAllChildren();
            TutorialCardHolder.AddChild(cardView);
            // The increment comes from the duplicate's rank, so one card can raise the counter by
            // more than one.
            DuplicateCounter += increment;
        }

        protected override void OnnextBtnClicked()
        {
            base.OnnextBtnClicked();
            lock (_syncLock)
            {
                // A click completes the pending task with true, and clicks with nothing pending
                // are ignored.
                if (_nextBtnClickedCompleter != null && !(_nextBtnClickedCompleter.Task.IsCompleted))
                {
                    _nextBtnClickedCompleter.TrySetResult(true);
                }
            }
        }

        /// <summary>
        /// Counts other than 4 or 5 fall back to the three-card holders, so 6 gives
        /// cardHolderStates_3.
        /// </summary>
        string GetCardHolderStates(int totalCount)
        {
            switch (totalCount)
            {
                case 5:
                    return "cardHolderStates_5";
                case 4:
                    return "cardHolderStates_4";
                case 3:
                default:
                    return "cardHolderStates_3";
            }
        }

        public static string GetCardStatesId(int totalCount)
        {
            // For example, 5 gives five_cards. Counts other than 4 or 5 give three_cards, matching
            // GetCardHolderStates.
            return GetCardStatesNumPart(totalCount) + "_cards";
        }

        static string GetCardStatesNumPart(int totalCount)
        {
            switch (totalCount)
            {
                case 5:
                    return "five";
                case 4:
                    return "four";
                case 3:
                default:
                    return "three";
            }
        }

        static string GetScratchToCenterState(int totalCount, int scratchIndex)
        {
            return $"{GetCardStatesNumPart(totalCount)}_{scratchIndex}_scratch_card";
        }

        static string GetScratchBackState(int totalCount, int scratchIndex)
        {
            return $"{GetCardStatesNumPart(totalCount)}_{scratchIndex}_scratch_card_back";
        }

        public void ClearDuplicateHolder()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Resets the holder state, empties the holder and zeroes the counter, which also
                // blanks the counter text.
                tutorialCardHolderStates_cardHolder_default_Sync(false);
                TutorialCardHolder.RemoveAllChildren();
                DuplicateCounter = 0;
            });
        }
    }
}
