using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;
using SlotTestEngine.Utils;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Payments;
using Solrivex.Common.Services;
using Solrivex.Machines;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace SlotTestEngine.services
{
    /// <summary>
    /// The slots service of the simulator: instead of asking the server it answers every call
    /// with the next answer recorded for the machine, in the order of the recording, and keeps
    /// the player's play-money balance itself (StandaloneBalanceHandler).
    ///
    /// The recording is the JSON file "$ROOT/Predefined/{gameId}.json" of the local file system:
    /// an object whose "startMachine" holds the server's answer to startMachine, whose "spins"
    /// holds the answers to the spins (spin, extraBetSpin, tutorialSpin and modularSpin) and
    /// whose "bonus" holds the answers to pickBonus, pickScatter and startGamble. Optional
    /// "pickStatic", "getBuyOptions", "createBuyFeaturePayment" and "getJackpotState" lists answer
    /// those calls.
    /// The next spin to serve is kept in the settings, so a run that stopped half way goes on
    /// where it stopped; when the spins are used up the run is over and the app exits.
    /// The container handed in is the one of the UI-test processors, which this service does not
    /// drive.
    /// </summary>
    public class PredefinedSlotApiService : IPredefinedSlotApiService, IPredefinedTechnicalData
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PredefinedSlotApiService));

        private const string SettingsSectionName = "predefined_spins";
        private const string BalanceButtonId = "balanceBtn";

        private readonly Game _game;
        private readonly ILocalFileSystem _localFileSystem;
        private readonly ITestExitManager _exitManager;
        private readonly int _gameId;
        private readonly AdvertisingManager _advertisingManager;
        private readonly string _packageName;
        private readonly StandaloneBalanceHandler _balanceHandler;
        private readonly Solrivex.Network.JsonSerializer _serializer = new Solrivex.Network.JsonSerializer();
        private readonly object _lock = new object();

        private readonly Dictionary<int, object> _spins = new Dictionary<int, object>();
        private readonly Dictionary<string, Queue<JToken>> _answers = new Dictionary<string, Queue<JToken>>();
        private readonly List<BonusInfo> _bonusRounds = new List<BonusInfo>();
        private JToken _startMachine;
        private bool _loaded;
        private int _currentSpinIndex;
        private double _lastBet;
        private ISettingsManager _settingsManager;

        public event Action Won = () => { };

        public PredefinedSlotApiService(Game game, ILocalFileSystem localFileSystem, ITestExitManager exitManager, int gameId,
            ServiceContainer container, AdvertisingManager advertisingManager, string packageName)
        {
            _game = game;
            _localFileSystem = localFileSystem;
            _exitManager = exitManager;
            _gameId = gameId;
            _advertisingManager = advertisingManager;
            _packageName = packageName;
            _balanceHandler = new StandaloneBalanceHandler(new FileUtils(), localFileSystem);

            if (_advertisingManager != null)
            {
                // A watched ad is paid for with coins; the balance button is usable again once
                // the ad is gone.
                _advertisingManager.AdvertisingCompleted += _balanceHandler.FinishAds;
                _advertisingManager.AdvertisingClosed += EnableBalanceButton;
            }
        }

        /// <summary>
        /// Path of the recorded answers of the machine in the local file system.
        /// </summary>
        public string PredefinedFilePath
        {
            get { return "$ROOT/Predefined/" + _gameId + ".json"; }
        }

        public ServiceContainer TestContext { get; set; }

        public Dictionary<int, object> CurrentResponseDictionary
        {
            get { return _spins; }
        }

        public int CurrentSpinIndex
        {
            get { return _currentSpinIndex; }
        }

        public double CurrentBalance
        {
            get { return _balanceHandler.CurrentBalance; }
        }

        public ButtonNode BalanceButton { get; private set; }

        public ShowAdsOrPaymentEnum ShowAdsOrPaymentEnumValue { get; set; }

        public List<BonusInfo> CurrentBonusRoundsList
        {
            get { return _bonusRounds; }
        }

        public SpinResult<BaseSpecGroup> CurrentResponseFirstResponse { get; private set; }

        public SpinResult<BaseSpecGroup> CurrentResponse { get; private set; }

        public SpinResult<BaseSpecGroup> CurrentResponseBase { get; private set; }

        public SpinResult<CollapsingSpecGroup> CurrentResponseCollapsing { get; private set; }

        public SpinResult<PokerWinLinesAdditionalData> CurrentResponsePoker { get; private set; }

        /// <summary>
        /// Reads the recording and the saved balance; the calls do it themselves when they come
        /// first, so this only makes it happen early.
        /// </summary>
        public Task Init()
        {
            EnsureLoaded();
            return Task.FromResult(0);
        }

        public void SetupSettingManager(ISettingsManager settingsManager)
        {
            _settingsManager = settingsManager;
        }

        public void UpdateSettingsSpinNumber()
        {
            SetSettingsSpinNumber(_currentSpinIndex);
        }

        public void SetSettingsSpinNumber(int spinNumber)
        {
            if (_settingsManager == null)
            {
                return;
            }

            using (var editor = _settingsManager.GetMainSection(SettingsSectionName).GetEditor())
            {
                editor.Set(_gameId.ToString(), spinNumber);
            }
        }

        /// <summary>
        /// True when the settings keep the spin of a run that stopped before the end of the
        /// recording, so this run goes on from there.
        /// </summary>
        public bool SettingsSpinNumberReRun()
        {
            return StoredSpinNumber() > 0;
        }

        /// <summary>
        /// Starts the recording over: the next spin is its first one, also for the next run.
        /// </summary>
        public void RevertSpinFile()
        {
            lock (_lock)
            {
                _currentSpinIndex = 0;
            }

            SetSettingsSpinNumber(0);
        }

        public double CurrentTotalBet()
        {
            var session = TestContext?.GetService<SlotSession>();
            return session != null ? session.TotalBet : _lastBet;
        }

        public Task<MachineInfoDTO<T1>> StartMachine<T1>(StartMachineRequest request)
        {
            return Task.FromResult(Deserialize<MachineInfoDTO<T1>>(StartMachineAnswer()));
        }

        public Task<ModularMachineInfoDTO<T1>> StartModularMachine<T1>(StartMachineRequest request)
        {
            return Task.FromResult(Deserialize<ModularMachineInfoDTO<T1>>(StartMachineAnswer()));
        }

        public Task<SpinResultResponse<T1>> Spin<T1>(SpinRequest request)
        {
            return Task.FromResult(Deserialize<SpinResultResponse<T1>>(NextSpin<T1>(request)));
        }

        public Task<SpinResultResponse<T1>> ExtraBetSpin<T1>(SpinRequest request)
        {
            return Spin<T1>(request);
        }

        public Task<SpinResultResponse<T1>> TutorialSpin<T1>(SpinRequest request)
        {
            return Spin<T1>(request);
        }

        public Task<ModularSpinResultResponse<T1>> ModularSpin<T1>(SpinRequest request)
        {
            return Task.FromResult(Deserialize<ModularSpinResultResponse<T1>>(NextSpin<T1>(request)));
        }

        public Task<BonusInfoResponseDTO> PickBonus(BonusPickRequest request)
        {
            return Task.FromResult(NextBonus());
        }

        public Task<BonusInfoResponseDTO> PickScatter(ScatterPickRequest request)
        {
            return Task.FromResult(NextBonus());
        }

        public Task<BonusInfoResponseDTO> StartGamble(StartMachineRequest request)
        {
            return Task.FromResult(NextBonus());
        }

        public Task<TStaticGamesInfoDTO> PickStatic(TStaticActionParams request)
        {
            return Task.FromResult(Deserialize<TStaticGamesInfoDTO>(NextAnswer("pickStatic")));
        }

        public Task<BuyFeatureDTO> GetBuyOptions(GetBuyOptionsRequest request)
        {
            return Task.FromResult(Deserialize<BuyFeatureDTO>(NextAnswer("getBuyOptions")));
        }

        public Task<JackpotStateResponse> GetJackpotState(long interval)
        {
            return Task.FromResult(Deserialize<JackpotStateResponse>(NextAnswer("getJackpotState")));
        }

        public Task<Solrivex.Network.Api.Common.Dto.PaymentOptionDTO> CreateBuyFeaturePayment(CreatePaymentOptionRequest request)
        {
            return Task.FromResult(Deserialize<Solrivex.Network.Api.Common.Dto.PaymentOptionDTO>(NextAnswer("createBuyFeaturePayment")));
        }

        /// <summary>
        /// Makes the balance button of the top panel an offer of coins: pressing it shows an ad,
        /// or the purchase when no ad can be played.
        /// </summary>
        public void InitAdsOnBalance()
        {
            // The top panel hangs beside the slot, under the same root of the scene.
            BaseNode root = TestContext?.GetService<ISlotGame>()?.GameNode;
            while (root != null && root.Parent != null)
            {
                root = root.Parent;
            }

            var button = root != null ? root.FindById<ButtonNode>(BalanceButtonId) : null;
            // Without a balance button on the screen the offers still come after the game
            // events, so a button of its own keeps their state.
            BalanceButton = button ?? new ButtonNode(_game, _game.ContentManager);
            BalanceButton.Clicked += ShowAds;
        }

        /// <summary>
        /// Offers coins: an ad when one can be played, otherwise the purchase.
        /// </summary>
        public void ShowAds()
        {
            Log.Info("Offer after {0}", ShowAdsOrPaymentEnumValue);
            if (_advertisingManager != null && _advertisingManager.IsAnyProviderRegistered() && _advertisingManager.IsAdAvailable())
            {
                _advertisingManager.PlayAd();
                return;
            }

            Payment();
        }

        public void Payment()
        {
            ShowSolrivexPopup().ContinueWith(t => Log.Error("Purchase failed", t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Offers the coin pack of the app (its product id is the app's package name) through the
        /// lobby's payment service; the coins come with OnPurchaseCompleted.
        /// </summary>
        public async Task ShowSolrivexPopup()
        {
            var lobby = TestContext?.GetService<ILobbyResolver>();
            if (lobby == null)
            {
                OnPurchaseCompleted(false);
                return;
            }

            await lobby.Resolve<ITestPaymentService>().Purchase(PaymentSource.PaymentPage, _packageName).ConfigureAwait(false);
        }

        /// <summary>
        /// A purchase that went through is paid for with coins (see StandaloneBalanceHandler).
        /// </summary>
        public void OnPurchaseCompleted(bool success)
        {
            if (success)
            {
                _balanceHandler.FinishPurchase();
            }

            EnableBalanceButton();
        }

        /// <summary>
        /// Tracks the spin for the simulator's analytics, when the slot's services are known.
        /// </summary>
        protected virtual void TrackSpin<TSymbol>(SpinResult<TSymbol> result)
        {
            var analytics = TestContext?.GetService<IAnalyticsService>();
            var baseResult = result as SpinResult<BaseSpecGroup>;
            if (analytics != null && baseResult != null)
            {
                analytics.TrackEvent(new AnalyticSpinEvent(baseResult));
            }
        }

        private JToken NextSpin<T1>(SpinRequest request)
        {
            EnsureLoaded();

            JToken spin;
            double balance;
            lock (_lock)
            {
                if (!_spins.ContainsKey(_currentSpinIndex))
                {
                    Log.Info("All {0} predefined spins of game {1} are played", _spins.Count, _gameId);
                    RevertSpinFile();
                    _exitManager.ExitActivity();
                    throw new InvalidOperationException("No predefined spin is left for game " + _gameId);
                }

                // The recording is not changed: every spin is served from a copy.
                spin = ((JToken)_spins[_currentSpinIndex]).DeepClone();
                _currentSpinIndex++;

                if (request != null && request.SpinParams != null && request.SpinParams.Bet.HasValue)
                {
                    _lastBet = request.SpinParams.Bet.Value;
                }

                var machineState = spin["machineState"];
                _balanceHandler.UpdateBalanceAfterResponse(new SpinResponse
                {
                    TotalWin = machineState?.Value<double?>("totalWin") ?? 0,
                    TotalLost = machineState?.Value<double?>("totalLost") ?? 0
                });
                balance = _balanceHandler.CurrentBalance;
            }

            // The player sees the simulator's own balance, not the one of the recording.
            var userInfo = spin["userState"]?["userInfo"] as JObject;
            if (userInfo != null)
            {
                userInfo["balance"] = balance;
            }

            var text = spin.ToString();
            CurrentResponse = (SpinResult<BaseSpecGroup>)_serializer.DeserializeWithoutError(typeof(SpinResult<BaseSpecGroup>), text);
            CurrentResponseCollapsing = typeof(T1) == typeof(CollapsingSpecGroup) ? _serializer.Deserialize<SpinResult<CollapsingSpecGroup>>(text) : null;
            CurrentResponsePoker = typeof(T1) == typeof(PokerWinLinesAdditionalData) ? _serializer.Deserialize<SpinResult<PokerWinLinesAdditionalData>>(text) : null;
            CurrentResponseBase = CurrentResponseCollapsing == null && CurrentResponsePoker == null ? CurrentResponse : null;
            if (CurrentResponseFirstResponse == null)
            {
                CurrentResponseFirstResponse = CurrentResponse;
            }

            UpdateSettingsSpinNumber();
            TrackSpin(CurrentResponse);

            if (CurrentResponse.MachineState != null && CurrentResponse.MachineState.TotalWin > 0)
            {
                Won();
            }

            return spin;
        }

        private BonusInfoResponseDTO NextBonus()
        {
            var answer = NextAnswer("bonus");
            var text = answer.ToString();
            var bonusInfo = (BonusInfo)_serializer.DeserializeWithoutError(typeof(BonusInfo), text);
            lock (_lock)
            {
                _bonusRounds.Add(bonusInfo);
            }

            // A finished bonus pays its win, counted at the player's bet, and the player is shown
            // that win and the balance it makes.
            if (bonusInfo.BonusFinished == true && bonusInfo.Result != null && bonusInfo.Result.TotalWin.HasValue && bonusInfo.Result.Bet.HasValue)
            {
                _balanceHandler.BonusFinished(bonusInfo, CurrentTotalBet());
                answer["result"]["totalWin"] = bonusInfo.Result.TotalWin;
                answer["result"]["bet"] = bonusInfo.Result.Bet;
            }

            var userInfo = answer["userInfo"] as JObject;
            if (userInfo != null)
            {
                userInfo["balance"] = _balanceHandler.CurrentBalance;
            }

            return Deserialize<BonusInfoResponseDTO>(answer);
        }

        private JToken StartMachineAnswer()
        {
            EnsureLoaded();
            if (_startMachine == null)
            {
                throw new InvalidOperationException("The predefined answers of game " + _gameId + " hold no startMachine");
            }

            var answer = _startMachine.DeepClone();
            var userInfo = answer["userInfo"] as JObject;
            if (userInfo != null)
            {
                userInfo["balance"] = _balanceHandler.CurrentBalance;
            }

            return answer;
        }

        private JToken NextAnswer(string call)
        {
            EnsureLoaded();
            lock (_lock)
            {
                Queue<JToken> answers;
                if (!_answers.TryGetValue(call, out answers) || answers.Count == 0)
                {
                    throw new InvalidOperationException("No predefined answer to " + call + " is left for game " + _gameId);
                }

                return answers.Dequeue().DeepClone();
            }
        }

        private T Deserialize<T>(JToken answer)
        {
            return _serializer.Deserialize<T>(answer.ToString());
        }

        private void EnsureLoaded()
        {
            lock (_lock)
            {
                if (_loaded)
                {
                    return;
                }

                var file = _localFileSystem.GetFile(PredefinedFilePath);
                if (!file.Exists)
                {
                    throw new FileNotFoundException("The predefined answers of game " + _gameId + " are missing", PredefinedFilePath);
                }

                JObject recording;
                using (var reader = new StreamReader(file.Open(OpenFileMode.Open, FileAccessMode.Read)))
                {
                    recording = JObject.Parse(reader.ReadToEnd());
                }

                _startMachine = recording["startMachine"];
                var spins = recording["spins"] as JArray;
                if (spins != null)
                {
                    for (int i = 0; i < spins.Count; i++)
                    {
                        _spins[i] = spins[i];
                    }
                }

                foreach (var call in new[] { "bonus", "pickStatic", "getBuyOptions", "createBuyFeaturePayment", "getJackpotState" })
                {
                    var list = recording[call] as JArray;
                    _answers[call] = list != null ? new Queue<JToken>(list) : new Queue<JToken>();
                }

                _balanceHandler.Init();

                var stored = StoredSpinNumber();
                _currentSpinIndex = SettingsSpinNumberReRun() && stored < _spins.Count ? stored : 0;
                _loaded = true;
            }
        }

        private int StoredSpinNumber()
        {
            if (_settingsManager == null)
            {
                return 0;
            }

            var section = _settingsManager.GetMainSection(SettingsSectionName);
            var key = _gameId.ToString();
            return section.KeyExists(key) ? section.Get<int>(key) : 0;
        }

        private void EnableBalanceButton()
        {
            if (BalanceButton != null)
            {
                BalanceButton.IsTouchable = true;
            }
        }
    }
}
