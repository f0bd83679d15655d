/*
 * Sets up a reels-based slot game on top of BaseSlotGame's component setup. The constructor adds
 * extra provider types to the required list. InitComponentContainer then registers one reusable
 * factory per service; each lambda receives the ServiceContainer and resolves its own dependencies
 * from it. After all registrations, control passes to the base method. When slot initialisation
 * finishes, the cheat node provider is resolved and the load completion source is completed with
 * this game.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.UI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.DefaultGame.GameComponentsProviders.SlotAnimation;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using GameComponentsProvider = ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider;
using IconEnumeratorProvider = ReelEngine.DefaultGame.GameComponentsProviders.IconsEnumeratorProvider;

namespace Solrivex.Machines.Slots
{
	public class BaseReelsSlotGame : BaseSlotGame
	{
		/// <summary>
		/// Casts GameParams with as, so this yields null if the base holds parameters of any other
		/// type. The constructor only accepts ReelsSlotGameParams.
		/// </summary>
		public ReelsSlotGameParams SlotParams => GameParams as ReelsSlotGameParams;

		public BaseReelsSlotGame(ILobbyFacade lobbyFacade, IAnalyticsService analyticsService, IPreloaderUpdater preloaderUpdater, Game game, IHierarchicContentManager contentManager, ReelsSlotGameParams gameParams, List<Type> requiredProviders, params ReusableComponent[] reusableComponents) : base(lobbyFacade, analyticsService, preloaderUpdater, game, contentManager, gameParams, requiredProviders, reusableComponents)
		{
			// These types are added after the base constructor has run. Their factories are
			// registered near the end of InitComponentContainer.
			_requiredProviders.Add(typeof(FakeReelReplacerProvider));
			_requiredProviders.Add(typeof(DisableBluredIconsProvider));
			_requiredProviders.Add(typeof(FakeMultireelReplacerProvider));
			
			_requiredProviders.Add(typeof(BuyFeaturePopupProvider));
		}

		protected override void InitComponentContainer()
		{
			// The content archive depends on whether client properties enable custom buy-feature
			// popups for this game id. Both branches load the same scene name with the same false
			// flag; only the archive path differs.
			RegisterAsReusable<BuyFeaturePopupProvider>(c =>
			{
                var clientProperties = c.GetService<IClientProperties>();
                if (clientProperties.IsCustomBuyFeaturePopupsEnabled(SlotParams.GameId))
                {
                    return new BuyFeaturePopupProvider(c,
                        c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("slot/BuySlotFeature.zip"),
                        "sceneBuyPopup.scene",
                        false);
                }
                else
                {
                    return new BuyFeaturePopupProvider(c,
                        c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BuySlotFeaturePopups.zip"),
                        "sceneBuyPopup.scene",
                        false);
                }
            });

            RegisterAsReusable<IBuyFeatureInfoUpdater>(c => new StubBuyFeatureInfoUpdater(c));
			RegisterAsReusable<IIconsEnumeratorProvider>(c => new IconEnumeratorProvider(c));
			RegisterAsReusable<IIconDrawOrderCalculator>(c => new IconDrawOrderCalculator());

			// The two interfaces have separate factories, so each lambda builds its own
			// ReelsConfigProvider instance when it is invoked.
			RegisterAsReusable<ISlotGameConfigProvider>(c => new ReelsConfigProvider(c));
			RegisterAsReusable<IReelsConfigProvider>(c => new ReelsConfigProvider(c));

			RegisterAsReusable<ISlotGameEngineProvider>(c => new ReelEngineProvider(c, true));
			RegisterAsReusable<ISlotPrimaryActionsProvider>(c => new ReelsSlotPrimaryActionsProvider(c));
			// Icon resources come from two content managers: the slot's own and the additional
			// one, both taken from ISlotContentManagerProvider.
			RegisterAsReusable<IIconResourceProvider>(c =>
				new SingleSceneIconResourceProvider(c, c.GetService<ISlotContentManagerProvider>().GetSlotContentManager(), c.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager()));
			RegisterAsReusable<IWinLineActionProvider>(c => new WinLineActionProvider(c));

			RegisterAsReusable<IInitialReelsProvider>(c => new InitialReelsProvider(c, new Dictionary<int, int>
			{
				{0, 2},
				{1, 2},
				{2, 0},
			}));
			RegisterAsReusable<IStopSlotActionProvider>(c => new StopSlotActionProvider(c));
			RegisterAsReusable<ISpinActionProvider>(c => new SpinActionProvider(c));

			RegisterAsReusable<ICheatNodeProvider>(c => new CheatNodeProvider(c));
			// Background sound follows three triggers: "show" starts playback, "hide" stops it and
			// "pause" pauses it.
			RegisterAsReusable<BaseSlotSoundController>(c => new ReelsEngineSlotSoundController(c,
				new List<SlotSoundConfigEntry>
				{
					new SlotSoundConfigEntry
					{
						SoundType = SlotSoundType.Background, SoundState = SoundState.Playing, Trigger = "show"
					},
					new SlotSoundConfigEntry
					{
						SoundType = SlotSoundType.Background, SoundState = SoundState.Stopped, Trigger = "hide"
					},
					
					new SlotSoundConfigEntry
					{
						SoundType = SlotSoundType.Background, SoundState = SoundState.Paused, Trigger = "pause"
					}
				}
			));

			// These are the factories for the three provider types the constructor added to
			// _requiredProviders.
			RegisterAsReusable<FakeReelReplacerProvider>(c => new FakeReelReplacerProvider(c));
			RegisterAsReusable<DisableBluredIconsProvider>(c => new DisableBluredIconsProvider(c));
			RegisterAsReusable<FakeMultireelReplacerProvider>(c => new FakeMultireelReplacerProvider(c));

            // The base method runs only after every factory above has been registered.
            base.InitComponentContainer();
		}

		protected override void InitSlotFinished()
		{
			base.InitSlotFinished();
			// The returned provider is discarded. The call only makes the container resolve it
			// before the load is signalled.
			Container.GetService<ICheatNodeProvider>();
			// A TaskCompletionSource accepts one result, so a second call to InitSlotFinished
			// would throw here.
			_slotLoadedCompletionSource.SetResult(this);
            
		}
	}
}
