/*
 * Attaches win-amount labels to slot icons, built from the special symbol groups of the current
 * spin response. Real labels live in the inherited _valueDescriptions map and placeholder labels
 * in _fakeValueDescriptions, both keyed by reel position. The constructor wires the handlers to
 * the game state machine. On Init entry, labels are written straight onto icon entities.
 * Accelerate entry clears the real labels outside free spins. WaitAccelerationComplete entry and
 * WaitRequest exit rebuild the placeholders, and EndFreeSpinsPopup exit drops them. The placement
 * and render systems receive this provider so they can query it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Entities;
using Pulse.Fsm;
using ReelEngine.NetAPI;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    using Index = Pulse.Entities.Index;
    internal class Game94IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        /// <summary>
        /// Component index looked up once by name, so the HasComponent checks do not have to
        /// resolve "IconValueDescription" each time.
        /// </summary>
        private readonly Index _iconValueDescriptionIndex;
        private SlotSession _slotSession;
        private IDeviceInfoProvider _deviceInfo;
        /// <summary>
        /// Placeholder labels keyed by the position from IconAnimationHelper.GetPosition; entries
        /// persist until ClearFakeValues empties the map.
        /// </summary>
        protected readonly Dictionary<int, IconValueDescription> _fakeValueDescriptions;

        public Game94IconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _fakeValueDescriptions = new Dictionary<int, IconValueDescription>();

            _deviceInfo = container.GetService<IDeviceInfoProvider>();
            _slotSession = container.GetService<SlotSession>();
            _iconValueDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueDescription");

            _gameStateMachine.Init.Entered += AddInitValuesToIcons;
            _gameStateMachine.Accelerate.Entered += ClearValues;
            // ClearFakeValues is subscribed before CreateFakeValues on this same event, so the
            // placeholders are rebuilt from an emptied map.
            _gameStateMachine.WaitRequest.Exited += ClearFakeValues;
            _gameStateMachine.WaitAccelerationComplete.Entered += CreateFakeValues;
            _gameStateMachine.WaitRequest.Exited += CreateFakeValues;
            _gameStateMachine.EndFreeSpinsPopup.Exited += ClearFakeValues;
        }

        /// <summary>
        /// Asset path prefix shared by every IconValueDescription this provider creates.
        /// </summary>
        private string GetIconPath()
        {
            return "slot/icons/";
        }

        /// <summary>
        /// Registers three systems with update orders 600, 700 and 1; the render system is kept in
        /// the inherited _renderSystem field.
        /// </summary>
        protected override void CreateSystems()
        {
            var iconWithValuesPortalSystem = new IconWithValuesPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            iconWithValuesPortalSystem.UpdateOrder = 600;
            iconWithValuesPortalSystem.Register();

            // Receives this provider, so the placement system can call back into it, for example
            // GetFakeValueDescription.
            var game94IconWithValuesPlacementSystem = new Game94IconWithValuesPlacementSystem(
             _reelsEngine.EntityEngine,
             _reelsEngine.EntityCacheHolder, this);
            game94IconWithValuesPlacementSystem.UpdateOrder = 700;
            game94IconWithValuesPlacementSystem.Register();

            _renderSystem = new Game94IconWithValuesRenderSystem(
                _reelsEngine.EntityEngine,
                _reelsEngine.EntityCacheHolder,
                _iconNodeProvider.StaticIconsNode,
                _iconNodeProvider.AnimIconsNode,
                _sceneCache, this);
            _renderSystem.UpdateOrder = 1;
            _renderSystem.Register();
        }

        /// <summary>
        /// Builds real labels from groups of type "SymbolPrice", using each group's TotalJackPotWin
        /// as stored, without multiplying by the bet.
        /// </summary>
        protected override void CreateValues()
        {
            var totalBet = _slotSession.TotalBet;
            // Without a response or special symbol groups this is null, and the method then
            // returns without creating any values.
            var priceShowGroups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolPrice")?.ToList();
            if (priceShowGroups == null || priceShowGroups.Count == 0)
                return;

            foreach (var group in priceShowGroups)
            {
                // Only the first position of a group is used; a null entry becomes position 0, and
                // an empty Positions list makes First throw.
                int position = group.Positions.First() ?? default(int);
                // Removing the key first lets Add succeed when two groups share a position; the
                // later group's label replaces the earlier one.
                if (_valueDescriptions.ContainsKey(position))
                {
                    _valueDescriptions.Remove(position);
                }
                int reel = position % (int)_reelsEngine.ReelConfig.ReelCount;
                int line = position / (int)_reelsEngine.ReelConfig.ReelCount;
                _valueDescriptions.Add(position, new IconValueDescription(
                    GetIconPath(),
                     "win_txt",
                    group.TotalJackPotWin ?? default(double),
                    position,
                    $"win_{group.CollectCount ?? default(int)}"));
            }
        }

        /// <summary>
        /// Real labels survive while the current response is a free spin, so they stay on screen
        /// across free spins; this reads CurrentResponse without a null check.
        /// </summary>
        protected override void ClearValues()
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                _valueDescriptions.Clear();
            }
        }

        /// <summary>
        /// Uses "SymbolPriceShow" groups when the response has any; otherwise it fills the
        /// placeholder map with random values.
        /// </summary>
        protected void CreateFakeValues()
        {
            var totalBet = _slotSession.TotalBet;
            var priceShowGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
            if (priceShowGroups != null && priceShowGroups.Count() > 0)
            {
                foreach (var group in priceShowGroups)
                {
                    int position = group.Positions.First() ?? default(int);
                    if (_valueDescriptions.ContainsKey(position))
                    {
                        _valueDescriptions.Remove(position);
                    }
                    int reel = position % (int)_reelsEngine.ReelConfig.ReelCount;
                    int line = position / (int)_reelsEngine.ReelConfig.ReelCount;
                    // The bet scales the value here: TotalJackPotWin 2.5 with TotalBet 4 stores
                    // 10.
                    _valueDescriptions.Add(position, new IconValueDescription(
                        GetIconPath(),
                         "win_txt",
                        (group.TotalJackPotWin ?? default(double)) * totalBet,
                        position,
                        $"win_{group.CollectCount ?? default(int)}"));
                }
            }
            else
            {
                var random = new Random();
                // Covers lines -3 to 4 and reels 0 to 4, 40 cells in total, so rows above the
                // visible area get labels too.
                for (int line = -3; line < 5; line++)
                {
                    for (int reel = 0; reel < 5; reel++)
                    {
                        // Random.Next excludes its upper bound, so the multiplier is 15 to 19;
                        // with TotalBet 2 the value falls between 30 and 38.
                        var value = _slotSession.TotalBet * random.Next(15, 20);

                        int type = 0;
                        int position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);
                        if (_fakeValueDescriptions.ContainsKey(position))
                        {
                            _fakeValueDescriptions.Remove(position);
                        }

                        // A cell that already has a real label copies that description into the
                        // placeholder map instead of getting a random one.
                        if (_valueDescriptions != null && _valueDescriptions.ContainsKey(position))
                        {
                            _fakeValueDescriptions.Add(position, _valueDescriptions[position]);
                        }
                        else
                        {
                            _fakeValueDescriptions.Add(position, new IconValueDescription(
                                GetIconPath(),
                                 "win_txt",
                                value,
                                position,
                                $"win_{type}"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the IconValueDescription component on the first entity at each
        /// "SymbolPriceShow" position and marks it with DirtyIconValue; the code expects an entity
        /// to exist at each position.
        /// </summary>
        private void AddValuesToIcons()
        {
            var priceShowGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
            foreach (var group in priceShowGroups)
            {
                var totalBet = _slotSession.TotalBet;
                int position = group.Positions[0] ?? default(int);
                var entity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
                int reel = position % (int)_reelsEngine.ReelConfig.ReelCount;
                int line = position / (int)_reelsEngine.ReelConfig.ReelCount;
                entity.AddComponent("IconValueDescription", new IconValueDescription(
                    GetIconPath(),
                     "win_txt",
                    (group.TotalJackPotWin ?? default(double)) * totalBet,
                    position, $"win_{group.CollectCount}"));

                entity.AddComponent("DirtyIconValue", true);
            }
        }

        /// <summary>
        /// Runs on Init entry and writes labels directly onto entities in two passes: unscaled
        /// "SymbolPrice" values first, then bet-scaled "SymbolPriceShow" values.
        /// </summary>
        private void AddInitValuesToIcons()
        {
            var priceGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPrice");

            foreach (var group in priceGroups)
            {
                var totalBet = _slotSession.TotalBet;
                int position = group.Positions[0] ?? default(int);
                var entity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                // Removing the component before adding it again replaces any earlier label; a
                // position in both passes ends up with the second pass's value.
                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
                int reel = position % (int)_reelsEngine.ReelConfig.ReelCount;
                int line = position / (int)_reelsEngine.ReelConfig.ReelCount;
                entity.AddComponent("IconValueDescription", new IconValueDescription(
                    GetIconPath(),
                     "win_txt",
                    group.TotalJackPotWin ?? default(double),
                    position, $"win_{group.CollectCount}"));

                entity.AddComponent("DirtyIconValue", true);
            }
            var priceShowGroups = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, "SymbolPriceShow");
            foreach (var group in priceShowGroups)
            {
                var totalBet = _slotSession.TotalBet;
                int position = group.Positions[0] ?? default(int);
                var entity = _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();

                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
                int reel = position % (int)_reelsEngine.ReelConfig.ReelCount;
                int line = position / (int)_reelsEngine.ReelConfig.ReelCount;
                entity.AddComponent("IconValueDescription", new IconValueDescription(
                    GetIconPath(),
                     "win_txt",
                    (group.TotalJackPotWin ?? default(double)) * totalBet,
                    position, $"win_{group.CollectCount}"));

                entity.AddComponent("DirtyIconValue", true);
            }
        }

        protected void ClearFakeValues()
        {
            _fakeValueDescriptions.Clear();
        }

        /// <summary>
        /// Returns the cached placeholder for a cell, creating a random one on first request so the
        /// same cell keeps the same value until the map is cleared.
        /// </summary>
        public IconValueDescription GetFakeValueDescription(int reel, int line)
        {
            int position = _reelsEngine.IconAnimationHelper.GetPosition(reel, line);
            _fakeValueDescriptions.TryGetValue(position, out var price);
            if (price == null)
            {
                var random = new Random();

                var value = _slotSession.TotalBet * random.Next(15, 20);

                int type = 0;
                // Also covers a key present with a null value, which TryGetValue reports as null,
                // so Add does not throw on an existing key.
                if (_fakeValueDescriptions.ContainsKey(position))
                {
                    _fakeValueDescriptions.Remove(position);
                }
                price = new IconValueDescription(
                    GetIconPath(),
                     "win_txt",
                    value,
                    position,
                    $"win_{type}");
                _fakeValueDescriptions.Add(position, price);
            }
            return price;

        }
    }
}
