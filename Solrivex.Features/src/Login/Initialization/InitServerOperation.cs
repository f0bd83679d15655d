/*
 * Synchronous start-up step that points the client at its service endpoints. For each listed
 * ServerUrls member, it reads the client property whose key is that member's description. If the
 * property exists, its value is written straight into the matching static URI field of
 * NetworkConfig. A field with no matching property keeps whatever value it already had. Each
 * override is logged with its key and value, which makes it easy to check which endpoints changed.
 * Each call writes a different field, so their order has no effect on the result. The step
 * therefore has to run after client properties are loaded and before any service call uses these
 * URIs.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Network.Api;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.Login.Initialization
{
	public class InitServerOperation : SyncOperationBase
	{
		/// <summary>
		/// Shared logger for the service URL overrides reported by SetServiceUrl.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InitServerOperation>();

		private readonly IClientProperties _clientProperties;

		public InitServerOperation(IOperationContext context, IClientProperties clientProperties)
			: base(context)
		{
			_clientProperties = clientProperties;
		}

		/// <summary>
		/// A service is covered only if it has a line here. A new endpoint needs both a ServerUrls
		/// member with a description and a call pairing it with its NetworkConfig field, or it
		/// keeps its built-in address.
		/// </summary>
		protected override void InternalExecute()
		{
			// Passing the static field by ref lets SetServiceUrl assign NetworkConfig directly,
			// with no return value to copy back.
			SetServiceUrl(ServerUrls.Advertisement, ref NetworkConfig.AdvertisementServiceUri);
			SetServiceUrl(ServerUrls.Album, ref NetworkConfig.AlbumServiceUri);
			SetServiceUrl(ServerUrls.Authorization, ref NetworkConfig.AuthorizationServiceUri);
			SetServiceUrl(ServerUrls.Batching, ref NetworkConfig.BatchingServiceUri);
			SetServiceUrl(ServerUrls.BoardGame, ref NetworkConfig.BoardGameServiceUri);
			SetServiceUrl(ServerUrls.Bonus, ref NetworkConfig.BonusServiceUri);
			SetServiceUrl(ServerUrls.Campaign, ref NetworkConfig.CampaignServiceUri);
			SetServiceUrl(ServerUrls.CandyLandMagic, ref NetworkConfig.CandyLandMagicServiceUri);
			SetServiceUrl(ServerUrls.Cashinvegas, ref NetworkConfig.CashinvegasServiceUri);
			SetServiceUrl(ServerUrls.Challenge, ref NetworkConfig.ChallengeServiceUri);
			SetServiceUrl(ServerUrls.ChallengeCampaign, ref NetworkConfig.ChallengeCampaignServiceUri);
			SetServiceUrl(ServerUrls.ChooseCRM, ref NetworkConfig.ChooseCRMServiceUri);
			SetServiceUrl(ServerUrls.Competition, ref NetworkConfig.CompetitionServiceUri);
			SetServiceUrl(ServerUrls.Contests, ref NetworkConfig.ContestsServiceUri);
			SetServiceUrl(ServerUrls.Contribution, ref NetworkConfig.ContributionServiceUri);
			SetServiceUrl(ServerUrls.CrmCampaign, ref NetworkConfig.CrmCampaignServiceUri);
			SetServiceUrl(ServerUrls.EndlessPersonalOffer, ref NetworkConfig.EndlessPersonalOfferServiceUri);
			SetServiceUrl(ServerUrls.Fanrace, ref NetworkConfig.FanraceServiceUri);
			SetServiceUrl(ServerUrls.Farm, ref NetworkConfig.FarmServiceUri);
			SetServiceUrl(ServerUrls.Fishing, ref NetworkConfig.FishingServiceUri);
			SetServiceUrl(ServerUrls.GalacticAdventure, ref NetworkConfig.GalacticAdventureServiceUri);
			SetServiceUrl(ServerUrls.ValdaRia, ref NetworkConfig.ValdaRiaServiceUri);
			SetServiceUrl(ServerUrls.Game, ref NetworkConfig.GameServiceUri);
			SetServiceUrl(ServerUrls.Gift, ref NetworkConfig.GiftServiceUri);
			SetServiceUrl(ServerUrls.GiftsCalendar, ref NetworkConfig.GiftsCalendarServiceUri);
			SetServiceUrl(ServerUrls.Highestwin, ref NetworkConfig.HighestwinServiceUri);
			SetServiceUrl(ServerUrls.Highroller, ref NetworkConfig.HighrollerServiceUri);
			SetServiceUrl(ServerUrls.Icedice, ref NetworkConfig.IcediceServiceUri);
			SetServiceUrl(ServerUrls.Inapp, ref NetworkConfig.InappServiceUri);
			SetServiceUrl(ServerUrls.IndicatorPos, ref NetworkConfig.IndicatorPosServiceUri);
			SetServiceUrl(ServerUrls.LevelMap, ref NetworkConfig.LevelMapServiceUri);
			SetServiceUrl(ServerUrls.Levelup, ref NetworkConfig.LevelupServiceUri);
			SetServiceUrl(ServerUrls.Levelupfs, ref NetworkConfig.LevelupfsServiceUri);
			SetServiceUrl(ServerUrls.LuckyCloverChase, ref NetworkConfig.LuckyCloverChaseServiceUri);
			SetServiceUrl(ServerUrls.Meta, ref NetworkConfig.MetaServiceUri);
			SetServiceUrl(ServerUrls.Payment, ref NetworkConfig.PaymentServiceUri);
			SetServiceUrl(ServerUrls.PiggyPrize, ref NetworkConfig.PiggyPrizeServiceUri);
			SetServiceUrl(ServerUrls.Pirates, ref NetworkConfig.PiratesServiceUri);
			SetServiceUrl(ServerUrls.Plinko, ref NetworkConfig.PlinkoServiceUri);
			SetServiceUrl(ServerUrls.Push, ref NetworkConfig.PushServiceUri);
			SetServiceUrl(ServerUrls.Puzzle, ref NetworkConfig.PuzzleServiceUri);
			SetServiceUrl(ServerUrls.Registration, ref NetworkConfig.RegistrationServiceUri);
			SetServiceUrl(ServerUrls.RubyRush, ref NetworkConfig.RubyRushServiceUri);
			SetServiceUrl(ServerUrls.ScratchCards, ref NetworkConfig.ScratchCardsServiceUri);
			SetServiceUrl(ServerUrls.SideBets, ref NetworkConfig.SideBetsServiceUri);
			SetServiceUrl(ServerUrls.Slots, ref NetworkConfig.SlotsServiceUri);
			SetServiceUrl(ServerUrls.Slotsfeatures, ref NetworkConfig.SlotsfeaturesServiceUri);
			SetServiceUrl(ServerUrls.SnakesAndLadders, ref NetworkConfig.SnakesAndLaddersServiceUri);
			SetServiceUrl(ServerUrls.SpinnerWinner, ref NetworkConfig.SpinnerWinnerServiceUri);
			SetServiceUrl(ServerUrls.Spinroyal, ref NetworkConfig.SpinroyalServiceUri);
			SetServiceUrl(ServerUrls.Tournament, ref NetworkConfig.TournamentServiceUri);
			SetServiceUrl(ServerUrls.User, ref NetworkConfig.UserServiceUri);
			SetServiceUrl(ServerUrls.War, ref NetworkConfig.WarServiceUri);
			SetServiceUrl(ServerUrls.WheelOfEpicSpins, ref NetworkConfig.WheelOfEpicSpinsServiceUri);
			SetServiceUrl(ServerUrls.WheelOfWins, ref NetworkConfig.WheelOfWinsServiceUri);
			SetServiceUrl(ServerUrls.Words, ref NetworkConfig.WordsServiceUri);
			SetServiceUrl(ServerUrls.XmasMagic, ref NetworkConfig.XmasMagicServiceUri);
		}

		/// <summary>
		/// Overrides target only when the property key exists. Whatever value Get returns is
		/// assigned as is and logged, and a missing key leaves the field and the log untouched.
		/// </summary>
		private void SetServiceUrl(ServerUrls property, ref string target)
		{
			// The enum member's description, not its name, is the client property key, so renaming
			// the member does not change the key.
			var propertyName = property.GetDescription();
			if (_clientProperties.KeyExists(propertyName))
			{
				target = _clientProperties.Get(propertyName);
				Log.Info("{0} = {1}", propertyName, target);
			}
		}
	}
}
