/*
 * Runs the buy-feature popup. When the popup is shown, it fetches buy options from the slots API
 * and builds, for each option type, a table that maps a free-spin count to its list of (bet,
 * price) pairs. It then picks a starting count and bet near the session's total bet. The view's
 * count and bet arrows and the type buttons move through that table, and each move updates the
 * texts, the price and which arrows are enabled. A purchase creates a payment option and runs the
 * payment, and on success it writes the free spins into the current spin response and resumes the
 * game state machine. The selection fields and _paymentInfo are shared by all handlers and are
 * cleared when the view closes.
 */
using Solrivex.Common;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FreeSpinsInfo = ReelEngine.NetAPI.FreeSpinsInfo;
using FreeSpinsGroup = ReelEngine.NetAPI.FreeSpinsGroup;

namespace Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature
{
    /// <summary>
    /// Handles the view's buy, bet, count, close and OK events, and drives the view back through
    /// its Set/Enable methods.
    /// </summary>
    public class BuyFeaturePopupController : BaseSlotPopupController<BuyFeaturePopupView<IBuyFeaturePopupController>>, IStateMachineListenerController, IBuyFeaturePopupController
    {
        public IStateMachineListener StateMachineListener { get; set; }

        private readonly SlotSession _slotSession;
        private readonly ISlotsApiService _slotsApiService;
        /// <summary>
        /// Starts as an empty delegate, so it can be raised without a null check. It is raised for
        /// each of the five network exception types caught in AwaitToGetBuyConfiguration and
        /// OnBuyClicked.
        /// </summary>
        public event Action ServerException = () => { };
        /// <summary>
        /// Raised first thing in ShowBuyFeaturePopup, before the options request is sent.
        /// </summary>
        public event Action OnPopupShow = () => { };

        private readonly ServiceContainer _container;

        /// <summary>
        /// Read from the chosen option's "name" custom param, then used as the free spins group
        /// name and the free spins mode.
        /// </summary>
        private string _currentFsName;
        /// <summary>
        /// Must be a key of _paymentInfo[_currentChosenType], or the bet and count handlers do
        /// nothing or fail their lookups.
        /// </summary>
        private double _currentFsCount;
        /// <summary>
        /// _currentBet and _currentPrice form a pair that must equal a tuple in the current count's
        /// list, because the bet handlers find their place with Tuple value equality.
        /// </summary>
        private double _currentBet;
        private double _currentPrice;
        /// <summary>
        /// Serves as the index into BuyFsOptions, the key into _paymentInfo and the index into
        /// _buttonsType all at once.
        /// </summary>
        private int _currentChosenType;
        /// <summary>
        /// Maps option index to (free-spin count to list of (bet, price)). For example, rows
        /// [10,1,5], [10,2,9] and [20,1,8] for option 0 give {0: {10: [(1,5),(2,9)], 20: [(1,8)]}}.
        /// Count navigation follows the order of Keys.
        /// </summary>
        private Dictionary<int, Dictionary<double, List<Tuple<double, double>>>> _paymentInfo;
        /// <summary>
        /// Holds the chosen option's custom params. They are searched for "defaultFsCount", copied
        /// into the payment request and handed to the info updater after a purchase.
        /// </summary>
        private List<MapEntryStringValue> _customParams;
        private string _fsTitle;

        /// <summary>
        /// Holds one type button per option, and one holder node per option in _typeNodes, filled
        /// only when the view has a "typeHolders" node.
        /// </summary>
        private readonly List<ButtonNode> _buttonsType;
        private readonly List<Node> _typeNodes = new List<Node>();
        /// <summary>
        /// Maps a price string with a dot decimal separator to the product id that the price
        /// formatter caches and displays.
        /// </summary>
        private Dictionary<string, string> _payValues;
        private readonly IPriceFormatter _priceFormatter;
        private readonly EndFreeSpinsPriceFormatter _priceFormatterForCurrency;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IHierarchicContentManager _buySlotCM;
        private readonly IBuyFeatureInfoUpdater _buyFeatureInfoUpdater;
        private readonly GameOperation _gameOperation;
        /// <summary>
        /// Holds the last buy-options response. It stays null until a request succeeds, and keeps
        /// its old value when a later request throws.
        /// </summary>
        private BuyFeatureDTO _staticGamesInfo;

