/*
 * Keeps a comma-separated history of round results in storage under "gamble_history" and publishes
 * its newest entries together with the display ids they fill. On Init the history is only read and
 * published. On Win or Lose, the value named by the configured message property is appended, the
 * stored list is trimmed and the result is published. Values are published newest first, and their
 * number never exceeds the count of resolved ids.
 */
namespace MinigameEngine.Components
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Configuration.Elements;
    using Enums;
    using Messaging;
    using Resources;
    using Utils;

    public class HistoryItemsComponent : RoundComponentBase
    {
        #region Private fields

        private readonly HistoryItemsConfiguration _configuration;

        private readonly IStorageRepositoryProvider _storageRepositoryProvider;

        private readonly List<string> _historyItemsIds;

        private readonly string _historyMessageProperty;

        #endregion

        public HistoryItemsComponent(
            List<IResourceEntity> source,
            HistoryItemsConfiguration configuration,
            IStorageRepositoryProvider storageRepositoryProvider)
            : base(source, configuration.Name)
        {
            _configuration = configuration;
            _storageRepositoryProvider = storageRepositoryProvider;
            // Resolved once. Its count caps how many history values are stored and shown.
            _historyItemsIds = _configuration.TemplateConfiguration.Resolve();
            _historyMessageProperty = _configuration.HistoryMessageProperty;
        }

        public override void ProcessMessage(RoundMessage message)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: History Items Component process message");

            base.ProcessMessage(message);

            if (message.Type == RoundMessageType.Init)
            {
                var savedHistory = _storageRepositoryProvider.ReadItem("gamble_history");
                // A missing item yields an empty list, and empty fragments from the split are
                // dropped.
                var historyValues = (savedHistory ?? string.Empty).Split(',').Where(x => x != string.Empty).ToList();

                if (historyValues.Any())
                {
                    var availableVisibleIdsCount = Math.Min(_historyItemsIds.Count, historyValues.Count);
                    message.Properties.SetValue(
                        "historyItemsIds",
                        _historyItemsIds.Take(availableVisibleIdsCount).ToList());
                    // Reversed after counting, so the newest value pairs with the first id.
                    historyValues.Reverse();
                    message.Properties.SetValue("historyItemsValues", historyValues.Take(availableVisibleIdsCount).ToList());
                }
            }

            if (message.Type == RoundMessageType.Win || message.Type == RoundMessageType.Lose)
            {
                var historyValue = message.GetPropertyValue(_historyMessageProperty);

                // A message that lacks the property leaves the stored history untouched.
                if (historyValue != null)
                {
                    var savedHistory = _storageRepositoryProvider.ReadItem("gamble_history");
                    var historyValues =
                        (savedHistory ?? string.Empty).Split(',').Where(x => x != string.Empty).ToList();

                    historyValues.Add(historyValue.ToString());

                    var availableVisibleIdsCount = Math.Min(_historyItemsIds.Count, historyValues.Count);
                    // Only the newest entries are stored. With 3 ids, saved "a,b,c" and new value
                    // "d", the count is 3 and "b,c,d" is written; the first three ids then receive
                    // d, c and b.
                    _storageRepositoryProvider.CreateItem(
                        "gamble_history",
                        string.Join(",", historyValues.Skip(historyValues.Count - availableVisibleIdsCount)));

                    message.Properties.SetValue(
                        "historyItemsIds",
                        _historyItemsIds.Take(availableVisibleIdsCount).ToList());
                    historyValues.Reverse();
                    message.Properties.SetValue("historyItemsValues", historyValues.Take(availableVisibleIdsCount).ToList());
                }
            }
        }
    }
}
