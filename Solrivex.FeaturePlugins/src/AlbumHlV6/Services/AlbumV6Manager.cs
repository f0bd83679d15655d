/*
 * Keeps a cached copy of the album board state from the server and exposes it to callers, along
 * with timers and tutorial flags derived from it. Refresh pulls the whole state. The unpack,
 * joker-card and duplicate-prize calls replace the cached board with the board in their responses,
 * under a shared lock, and then raise InfoUpdated. A nested listener is registered with the slot
 * watcher at construction. It passes pack counts from spin results into ProcessNewPack, which
 * compares them with the cached counts and raises PackReceived with one entry per newly gained
 * pack. Dispose unregisters that listener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.Features.Common;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Album;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Solrivex.Shared.Utils;
using MetroLog;


namespace Solrivex.FeaturePlugins.AlbumHlV6.Services
{
    public class AlbumV6Manager : IAlbumV6Manager, IRefreshService, IDisposable
    {
        /// <summary>
        /// One static logger is shared by every instance, and all handled server and parse errors
        /// below are logged through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumV6");

        private readonly IClientProperties _clientProperties;
        private readonly AlbumApiService _apiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly ISlotApiWatcher _slotApiWatcher;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IStoredProperties _storedProperties;
        private readonly AlbumV6SlotListener _slotListener;
        private readonly IDownloadableResourceManager _downloadableResourceManager;
        private readonly IFeaturePatchManager _featurePatchManager;
        private readonly IAuthorizationHolder _authorizationHolder;


        /// <summary>
        /// Both events start with an empty handler, so they can be invoked directly without a null
        /// check even when nobody has subscribed.
        /// </summary>
        public event Action InfoUpdated = () => { };
        public event Action<List<AlbumV6PackType>> PackReceived = _ => { };

        public AlbumV6Manager(
            IClientProperties clientProperties,
            AlbumApiService apiService,
            ISessionHolder sessionHolder,
            ISlotApiWatcher slotApiWatcher,
            IUserInfoHolder userInfoHolder,
            ICompensationHolder compensationHolder,
            IDownloadableResourceManager downloadableResourceManager,
            IStoredProperties storedProperties,
            IFeaturePatchManager featurePatchManager,
            IAuthorizationHolder authorizationHolder)
        {
            _clientProperties = clientProperties;
            _apiService = apiService;
            _sessionHolder = sessionHolder;
            _slotApiWatcher = slotApiWatcher;
            _userInfoHolder = userInfoHolder;
            _downloadableResourceManager = downloadableResourceManager;
            _storedProperties = storedProperties;
            _featurePatchManager = featurePatchManager;
            _authorizationHolder = authorizationHolder;
            // The listener keeps a reference back to this manager. Registering it here means spin
            // results reach ProcessNewPack as soon as the manager is built, and they keep arriving
            // until Dispose unregisters it.
            _slotListener = new AlbumV6SlotListener(this, compensationHolder);

            _slotApiWatcher.RegisterListener(_slotListener);
        }

        private bool FeatureCheckerEnabled => _clientProperties.Get("features.albumV6.enabled", false);

        /// <summary>
        /// Needs the feature flag, a resource bundle that is either ready or allowed to download,
        /// and a patch that is ready or absent. For example, with the flag on, the bundle not ready
        /// and downloading not allowed, the feature is off.
        /// </summary>
        public bool Enabled => FeatureCheckerEnabled && (IsResourceBundleReady || ResourceBundleShouldBeDownloaded) && ResourcePatchReady;
        public bool DuplicateBalanceMovedSeen
        {
            get
            {
                // The value is stored as a string, and only an exact lowercase "true" counts as
                // seen. SetDuplicateBalanceMovedSeen writes lowercase values to match this
                // comparison.
                var boolString = _storedProperties.GetClientProperty<string>("albumV6.duplicateBalanceMovedSeen");
                return boolString == "true";
            }
        }

        public bool ResourceBundleShouldBeDownloaded => _clientProperties.Get(WaitDownloadableResourcesOperation.ShouldDownloadPropertyName("AlbumHLV7"), false);
        public bool IsResourceBundleReady => _downloadableResourceManager.IsBundleReady("AlbumHLV7");
        /// <summary>
        /// If no patch is registered for this feature, the patch counts as ready, so only an
        /// existing but unready patch turns the feature off.
        /// </summary>
        private bool ResourcePatchReady => !_featurePatchManager.HasPatch("AlbumV6") || _featurePatchManager.IsPatchReady("AlbumV6");


        /// <summary>
        /// Tutorial steps are tracked per campaign, and a step is needed while its stored property
        /// is null. With no step name, the method returns true if any of three fixed steps is
        /// unseen. For example, if only "firstPackStep" has been saved, "secondPackStep" is still
        /// null, so it returns true.
        /// </summary>
        public bool IsTutorialNeeded(string stepName = null)
        {
            var campaignId = State?.CampaignId;
            if (campaignId == null) return false;

            // This flag defaults to enabled when the client property is missing.
            if (!_clientProperties.Get("features.albumHeadline.tutorial.enabled", true))
            {
                return false;
            }

            if (!string.IsNullOrEmpty(stepName))
            {
                var storedPropertyName = GetTutorialPropertyName(stepName, campaignId.Value);
                return _storedProperties.GetClientProperty<string>(storedPropertyName) == null;
            }
            else
            {
                var list = new List<string> { "firstPackStep", "secondPackStep", "duplicateShopStep" };
                foreach (var step in list)
                {
                    var storedPropertyName = GetTutorialPropertyName(step, campaignId.Value);
                    var needed = _storedProperties.GetClientProperty<string>(storedPropertyName) == null;
                    if (needed) return true;
                }
            }

            return false;
        }

        public async Task Refresh()
        {
            // When the feature is off or there is no authorization, the cached state is cleared.
            // Subscribers are notified only if something was actually cleared, so repeated
            // refreshes don't fire empty updates.
            if (!Enabled || _authorizationHolder.GetAuthorizationKey() == null)
            {
                if (State != null)
                {
                    State = null;
                    InfoUpdated();
                }
                return;
            }

            try
            {
                // Because of ConfigureAwait(false), the rest of this method can run on a pool
                // thread, so InfoUpdated subscribers may be called off the caller's thread.
                var response = await _apiService
                    .GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);

                // State and UpdateTime are written together under the lock, so the timers below
                // compute from a timestamp that matches the board.
                lock (_syncLock)
                {
                    State = response;
                    UpdateTime = DateTime.Now;
                }

                InfoUpdated();
            }
            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Albums", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Albums", e);
            }
        }

        /// <summary>
        /// Returns true only when the fetched counts show newly gained packs. Unlike Refresh, it
        /// does not check the authorization key, and it does not replace the whole board, only its
        /// pack list through ProcessNewPack.
        /// </summary>
        public async Task<bool> RefreshPacks()
        {
            if (!Enabled)
            {
                if (State != null)
                {
                    State = null;
                    InfoUpdated();
                }
                return false;
            }

            try
            {
                var response = await _apiService
                    .GetCurrentState(new BaseRequest { Session = _sessionHolder.SessionToken })
                    .ConfigureAwait(false);

                return ProcessNewPack(response.Packs);
            }
            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Albums", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Albums", e);
            }

            return false;
        }

        /// <summary>
        /// Returns the server response, or null after a handled network, server or parse error.
        /// Other exceptions propagate to the caller.
        /// </summary>
        public async Task<UnpackInfoWithStateDTO> UseJokerCard(int albumId, int cardId)
        {
            try
            {
                var res = await _apiService.OpenJokerCard(new JokerCardRequest
                {
                    Session = _sessionHolder.SessionToken,
                    AlbumId = albumId,
                    CardId = cardId
                }).ConfigureAwait(false);

                // The cached board is replaced only when the response carries one, so a partial
                // response leaves the current state in place.
                if (res?.AlbumHLBoardDTO != null)
                {
                    lock (_syncLock)
                    {
                        State = res.AlbumHLBoardDTO;
                        UpdateTime = DateTime.Now;
                    }

                    InfoUpdated();
                }

                if (res?.UnPackInfoDTO?.UpdatedUser != null)
                {
                    // The user info update runs after subscribers have already been told about the
                    // new board.
                    await _userInfoHolder.UpdateUserInfoSafe(user: res.UnPackInfoDTO.UpdatedUser.User).ConfigureAwait(false);
                }

                return res;
            }
            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Albums", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Albums", e);
            }

            return null;
        }

        /// <summary>
        /// Does nothing without a current campaign. Because the key includes the campaign id, each
        /// new campaign starts its tutorials over.
        /// </summary>
        public async Task SetTutorialCompleted(string stepName)
        {
            var campaignId = State?.CampaignId;
            if (campaignId == null) return;
            var storedPropertyName = GetTutorialPropertyName(stepName, campaignId.Value);
            await _storedProperties.SaveProperty(storedPropertyName, "true", BelongsTo.User).ConfigureAwait(false);
        }

        private string GetTutorialPropertyName(string stepName, long campaignId)
        {
            // Example: campaign 42 and step "firstPackStep" give
            // "albumV6.tutorialShown.42.firstPackStep".
            var storedPropertyName = $"albumV6.tutorialShown.{campaignId}.{stepName}";
            return storedPropertyName;
        }

        public async Task SetDuplicateBalanceMovedSeen(bool seen)
        {
            // bool.ToString yields "True" or "False", and lowering it makes the value match the
            // "true" comparison in DuplicateBalanceMovedSeen.
            await _storedProperties.SaveProperty("albumV6.duplicateBalanceMovedSeen",
                seen.ToString().ToLower(),
                BelongsTo.User).ConfigureAwait(false);
        }

        /// <summary>
        /// Local time of the last board replacement, used as the base for the countdown properties.
        /// </summary>
        public DateTime UpdateTime { get; private set; }
        public AlbumHLBoardDTO State { get; private set; }

        /// <summary>
        /// The server sends the remaining milliseconds as of the fetch, so the end time is
        /// UpdateTime plus that amount, minus now. For example, 60000 ms fetched 10 seconds ago
        /// gives 50 seconds. The result turns negative once the end time has passed.
        /// </summary>
        public TimeSpan TimeToEnd
        {
            get
            {
                var state = State;
                // A null state, a null value or a value of zero or less yields TimeSpan.Zero.
                if (state?.TimeToEndMs is > 0)
                {
                    return UpdateTime.AddMilliseconds(state.TimeToEndMs.GetValueOrDefault()) - DateTime.Now;
                }

                return TimeSpan.Zero;
            }
        }

        public TimeSpan TimeToFreeGift
        {
            get
            {
                // Same calculation as TimeToEnd, based on the daily pack's time until the next
                // free pack.
                var dailyPackInfo = State?.DailyPack;
                if (dailyPackInfo?.TimeToNext is > 0)
                {
                    return UpdateTime.AddMilliseconds(dailyPackInfo.TimeToNext.GetValueOrDefault()) - DateTime.Now;
                }

                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Guards the paired writes of State and UpdateTime, and the read-compare-replace of the
        /// pack list in ProcessNewPack.
        /// </summary>
        private readonly object _syncLock = new object();


        public async Task<UnpackInfoWithStateDTO> Unpack(AlbumV6PackType type)
        {
            try
            {
                // The pack type is sent as its description string rather than as the enum value.
                var unpackInfo = await _apiService.UnpackCards(new UnpackRequest
                {
                    Session = _sessionHolder.SessionToken,
                    PackType = type.GetDescription()
                }).ConfigureAwait(false);

                if (unpackInfo?.AlbumHLBoardDTO != null)
                {
                    lock (_syncLock)
                    {
                        State = unpackInfo.AlbumHLBoardDTO;
                        UpdateTime = DateTime.Now;
                    }

                    InfoUpdated();
                }

                if (unpackInfo?.UnPackInfoDTO?.UpdatedUser != null)
                {
                    await _userInfoHolder.UpdateUserInfoSafe(user: unpackInfo.UnPackInfoDTO.UpdatedUser.User).ConfigureAwait(false);
                }

                return unpackInfo;
            }
            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on refresh Albums", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on refresh Albums", e);
            }

            return null;
        }

        public async Task SeeAlbum(int albumId)
        {
            // The server call runs first and its exceptions are not caught here, so a failed call
            // leaves the local seen flags unchanged.
            var ids = new List<int> { albumId };
            await _apiService.SeeAlbums(new SeeAlbumsRequest
            {
                Session = _sessionHolder.SessionToken,
                AlbumIds = ids
            }).ConfigureAwait(false);

            // Cards are marked seen on the cached board directly, without a refetch. Albums with a
            // null Id are compared as 0.
            State?.Albums?.Where(a => ids.Contains(a.Id.GetValueOrDefault())).DoForEach(album =>
            {
                album.Cards?.DoForEach(c => c.Seen = true);
            });
        }

        public async Task SeeAlbums(List<int> albums)
        {
            await _apiService.SeeAlbums(new SeeAlbumsRequest
            {
                Session = _sessionHolder.SessionToken,
                AlbumIds = albums
            }).ConfigureAwait(false);

            // Same local update as SeeAlbum, applied to every id in the list.
            State?.Albums?.Where(a => albums.Contains(a.Id.GetValueOrDefault())).DoForEach(album =>
            {
                album.Cards?.DoForEach(c => c.Seen = true);
            });
        }

        public async Task<DuplicatePrizeRewardWithStateDTO> CollectDuplicatePrize(int prizeId)
        {
            try
            {
                // This request carries only the prize id, with no session token set here.
                var result = await _apiService.CollectDuplicatePrize(new DuplicatePrizeRequest { PrizeId = prizeId })
                     .ConfigureAwait(false);

                if (result?.AlbumHLBoardDTO != null)
                {
                    lock (_syncLock)
                    {
                        State = result.AlbumHLBoardDTO;
                        UpdateTime = DateTime.Now;
                    }

                    InfoUpdated();
                }

                if (result?.DuplicatePrizeRewardDTO?.UpdatedUser != null)
                {
                    await _userInfoHolder.UpdateUserInfoSafe(user: result.DuplicatePrizeRewardDTO.UpdatedUser.User)
                        .ConfigureAwait(false);
                }

                return result;
            }
            catch (NoInternetException) { }
            catch (ServerException e)
            {
                Log.Error("Error on collect duplicate prize", e);
            }
            catch (ParseException e)
            {
                Log.Error("Error on collect duplicate prize", e);
            }

            return null;
        }

        /// <summary>
        /// Errors are not caught, so failures propagate. The user info update runs even when the
        /// response or its user is null. On success, the matching cached album is flagged as
        /// rewarded locally.
        /// </summary>
        public async Task<AlbumHLRewardDTO> RewardAlbum(int albumId)
        {
            var cardsState = await _apiService.RewardAlbum(new RewardAlbumRequest { Session = _sessionHolder.SessionToken, AlbumId = albumId })
                  .ConfigureAwait(false);

            await _userInfoHolder.UpdateUserInfoSafe(user: cardsState?.UpdatedUser?.User)
                .ConfigureAwait(false);

            var album = State?.Albums?.FirstOrDefault(al => al.Id.GetValueOrDefault() == albumId);
            if (album != null)
            {
                album.Rewarded = true;
            }

            return cardsState;
        }

        /// <summary>
        /// Like RewardAlbum, but the reward flag is set on the whole cached board.
        /// </summary>
        public async Task<AlbumHLRewardDTO> RewardChallenge()
        {
            var res = await _apiService.RewardHeadline(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
            await _userInfoHolder.UpdateUserInfoSafe(user: res?.UpdatedUser?.User).ConfigureAwait(false);
            if (State != null) State.Rewarded = true;
            return res;
        }

        public async Task<string> CollectDailyPack()
        {
            var result = await _apiService.CollectDailyPack(new BaseRequest { Session = _sessionHolder.SessionToken }).ConfigureAwait(false);
            if (result != null)
            {
                // A successful Refresh already raises InfoUpdated, so subscribers can receive two
                // notifications for one collection.
                await Refresh();
                InfoUpdated();
                return result.PackType;
            }

            return null;
        }

        /// <summary>
        /// Defaults to showing the timer when the property is missing.
        /// </summary>
        public bool ShowTimer => _clientProperties.Get("albumHeadline.showTimer", true);

        public void Dispose()
        {
            // Stops spin results from reaching this manager. Nothing else is released.
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        /// <summary>
        /// Compares incoming per-type pack counts with the cached ones, builds one list entry for
        /// each extra pack, stores the incoming list as the new baseline, and raises PackReceived
        /// when the list is not empty.
        /// </summary>
        private bool ProcessNewPack(List<PackHLDTO> allPacksInfo)
        {
            if (!Enabled) return false;

            if (State is null)
            {
                // Without a cached board there is nothing to compare against, so a refresh is
                // started without waiting for it. The incoming counts are dropped and false is
                // returned.
                Task.Run(async () => { await Refresh().ConfigureAwait(false); });
                return false;
            }

            var availablePacks = new List<AlbumV6PackType>();

            lock (_syncLock)
            {
                if (allPacksInfo != null)
                {
                    foreach (var packInfo in allPacksInfo)
                    {
                        // A pack type missing from the cached list counts as zero, so every pack
                        // of that type counts as new.
                        var currentCount = State.Packs?.FirstOrDefault(p => p.Type == packInfo.Type)?.Count ?? 0;
                        // Example: a cached count of 2 and an incoming count of 5 give 3, so three
                        // entries of that type are added. If the incoming count is lower or null,
                        // the check below fails and nothing is added.
                        var countDiff = (int?)(packInfo.Count - currentCount);

                        if (countDiff > 0)
                        {
                            // The server's type string is mapped back to the enum through its
                            // description.
                            availablePacks.AddRange(Enumerable.Range(0, countDiff.GetValueOrDefault())
                                .Select(_ => packInfo.Type.GetValueFromDescription<AlbumV6PackType>()));
                        }
                    }
                }

                // The cached pack list is replaced even when the incoming list is null, so the
                // next comparison starts from these counts.
                State.Packs = allPacksInfo;
            }

            if (availablePacks.Any())
            {
                // The event is raised outside the lock, so handlers that call back into the
                // manager do not run while it is held.
                PackReceived(availablePacks);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Receives spin results from the slot watcher and forwards their pack counts and
        /// compensations. Its three handlers do the same work.
        /// </summary>
        private class AlbumV6SlotListener : SlotsApiListenerBase
        {
            private readonly AlbumV6Manager _manager;
            private readonly ICompensationHolder _compensationHolder;

            public AlbumV6SlotListener(AlbumV6Manager manager, ICompensationHolder compensationHolder)
            {
                _manager = manager;
                _compensationHolder = compensationHolder;
            }


            /// <summary>
            /// Returns a completed task itself instead of calling the base handler, unlike the two
            /// handlers below.
            /// </summary>
            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.AlbumHLSpinInfoResponse != null)
                {
                    _manager.ProcessNewPack(result.AlbumHLSpinInfoResponse.AllPacksInfo);
                }

                // Compensations are forwarded only when the list is non-empty.
                if (result.Compensations != null && result.Compensations.Count > 0)
                {
                    _compensationHolder.AddNewCompensations(result.Compensations);
                }

                return Task.FromResult(true);
            }

            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                if (result.AlbumHLSpinInfoResponse != null)
                {
                    _manager.ProcessNewPack(result.AlbumHLSpinInfoResponse.AllPacksInfo);
                }

                if (result.Compensations != null && result.Compensations.Count > 0)
                {
                    _compensationHolder.AddNewCompensations(result.Compensations);
                }

                return base.OnTutorialSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                if (result.AlbumHLSpinInfoResponse != null)
                {
                    _manager.ProcessNewPack(result.AlbumHLSpinInfoResponse.AllPacksInfo);
                }

                if (result.Compensations != null && result.Compensations.Count > 0)
                {
                    _compensationHolder.AddNewCompensations(result.Compensations);
                }

                return base.OnModularSpin(request, result);
            }
        }
    }
}