        /// <summary>
        /// Wires the view events. Close and OK both go to CloseClicked.
        /// </summary>
        public BuyFeaturePopupController(BuyFeaturePopupView<IBuyFeaturePopupController> popupView, ServiceContainer container, bool stopBackgroundSound, IHierarchicContentManager contentManager) :
            base(popupView, container, stopBackgroundSound)
        {
            _container = container;
            _slotsApiService = container.GetService<ISlotsApiService>();
            _slotSession = container.GetService<SlotSession>();

            _paymentInfo = new Dictionary<int, Dictionary<double, List<Tuple<double, double>>>>();
            _payValues = new Dictionary<string, string>();

            _buttonsType = new List<ButtonNode>();

            _priceFormatter = container.GetService<IPriceFormatter>();
            _priceFormatterForCurrency = container.GetService<EndFreeSpinsPriceFormatter>();
            _gameOperation = container.GetService<GameOperation>();
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _buyFeatureInfoUpdater = container.GetService<IBuyFeatureInfoUpdater>();
            _buySlotCM = contentManager;

            popupView.BuySpins += OnBuyClicked;
            popupView.BetUp += OnBetUpClicked;
            popupView.BetDown += OnBetDownClicked;
            popupView.FsUp += OnFsUpClicked;
            popupView.FsDown += OnFsDownClicked;
            popupView.CloseClicked += CloseClicked;
            popupView.OkClicked += CloseClicked;

            _currentChosenType = 0;

            // Resets everything built from a response. Without this, the next OnResponse would
            // append to the existing lists in _paymentInfo and _buttonsType and duplicate every
            // entry and button.
            View.Closed += () =>
            {
                _currentChosenType = 0;
                _paymentInfo.Clear();
                foreach (var b in _buttonsType)
                {
                    // Detaches and deinitializes each type button, and below it each holder node
                    // loaded by InitializeNode.
                    b.Parent.RemoveChild(b);
                    b.Deinitialize();
                }
                _buttonsType.Clear();
                foreach (var n in _typeNodes)
                {
                    n.Parent.RemoveChild(n);
                    n.Deinitialize();
                }
                _typeNodes.Clear();
            };
        }

        /// <summary>
        /// Resets the selection and releases the type buttons before base disposal.
        /// </summary>
        public override void Dispose()
        {
            _currentChosenType = 0;
            _paymentInfo.Clear();
            foreach (var b in _buttonsType)
            {
                b.Parent.RemoveChild(b);
                b.Deinitialize();
            }
            _buttonsType.Clear();
            base.Dispose();
        }

        /// <summary>
        /// Closes the view and resets the selection and tables, so the next show starts again at
        /// type 0.
        /// </summary>
        private void CloseClicked()
        {
            View.Close();
            _currentChosenType = 0;
            foreach (var b in _buttonsType)
            {
                b.Parent.RemoveChild(b);
                b.Deinitialize();
            }
            _buttonsType.Clear();
            _paymentInfo.Clear();
        }

