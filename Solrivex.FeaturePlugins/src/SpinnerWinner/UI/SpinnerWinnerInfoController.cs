/*
 * Runs the info popup. It shows a spinner while the service refreshes, reports the Displayed
 * event, wires the close button, fills one info node per task, and then fills the reward area. The
 * reward area shows the coin amount from State.Coins["coins"] and the first non-coin reward. That
 * reward is loaded as a "universal_item" scene, and its parameters are flattened, including
 * JSON-valued ones, to set a count and activate named states. Per-stage load timings are logged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.FeaturePlugins.SpinnerWinner.ClientEvents;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.Shared.Utils;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Scene;

using Node = Pulse.Scene.Node;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public class SpinnerWinnerInfoController : OperationControllerBase<SpinnerWinnerInfoOperation, SpinnerWinnerInfoView>
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;
        private readonly ISpinnerWinnerClientEvents _spinnerWinnerClientEvents;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IFeatureFactory _featureFactory;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public SpinnerWinnerInfoController(SpinnerWinnerInfoView view,
            SpinnerWinnerInfoOperation operation,
            ISpinnerWinnerService spinnerWinnerService,
            ISpinnerWinnerClientEvents spinnerWinnerClientEvents,
            IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IFeatureFactory featureFactory,
            IBundleItemParameterHelper parameterHelper
            ) : base(view, operation)
        {
            _spinnerWinnerService = spinnerWinnerService;
            _spinnerWinnerClientEvents = spinnerWinnerClientEvents;
            _defaultSceneLoader = defaultSceneLoader;
            _featureFactory = featureFactory;
            _parameterHelper = parameterHelper;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();

            // The spinning section covers only the refresh, so the task and reward UI is built
            // from the refreshed State.
            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _spinnerWinnerService.Refresh();
                Log.Info("SpinnerWinnerService is refreshed");
            }

            _spinnerWinnerClientEvents.InfoPopup(SpinnerWinnerPopupValue.Displayed);

            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked, false);

            var tasks = _spinnerWinnerService?.State?.Tasks;
            if (tasks != null)
            {
                // Tasks map to view nodes by index: task 0 fills "info_0", task 1 fills "info_1",
                // and so on.
                for (int i = 0; i < tasks.Count; i++)
                {
                    var task = tasks[i];
                    var infoNode = View.FindById($"info_{i}");

                    // A task with no description sends its TaskType as the node event and shows
                    // its Goal (0 when null) in valueTxt. A task with a description uses the
                    // "custom_description" state and shows the text instead.
                    if (task.Description == null)
                    {
                        infoNode.MarshalEvent(task.TaskType);
                        infoNode.FindById<TextRendererNode>("valueTxt").Text = NumberFormatter.Format(task.Goal.GetValueOrDefault(), 2);
                    }
                    else
                    {
                        infoNode.MarshalEvent("custom_description");
                        infoNode.FindById<MultilineTextRendererNode>("taskDescriptionTxt").Text = task.Description;
                    }
                }
            }

            FillAmountInfo();
        }

        private void FillAmountInfo()
        {
            // Gives up with a warning when Coins is null, has no "coins" key, or its string form
            // does not convert to a double; nothing else in the reward area is filled then.
            if (_spinnerWinnerService.State?.Coins is not {} coinsDict || !coinsDict.TryGetValue("coins", out object coinsObj) || !DoubleConverter.TryConvert(coinsObj.ToString(), out double coins))
            {
                Log.Warn($"FillAmountInfo: State does not have Amount");
                return;
            }

            Log.Warn($"FillAmountInfo: coins = {coins}");

            View.CoinsWinTxt.Text = NumberFormatter.FormatCoinsShortTwoDigits(coins);
            // Coins are already shown above, so only the first reward whose type is not the Coins
            // description is displayed as an item.
            var itemToShow = _spinnerWinnerService.State?.RewardsForCompletedCampaign?.FirstOrDefault(p => p.RewardType != (CurrencyType.Coins).GetDescription());
            if (itemToShow == null) return;

            var itemType = itemToShow.RewardType;
            var sw = Stopwatch.StartNew();
            var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item", itemType);
            var loadingTs = sw.ElapsedMilliseconds;
            
            // Stops here, after coins are shown and before any timing is logged, when no scene
            // exists for the item type or the reward has no data.
            if (itemView == null || itemToShow.RewardDTO == null)
                return;
            
            // Every reward value is turned into a string. Any string that holds a JSON object is
            // expanded in the next loop.
            var rewardParams = new Dictionary<string, string>(itemToShow.RewardDTO.ToDictionary(pair => pair.Key, pair => pair.Value.ToString()));
            var extraParams = new Dictionary<string, string>();
            // Values from later JSON strings overwrite earlier ones with the same key. All
            // extracted values then override top-level keys; for example, a value {"count":"5"}
            // sets count to 5 even if a top-level count exists.
            foreach (var value in rewardParams.Values)
            {
                var jsonParams = TryExtractParamsFromJson(value);
                foreach (var pair in jsonParams)
                {
                    extraParams[pair.Key] = pair.Value;
                }
            }
            foreach (var pair in extraParams)
            {
                rewardParams[pair.Key] = pair.Value;
            }

            // Reads the displayed count after merging, so a count found inside JSON wins.
            var boost = GetCount(rewardParams);
            var extractParamsTs = sw.ElapsedMilliseconds;
            
            itemView.Initialize();
            
            var initViewTs = sw.ElapsedMilliseconds;
            // Node changes run on the game context. The item is added, the one-booster mode is
            // set, and the count text is shown.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                View.BoosterHolder.AddChild(itemView);
                View.winController_one_booster_Sync(false);
                View.BoosterCount.Text = NumberFormatter.FormatCoinsShortTwoDigits(boost);

                // When any feature lists this item type in DisabledAmountCollectibleType, the
                // count text is hidden. The parameter helper then gets only the JSON-extracted
                // parameters.
                var feature = _featureFactory.GetFeatures().FirstOrDefault(f => f.DisabledAmountCollectibleType != null && f.DisabledAmountCollectibleType.Contains(itemType));
                if (feature != null)
                {
                    View.BoosterCount.Hidden = true;
                    _parameterHelper.SetupParameters(itemType, itemView, extraParams, true);
                }
            });

            var addViewTs = sw.ElapsedMilliseconds;
            
            // Runs after the marshal call. It uses the merged parameters, where each key names a
            // node and each value names a state.
            ActivateStatesByParams(itemView, rewardParams);
            
            sw.Stop();
            Log.Info($"Loading itemView {itemType}: Total {sw.ElapsedMilliseconds}; LoadingTs {loadingTs}; ExtractParamTs {extractParamsTs - loadingTs}; InitViewTs {initViewTs - extractParamsTs}; AddViewTs {addViewTs - initViewTs}");
        }

        /// <summary>
        /// Returns an empty dictionary when the string lacks braces or fails to parse (the error is
        /// logged). Keys are cut to the text after their last dot.
        /// </summary>
        private Dictionary<string, string> TryExtractParamsFromJson(string jsonString)
        {
            var result = new Dictionary<string,string>();
            if (!String.IsNullOrEmpty(jsonString) && jsonString.Contains("{") && jsonString.Contains("}"))
            {
                try
                {
                    var json = JObject.Parse(jsonString);

                    Dictionary<string, string> nodes = new Dictionary<string, string>();
                    ExtractSimpleProperties(json, nodes);
                    foreach (var pair in nodes)
                    {
                        result[pair.Key.Split('.').Last()] = pair.Value;
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Exception during parsing CurrencyParams json", e);
                }
            }

            return result;
        }

        /// <summary>
        /// Collects leaf values keyed by the name of the nearest enclosing property. Array elements
        /// are joined with "|". For example, {"a":{"b":1},"c":[2,3]} gives b = "1" and c = "2|3".
        /// Leaves with an empty key are dropped.
        /// </summary>
        private void ExtractSimpleProperties(JToken token, Dictionary<string, string> nodes, string parent = "")
        {
            if (token.HasValues)
            {
                foreach (var child in token.Children())
                {
                    if (token.Type == JTokenType.Property)
                    {
                        if (parent == "")
                        {
                            parent = ((JProperty)token).Name;
                        }
                        else
                        {
                            parent += "." + ((JProperty)token).Name;
                        }
                    }
                    ExtractSimpleProperties(child, nodes, (token as JProperty)?.Name ?? parent);
                }
            }
            else if (!string.IsNullOrEmpty(parent))
            {
                if (nodes.ContainsKey(parent))
                {
                    nodes[parent] = nodes[parent] + "|" + token;
                }
                else
                {
                    nodes.Add(parent, token.ToString());
                }
            }
        }
        
        /// <summary>
        /// Checks keys in the order amount, count, packsCount, farmCash and uses the first one
        /// present. Parsing uses the invariant culture and allows thousands separators, so "1,500"
        /// gives 1500. A missing or unparsable value gives 0.
        /// </summary>
        private double GetCount(Dictionary<string, string> rewardParams)
        {
            var count = string.Empty; 
            if (rewardParams.ContainsKey("amount"))
            {
                count = rewardParams["amount"];
            }
            else if (rewardParams.ContainsKey("count"))
            {
                count = rewardParams["count"];
            }
            else if (rewardParams.ContainsKey("packsCount"))
            {
                count = rewardParams["packsCount"];
            }
            else if (rewardParams.ContainsKey("farmCash"))
            {
                count = rewardParams["farmCash"];
            }

            double.TryParse(count, NumberStyles.Float | NumberStyles.AllowThousands, NumberFormatInfo.InvariantInfo, out var result);
            return result;
        }

        /// <summary>
        /// Skips any key with no matching node, or whose node has no state machine.
        /// </summary>
        private void ActivateStatesByParams(Node itemView, Dictionary<string, string> rewardParams)
        {
            foreach (var rewardParam in rewardParams)
            {
                var node = itemView.FindById(rewardParam.Key);
                if (node == null)
                {
                    continue;
                }

                var currentState = node.StateMachine;
                if (currentState == null)
                {
                    continue;
                }

                currentState.ActivateState(rewardParam.Value);
            }
        }

        /// <summary>
        /// Reports the Closed event before completing, as the back-key handler does.
        /// </summary>
        private void CloseClicked()
        {
            _spinnerWinnerClientEvents.InfoPopup(SpinnerWinnerPopupValue.Closed);
            Operation.Complete(VoidType.Value);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SpinnerWinnerInfoController>();
    }
}
