/*
 * Substitutes fake reel layouts for one game, with both providers active only when the session's
 * game id appears in a semicolon-separated client property. The single-reel provider reacts to the
 * state machine entering Init and the end-of-free-spins popup. During the first replacement it
 * picks a static layout from the quest group's collect count and the free-spin mode. Later it
 * falls back to the base replacement, except in the middle of a "freeRespin" feature. The
 * multi-reel provider, on leaving Init, turns every placeholder id from 1000 to 1010 in the spun
 * reels into symbol 9. The two wheel types model JSON settings that are read by name.
 */
using Autofac;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Json;

using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game151
{
    /// <summary>
    /// Wheel settings, keyed by two string levels, each holding an ordered list of sectors.
    /// </summary>
    public class Game151Constants : BaseSlotFeatureConfig
    {
        [JsonMember("wheelConfigs")]
        public Dictionary<string, Dictionary<string, List<WheelSectorConfig>>> WheelConfigs { get; set; }
    }

    public class WheelSectorConfig
    {
        [JsonMember("type")]
        public string Type { get; set; }

        [JsonMember("value")]
        public double Value { get; set; }
    }

    public class Game151FakeReplacerProvider :FakeReelReplacerProvider
    {
        /// <summary>
        /// Stays false until OnInitCompleted has finished its first replacement, so that call alone
        /// can take the quest-based branch in NewIconsDependOnSpin.
        /// </summary>
        private bool _initActionCompleted;
        public Game151FakeReplacerProvider(ServiceContainer container) : base(container)
        {

            var gameId = container.GetService<SlotSession>().GameId;
            var allSlotsString = _clientProperties.Get<string>("features.replceStaticConfig.enabledPerSlot", string.Empty);
            var idsArray = allSlotsString.Split(';');
            // Handlers are subscribed only when this game's id is one of the listed entries.
            if(idsArray.Contains(gameId))
            {
                _initActionCompleted = false;
                _gameStateMachine.Init.Entered += OnInitCompleted;
                _gameStateMachine.EndFreeSpinsPopup.Entered += OnEndFreespinsCompleted;
            }

        }

        private void OnInitCompleted()
        {
            // Runs before the flag is raised so this call still sees it as false.
            NewIconsDependOnSpin();
            _initActionCompleted = true;
        }
        protected override void NewIconsDependOnSpin()
        {
            if (_gameStateMachine.CurrentResponse == null)
                return;

            // While the flag is false, a matching quest layout takes priority over the normal
            // replacement.
            if (!_initActionCompleted)
            {
                var quest = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(arg => arg?.Type == "QuestInfoGroup");
                // For example, a free-spin response with CollectCount 35 yields "FG_Grand", so the
                // key is "staticConfig_FG_Grand"; CollectCount 10 leaves "FG".
                var actualGroupId = _gameStateMachine.CurrentResponse.IsFreeSpins ? "FG" : "BG";
                if (quest != null)
                {
                    switch (quest.CollectCount)
                    {
                        case 7:
                            actualGroupId += "_Super";
                            break;

                        case 15:
                            actualGroupId += "_Super";
                            break;

                        case 35:
                            actualGroupId += "_Grand";
                            break;
                    }

                    var targetSpin = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_" + actualGroupId);

                    // With no layout under that key, control falls through to the checks below.
                    if (targetSpin != null)
                    {
                        _iconEnumerator.SetSpinedReels(targetSpin);
                        return;
                    }
                }
            }

            // Mid-feature "freeRespin" spins, meaning any event other than "started" or
            // "groupSwitched", get no replacement and keep the reels as they are.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
            {

            }
            else
                base.NewIconsDependOnSpin();

        }
        protected void OnEndFreespinsCompleted()
        {
            if (_gameStateMachine.CurrentResponse == null)
                return;
            // Restores the plain static layout once free spins end; if it is absent, the reels are
            // left untouched.
            var fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
            if (fakeConfig != null)
            {
                _iconEnumerator.SetSpinedReels(fakeConfig);
            }
        }
    }

    public class Game151FakeMultiReelReplacment : FakeMultireelReplacerProvider
    {
        public Game151FakeMultiReelReplacment(ServiceContainer container) : base(container)
        {
            var gameId = container.GetService<SlotSession>().GameId;
            var allSlotsString = _clientProperties.Get<string>("features.replceStaticConfig.enabledPerSlot", string.Empty);
            var idsArray = allSlotsString.Split(';');
            if (idsArray.Contains(gameId))
            {
                // Runs on leaving Init, so it edits whatever reels are set at that point.
                _gameStateMachine.Init.Exited += OnInitCompleted;
            }
        }

        private void OnInitCompleted()
        {
            var fakeSpin = _iconEnumerator.GetSpinedReels();
            // Builds one replacer per reel, each mapping placeholder offset 0 to symbol 9.
            var replacers = new List<SubstituteReelViews>(fakeSpin.Length);

            for (int i = 0; i < fakeSpin.Length; i++)
                replacers.Add(new SubstituteReelViews { ReelId = i, Symbols = new List<int>{ 9 } });
            for (int i = 0; i < replacers.Count(); i++)
            {
                for (int j = 0; j < fakeSpin[replacers[i].ReelId].Count(); j++)
                {
                    // Placeholder ids run from 1000 to 1010 and index into Symbols, which holds
                    // only one entry, so only 1000 maps here; others are left for the pass below.
                    if (fakeSpin[replacers[i].ReelId][j] >= 1000 && fakeSpin[replacers[i].ReelId][j] <= 1010 && fakeSpin[replacers[i].ReelId][j] - 1000 < replacers[i].Symbols.Count)
                    {
                        fakeSpin[replacers[i].ReelId][j] = (replacers[i].Symbols[fakeSpin[replacers[i].ReelId][j] - 1000]);
                    }
                }
            }
            // Second pass sets the remaining placeholders, 1001 to 1010, to 9 as well, so none in
            // that range survive both passes.
            for (int i = 0; i < fakeSpin.Count(); i++)
            {
                for (int j = 0; j < fakeSpin[i].Count(); j++)
                {
                    if (fakeSpin[i][j] >= 1000 && fakeSpin[i][j] <= 1010)
                    {
                        fakeSpin[i][j] = 9;
                    }
                }
            }
            // Writes the edited grid back so later reads see the substituted symbols.
            _iconEnumerator.SetSpinedReels(fakeSpin);
        }
    }
}
