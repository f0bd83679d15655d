using System;
using System.Linq;
using System.Reflection;
using Solrivex.Shared.Constants;

namespace Solrivex.Network.Api
{
    /// <summary>
    /// The base address of each game server service. They are fields so that InitServerOperation
    /// can overwrite any one of them by ref with the address from the client properties. Each API
    /// service reads its field when it is constructed, so a change reaches only services built
    /// afterwards.
    /// </summary>
    public static class NetworkConfig
    {
        private const string FieldSuffix = "ServiceUri";

        /// <summary>
        /// The field name without the suffix, with a lower-case first letter, is the service's path
        /// segment on the server: WordsServiceUri serves "words", ChooseCRMServiceUri "chooseCRM".
        /// </summary>
        public static string AddictionGameServiceUri;
        public static string AdvertisementServiceUri;
        public static string AlbumServiceUri;
        public static string AuthorizationServiceUri;
        public static string BatchingServiceUri;
        public static string BoardGameServiceUri;
        public static string BonusServiceUri;
        public static string CampaignServiceUri;
        public static string CandyLandMagicServiceUri;
        public static string CashinvegasServiceUri;
        public static string ChallengeCampaignServiceUri;
        public static string ChallengeServiceUri;
        public static string ChooseCRMServiceUri;
        public static string CompetitionServiceUri;
        public static string ContestsServiceUri;
        public static string ContributionServiceUri;
        public static string CrmCampaignServiceUri;
        public static string EndlessPersonalOfferServiceUri;
        public static string FanraceServiceUri;
        public static string FarmServiceUri;
        public static string FishingServiceUri;
        public static string GalacticAdventureServiceUri;
        public static string GameServiceUri;
        public static string GiftServiceUri;
        public static string GiftsCalendarServiceUri;
        public static string HighestwinServiceUri;
        public static string HighrollerServiceUri;
        public static string IcediceServiceUri;
        public static string InappServiceUri;
        public static string IndicatorPosServiceUri;
        public static string LevelMapServiceUri;
        public static string LevelupServiceUri;
        public static string LevelupfsServiceUri;
        public static string LuckyCloverChaseServiceUri;
        public static string MetaServiceUri;
        public static string PaymentServiceUri;
        public static string PiggyPrizeServiceUri;
        public static string PiratesServiceUri;
        public static string PlinkoServiceUri;
        public static string PushServiceUri;
        public static string PuzzleServiceUri;
        public static string RegistrationServiceUri;
        public static string RubyRushServiceUri;
        public static string ScratchCardsServiceUri;
        public static string SideBetsServiceUri;
        public static string SlotsServiceUri;
        public static string SlotsfeaturesServiceUri;
        public static string SnakesAndLaddersServiceUri;
        public static string SpinnerWinnerServiceUri;
        public static string SpinroyalServiceUri;
        public static string TournamentServiceUri;
        public static string UserServiceUri;
        public static string ValdaRiaServiceUri;
        public static string WarServiceUri;
        public static string WheelOfEpicSpinsServiceUri;
        public static string WheelOfWinsServiceUri;
        public static string WordsServiceUri;
        public static string XmasMagicServiceUri;

        /// <summary>
        /// Until the start-up chooses a stage, every address points at the production stage.
        /// </summary>
        static NetworkConfig()
        {
            SetStage(Constants.Stages[0].StageAddress);
        }

        /// <summary>
        /// Points every service at the given stage, e.g. stage "abc" gives
        /// "https://abc.appspot.com/_ah/api/words/v1/" for the words service; an address that
        /// contains "://" is the server's base, e.g. "http://127.0.0.1:8080" gives
        /// "http://127.0.0.1:8080/_ah/api/words/v1/".
        /// </summary>
        public static void SetStage(string stageAddress)
        {
            foreach (var field in ServiceFields())
            {
                field.SetValue(null, stageAddress.Contains("://")
                    ? string.Format("{0}/_ah/api/{1}/v1/", stageAddress.TrimEnd('/'), ServiceName(field))
                    : string.Format("https://{0}.appspot.com/_ah/api/{1}/v1/", stageAddress, ServiceName(field)));
            }
        }

        /// <summary>
        /// The name of the service whose address the request uri starts with (the longest such
        /// address, when several do); the uri itself when none does.
        /// </summary>
        public static string GetServiceNameByUri(string uri)
        {
            var field = ServiceFields()
                .Select(f => new { Field = f, Address = (string)f.GetValue(null) })
                .Where(f => !string.IsNullOrEmpty(f.Address) && uri != null && uri.StartsWith(f.Address, StringComparison.Ordinal))
                .OrderByDescending(f => f.Address.Length)
                .FirstOrDefault();
            return field != null ? ServiceName(field.Field) : uri;
        }

        private static FieldInfo[] ServiceFields()
        {
            return typeof(NetworkConfig).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(string) && f.Name.EndsWith(FieldSuffix, StringComparison.Ordinal))
                .ToArray();
        }

        private static string ServiceName(FieldInfo field)
        {
            var name = field.Name.Substring(0, field.Name.Length - FieldSuffix.Length);
            return char.ToLowerInvariant(name[0]) + name.Substring(1);
        }
    }
}
