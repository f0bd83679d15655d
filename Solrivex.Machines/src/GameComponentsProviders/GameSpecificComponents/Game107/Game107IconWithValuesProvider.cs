/*
 * Attaches win values to special slot icons, both the real values sent in spin responses and
 * randomly generated display values for the remaining grid cells. Handlers on game state machine
 * events drive the work: Init places values directly on icon entities, Accelerate clears them, and
 * the WaitRequest and acceleration events rebuild the random set. Real values go into the
 * inherited `_valueDescriptions`, keyed by grid position, and random ones go into
 * `_fakeValueDescriptions`. The placement and render systems created here receive this provider
 * and read those values back, for example through `GetFakeValueDescription`.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Solrivex.Common.Services;
using Facebook.Common;
using System.Collections.Generic;
using System;
using System.Linq;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    using Index = Pulse.Entities.Index;
    class Game107IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        readonly Index _iconValueDescriptionIndex;
        SlotSession _slotSession;
        IDeviceInfoProvider _deviceInfo;
        /// <summary>
        /// Random display values keyed by the same grid position as `_valueDescriptions`; cells
        /// that hold a real value share the same description object.
        /// </summary>
        protected readonly Dictionary<int, IconValueDescription> _fakeValueDescriptions = new Dictionary<int, IconValueDescription>();

        /// <summary>
        /// Three parallel tables read at the same index: `_chances` holds ascending cumulative
        /// thresholds, and the matching `_wins` entry multiplies the total bet while the `_states`
        /// entry becomes the `win_N` label suffix.
        /// </summary>
        List<int> _chances = new List<int>() { 200, 225, 450, 2000, 3600, 9000, 13500, 32025, 39000 };
        List<int> _wins = new List<int>() { 0, 100, 50, 20, 15, 10, 0, 5, 0 };
        List<int> _states = new List<int>() { 3, 0, 0, 0, 0, 0, 2, 0, 1 };

        public Game107IconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _deviceInfo = container.GetService<IDeviceInfoProvider>();
            _slotSession = container.GetService<SlotSession>();
            _iconValueDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueDescription");
            // Init places values straight onto existing icon entities, because the response loaded
            // at start is shown without a spin.
            _gameStateMachine.Init.Entered += AddInitValuesToIcons;
            _gameStateMachine.Accelerate.Entered += ClearValues;
            // Both handlers are attached to WaitRequest.Exited, and this one is added first, so
            // the random map is emptied before `CreateFakeValues` fills it again.
            _gameStateMachine.WaitRequest.Exited += ClearFakeValues;

            _gameStateMachine.WaitAccelerationComplete.Entered += CreateFakeValues;
            _gameStateMachine.WaitRequest.Exited += CreateFakeValues;
            _gameStateMachine.EndFreeSpinsPopup.Exited += ClearFakeValues;
        }

        string GetIconPath()
        {
            return "slot/icons/";
        }

        protected override void CreateSystems()
        {
            // The placement system and the render system both receive this provider, so they can
            // read the values it holds.
            var iconWithValuesPortalSystem = new IconWithValuesPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            iconWithValuesPortalSystem.UpdateOrder = 600;
            iconWithValuesPortalSystem.Register();

            var iconWithValuesPlacementSystem = new Game107IconWithValuesPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            iconWithValuesPlacementSystem.UpdateOrder = 700;
            iconWithValuesPlacementSystem.Register();

            var resourcePaths = new List<string>()
            {
                GetIconPath() + "win.scene"
            };

            // The render system loads the `win.scene` resource from the icon folder and draws into
            // the static and animated icon nodes.
            _renderSystem = new Game107IconWithValuesRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode,
                                                         _iconNodeProvider.AnimIconsNode, _sceneCache, this, resourcePaths);
            
                _renderSystem.UpdateOrder = 1;
            _renderSystem.Register();
            
            
        }

        /// <summary>
        /// Builds real values from "SymbolPrice" groups in the current response, and returns early
        /// when the response, its group list or the filtered result is null or empty.
        /// </summary>
        protected override void CreateValues()
        {
            double totalBet = _slotSession.TotalBet;
            var specialSymbolGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice").ToList();
            if (specialSymbolGroups == null || specialSymbolGroups.Count ==0)
                return;

            foreach (var item in specialSymbolGroups)
            {
                var position = item.Positions.First().GetValueOrDefault();

                if (_valueDescriptions.ContainsKey(position))
                {
                    // Removing the entry first lets `Add` replace it, because `Add` throws on a
                    // duplicate key.
                    _valueDescriptions.Remove(position);
                }

                var reel = position % _reelsEngine.ReelConfig.ReelCount;
                var line = position / _reelsEngine.ReelConfig.ReelCount;

                // The jackpot amount is stored as sent, without scaling by the total bet, and the
                // label takes the group's collect count, for example "win_3".
                _valueDescriptions.Add(position, new IconValueDescription(GetIconPath(), "win_txt", item.TotalJackPotWin.GetValueOrDefault(), position, $"win_{item.CollectCount.GetValueOrDefault()}"));
            }
        }

        protected override void ClearValues()
        {
            // During free spins the values are kept, so they stay on the icons from one free spin
            // to the next.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                _valueDescriptions.Clear();
            }
        }

        /// <summary>
        /// If the response has "SymbolPriceShow" groups, their scaled values go into
        /// `_valueDescriptions`. Otherwise every cell of the grid gets a random value in
        /// `_fakeValueDescriptions`.
        /// </summary>
        protected void CreateFakeValues()
        {
            double totalBet = _slotSession.TotalBet;

            var specialSymbolGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");

            if (specialSymbolGroups != null && specialSymbolGroups.Count() > 0)
            {
                foreach (var item in specialSymbolGroups)
                {
                    var position = item.Positions.First().GetValueOrDefault();

                    if (_valueDescriptions.ContainsKey(position))
                    {
                        _valueDescriptions.Remove(position);
                    }

                    var reel = position % _reelsEngine.ReelConfig.ReelCount;
                    var line = position / _reelsEngine.ReelConfig.ReelCount;

                    // Unlike `CreateValues`, this path multiplies the amount by the total bet, so
                    // an amount of 5 at a total bet of 2 is stored as 10.
                    _valueDescriptions.Add(position, new IconValueDescription(GetIconPath(), "win_txt", item.TotalJackPotWin.GetValueOrDefault() * totalBet, position, $"win_{item.CollectCount.GetValueOrDefault()}"));
                }
            }
            else
            {
                Random rnd = new Random();
                // Covers lines -3 through 4 on reels 0 through 4, which gives 40 cells, including
                // lines above the visible window.
                for (int i = -3; i < 5; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        // The draw falls in 0 to 38999, which is below the last threshold of
                        // 39000. The first threshold above the draw picks the entry: a draw of 300
                        // fails 200 and 225, matches 450 at k = 2, and gives a value of 50 ×
                        // TotalBet with label "win_0".
                        int random = rnd.Next(0, _chances.Max());
                        double value = _slotSession.TotalBet * rnd.Next(15, 20);
                        int state = 0;
                        for (int k = 0; k < _chances.Count; k++)
                        {
                            if (random < _chances[k])
                            {
                                value = _slotSession.TotalBet * _wins[k];
                                state = _states[k];
                                break;
                            }
                        }

                        var position = _reelsEngine.IconAnimationHelper.GetPosition(j, i);

                        if (_fakeValueDescriptions.ContainsKey(position))
                        {
                            _fakeValueDescriptions.Remove(position);
                        }
                        // A cell that already has a real value reuses it, so the random display
                        // agrees with the real result on that cell.
                        if (_valueDescriptions != null && _valueDescriptions.ContainsKey(position))
                        {
                            _fakeValueDescriptions.Add(position, _valueDescriptions[position]);
                        }
                        else
                        {
                            _fakeValueDescriptions.Add(position,new IconValueDescription(GetIconPath(), "win_txt", value, position, $"win_{state}"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places "SymbolPriceShow" values directly on entities, scaled by the total bet, and skips
        /// any position that a "SymbolPrice" group also covers.
        /// </summary>
        private void AddValuesToIcons()
        {
            var specialSymbolGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");

            var specialSymbolTotalGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPrice");

            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                double totalBet = _slotSession.TotalBet;

                var position = specialSymbolGroup.Positions[0].GetValueOrDefault();

                if (specialSymbolTotalGroups != null && specialSymbolTotalGroups.Any(i=>i.Positions.FirstOrDefault().GetValueOrDefault() == position))
                {
                    continue;
                }

                var entity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                // Any existing value component is removed first, and `DirtyIconValue` is then set
                // to mark the entity for redraw.
                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
                var reel = position % _reelsEngine.ReelConfig.ReelCount;
                var line = position / _reelsEngine.ReelConfig.ReelCount;

                entity.AddComponent<IconValueDescription>("IconValueDescription",
                          new IconValueDescription(GetIconPath(), "win_txt", specialSymbolGroup.TotalJackPotWin.GetValueOrDefault() * totalBet, position, $"win_{specialSymbolGroup.CollectCount}"));

                entity.AddComponent<bool>("DirtyIconValue", true);
            }
        }

        /// <summary>
        /// Two passes at Init: "SymbolPrice" groups use the raw jackpot amount, and
        /// "SymbolPriceShow" groups use the amount times the total bet. Because each pass removes
        /// the old component first, the second pass wins on a shared position.
        /// </summary>
        private void AddInitValuesToIcons()
        {
            var MoneyGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPrice");

            foreach (var specialSymbolGroup in MoneyGroups)
            {
                double totalBet = _slotSession.TotalBet;

                var position = specialSymbolGroup.Positions[0].GetValueOrDefault();

                var entity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
                var reel = position % _reelsEngine.ReelConfig.ReelCount;
                var line = position / _reelsEngine.ReelConfig.ReelCount;

                entity.AddComponent<IconValueDescription>("IconValueDescription",
                          new IconValueDescription(GetIconPath(), "win_txt", specialSymbolGroup.TotalJackPotWin.GetValueOrDefault(), position, $"win_{specialSymbolGroup.CollectCount}"));

                entity.AddComponent<bool>("DirtyIconValue", true);
            }

            var specialSymbolGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");

            foreach (var specialSymbolGroup in specialSymbolGroups)
            {
                double totalBet = _slotSession.TotalBet;

                var position = specialSymbolGroup.Positions[0].GetValueOrDefault();

                var entity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
                var reel = position % _reelsEngine.ReelConfig.ReelCount;
                var line = position / _reelsEngine.ReelConfig.ReelCount;

                entity.AddComponent<IconValueDescription>("IconValueDescription",
                          new IconValueDescription(GetIconPath(), "win_txt", specialSymbolGroup.TotalJackPotWin.GetValueOrDefault() * totalBet, position, $"win_{specialSymbolGroup.CollectCount}"));

                entity.AddComponent<bool>("DirtyIconValue", true);
            }
        }
        protected void ClearFakeValues()
        {
            _fakeValueDescriptions.Clear();
        }

        /// <summary>
        /// Returns the random value for a cell and creates one on demand when `CreateFakeValues`
        /// did not cover it.
        /// </summary>
        public IconValueDescription GetFakeValueDescription(int reel, int line)
        {
            var position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);
            _fakeValueDescriptions.TryGetValue(position, out IconValueDescription valueDescription);

            if (valueDescription == null)
            {
                Random rnd = new Random();
                // `Next(1, 4)` excludes its upper bound, so the value is 1, 2 or 3 times the total
                // bet, always labelled "win_0". Storing it means later calls for the same cell
                // return the same description.
                double value = _slotSession.TotalBet * rnd.Next(1, 4);
                int state = 0;
                valueDescription = new IconValueDescription(GetIconPath(), "win_txt", value, position, $"win_{state}");
                if (_fakeValueDescriptions.ContainsKey(position))
                {
                    _fakeValueDescriptions.Remove(position);
                }
                _fakeValueDescriptions.Add(position, valueDescription);
            }

            return valueDescription;
        }
    }
}
