/*
 * Fills a UI node tree for a bundle, reward or compensation item from key/value parameters. Text
 * nodes whose id matches a key get a formatted value, other matching nodes get a state event
 * carrying the value, and machine-id keys also attach a game icon. Parameters come from
 * currency-params JSON flattened into entries, from DTO parameter lists, or from a bare amount.
 * Count-like keys are collected in the constructor from fixed names plus feature definitions, and
 * a missing count key is filled from an existing one, so every count-named node shows the same
 * number. Feature-supplied custom helpers for a matching item type run before the generic
 * handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Autofac;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Common.BundleItems {
    public class BundleItemParameterHelper : IBundleItemParameterHelper {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly ILifetimeScope _lifetimeScope;
        /// <summary>
        /// Keys treated as counts. IsCount uses this list, and it drives the filling of missing
        /// count keys. The constructor appends each feature's AmountParameterNames, so a name can
        /// appear more than once.
        /// </summary>
        private readonly List<string> _knownCountParams = new List<string> {
            "count",
            "amount",
            "packsCount",
            "farmCash",
            "bagsCount",
            "cannonballs",
            "coins",
            "freeSpinAmount"
        };

        /// <summary>
        /// Resolved once in the constructor. SetupParameters invokes every helper whose ItemType
        /// equals the item type, before the generic per-parameter handling.
        /// </summary>
        private readonly List<ICustomItemParameterHelper> _customParameterHelpers =
            new List<ICustomItemParameterHelper>();

        /// <summary>
        /// Keys that ProcessParameter renames to "count" after their value has been formatted.
        /// </summary>
        private readonly List<string> _countSubstituteParams = new List<string> { "freeSpinAmount" };

        /// <summary>
        /// Enumerates the features twice: once to extend the count keys and once to resolve each
        /// declared helper type from the lifetime scope. The result of Resolve is cast, so a type
        /// that does not implement ICustomItemParameterHelper throws and construction fails.
        /// </summary>
        public BundleItemParameterHelper(
            ILobbyArenaHolder lobbyArenaHolder,
            IClientProperties clientProperties,
            IGameIconProvider gameIconProvider,
            IFeatureFactory featureFactory,
            ILifetimeScope lifetimeScope) {
            _lobbyArenaHolder = lobbyArenaHolder;
            _clientProperties = clientProperties;
            _gameIconProvider = gameIconProvider;
            _lifetimeScope = lifetimeScope;

            foreach (var feature in featureFactory.GetFeatures().Where(feature => feature.AmountParameterNames != null)) {
                _knownCountParams.AddRange(feature.AmountParameterNames);
            }

            foreach (var customParameterHelperType in featureFactory.GetFeatures()
                                                                    .Where(f => f.CustomItemParameterHelpers != null)
                                                                    .SelectMany(f => f.CustomItemParameterHelpers)) {
                var parameterHelper =
                    (ICustomItemParameterHelper) lifetimeScope.Resolve(customParameterHelperType);
                _customParameterHelpers.Add(parameterHelper);
            }
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<BundleItemParameterHelper>();

        /// <summary>
        /// Formats the gift value as the shared count and passes true for combineKeyValueParams.
        /// JSON pairs shaped like {"key":k,"value":v} in the currency params therefore become
        /// single k=v entries.
        /// </summary>
        public void SetCompensationItem(Node view, CompensationGiftDTO compensationGift, bool noMask = true) {
            SetWithCountAndCurrencyParams(compensationGift.CurrencyType, view, compensationGift.Params,
                                          NumberFormatter.FormatCoinsShortWithoutZeros(compensationGift.Value, 1000d, false), compensationGift.CurrencyParams,
                                          true, noMask);
        }

        /// <summary>
        /// Builds the list in three steps: JSON entries first, then the explicit parameters, then
        /// every count key not yet present, set to count. Existing count entries keep their own
        /// values. For example, with amount=5 already present and count "10", packsCount, coins and
        /// the other absent keys become "10" while amount stays "5". Duplicate keys are not merged,
        /// so a node matched by both ends up showing whichever entry is processed last.
        /// </summary>
        public void SetWithCountAndCurrencyParams(string itemType,
                                                  Node view,
                                                  List<MapEntryStringValueDTO> parameters,
                                                  string count,
                                                  string currencyParams,
                                                  bool combineKeyValueParams,
                                                  bool noMask = true) {
            var paramsList = TryExtractParamsFromJson(currencyParams, combineKeyValueParams);
            if (parameters != null) {
                paramsList.AddRange(parameters);
            }

            _knownCountParams.Where(knownPar => paramsList.All(par => par.Key != knownPar))
                             .DoForEach(par => paramsList.Add(new MapEntryStringValueDTO {
                                 Key = par,
                                 Value = count
                             }));

            SetupParameters(itemType, view, paramsList, noMask);
        }

        /// <summary>
        /// Unlike SetWithCountAndCurrencyParams, this adds only "amount" (a null amount becomes 0,
        /// no decimals). The other count keys are filled later in SetupParameters from the first
        /// count-named entry, and JSON entries come first in the list.
        /// </summary>
        public void SetCollectibleItem(string itemType,
                                       Node view,
                                       PiggyBankCollectibleStateDTO collectible,
                                       bool noMask) {
            var paramsList = TryExtractParamsFromJson(collectible.CurrencyParams, false);
            paramsList.Add(new MapEntryStringValueDTO {
                Key = "amount",
                Value = NumberFormatter.Format(collectible.Amount ?? 0.0f, 0)
            });

            SetupParameters(itemType, view, paramsList, noMask);
        }

        /// <summary>
        /// Same as the reward variant but without filling count keys up front. SetupParameters
        /// still fills them from the appended amount or from an earlier count key in the JSON.
        /// </summary>
        public void SetGeneralCollectibleItem(string itemType,
            Node view,
            string currencyParams,
            double amount) {
            var paramsList =
                ConvertCurrencyParams(currencyParams, amount);
            SetupParameters(itemType, view, paramsList, true);
        }

        /// <summary>
        /// Every count key missing from the JSON is filled with the amount before setup. For
        /// example, amount 250 gives count, packsCount, coins and the rest all equal to the
        /// formatted 250.
        /// </summary>
        public void SetRewardCollectibleItem(string itemType,
            Node view,
            string currencyParams,
            double amount) {
            var paramsList =
                ConvertCurrencyParamsWithCount(currencyParams, amount);

            SetupParameters(itemType, view, paramsList, true);
        }

        /// <summary>
        /// Returns an empty list for null or empty input and for any parse or flattening failure,
        /// which is logged rather than thrown. JObject.Parse rejects JSON whose root is not an
        /// object. Only the part of a key after its last dot is kept.
        /// </summary>
        public List<MapEntryStringValueDTO> TryExtractParamsFromJson(string jsonString, bool combineKeyValueParams) {
            var paramsList = new List<MapEntryStringValueDTO>();
            if (!string.IsNullOrEmpty(jsonString)) {
                try {
                    var jobj = JObject.Parse(jsonString);
                    var parsedParams = new Dictionary<string, string>();
                    ExtractSimpleProperties(jobj, parsedParams, new Dictionary<string, int>(), combineKeyValueParams);
                    foreach (var parsedParam in parsedParams) {
                        paramsList.Add(new MapEntryStringValueDTO {
                                                                      Key = parsedParam.Key.Split('.').Last(), 
                                                                      Value = parsedParam.Value
                                                                  });
                    }
                } catch (Exception x) {
                    Log.Error("Exception during parsing CurrencyParams json", x);
                }
            }

            return paramsList;
        }

        /// <summary>
        /// The amount is appended after the JSON entries, so a JSON key named "amount" appears
        /// twice.
        /// </summary>
        public List<MapEntryStringValueDTO> ConvertCurrencyParams(string currencyParams, double amount) {
            var paramsList = TryExtractParamsFromJson(currencyParams, false);
            paramsList.Add(new MapEntryStringValueDTO {
                Key = "amount",
                Value = NumberFormatter.Format(amount, 0)
            });
            return paramsList;
        }

        /// <summary>
        /// Amount formatting is computed once and reused for every missing count key.
        /// </summary>
        private List<MapEntryStringValueDTO> ConvertCurrencyParamsWithCount(string currencyParams,
            double amount) {
            var paramsList =
                ConvertCurrencyParams(currencyParams, amount);

            var formattedValue = NumberFormatter.Format(amount, 0);

            _knownCountParams.Where(knownPar => paramsList.All(par => par.Key != knownPar))
                .DoForEach(par => paramsList.Add(new MapEntryStringValueDTO {
                    Key = par,
                    Value = formattedValue
                }));

            return paramsList;
        }

        /// <summary>
        /// Flattens leaves into nodes keyed by the nearest enclosing property name, not by the full
        /// path. {"a":{"n":1},"b":{"n":2}} yields n="1|2", and an array under "x" yields its items
        /// joined with "|". In combine mode, depthMarkers counts recursion steps since a "key" leaf
        /// was seen. Every call increments it and the parent loop decrements it after each child,
        /// so a "value" leaf reaches depth 0 only when it is a sibling of that key.
        /// </summary>
        private void ExtractSimpleProperties(JToken token, Dictionary<string, string> nodes, Dictionary<string, int> depthMarkers, bool combineKeyValueParams ,string parent = "") {
            foreach (string key in depthMarkers.Keys.ToList()) {
                depthMarkers[key]++;
            }

            // A JProperty always has exactly one child, so the dotted parent built below is
            // rebuilt at most once. The recursion itself passes only the property name.
            if (token.HasValues) {
                foreach (var child in token.Children()) {
                    if (token.Type == JTokenType.Property) {
                        parent = parent == "" ? ((JProperty) token).Name : $"{parent}.{((JProperty) token).Name}";
                    }
                    ExtractSimpleProperties(child, nodes, depthMarkers, combineKeyValueParams, (token as JProperty)?.Name ?? parent);
                    foreach (string key in depthMarkers.Keys.ToList()) {
                        depthMarkers[key]--;
                    }
                }
            } else if (!string.IsNullOrEmpty(parent)) {
                // Trace for {"key":"coins","value":"500"}: the key leaf sets the marker to 0 and
                // stores key=coins. Two decrements and two increments later the value leaf sees
                // depth 0 and stores coins=500. A value that comes before its key is not combined.
                if (combineKeyValueParams) {
                    if (parent == "key") {
                        depthMarkers["key"] = 0;
                    } else if (parent == "value" && nodes.TryGetValue("key", out var key) && depthMarkers.TryGetValue("key", out var depth) && depth == 0) {
                        // Add throws if the combined key already exists. TryExtractParamsFromJson
                        // catches this, so the whole JSON then yields no parameters.
                        nodes.Add(key, token.ToString());
                        nodes.Remove("key");
                        depthMarkers.Remove("key");
                        return;
                    }
                }
                
                // Repeated leaf names are concatenated with "|" rather than overwritten.
                if (nodes.ContainsKey(parent)){
                    nodes[parent] = nodes[parent] + "|" + token;
                } else {
                    nodes.Add(parent, token.ToString());
                }
            }
        }

        /// <summary>
        /// Dispatches on the item's Type. "compensation" uses the compensationValue entry (or "1")
        /// as the shared count and the currencyParams entry as JSON. The turbo booster writes
        /// formatted text straight to text nodes, which bypasses SetupParameters, custom helpers
        /// and state events. Any other type goes through SetupParameters as is.
        /// </summary>
        public void SetupExtraPurchaseItem(string itemType, Node view, ExtraPurchaseItemDTO extraPurchaseItem, bool noMask = true) {
            if (extraPurchaseItem.Type == "compensation") {
                var compensationValue = extraPurchaseItem.Parameters.FirstOrDefault(p => p.Key == "compensationValue");
                var currencyParams = extraPurchaseItem.Parameters.FirstOrDefault(p => p.Key == "currencyParams");
                
                SetWithCountAndCurrencyParams(
                    itemType, 
                    view, 
                    extraPurchaseItem.Parameters,
                    compensationValue?.Value ?? "1", 
                    currencyParams?.Value,
                    false, 
                    noMask: true);
                
            } else if (extraPurchaseItem.Type == "turbo_wins_booster_config") {
                MapEntryStringValueDTO multiplierMap = extraPurchaseItem.Parameters.FirstOrDefault(p => p.Key == "multiplier");
                MapEntryStringValueDTO durationMap = extraPurchaseItem.Parameters.FirstOrDefault(p => p.Key == "durationInSeconds");

                var formattedMultiplier = GetFormattedMultiplier(multiplierMap);
                var formattedDuration = GetFormattedDuration(durationMap);
                
                // A missing entry gives a null key, which SetTextById ignores. An unparseable
                // value still writes an empty string.
                SetTextById(view, multiplierMap?.Key, formattedMultiplier); 
                SetTextById(view, durationMap?.Key, formattedDuration); 
                
            } else {
                SetupParameters(itemType, view, extraPurchaseItem.Parameters, noMask);
            }
        }

        /// <summary>
        /// Only BitmapTextNode matches are updated; other nodes with the same id are left
        /// untouched.
        /// </summary>
        private void SetTextById(Node view, string key, string val) {
            if (key == null) {
                return;
            }
            
            var nodes = view.FindAllById<Node>(key);
            foreach (Node node in nodes) {
                if (node is BitmapTextNode bitmapTextNode) {
                    Log.Info("Node: " + key + " = " + val);
                    bitmapTextNode.Text = val;
                }
            }
        }

        /// <summary>
        /// Shows the multiplier as a percentage increase over 1x: "1.25" gives "25%" and "2" gives
        /// "100%". Math.Round uses banker's rounding at exact halves. A missing or unparseable
        /// value logs an error and returns an empty string.
        /// </summary>
        private string GetFormattedMultiplier(MapEntryStringValueDTO mapEntry) {
            var strVal = mapEntry?.Value;
            if (!DoubleConverter.TryConvert(strVal ?? String.Empty, out double doubleVal)) { 
                string key = mapEntry?.Key;
                Log.Error("turbo win invalid multiplier: Key = " + key + " Value = " + strVal);
                return String.Empty; 
            }

            return (int) (Math.Round((doubleVal - 1) * 100)) + "%";
        }

        
        /// <summary>
        /// Durations over 60 minutes show hours and remaining minutes, so 5400 gives "01H:30M".
        /// Otherwise the result is minutes and seconds: 90 gives "01M:30S" and exactly 3600 gives
        /// "60M:00S". Unparseable input returns an empty string without logging.
        /// </summary>
        private string GetFormattedDuration(MapEntryStringValueDTO mapEntry) {
            var strVal = mapEntry?.Value;
            if (!int.TryParse(strVal ?? String.Empty, out int turboDuration)) { return String.Empty; }
            
            var timeDuration = TimeSpan.FromSeconds(turboDuration);
            if (timeDuration.TotalMinutes > 60) {
                var hours = Convert.ToInt32(Math.Floor(timeDuration.TotalHours));
                return string.Format("{0:00}H:{1:00}M", hours, timeDuration.Minutes);
            }
            
            var minutes = Convert.ToInt32(Math.Floor(timeDuration.TotalMinutes));
            return string.Format("{0:00}M:{1:00}S", minutes, timeDuration.Seconds);
        }

        public void SetupParameters(string itemType, Node view, List<MapEntryStringValueDTO> parameters,
                                    bool noMask = true) {
            // Copies every entry, because ProcessParameter rewrites Key and Value in place.
            // Without the copy, the caller's DTO lists would be changed by display formatting and
            // renames.
            parameters = parameters.Select(par => new MapEntryStringValueDTO {
                Key = par.Key,
                Value = par.Value
            }).ToList();
            
            foreach (var customParameterHelper in _customParameterHelpers) {
                if (customParameterHelper.ItemType == itemType) {
                    customParameterHelper.SetupParameters(itemType, view, parameters);
                }
            }

            if (parameters != null) {
                // Uses the first count-named entry in list order. For [machine_id=7, amount=5],
                // every other count key is added with value "5", so nodes named coins or
                // packsCount also show it.
                var countParam = parameters.FirstOrDefault(p => _knownCountParams.Contains(p.Key));
                if (countParam != null) {
                    _knownCountParams.Where(knownPar => parameters.All(par => par.Key != knownPar))
                        .DoForEach(par => parameters.Add(new MapEntryStringValueDTO {
                            Key = par,
                            Value = countParam.Value
                        }));
                }
                
                // Filled entries are processed too, each one updating the nodes whose id is its
                // key.
                foreach (var parameter in parameters) {
                    SetupExtraPurchaseParameter(itemType, view, parameter, noMask: noMask);
                }
            }
        }

        /// <summary>
        /// Fills missing count keys into the caller's dictionary itself, then converts it to a list
        /// and delegates. The list overload's own fill then finds nothing missing. A default
        /// KeyValuePair has a null key, so the Equals check means no count key was found. Which
        /// count key is "first" depends on dictionary enumeration order.
        /// </summary>
        public void SetupParameters(string itemType, Node view,
            Dictionary<string, string> parameters, bool noMask = true) {
            if (parameters != null) {
                var countParam = parameters.FirstOrDefault(p => _knownCountParams.Contains(p.Key));
                if (!countParam.Equals(default(KeyValuePair<string, string>))) {
                    _knownCountParams.Where(knownPar => parameters.All(par => par.Key != knownPar))
                        .DoForEach(par => parameters.Add(par, countParam.Value));
                }
                
                var list = parameters.Select(kv => new MapEntryStringValueDTO
                {
                    Key = kv.Key,
                    Value = kv.Value
                }).ToList();
                SetupParameters(itemType, view, list, noMask);
            }
        }

        public void SetupExtraPurchaseParameter(string itemType, Node view, MapEntryStringValueDTO parameter,
                                                string fieldId = null, bool noMask = true) {
            // Runs first so node lookup uses the processed key: durationMs becomes
            // durationInSeconds and freeSpinAmount becomes count.
            ProcessParameter(parameter);

            // Both spellings add an icon to each MachineIconHolder and switch textItemStates
            // between the high-roller and regular states.
            if (parameter.Key == "machine_id" || parameter.Key == "machineId") {
                var machineIconHolders = view.FindAllById<Node>("MachineIconHolder");
                foreach (var machineIconHolder in machineIconHolders) {
                    TrySetMachineIcon(machineIconHolder, parameter.Value, noMask);
                }

                var textItemStates = view.FindById("textItemStates");
                textItemStates?.StateMachine?.SendEvent(
                    new ParamEvent<string>(_lobbyArenaHolder.IsHighRollerGame(parameter.Value)
                        ? "HRR_FS"
                        : "regular_FS"));
            }

            // fieldId, when given, overrides the key as the node id. The value shown or sent still
            // comes from this parameter.
            var nodes = view.FindAllById<Node>(fieldId ?? parameter.Key);
            foreach (var node in nodes) {
                if (node is BitmapTextNode bitmapTextNode) {
                    var displayedValue = ToDisplayedValue(view, parameter);
                    Log.Info("displayedValue = " + displayedValue);
                    bitmapTextNode.Text = displayedValue;
                } else {
                    // A client property can alias a value to a different state id. Numeric results
                    // are truncated to an integer, so "3.0" sends "3". Anything else is sent as
                    // text.
                    var stateIdFromClientConfig = GetStateIdFromClientConfig(itemType, parameter.Key, parameter.Value);
                    var paramValue = string.IsNullOrEmpty(stateIdFromClientConfig)
                        ? parameter.Value
                        : stateIdFromClientConfig;
                    var fixedParamValue =
                        DoubleConverter.TryConvert(paramValue, out double paramDoubleValue)
                            ? ((int) paramDoubleValue).ToString()
                            : paramValue;

                    node?.StateMachine?.SendEvent(
                        new ParamEvent<string>(fixedParamValue));
                }
            }
        }

        /// <summary>
        /// Returns "1" when no count-named entry exists. Otherwise it formats the entry through
        /// ProcessParameter, which changes that entry in the caller's list in place.
        /// </summary>
        public string GetCountText(List<MapEntryStringValueDTO> parameters) {
            var countPar = parameters.FirstOrDefault(par => IsCount(par.Key));
            if (countPar == null) {
                return "1";
            }

            ProcessParameter(countPar);

            return countPar.Value;
        }

        /// <summary>
        /// Asks for the "1x1" icon. An unknown machine or a missing icon leaves the holder
        /// unchanged.
        /// </summary>
        private void TrySetMachineIcon(Node machineIconHolder, string machineId, bool noMask) {
            var machine = _lobbyArenaHolder?.GetMachineById(machineId);
            var iconNode = machine != null ? _gameIconProvider.TryGetIconNodeBySize(machine, "1x1", noMask) : null;

            if (iconNode != null) {
                machineIconHolder.AddChild(iconNode);
            }
        }

        /// <summary>
        /// Same lookup as the list overload, and it changes the DTO's own entry in place in the
        /// same way.
        /// </summary>
        public string GetCountText(ExtraPurchaseItemDTO extraItem) {
            var countPar = extraItem.Parameters.FirstOrDefault(par => IsCount(par.Key));
            if (countPar == null) {
                return "1";
            }

            ProcessParameter(countPar);

            return countPar.Value;
        }

        /// <summary>
        /// A null value counts as 0. "amount" is appended after the JSON entries, so a count-named
        /// JSON key takes precedence. Unlike the list overloads, the result is not passed through
        /// ProcessParameter.
        /// </summary>
        public string GetCountText(CompensationsGiftDTO compensationGift) {
            var countPar = ConvertCurrencyParams(compensationGift.CurrencyParams, compensationGift.Value ?? 0.0f)
                .FirstOrDefault(par => IsCount(par.Key));
            if (countPar == null) {
                return "1";
            }

            return countPar.Value;
        }

        public string GetCountText(CompensationGiftDTO compensationGift) {
            var countPar = ConvertCurrencyParams(compensationGift.CurrencyParams, compensationGift.Value)
                .FirstOrDefault(par => IsCount(par.Key));
            if (countPar == null) {
                return "1";
            }

            return countPar.Value;
        }

        public string GetCountText(PiggyBankCollectibleStateDTO piggyBankCollectible) {
            var countPar = ConvertCurrencyParams(piggyBankCollectible.CurrencyParams, piggyBankCollectible.Amount ?? 0.0f)
                .FirstOrDefault(par => IsCount(par.Key));
            if (countPar == null) {
                return "1";
            }

            return countPar.Value;
        }

        /// <summary>
        /// The order matters. Milliseconds become whole seconds by integer division (1500 gives
        /// "1"). Count values are formatted before freeSpinAmount is renamed, so the renamed entry
        /// is already formatted. An unparseable count is left as is.
        /// </summary>
        private void ProcessParameter(MapEntryStringValueDTO parameter) {
            if (parameter.Key == "durationMs") {
                if (int.TryParse(parameter.Value, out int ms)) {
                    parameter.Key = "durationInSeconds";
                    parameter.Value = (ms / 1000).ToString();
                }
            }

            if (IsCount(parameter.Key) && DoubleConverter.TryConvert(parameter.Value, out double doubleVal)) {
                parameter.Value = NumberFormatter.FormatLongCoins1K(doubleVal, false, 0);
            }

            if (ShouldSubstituteWithCount(parameter.Key)) {
                parameter.Key = "count";
            }
        }

        private bool IsCount(string parameterKey) {
            return _knownCountParams.Contains(parameterKey);
        }

        private bool ShouldSubstituteWithCount(string parameterKey) {
            return _countSubstituteParams.Contains(parameterKey);
        }

        /// <summary>
        /// Each special key falls through to later checks when its template node or parse is
        /// missing, and in the end returns the raw value. For durationInSeconds, 7200 uses the
        /// formatHours template with 2, while 5400 gives 5400/3600 = 1 because the division is
        /// integer. Exactly 3600 uses formatMinutes with 60. The template's text is used as a
        /// composite format, and a bad template returns the raw seconds.
        /// </summary>
        private string ToDisplayedValue(Node view, MapEntryStringValueDTO parameter) {
            if (parameter.Key == "durationInSeconds") {
                if (int.TryParse(parameter.Value, out int duration)) {
                    var formatText =
                        view.FindById<BitmapTextNode>(duration > 3600 ? "formatHours" : "formatMinutes");
                    var timeVal = duration > 3600 ? duration / 3600 : duration / 60;
                    if (formatText != null) {
                        try {
                            return string.Format(formatText.Text, timeVal);
                        } catch (Exception) {
                            return parameter.Value;
                        }
                    }
                }
            }

            // If the multiplier_format template contains "%", the value is scaled by 100, so 1.5
            // is shown as 150 with up to two decimals.
            if (parameter.Key == "multiplier") {
                if (DoubleConverter.TryConvert(parameter.Value, out double multiplier)) {
                    var formatMultiplier = view.FindById<BitmapTextNode>("multiplier_format");
                    if (formatMultiplier != null) {
                        return NumberFormatter.Format(formatMultiplier.Text.Contains("%")
                                                          ? multiplier * 100
                                                          : multiplier, 2);
                    }
                }
            }

            if ((parameter.Key == "count" || parameter.Key == "amount") &&
                DoubleConverter.TryConvert(parameter.Value, out double value)) {
                return NumberFormatter.Format(value, 2);
            }

            // Only "machine_id" is shown as a title; "machineId" falls through to the raw value.
            // An unknown machine gives an empty string.
            if (parameter.Key == "machine_id") {
                var machine = _lobbyArenaHolder?.GetMachineById(parameter.Value);
                return machine?.Title ?? "";
            }

            // Expects an ISO 8601 duration: "PT1H30M" gives "90 Mins". Zero, negative or invalid
            // values show the raw text.
            if (parameter.Key == "duration") {
                var duration = ConvertToDuration(parameter.Value);
                if (duration > TimeSpan.Zero) {
                    var minutes = (int) duration.TotalMinutes;
                    return $"{minutes} Mins";
                }
            }

            return parameter.Value;
        }

        /// <summary>
        /// A FormatException is logged at trace level and yields zero, which ToDisplayedValue
        /// treats as not a duration.
        /// </summary>
        private TimeSpan ConvertToDuration(string val) {
            var dur = TimeSpan.Zero;
            try {
                dur = XmlConvert.ToTimeSpan(val);
            } catch (FormatException e) {
                Log.Trace($"{val} is incorrect", e);
            }

            return dur;
        }

        /// <summary>
        /// For example, item type "booster", key "type" and value "gold" look up
        /// "bundle_item_state_alias.booster.type.gold". An absent property returns "", meaning no
        /// alias.
        /// </summary>
        private string GetStateIdFromClientConfig(string itemType, string parameterKey, string parameterValue) {
            return _clientProperties.Get(
                $"bundle_item_state_alias.{itemType}.{parameterKey}.{parameterValue}", "");
        }
    }
}