        /// <summary>
        /// Moves to the next count key that also offers the current bet, keeping the bet fixed. If
        /// no later key has the bet, nothing changes. Example: keys [10,20,30] with bet 2 only at
        /// 10 and 30; from 10, key 20 lacks bet 2, so the loop below lands on 30.
        /// </summary>
        private void OnFsUpClicked()
        {
            // priceValues holds the count keys in Keys order, and its positions match the
            // dictionary's.
            List<double> priceValues = _paymentInfo[_currentChosenType].Keys.ToList();
            if (_paymentInfo[_currentChosenType].ContainsKey(_currentFsCount))
            {
                int index = priceValues.IndexOf(_currentFsCount);
                // Already at the last key, so there is nothing to move to.
                if (index + 1 < _paymentInfo[_currentChosenType].Count)
                {
                    var temp = priceValues[index + 1];
                    Tuple<double, double> nextElement = _paymentInfo[_currentChosenType][temp].FirstOrDefault(c => c.Item1 == _currentBet);
                    if (nextElement != null)
                    {
                        _currentFsCount = priceValues[index + 1];
                        _currentBet = nextElement.Item1;
                        _currentPrice = nextElement.Item2;
                        CheckEnablingFSButtons();
                        CheckEnablingBetButtons();
                        View.SetFsCountText((int)_currentFsCount);
                        View.SetBetText(_currentBet);
                        SetPrice();
                        View.EnableCountFsDown(true);
                        // Adds to what CheckEnablingFSButtons already set: reaching the last key
                        // always disables up.
                        if (index + 1 == _paymentInfo[_currentChosenType].Count - 1)
                            View.EnableCountFsUp(false);
                    }
                    else
                    {
                        // Scans the later keys in order and takes the first one whose list
                        // contains the current bet.
                        for(int i = index+1; i < _paymentInfo[_currentChosenType].Keys.Count; i++)
                        {
                            var nextElementValue = _paymentInfo[_currentChosenType][priceValues[i]].FirstOrDefault(c => c.Item1 == _currentBet);
                            if (nextElementValue != null)
                            {
                                _currentFsCount = priceValues[i];
                                _currentBet = nextElementValue.Item1;
                                _currentPrice = nextElementValue.Item2;
                                CheckEnablingFSButtons();
                                CheckEnablingBetButtons();
                                View.SetFsCountText((int)_currentFsCount);
                                View.SetBetText(_currentBet);
                                SetPrice();
                                View.EnableCountFsDown(true);
                                index = i;
                                if (index + 1 == _paymentInfo[_currentChosenType].Count - 1)
                                    View.EnableCountFsUp(false);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of OnFsUpClicked. It moves to the nearest earlier count key that offers the
        /// current bet, or does nothing if none does.
        /// </summary>
        private void OnFsDownClicked()
        {
            List<double> priceValues = _paymentInfo[_currentChosenType].Keys.ToList();
            if (_paymentInfo[_currentChosenType].ContainsKey(_currentFsCount))
            {
                int index = priceValues.IndexOf(_currentFsCount);
                // Already at the first key, so there is nothing to move to.
                if (index - 1 >= 0)
                {
                    var temp = priceValues[index - 1];
                    Tuple<double, double> nextElement = _paymentInfo[_currentChosenType][temp].FirstOrDefault(c => c.Item1 == _currentBet);
                    if (nextElement != null)
                    {
                        _currentFsCount = priceValues[index - 1];
                        _currentBet = nextElement.Item1;
                        _currentPrice = nextElement.Item2;
                        CheckEnablingFSButtons();
                        CheckEnablingBetButtons();
                        View.SetFsCountText((int)_currentFsCount);
                        View.SetBetText(_currentBet);
                        SetPrice();
                        View.EnableCountFsUp(true);
                        // Reaching the first key always disables down, on top of
                        // CheckEnablingFSButtons.
                        if (index - 1 == 0)
                            View.EnableCountFsDown(false);
                    }
                    else
                    {
                        // Walks backwards from the neighbour and takes the first earlier key whose
                        // list contains the current bet.
                        for (int i = index - 1; i >= 0; i--)
                        {
                            var nextElementValue = _paymentInfo[_currentChosenType][priceValues[i]].FirstOrDefault(c => c.Item1 == _currentBet);
                            if (nextElementValue != null)
                            {
                                _currentFsCount = priceValues[i];
                                _currentBet = nextElementValue.Item1;
                                _currentPrice = nextElementValue.Item2;
                                CheckEnablingFSButtons();
                                CheckEnablingBetButtons();
                                View.SetFsCountText((int)_currentFsCount);
                                View.SetBetText(_currentBet);
                                SetPrice();
                                View.EnableCountFsUp(true);
                                index = i;
                                if (index - 1 == 0)
                                    View.EnableCountFsDown(false);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Steps to the next (bet, price) tuple in the current count's list. If the current pair is
        /// not found by value equality, nothing happens.
        /// </summary>
        private void OnBetUpClicked()
        {
            var a = new Tuple<double, double>(_currentBet, _currentPrice);
            if (_paymentInfo[_currentChosenType][_currentFsCount].Contains(a))
            {
                int index = _paymentInfo[_currentChosenType][_currentFsCount].IndexOf(a);
                if (index + 1 < _paymentInfo[_currentChosenType][_currentFsCount].Count)
                {
                    _currentBet = _paymentInfo[_currentChosenType][_currentFsCount][index + 1].Item1;
                    _currentPrice = _paymentInfo[_currentChosenType][_currentFsCount][index + 1].Item2;
                    SetPrice();
                    View.SetBetText(_currentBet);
                    View.EnableBetDown(true);
                }
                // Disables up once the new position is the last tuple. When already at the end,
                // index + 1 equals Count, so this check does not fire.
                if (index + 1 == _paymentInfo[_currentChosenType][_currentFsCount].Count - 1)
                    View.EnableBetUp(false);
                // Refreshes the count arrows, because whether other counts offer the new bet may
                // differ.
                CheckEnablingFSButtons();
            }
        }

        /// <summary>
        /// Caches every product id one at a time, so all prices are ready before the popup is first
        /// shown.
        /// </summary>
        private async Task PrepareAllPrices()
        {
            foreach (var payValue in _payValues)
            {
                await _priceFormatter.ProductCache.CacheProduct(false, _payValues[payValue.Key]).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Precondition: the current price must have an entry in _payValues. The key swaps comma
        /// for dot, so a price printed "4,99" under a comma-decimal culture looks up "4.99".
        /// </summary>
        private async void SetPrice()
        {
            await _priceFormatter.ProductCache.CacheProduct(false, _payValues[_currentPrice.ToString().Replace(",", ".")]).ConfigureAwait(true);

            // Every "priceText" node in the view gets the same formatted price once its product is
            // cached.
            var textNodes = View.View.FindAllById<BitmapTextNode>("priceText");
            foreach (var textNode in textNodes)
            {
                _priceFormatterForCurrency.SetRebuyPrice(textNode, _payValues[_currentPrice.ToString().Replace(",", ".")], _currentPrice);
            }
        }

        /// <summary>
        /// Mirror of OnBetUpClicked. It steps to the previous tuple and disables down on reaching
        /// index 0.
        /// </summary>
        private void OnBetDownClicked()
        {
            var a = new Tuple<double, double>(_currentBet, _currentPrice);
            if (_paymentInfo[_currentChosenType][_currentFsCount].Contains(a))
            {
                int index = _paymentInfo[_currentChosenType][_currentFsCount].IndexOf(a);
                if (index - 1 >= 0)
                {
                    _currentBet = _paymentInfo[_currentChosenType][_currentFsCount][index - 1].Item1;
                    _currentPrice = _paymentInfo[_currentChosenType][_currentFsCount][index - 1].Item2;
                    View.SetBetText(_currentBet);
                    SetPrice();
                    View.EnableBetUp(true);
                }
                if (index - 1 == 0)
                    View.EnableBetDown(false);
                CheckEnablingFSButtons();
            }
        }

        /// <summary>
        /// Sets the bet arrows from the current pair's position: last disables up, first disables
        /// down, anything between enables both. If the pair is not in the list, the arrows are left
        /// as they are.
        /// </summary>
        private void CheckEnablingBetButtons()
        {
            var a = new Tuple<double, double>(_currentBet, _currentPrice);
            if (_paymentInfo[_currentChosenType] != null && _paymentInfo[_currentChosenType].Count != 0 && _paymentInfo[_currentChosenType][_currentFsCount].Contains(a))
            {
                int index = _paymentInfo[_currentChosenType][_currentFsCount].IndexOf(a);
                if (index == _paymentInfo[_currentChosenType][_currentFsCount].Count - 1)
                {
                    View.EnableBetUp(false);
                    View.EnableBetDown(true);
                }
                else if (index == 0)
                {
                    View.EnableBetUp(true);
                    View.EnableBetDown(false);
                }
                else
                {
                    View.EnableBetUp(true);
                    View.EnableBetDown(true);
                }
                // A one-entry list is both first and last, and the first branch would leave down
                // enabled, so both arrows are forced off here.
                if (_paymentInfo[_currentChosenType][_currentFsCount].Count == 1)
                {
                    View.EnableBetUp(false);
                    View.EnableBetDown(false);
                }
            }
        }

        /// <summary>
        /// Enables each count arrow only if some count in that direction offers the current bet,
        /// not just because a neighbour exists. Example: keys [10,20,30] with bet 2 at 10 and 20;
        /// at 20, down is on and up is off.
        /// </summary>
        private void CheckEnablingFSButtons()
        {
            // Gives -1 when the count is absent, but then the condition below fails and nothing is
            // changed.
            var temp = _paymentInfo[_currentChosenType].Keys.ToList().IndexOf(_currentFsCount);
            if (_paymentInfo[_currentChosenType] != null && _paymentInfo[_currentChosenType].Count != 0 && _paymentInfo[_currentChosenType].Keys.Contains(_currentFsCount))
            {
                var priceValues = _paymentInfo[_currentChosenType].Keys.ToList();
                var priceValuesCheckDown = false;

                for (int i = temp - 1; i >= 0; i--)
                {
                    if (_paymentInfo[_currentChosenType][priceValues[i]]
                        .FirstOrDefault(x => x.Item1 == _currentBet) != null)
                        priceValuesCheckDown = true;
                }
                if (priceValuesCheckDown)
                    View.EnableCountFsDown(true);
                else
                {
                    View.EnableCountFsDown(false);
                }
                var priceValuesCheckUp = false;

                for (int i = temp + 1; i < _paymentInfo[_currentChosenType].Keys.Count; i++)
                {
                    if (_paymentInfo[_currentChosenType][priceValues[i]]
                        .FirstOrDefault(x => x.Item1 == _currentBet) != null)
                        priceValuesCheckUp = true;
                }
                if (priceValuesCheckUp)
                    View.EnableCountFsUp(true);
                else
                {
                    View.EnableCountFsUp(false);
                }
                // With a single count, both count arrows are off whatever the scans found.
                if (_paymentInfo[_currentChosenType].Keys.Count == 1)
                {
                    View.EnableCountFsUp(false);
                    View.EnableCountFsDown(false);
                }
            }
        }

        /// <summary>
        /// Returns the first tuple, in list order, whose bet is at least the target, or else the
        /// last tuple, or null for an empty list. Example: bets [1,2,5] with target 3 give 5, and
        /// target 10 also gives 5.
        /// </summary>
        private Tuple<double, double> GetNearestBet(List<Tuple<double, double>> listBets, double bet)
        {
            foreach (var listBet in listBets)
            {
                if (listBet.Item1 >= bet) return listBet;
            }
            return listBets.LastOrDefault();
        }

        /// <summary>
        /// Picks the starting count, bet and price in three passes. If the chosen type's table is
        /// empty, the previous values stay.
        /// </summary>
        private void GetNearestInitialBet()
        {
            // The target is the total bet: bet per line times the number of lines.
            double targetBet = _slotSession.CurrentBet.Bet * _slotSession.CurrentLine;
            var bet = 0.0;
            // Takes one candidate per count and keeps the one closest to the target, with the
            // earlier one winning a tie. Example: target 3, count 10 offers [1,2,5] giving 5,
            // count 20 offers [2,4] giving 4, so 4 wins because |3-4| = 1 < |3-5| = 2.
            foreach (var prices in _paymentInfo[_currentChosenType])
            {
                var x = GetNearestBet(prices.Value, targetBet).Item1;
                // The first candidate seeds bet, since 0.0 marks it as unset.
                if (bet == 0.0) bet = x;
                if (Math.Abs(targetBet - x) < Math.Abs(targetBet - bet))
                    bet = x;
            }

            // Selects the first count in Keys order whose list has the chosen bet.
            foreach (var price in _paymentInfo[_currentChosenType])
            {
                if (price.Value.FirstOrDefault(x => x.Item1 == bet) != null)
                {
                    _currentFsCount = price.Key;
                    _currentBet = price.Value.FirstOrDefault(x => x.Item1 == bet).Item1;
                    _currentPrice = price.Value.FirstOrDefault(x => x.Item1 == bet).Item2;
                    break;
                }
            }

            // Overrides the choice with the count whose string form equals the "defaultFsCount"
            // param, but only if that count offers exactly the target bet. A missing param or null
            // _customParams never matches.
            foreach (var value in _paymentInfo[_currentChosenType])
            {
                if (value.Value.Any(x => x.Item1 == targetBet) && value.Key.ToString() == _customParams?.FirstOrDefault(x => x.Key == "defaultFsCount")?.Value)
                {
                    _currentFsCount = value.Key;
                    _currentBet = value.Value.FirstOrDefault(x => x.Item1 == targetBet).Item1;
                    _currentPrice = value.Value.FirstOrDefault(x => x.Item1 == targetBet).Item2;
                }
            }
        }

        /// <summary>
        /// Entry point for showing the popup. It shows the spinner while loading, picks the full or
        /// empty layout, sets the arrows, sets the type button states and then displays the view.
        /// </summary>
        public async void ShowBuyFeaturePopup()
        {
            OnPopupShow?.Invoke();

            _gameOperation.Context.ViewContext.ShowSpinner();
            await AwaitToGetBuyConfiguration();
            _gameOperation.Context.ViewContext.HideSpinner();

            // With no options loaded for the chosen type, the empty popup is shown.
            _paymentInfo.TryGetValue(_currentChosenType, out var options);
            if (options != null && options.Count != 0)
                View.ShowBuyPopup();
            else
                View.ShowEmptyBuyPopup();
            
            // Arrow states come only from loaded options, so the empty layout leaves them alone.
            if (options != null)
            {
                CheckEnablingBetButtons();
                CheckEnablingFSButtons();
            }

            if (View.View.FindById("typeHolders") != null)
            {
               
                // The holder state is "type_" plus the number of option entries in _paymentInfo,
                // for example "type_3" for three options.
                View.View.FindById("typeHolders").StateMachine.SendEvent(new ParamEvent<string>("type_" + _paymentInfo.Count));
                if (_currentChosenType < _buttonsType.Count)
                    _buttonsType[_currentChosenType].StateMachine.SendEvent(new ParamEvent<string>("dis"));
                for (int i=0; i< _buttonsType.Count; i++)
                {
                    // Each button's "spins_type" nodes get the scene state named by its option's
                    // "customSceneStates" param. Button i lines up with BuyFsOptions[i] because
                    // OnResponse adds them in that order.
                    string state = _staticGamesInfo.BuyFsOptions[i].CustomParams?.FirstOrDefault(x => x.Key == "customSceneStates")?.Value;
                    _buttonsType[i].FindAllById<Node>("spins_type").ForEach(x => x.StateMachine.SendEvent(new ParamEvent<string>(state)));
                }
            }

            await View.Display();
        }

        /// <summary>
        /// Requests the options for this machine, passing the extreme-bet flag and the current
        /// total bet (bet per line times lines).
        /// </summary>
        public async Task<BuyFeatureDTO> Send()
        {
            var buyRequest = new GetBuyOptionsRequest()
            {
                MachineId = _slotSession.GameId,
                ShowExtremeBets = _slotSession.IsXtremeBetEnable,
                CurrentTotalBet = _slotSession.CurrentBet.Bet * _slotSession.CurrentLine
            };
            var result = await _slotsApiService.GetBuyOptions(buyRequest);
            return result;
        }

        /// <summary>
        /// Loads the options and builds the tables. Each of the five listed network exception types
        /// raises ServerException instead, and other exception types are not caught here.
        /// </summary>
        private async Task AwaitToGetBuyConfiguration()
        {
            try
            {
                _staticGamesInfo = await Send();
                await OnResponse();
            }
            catch (NoInternetException)
            {
                ServerException();
            }
            catch (RestartInitiatedException)
            {
                ServerException();
            }
            catch (ServerException)
            {
                ServerException();
            }
            catch (ParseException)
            {
                ServerException();
            }
            catch (InvalidSequenceNumberException)
            {
                ServerException();
            }
        }

        /// <summary>
        /// Called by a type button. It switches the table and reselects the count and bet. If the
        /// option has no CountBetPrice, only the index changes and the count, bet and price keep
        /// their previous values.
        /// </summary>
        private void ChangeFsType(int counter)
        {
            _currentChosenType = counter;
            if(_staticGamesInfo.BuyFsOptions[_currentChosenType].CountBetPrice != null)
            {
                _fsTitle = _staticGamesInfo.BuyFsOptions[_currentChosenType].Title;
                _payValues = _staticGamesInfo.PriceProducts;
                _currentFsName = _staticGamesInfo.BuyFsOptions[_currentChosenType].CustomParams?.FirstOrDefault(x => x.Key == "name")?.Value;
                _customParams = _staticGamesInfo.BuyFsOptions[_currentChosenType].CustomParams;
                GetNearestInitialBet();
                View.SetBetText(_currentBet);
                View.SetFsCountText((int)_currentFsCount);
                SetPrice();
                CheckEnablingFSButtons();
                CheckEnablingBetButtons();
            }

            // Returns every type button to "up" and then marks only the chosen one "dis".
            foreach (var buttonType in _buttonsType)
            {
                buttonType.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            _buttonsType[_currentChosenType].StateMachine.SendEvent(new ParamEvent<string>("dis"));
         }

        /// <summary>
        /// Builds one type button and one table entry per option, then initializes the chosen type.
        /// A null response or null option list shows the generic error popup instead.
        /// </summary>
        private async Task OnResponse()
        {
            if (_staticGamesInfo != null && _staticGamesInfo.BuyFsOptions != null)
            {
                for (int i = 0; i < _staticGamesInfo.BuyFsOptions.Count; i++)
                {
                 
                    if (View.View.FindById("typeHolders") != null)
                    {
                        // Loads a holder node into "typeHolder_i" and registers its "typeBtn", so
                        // button index i matches option i.
                        var node = InitializeNode();
                        View.View.FindById("typeHolder_" + i).AddChild(node);
                        _typeNodes.Add(node);
                        // A copy is needed because a for-loop variable is shared by all
                        // iterations, so lambdas capturing i would all see its final value.
                        int counter = i;
                        _buttonsType.Add(node.FindById<ButtonNode>("typeBtn"));
                        _buttonsType[i].Clicked += () =>
                        {
                            ChangeFsType(counter);
                        };
                        
                    }
                    // A null CountBetPrice still gets an empty table, which makes
                    // ShowBuyFeaturePopup use the empty layout for that type.
                    if (_staticGamesInfo.BuyFsOptions[i].CountBetPrice == null)
                        _paymentInfo[i] = new Dictionary<double, List<Tuple<double, double>>>();
                    else
                    {
                        // Each row is [count, bet, price]. Rows with the same count are appended
                        // to that count's list in arrival order, and duplicates are kept.
                        foreach (var option in _staticGamesInfo.BuyFsOptions[i].CountBetPrice)
                        {
                            if (_paymentInfo.ContainsKey(i))
                            {
                                if (_paymentInfo[i].ContainsKey(option[0]))
                                    _paymentInfo[i][option[0]].Add(new Tuple<double, double>(option[1], option[2]));
                                else
                                {
                                    _paymentInfo[i].Add(option[0], new List<Tuple<double, double>>());
                                    _paymentInfo[i][option[0]].Add(new Tuple<double, double>(option[1], option[2]));
                                }
                            }
                            else
                            {
                                _paymentInfo.Add(i, new Dictionary<double, List<Tuple<double, double>>>());
                                _paymentInfo[i].Add(option[0], new List<Tuple<double, double>>());
                                _paymentInfo[i][option[0]].Add(new Tuple<double, double>(option[1], option[2]));
                            }
                        }
                    }
                }           
                // Only the chosen type is set up here, and the others are set up in ChangeFsType.
                // All products are cached only here, while ChangeFsType relies on SetPrice's own
                // caching.
                if (_currentChosenType < _staticGamesInfo.BuyFsOptions.Count && _staticGamesInfo.BuyFsOptions[_currentChosenType].CountBetPrice != null)
                {
                    _fsTitle = _staticGamesInfo.BuyFsOptions[_currentChosenType].Title;
                    _payValues = _staticGamesInfo.PriceProducts;
                    _currentFsName = _staticGamesInfo.BuyFsOptions[_currentChosenType].CustomParams?.FirstOrDefault(x => x.Key == "name")?.Value;
                    _customParams = _staticGamesInfo.BuyFsOptions[_currentChosenType].CustomParams;
                    GetNearestInitialBet();
                    await PrepareAllPrices();
                    View.SetBetText(_currentBet);
                    View.SetFsCountText((int)_currentFsCount);
                    SetPrice();
                }
            }
            else
            {
                OnException();
            }
        }

        /// <summary>
        /// Loads "sceneSpinType.scene" from the popup's content manager. DrawOrder 99999 places it
        /// above the rest of the popup.
        /// </summary>
        private Node InitializeNode()
        {
            var node = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_buySlotCM, "sceneSpinType.scene");
            node.Initialize();
            node.Visible = true;
            node.DrawOrder = 99999;
            return node;
        }

        /// <summary>
        /// Shows the generic "something went wrong" popup without waiting for the caller.
        /// </summary>
        private async void OnException()
        {
            await Container.GetService<ISomethingWentWrongShower>().ShowSomethingWentWrong();
        }

        /// <summary>
        /// Creates the payment option and then runs the payment. Each of the five listed network
        /// exception types raises ServerException.
        /// </summary>
        private async void OnBuyClicked()
        {
            try
            {
                var response = await GetPaymentOption();
                await TryBuyFreeSpins(response);
            }
            catch (NoInternetException)
            {
                ServerException();
            }
            catch (RestartInitiatedException)
            {
                ServerException();
            }
            catch (ServerException)
            {
                ServerException();
            }
            catch (ParseException)
            {
                ServerException();
            }
            catch (InvalidSequenceNumberException)
            {
                ServerException();
            }
        }

        /// <summary>
        /// Sends the chosen option's custom params plus "totalBet" and "freeSpinAmount". When
        /// _customParams is null, the list is sent empty and neither value is added.
        /// </summary>
        public Task<PaymentOptionDTO> GetPaymentOption()
        {
            var tempList = new List<MapEntryStringValue>();
            if (_customParams != null)
            {
                for (int i = 0; i < _customParams.Count; i++)
                    tempList.Add(_customParams[i]);
                tempList.Add(
                new MapEntryStringValue()
                {
                    Key = "totalBet",
                    Value = _currentBet.ToString().Replace("+", "").Replace(",", ".")
                });
                tempList.Add(
                new MapEntryStringValue()
                {
                    Key = "freeSpinAmount",
                    Value = _currentFsCount.ToString()
                });
            }
            var request = new CreatePaymentOptionRequest()
            {
                Type = "buy_feature_fs",
                Title = _fsTitle,
                Price = _currentPrice,
                CustomParams = tempList
            };
            return _slotsApiService.CreateBuyFeaturePayment(request);
        }


        /// <summary>
        /// Runs the payment through IBuyFeatureHandler. Any status other than Failed or Canceled
        /// counts as a purchase. The returned result is new and nothing in it is set here.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryBuyFreeSpins(PaymentOptionDTO response)
        {
            var slotStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IBuyFeatureHandler>();
            var res = new ReBuyFreeSpinsResult();
            var status = await reBuyFreeSpinsHandeler.StartBuyFeaturePaymentOperation(_container, response);
            // The response is rewritten before Resume, so the resumed state machine finds the
            // purchased free spins on CurrentResponse.
            if (status != PaymentStatus.Failed && status != PaymentStatus.Canceled)
            {
                var stateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
                ReBuyFreeSpinsSuccess(_currentFsName, _currentFsCount, _currentBet);
                View.Close();
                _buyFeatureInfoUpdater.HandleResponse(_customParams);
                stateMachine.Resume();
            }

            return res;
        }

        /// <summary>
        /// Replaces the current response's free spins info with a purchased "started" group and
        /// tags the response with the chosen option's title.
        /// </summary>
        private void ReBuyFreeSpinsSuccess(string name, double count, double bet)
        {
            GameStateMachine<ISpinResponse> gsm = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            FreeSpinsInfo tempInfo = null;
            // Cleared first and then replaced below with the single BuyFeatureOption group.
            gsm.CurrentResponse.SpecialSymbolGroups = null;
            // The old info is kept only to tell whether free spins info already existed.
            if (gsm.CurrentResponse.FreeSpinsInfo != null)
            {
                tempInfo = gsm.CurrentResponse.FreeSpinsInfo;
            }

            gsm.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
            {
                CurrentFreeSpinsGroup = new FreeSpinsGroup
                {
                    Name = name,
                    Count = (int)count,
                    Bet = bet / _slotSession.CurrentLine
             },
                Event = "started",
                Name = name,
                InitialFrom = "PURCHASE"
            };
            // UsedCount and TotalFreeSpins are set only when the response already had free spins
            // info, while FreeSpinsAdded is set every time.
            if (tempInfo != null)
            {
                gsm.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = new int?(0);
                gsm.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = new int?((int)count);
            }
            gsm.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = new int?((int)count);
            gsm.CurrentResponse.FreeSpinsInfo.FreeSpinGroups = new List<FreeSpinsGroup>();
            // The group list holds exactly one group, the purchased one.
            gsm.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Add(gsm.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup);

            var fsModeProvider = _container.GetService<GameComponentsProviders.FreeSpins.IFreeSpinsModeProvider>();
            // The free spins mode is switched only when a mode provider is registered and the
            // option has a name.
            if (fsModeProvider != null && !string.IsNullOrEmpty(name))
            {
                fsModeProvider.SetMode(name);
            }
            var specialSymbolGroup = new SpecialSymbolGroup();
           
            specialSymbolGroup.Type = "BuyFeatureOption";
            // The subtype is the title of the option chosen at purchase time.
            specialSymbolGroup.SubType = _staticGamesInfo.BuyFsOptions[_currentChosenType].Title;

            gsm.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            gsm.CurrentResponse.SpecialSymbolGroups.Add(specialSymbolGroup);
        }
    }
}
