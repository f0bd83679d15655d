/*
 * RoundConfiguration turns a round's JSON dictionary into typed settings on top of the inherited
 * resource settings: round type, server indexes, next-round map, execute states and component
 * configurations. Each component's "Type" value chooses which configuration class parses it.
 */
using MinigameEngine.Enums;
using MinigameEngine.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Execute.Executors;

namespace MinigameEngine.Configuration.Elements
{
    public class RoundConfiguration : ResourcesConfiguration
    {
        public List<ComponentConfiguration> Components { get; private set; }
        public List<LinkedState> Execute { get; private set; }
        public RoundType Type { get; private set; }
        public List<int> ServerIndexes { get; private set; }

        public Dictionary<string, int> NextRoundMap { get; private set; }

        public RoundConfiguration(Dictionary<string, object> json) : base(json)
        {
            // Defaults to Scene when "Type" is absent.
            this.Type = json.GetValue<RoundType>("Type", RoundType.Scene);
            this.ServerIndexes = new List<int>();
            // "ServerIndex" may be a single int or an array. Any other shape, or a missing key,
            // leaves the list empty. Array elements that are not boxed ints make Cast<int> throw
            // InvalidCastException.
            if (json.ContainsKey("ServerIndex"))
            {
                var serverIndexes = json["ServerIndex"];
                if (serverIndexes is int)
                {
                    this.ServerIndexes.Add((int) serverIndexes);
                }
                else if (serverIndexes is object[])
                {
                    this.ServerIndexes.AddRange(((object[]) serverIndexes).Cast<int>());
                }
            }

            var nextRoundMap = json.GetDict("NextRoundMap");
            // Each value is cast to int; with no "NextRoundMap" entry, the map is empty.
            NextRoundMap = nextRoundMap != null
                ? nextRoundMap.ToDictionary(pair => pair.Key, pair => (int) pair.Value)
                : new Dictionary<string, int>();

            // A missing "Execute" key gives an empty list instead of null.
            var execute = json.GetValue("Execute", (IEnumerable<object>) null) ?? Enumerable.Empty<object>();
            this.Execute = execute.Select(x => new LinkedState(x as Dictionary<string, object>)).ToList();

            this.Components = json.GetValue<IEnumerable<object>>("Components", null).Select(x =>
            {
                var componentJson = x as Dictionary<string, object>;

                ComponentConfiguration componentConfiguration;

                // A component without "Type" is treated as a ButtonSet.
                switch (componentJson.GetValue("Type", ComponentType.ButtonSet))
                {
                    case ComponentType.ButtonSet:
                        componentConfiguration =  new ButtonSetConfiguration(componentJson);
                        break;

                    case ComponentType.Sender:
                        componentConfiguration =  new SenderSetConfiguration(componentJson);
                        break;

                    case ComponentType.SceneProvider:
                        componentConfiguration =  new SceneProviderConfiguration(componentJson);
                        break;

                    case ComponentType.RandomGenerator:
                        componentConfiguration =  new RandomGeneratorConfiguration(componentJson);
                        break;

                    case ComponentType.CardsGenerator:
                        componentConfiguration =  new CardsGeneratorConfiguration(componentJson);
                        break;

                    case ComponentType.CardColorSuitGenerator:
                        componentConfiguration =  new CardColorSuitGeneratorConfiguration(componentJson);
                        break;

                    case ComponentType.HistoryItems:
                        componentConfiguration = new HistoryItemsConfiguration(componentJson);
                        break;

                    case ComponentType.Variables:
                        // Variables components need no extra fields, so the base
                        // ComponentConfiguration is used.
                        componentConfiguration = new ComponentConfiguration(componentJson);
                        break;

                    case ComponentType.Tutorial:
                        componentConfiguration = new TutorialConfiguration(componentJson);
                        break;
                    default:
                        // Unlisted types give a null entry, which stays in Components.
                        componentConfiguration = null;
                        break;
                }

                return componentConfiguration;
            }).ToList();
        }
    }
}
