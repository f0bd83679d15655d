/*
 * Builds share links through the Branch link API and turns incoming links back into saved launch
 * data. DeepLinkCreator fills JSON templates with invite or social-gift values, posts them to
 * create a short URL, and can read a link's stored data back. LinkParams pairs a created URL with
 * that data, and LinkInfo is the shape the read-back JSON is parsed into. DeepLinkProcessor takes
 * an app URI's query values or an opened link's data dictionary, saves tracking values through
 * ILaunchOptionsStore and queues gift tokens in ISocialGiftSource. Exceptions inside the HTTP
 * calls are logged and retried once, after which callers get an empty string or an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static Solrivex.Shared.Constants.Constants;
using MetroLog;
using Newtonsoft.Json;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Pairs a created link URL with the data read back for it; the one-argument constructor gives
    /// Params an empty, non-null dictionary.
    /// </summary>
    public class LinkParams
    {
        public LinkParams(string url) : this(url, new Dictionary<string, object>())
        {
        }

        public LinkParams(string url, Dictionary<string, object> pars)
        {
            Url = url;
            Params = pars;
        }

        public string Url { get; set; }

        public Dictionary<string, object> Params { get; private set; }
    }

    /// <summary>
    /// Creates share links by filling one of three JSON templates and posting the result. The
    /// constructor patches the $(...) markers once with store URLs and the native-link flag; the
    /// numbered positions are filled on each call with string.Format.
    /// </summary>
    public class DeepLinkCreator : IDeepLinkCreator
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DeepLinkCreator>();
        
        private const string DefaultIPadUrl = "https://itunes.apple.com/app/id1339110872";
        private const string BranchKey = "YOUR_BRANCH_LIVE_KEY";
        /// <summary>
        /// iPad store URL, built from the application.storeId.ipad property when present, else
        /// DefaultIPadUrl; assigned only in the constructor.
        /// </summary>
        private readonly string IPadUrl;
        /// <summary>
        /// The initializer value is the fallback; the constructor replaces it with the
        /// application.storeId.amazon property when that is set, and the result fills the
        /// $(fire_url) marker.
        /// </summary>
        private readonly string DefaultAmazonUrl = "amzn://apps/android?p=solrivex.android";
        /// <summary>
        /// Read from the branch.useIOSNativeLink property with default false, and written into
        /// every template as the literal text true or false.
        /// </summary>
        private readonly bool _useIOSNativeLink;
        private readonly string UseIOSNativeLinkProperty = "branch.useIOSNativeLink";
        private readonly IUserInfoHolder _userInfoHolder;

        /// <summary>
        /// Gift link template. Doubled braces turn into single braces under string.Format.
        /// Positions: {0} gift token, {1} affiliate, {2} campaign, {3} tracker, {4} app namespace,
        /// {5} user id, {6} app id, {7} image, {8} title, {9} description. The store URLs put in
        /// for the $(...) markers must contain no braces, because the patched text still goes
        /// through string.Format.
        /// </summary>
        private string SocialGiftFormatSimple = "{{    \n" +
                                     "    \"$ipad_url\": \"$(ipad_url)\",\n" +
                                     "    \"$fire_url\": \"$(fire_url)\",\n" +
                                     "    \"$ios_nativelink\": \"$(ios_nativelink)\",\n" +
                                     "    \"$og_app_id\": \"{6}\",\n" +
                                     "    \"$og_image_url\": \"{7}\",\n" +
                                     "    \"$og_title\": \"{8}\",\n" +
                                     "    \"$og_description\": \"{9}\",\n" +
                                     "    \"link_type\": \"social_gift\",\n" +
                                     "    \"gift_id\": \"{0}\",\n" +
                                     "    \"affiliate_id\": \"{1}\",\n" +
                                     "    \"campaign_id\": \"{2}\",\n" +
                                     "    \"tracker_id\": \"{3}\",\n" +
                                     "    \"user_id\": \"{5}\",\n" +
                                     "    \"$desktop_url\": \"https://apps.facebook.com/{4}?link_type=social_gift&gift_id={0}&affiliate_id={1}&campaign_id={2}&tracker_id={3}&user_id={5}\",\n" +
                                     "    \"$windows_phone_url\": \"solrivex://link/?link_type=social_gift&gift_id={0}&affiliate_id={1}&campaign_id={2}&tracker_id={3}&user_id={5}\"\n" +
                                     "}}";

        /// <summary>
        /// Invite template without preview fields: {0} app id, {1} app namespace, {2} tracker id,
        /// {3} user id. Affiliate and campaign are fixed to share_sheet, the value
        /// DeepLinkProcessor.ProcessTrackingParams checks to rebuild invite trackers.
        /// </summary>
        private string InviteFormatSimple = "{{    \n" +
                                    "    \"$ipad_url\": \"$(ipad_url)\",\n" +
                                    "    \"$fire_url\": \"$(fire_url)\",\n" +
                                    "    \"$ios_nativelink\": \"$(ios_nativelink)\",\n" +
                                    "    \"link_type\": \"invite\",\n" +
                                    "    \"affiliate_id\": \"share_sheet\",\n" +
                                    "    \"campaign_id\": \"share_sheet\",\n" +
                                    "    \"tracker_id\": \"{2}\",\n" +
                                    "    \"user_id\": \"{3}\",\n" +
                                    "    \"$og_app_id\": \"{0}\",\n" +
                                    "    \"$desktop_url\": \"https://apps.facebook.com/{1}?link_type=invite&affiliate_id=share_sheet&campaign_id=share_sheet&tracker_id={2}&user_id={3}\",\n" +
                                    "    \"$windows_phone_url\": \"solrivex://link/?link_type=invite&affiliate_id=share_sheet&campaign_id=share_sheet&tracker_id={2}&user_id={3}\"\n" +
                                    "}}";

        /// <summary>
        /// The same invite template plus preview image, title and description at {4} to {6};
        /// CreateForInvite picks it only when all three are supplied.
        /// </summary>
        private string InviteFormatOg = "{{    \n" +
                                        "    \"$ipad_url\": \"$(ipad_url)\",\n" +
                                        "    \"$fire_url\": \"$(fire_url)\",\n" +
                                        "    \"$ios_nativelink\": \"$(ios_nativelink)\",\n" +
                                        "    \"link_type\": \"invite\",\n" +
                                        "    \"$og_image_url\": \"{4}\",\n" +
                                        "    \"$og_title\": \"{5}\",\n" +
                                        "    \"$og_description\": \"{6}\",\n" +
                                        "    \"affiliate_id\": \"share_sheet\",\n" +
                                        "    \"campaign_id\": \"share_sheet\",\n" +
                                        "    \"tracker_id\": \"{2}\",\n" +
                                        "    \"user_id\": \"{3}\",\n" +
                                        "    \"$og_app_id\": \"{0}\",\n" +
                                        "    \"$desktop_url\": \"https://apps.facebook.com/{1}?link_type=invite&affiliate_id=share_sheet&campaign_id=share_sheet&tracker_id={2}&user_id={3}\",\n" +
                                        "    \"$windows_phone_url\": \"solrivex://link/?link_type=invite&affiliate_id=share_sheet&campaign_id=share_sheet&tracker_id={2}&user_id={3}\"\n" +
                                        "}}";

        /// <summary>
        /// The properties are read before UpdateTemplates runs because it writes them into the
        /// templates, and later calls never read the properties again.
        /// </summary>
        public DeepLinkCreator(IClientProperties clientProperties,
                               IUserInfoHolder userInfoHolder)
        {
            _userInfoHolder = userInfoHolder;
            _useIOSNativeLink = clientProperties.Get(UseIOSNativeLinkProperty, false);

            DefaultAmazonUrl = clientProperties.Get("application.storeId.amazon", DefaultAmazonUrl);

            string ipadStoreID = clientProperties.Get<string>("application.storeId.ipad", null);
            IPadUrl = (ipadStoreID != null) ? $"https://itunes.apple.com/app/id{ipadStoreID}" : DefaultIPadUrl;

            UpdateTemplates();
        }

        /// <summary>
        /// Replaces the markers in the fields themselves. A second run would find no markers left,
        /// so the templates keep the values from the first run.
        /// </summary>
        private void UpdateTemplates()
        {
            SocialGiftFormatSimple = ReplaceCommonPropertiesInTemplate(SocialGiftFormatSimple);
            InviteFormatSimple = ReplaceCommonPropertiesInTemplate(InviteFormatSimple);
            InviteFormatOg = ReplaceCommonPropertiesInTemplate(InviteFormatOg);
        }

        /// <summary>
        /// Plain text replacement of the three markers. For example, with the native-link flag off,
        /// $(ios_nativelink) becomes false, giving the JSON string value "false".
        /// </summary>
        private string ReplaceCommonPropertiesInTemplate(string template)
        {
            return template
                .Replace("$(ipad_url)", IPadUrl)
                .Replace("$(fire_url)", DefaultAmazonUrl)
                .Replace("$(ios_nativelink)", _useIOSNativeLink ? "true" : "false");
        }

        /// <summary>
        /// Makes a value safe to embed inside a JSON string literal in the templates.
        /// JsonConvert.ToString returns it in double quotes with quotes, backslashes and control
        /// characters escaped, and the outer quotes are then cut off, so a"b becomes a\"b. Null
        /// stays null, which string.Format writes as empty text.
        /// </summary>
        private static string EscapeJson(string value)
        {
            if (value == null)
            {
                return null;
            }
            string quoted = JsonConvert.ToString(value);
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// Uses the preview template only when image, title and description are all non-null;
        /// otherwise it uses the plain one. The image goes in unescaped, while title and
        /// description pass through EscapeJson. _userInfoHolder.User must be set, because it is
        /// read before any request is made. The result is the short URL, or an empty string when
        /// creation failed.
        /// </summary>
        public async Task<string> CreateForInvite(string image, string title, string description, string trackerId)
        {
            string data = (image == null || title == null || description == null)
                ? string.Format(InviteFormatSimple, FbConstants.AppId, FbConstants.AppNamespace, trackerId, _userInfoHolder.User.UserId)
                : string.Format(InviteFormatOg, FbConstants.AppId, FbConstants.AppNamespace, trackerId, _userInfoHolder.User.UserId, image, EscapeJson(title), EscapeJson(description));

            return await CreateDeepLink(data, 1, "share_sheet", "share_sheet").ConfigureAwait(false);
        }

        /// <summary>
        /// The gift token fills both gift_id and tracker_id. The affiliate is the literal Facebook,
        /// and the campaign is SocialGift plus an underscore and the sharing type, so sharingType
        /// email gives SocialGift_email. CreateDeepLink receives the same affiliate and campaign
        /// values.
        /// </summary>
        public async Task<string> CreateForSocialGift(string sharingType, 
                                                      string giftToken, 
                                                      string picture, 
                                                      string title, 
                                                      string description)
        {
            string data = string.Format(SocialGiftFormatSimple, 
                                        giftToken, 
                                        "Facebook", 
                                        DeepLinkProcessor.SocialGiftCampaign + "_" + sharingType, 
                                        giftToken, 
                                        FbConstants.AppNamespace, 
                                        _userInfoHolder.User.UserId, 
                                        FbConstants.AppId,
                                        picture,
                                        EscapeJson(title),
                                        EscapeJson(description));

            return await CreateDeepLink(data, 1, DeepLinkProcessor.FacebookAffiliate, DeepLinkProcessor.SocialGiftCampaign + "_" + sharingType).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the same link as CreateForSocialGift and then reads its data back with
        /// GetLinkParams, so it takes two HTTP requests. The URL from the first request is passed
        /// on unchanged, even when it is empty.
        /// </summary>
        public async Task<LinkParams> CreateForSocialGiftGetParams(string sharingType,
                                                                   string giftToken, 
                                                                   string picture, 
                                                                   string title, 
                                                                   string description)
        {
            string data = string.Format(SocialGiftFormatSimple,
                                        giftToken,
                                        "Facebook",
                                        DeepLinkProcessor.SocialGiftCampaign + "_" + sharingType,
                                        giftToken,
                                        FbConstants.AppNamespace,
                                        _userInfoHolder.User.UserId,
                                        FbConstants.AppId,
                                        picture,
                                        EscapeJson(title),
                                        EscapeJson(description));
            string url = await CreateDeepLink(data, 1, DeepLinkProcessor.FacebookAffiliate,
                DeepLinkProcessor.SocialGiftCampaign + "_" + sharingType).ConfigureAwait(false);
            var pars = await GetLinkParams(url).ConfigureAwait(false);
            return new LinkParams(url, pars);
        }

        /// <summary>
        /// Asks the link API for the data stored on a link. Any exception, including a parse
        /// failure, is logged and the call repeats once: retry goes from 1 to 2. After the second
        /// failure the result is an empty dictionary. A successful parse returns linkInfo.data,
        /// which is null when the reply has no data field.
        /// </summary>
        public async Task<Dictionary<string, object>> GetLinkParams(string url, int retry = 1)
        {
            try
            {
                string result;
                using (var client = new HttpClient())
                {
                    string requestUri = $"https://api.branch.io/v1/url?url={url}&" + $"branch_key={BranchKey}";
                    var response = await client.GetAsync(requestUri).ConfigureAwait(false);
                    result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                Log.Info("Branch GET link info result: ");
                Log.Info(result);
                // The body is parsed whatever the HTTP status. A JSON error body without a data
                // field gives null data, while a body that is not JSON throws and leads to the
                // retry below.
                var linkInfo = JsonConvert.DeserializeObject<LinkInfo>(result);
                return linkInfo.data;
            } 
            catch (Exception e)
            {
                Log.Error("Exception during generating branch link", e);
            }
            // Reached only after an exception. With the default retry of 1, at most two attempts
            // are made.
            if (retry < 2)
            {
                return await GetLinkParams(url, retry + 1).ConfigureAwait(false);
            }
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// Posts branch_key and the filled JSON as form fields, then takes the url value out of the
        /// reply with a regex. Every caller passes retry 1.
        /// </summary>
        private static async Task<string> CreateDeepLink(string data, int retry, string channel = null, string campaign = null)
        {
            bool error = false;
            try
            {
                var pars = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("branch_key", BranchKey),
                    new KeyValuePair<string, string>("data", data)
                };
                var formContent = new FormUrlEncodedContent(pars);
                string result;
                using (var client = new HttpClient())
                {
                    var response = await client.PostAsync("https://api.branch.io/v1/url/", formContent).ConfigureAwait(false);
                    result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
                // The reply must contain the exact text {"url":" with no spaces. The greedy group
                // captures everything up to the last quote that is followed by a closing brace.
                var match = Regex.Match(result, "{\"url\":\"(.*)\"}");
                if (match.Success)
                {
                    return match.Groups[1].Value;
                }
            }
            catch (Exception e)
            {
                Log.Error("Exception during generating branch link", e);
                error = true;
            }
            // Only an exception sets error, so a reply without a matching url returns an empty
            // string at once instead of retrying. With retry starting at 1, at most one repeat
            // happens.
            if (error && retry < 2)
            {
                return await CreateDeepLink(data, retry + 1, channel, campaign).ConfigureAwait(false);
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Target of the read-back JSON. Only the data object is mapped, and its values stay loosely
    /// typed as objects.
    /// </summary>
    public class LinkInfo
    {
        [JsonConstructor]
        public LinkInfo()
        {
        }

        public Dictionary<string, object> data { get; set; }
    }

    /// <summary>
    /// Turns incoming links into saved launch options and queued gifts. ProcessDeepLink handles a
    /// URI plus its parsed query. ProcessBranchData handles an opened link's data: it first saves
    /// tracking ids, then dispatches on link_type. ProcessLinkParameters collects origin,
    /// spiral-token and button-id into EnterUrlParameters and raises EnterUrlParametersChanged.
    /// </summary>
    public class DeepLinkProcessor
    {
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DeepLinkProcessor>();

        /// <summary>
        /// Keys read from link data. They must match the keys the DeepLinkCreator templates write,
        /// such as campaign_id, tracker_id and gift_id.
        /// </summary>
        private const string CampaignId = "campaign_id";
        private const string TrackerId = "tracker_id";
        private const string AffiliateId = "affiliate_id";
        private const string AdId = "ad_id";
        private const string AdSetId = "adset_id";

        private const string GiftId = "gift_id";
        private const string PostId = "post_id";
        private const string FanPagePost = "FanPagePost";
        private const string SocialGiftType = "social_gift";
        private const string PublicGiftType = "public_gift";
        private const string FanPageType = "fanpage";
        private const string PaymentPageType = "payment_page";
        private const string CompensationGiftType = "compensation_gift";
        private const string GiftName = "gift_name";
        private const string InviteType = "invite";
        private const string LinkTypeParam = "link_type";
        public const string OriginType = "origin";
        public const string SpiralTokenType = "spiral-token";
        public const string ButtonIdType = "button-id";

        /// <summary>
        /// Affiliate and campaign names written to the launch options store. SaveSocialGift adds a
        /// suffix to SocialGiftCampaign, giving names such as SocialGift_contest.
        /// </summary>
        public const string FacebookAffiliate = "Facebook";
        public const string SocialGiftCampaign = "SocialGift";
        public const string PublicGiftCampaign = "PublicGift";
        public const string SharedAffiliate = "Shared";
        private string FanpageCampaign = "FanPage";

        public event Action EnterUrlParametersChanged;

        public string LaunchArguments { get; set; }

        public string ActivationKind { get; set; }

        public string InternalTrackableUrl { get; set; }

        public string OpenAppLink { get; set; }

        public string BranchParams { get; set; }

        public string UniqueDeviceId { get; set; }

        public EnterUrlParameters.UrlParameters EnterUrlParameters { get; set; }

        private readonly ILaunchOptionsStore _launchOptionsStore;
        private readonly ISocialGiftSource _socialGiftSource;

        /// <summary>
        /// Static, so the inviter id from the last invite link processed is shared by all instances
        /// and lasts beyond any one of them.
        /// </summary>
        public static string SavedUser { get; set; }

        public DeepLinkProcessor(ILaunchOptionsStore launchOptionsStore,
                                 ISocialGiftSource socialGiftSource)
        {
            _launchOptionsStore = launchOptionsStore;
            _socialGiftSource = socialGiftSource;
        }

        /// <summary>
        /// Checks the rules in order and stops at the first that applies: the gifts host with an
        /// id, the fanpage host, an fb_source value of fanpage, then any hash. It returns false
        /// when none match. The hosts are compared without regard to case, but fb_source must equal
        /// fanpage exactly. dict must not be null.
        /// </summary>
        public bool ProcessDeepLink(Uri uri, Dictionary<string, string> dict)
        {
            string host = uri.Host;
            if (host.Equals("gifts", StringComparison.OrdinalIgnoreCase)
                && dict.ContainsKey("id"))
            {
                SaveSocialGift(dict["id"]);
                return true;
            }
            // A fan page link saves a gift when gift_id is present, otherwise the post id,
            // otherwise the fixed FanPagePost value, so every fan page link leaves a tracker
            // entry.
            if (host.Equals(FanPageType, StringComparison.OrdinalIgnoreCase))
            {
                if (dict.ContainsKey(GiftId))
                {
                    SaveFanpageGift(dict[GiftId]);
                }
                else if (dict.ContainsKey(PostId))
                {
                    SaveFanpagePost(dict[PostId]);
                }
                else
                {
                    SaveFanpagePost(FanPagePost);
                }
                return true;
            }
            // The same branching as for the fanpage host, for links that name the fan page in
            // fb_source instead.
            if (dict.ContainsKey("fb_source") && dict["fb_source"] == FanPageType)
            {
                if (dict.ContainsKey(GiftId))
                {
                    SaveFanpageGift(dict[GiftId]);
                }
                else if (dict.ContainsKey(PostId))
                {
                    SaveFanpagePost(dict[PostId]);
                }
                else
                {
                    SaveFanpagePost(FanPagePost);
                }
                return true;
            }
            if (dict.ContainsKey("hash"))
            {
                string hash = dict["hash"];
                // The first five characters are dropped only when the hash is longer than five, so
                // abcde12345 gives 12345 and a five-character hash is kept whole.
                if (hash.Length > 5)
                {
                    hash = hash.Substring(5);
                }
                SaveSocialGift(hash);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves the id as a public gift: Shared affiliate, PublicGift campaign, and an Email gift
        /// token.
        /// </summary>
        public void SaveGift(string giftId)
        {
            SavePublicGift(giftId);
        }

        private void SavePublicGift(string giftId)
        {
            _launchOptionsStore.TrySave(SharedAffiliate, PublicGiftCampaign, giftId);
            _socialGiftSource.AddGift(new GiftToken(GiftType.Email, giftId));
        }

        /// <summary>
        /// Picks the campaign from the id prefix, and the first match wins: __LEVEL_UP_GIFT_9 is
        /// saved under SocialGift_levelUp, and an id with no known prefix under plain SocialGift.
        /// The prefix checks are case-sensitive. Either way the token is queued as a Shared gift. A
        /// null id throws.
        /// </summary>
        private void SaveSocialGift(string giftId)
        {
            string campaign = SocialGiftCampaign;

            if (giftId.StartsWith("__CONTEST_GIFT"))
            {
                campaign += "_contest";
            }
            else if (giftId.StartsWith("__LEVEL_UP_GIFT"))
            {
                campaign += "_levelUp";
            }
            else if (giftId.StartsWith("__DAILY_BONUS_GIFT"))
            {
                campaign += "_dailyBonus";
            }
            else if (giftId.StartsWith("__TIER_UP_GIFT"))
            {
                campaign += "_vipTier";
            }
            else if (giftId.StartsWith("__CHALLENGE_GIFT"))
            {
                campaign += "_challenge";
            }
            else if (giftId.StartsWith("__BONUS_GAME_GIFT"))
            {
                campaign += "_gameBonus";
            }

            _launchOptionsStore.TrySave(FacebookAffiliate, campaign, giftId);
            _socialGiftSource.AddGift(new GiftToken(GiftType.Shared, giftId));
        }

        private void SaveFanpageGift(string giftId)
        {
            _launchOptionsStore.TrySave(FacebookAffiliate, FanpageCampaign, giftId);
            _socialGiftSource.AddGift(new GiftToken(GiftType.FanPage, giftId));
        }

        /// <summary>
        /// Records the tracking entry only; unlike the gift paths, it adds nothing to the gift
        /// source.
        /// </summary>
        private void SaveFanpagePost(string trackerId)
        {
            _launchOptionsStore.TrySave(FacebookAffiliate, FanpageCampaign, trackerId);
        }

        /// <summary>
        /// Null or empty data leaves the current EnterUrlParameters untouched. When at least one of
        /// the three keys is present, a new UrlParameters object replaces the old one, so values
        /// missing this time are not carried over from earlier calls. The change event fires only
        /// in that case.
        /// </summary>
        public void ProcessLinkParameters(Dictionary<string, object> data)
        {
            if (data == null || data.Count == 0)
                return;

            bool shouldBeSaved = false;
            EnterUrlParameters.UrlParameters urlParameters = new EnterUrlParameters.UrlParameters();

            if (data.ContainsKey(OriginType))
            {
                shouldBeSaved = true;
                urlParameters.Origin = data[OriginType].ToString();
                Log.Info("ProcessLinkParameters: origin:" + urlParameters.Origin);
            }

            if (data.ContainsKey(SpiralTokenType))
            {
                shouldBeSaved = true;
                urlParameters.SpiralToken = data[SpiralTokenType].ToString();
                Log.Info("ProcessLinkParameters: spiral-token:" + urlParameters.SpiralToken);
            }

            if (data.ContainsKey(ButtonIdType))
            {
                shouldBeSaved = true;
                urlParameters.ButtonId = data[ButtonIdType].ToString();
                Log.Info("ProcessLinkParameters: button-id:" + urlParameters.ButtonId);
            }

            if (shouldBeSaved)
            {
                EnterUrlParameters = urlParameters;
                OnEnterUrlParametersChanged();
            }
        }

        /// <summary>
        /// Public, so callers can raise the event themselves; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        public void OnEnterUrlParametersChanged()
        {
            EnterUrlParametersChanged?.Invoke();
        }

        /// <summary>
        /// Tracking values are saved for any non-null data, even when link_type is missing or
        /// unrecognized; in those cases the method returns false. Each recognized link_type,
        /// matched exactly and with case, runs its handler and returns true.
        /// </summary>
        public bool ProcessBranchData(Dictionary<string, object> data)
        {
            if (data != null)
            {
                ProcessTrackingParams(data);
                if (data.ContainsKey(LinkTypeParam))
                {
                    object linkType = data[LinkTypeParam];
                    switch (linkType.ToString())
                    {
                        case CompensationGiftType:
                            ProcessCompensationGift(data);
                            return true;
                        case PaymentPageType:
                            ProcessPaymentPage(data);
                            return true;
                        case SocialGiftType:
                            ProcessSocialGift(data);
                            return true;
                        case FanPageType:
                            ProcessFanPage(data);
                            return true;
                        case PublicGiftType:
                            ProcessPublicGift(data);
                            return true;
                        case InviteType:
                            ProcessInviteGift(data);
                            return true;
                    }
                }
            }
            return false;
        }
		
        /// <summary>
        /// Without gift_name nothing changes. With it, the name becomes the notification type and
        /// the compensations flag is set to true.
        /// </summary>
        private void ProcessCompensationGift(Dictionary<string, object> data)
        {                
            if (data.ContainsKey(GiftName))
            {
                string giftName = data[GiftName].ToString();
                _socialGiftSource.NotificationType = giftName;
                _socialGiftSource.CompensationsUpdated = true;
            }
        }

        private void ProcessPaymentPage(Dictionary<string, object> data)
        {
            _socialGiftSource.IsPaymentPageLink = true;
        }

        /// <summary>
        /// Stores the inviter from user_id in the static SavedUser. A missing or null value leaves
        /// any earlier SavedUser in place.
        /// </summary>
        private void ProcessInviteGift(Dictionary<string, object> data)
        {
            if (data.ContainsKey("user_id"))
            {
                object userId = data["user_id"];
                
                if (userId != null)
                {
                    SavedUser = userId.ToString();
                }
            }
        }

        /// <summary>
        /// Saves the affiliate, campaign and tracker only when all three are present. The ad and ad
        /// set ids are optional and are passed as null when absent.
        /// </summary>
        private void ProcessTrackingParams(Dictionary<string, object> data)
        {
            string affiliateId = data.ContainsKey(AffiliateId) ? data[AffiliateId].ToString() : null;
            string campaignId = data.ContainsKey(CampaignId) ? data[CampaignId].ToString() : null;
            string trackerId = data.ContainsKey(TrackerId) ? data[TrackerId].ToString() : null;
            string adId = data.ContainsKey(AdId) ? data[AdId].ToString() : null;
            string adGroupId = data.ContainsKey(AdSetId) ? data[AdSetId].ToString() : null;

            // Share-sheet invites fold the tracker and the inviter into one JSON text: tracker_id
            // abc and user_id 42 become {"inviteId": "abc", "userId": 42}. The user id is written
            // without quotes, exactly as its ToString gives it.
            if (campaignId == "share_sheet" && trackerId != null &&
                data.ContainsKey("user_id"))
            {
                trackerId = string.Format("{{\"inviteId\": \"{0}\", \"userId\": {1}}}",
                    trackerId, data["user_id"]);
            }
            
            if (affiliateId != null && campaignId != null && trackerId != null)
            {
                _launchOptionsStore.TrySave(affiliateId, campaignId, trackerId, adId, adGroupId);
            }
        }

        /// <summary>
        /// A social_gift link without gift_id still counts as handled in ProcessBranchData but
        /// saves nothing.
        /// </summary>
        private void ProcessSocialGift(Dictionary<string, object> data)
        {
            if (data.ContainsKey(GiftId))
            {
                SaveSocialGift(data[GiftId].ToString());
            }
        }

        private void ProcessPublicGift(Dictionary<string, object> data)
        {
            if(data.ContainsKey(GiftId))
            {
                SavePublicGift(data[GiftId].ToString());
            }
        }

        /// <summary>
        /// Uses the same gift, then post, then default order as the fan page branches of
        /// ProcessDeepLink.
        /// </summary>
        private void ProcessFanPage(Dictionary<string, object> data)
        {
            if (data.ContainsKey(GiftId))
            {
                SaveFanpageGift(data[GiftId].ToString());
            }
            else if (data.ContainsKey(PostId))
            {
                SaveFanpagePost(data[PostId].ToString());
            }
            else
            {
                SaveFanpagePost(FanPagePost);
            }
        }
    }
}
