/*
 * Supplies the value overlays for Gods and Titans collect symbols as a subclass of
 * AbstractIconWithValuesProvider. When BeginRespin exits, CreateValues records a description in
 * the default state for each symbol with a positive collect count. Those symbols come from the
 * active respin round's non-fixed positions, or from the whole response when no respin has
 * started. When Stop is entered during a respin, AddValuesToRespinIcons writes a description in
 * the show state straight onto the icon entities at fixed positions and marks them dirty. The
 * competition animation provider later replaces these descriptions with hidden copies as it
 * collects each symbol.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game68
{
    internal class Game68IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        private readonly string _godsCollectMarker = "Gods";
        private readonly string _godsIconValueScenePath = "slot/icons/gods.scene";
        private readonly string _titansIconValueScenePath = "slot/icons/titans.scene";

        private readonly string _titansCollectMarker = "Titans";

        private readonly Index _iconValueDescriptionIndex;

        private readonly string _godesValueTextNodeId = "gods_txt";
        private readonly string _titansValueTextNodeId = "titans_txt";
        private readonly string _showValueStateName = "show";
        private readonly string _defaultValueStateName = "default";

        /// <summary>
        /// The handlers stay attached for the provider's lifetime, so CreateValues runs on every
        /// BeginRespin exit and AddValuesToRespinIcons on every Stop entry.
        /// </summary>
        public Game68IconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _iconValueDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueDescription");

            _gameStateMachine.BeginRespin.Exited += CreateValues;
            _gameStateMachine.Stop.Entering += AddValuesToRespinIcons;
        }

        protected override void CreateValues()
        {
            // This uses the same round selection as the competition animation:
            // RespinStartedCounter indexes Groups as a one-based count.
            var responseSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            var respinRound = responseSpecGroup != null && responseSpecGroup.RespinStarted
                ? responseSpecGroup.Groups[responseSpecGroup.RespinStartedCounter - 1]
                : null;
            IEnumerable<SpecialSymbolGroup> godsSymbols, titansSymbols;
            if (respinRound != null)
            {
                // Inside a respin, symbols on fixed positions are left out here;
                // AddValuesToRespinIcons handles those.
                godsSymbols =
                    GetSpecialSymbolsByMarker(respinRound, _godsCollectMarker)
                        .Where(s => !respinRound.FixedPositions.Contains(s.Positions[0] ?? 0));
                titansSymbols =
                    GetSpecialSymbolsByMarker(respinRound, _titansCollectMarker)
                        .Where(s => !respinRound.FixedPositions.Contains(s.Positions[0] ?? 0));
            }
            else
            {
                godsSymbols = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, _godsCollectMarker);
                titansSymbols = GetSpecialSymbolsByMarker(_gameStateMachine.CurrentResponse, _titansCollectMarker);
            }
            // Null or zero counts are skipped, so those icons get no value.
            godsSymbols = godsSymbols.Where(s => s.CollectCount > 0);
            titansSymbols = titansSymbols.Where(s => s.CollectCount > 0);

            foreach (var symbol in godsSymbols)
            {
                // Keyed by the group's first position, with null mapped to 0, while the
                // description itself keeps the raw nullable position.
                _valueDescriptions.Add(symbol.Positions[0] ?? 0,
                    new IconValueDescription(_godsIconValueScenePath, _godesValueTextNodeId, symbol.CollectCount,
                        symbol.Positions[0], _defaultValueStateName));
            }

            foreach (var symbol in titansSymbols)
            {
                _valueDescriptions.Add(symbol.Positions[0] ?? 0,
                    new IconValueDescription(_titansIconValueScenePath, _titansValueTextNodeId, symbol.CollectCount,
                        symbol.Positions[0], _defaultValueStateName));
            }
        }

        private void AddValuesToRespinIcons()
        {
            var responseSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            var respinRound = responseSpecGroup != null && responseSpecGroup.RespinStarted
                ? responseSpecGroup.Groups[responseSpecGroup.RespinStartedCounter - 1]
                : null;
            // Outside a respin there are no fixed positions to refresh, so nothing is done.
            if (respinRound == null)
            {
                return;
            }

            // Only fixed positions are taken here. The test is != 0 rather than > 0, so a null or
            // negative count passes it here, unlike in CreateValues.
            var godsSymbols = GetSpecialSymbolsByMarker(respinRound, _godsCollectMarker)
                .Where(s => s.CollectCount != 0 && respinRound.FixedPositions.Contains(s.Positions[0] ?? 0));
            var titansSymbols = GetSpecialSymbolsByMarker(respinRound, _titansCollectMarker)
                .Where(s => s.CollectCount != 0 && respinRound.FixedPositions.Contains(s.Positions[0] ?? 0));

            foreach (var symbol in godsSymbols.Union(titansSymbols))
            {
                var position = symbol.Positions[0] ?? 0;
                var entity =
                    _reelsEngine.IconAnimationHelper.GetEntities(position).FirstOrDefault();
                var scenePath = symbol.Type == _godsCollectMarker ? _godsIconValueScenePath : _titansIconValueScenePath;
                var textNodeId = symbol.Type == _godsCollectMarker ? _godesValueTextNodeId : _titansValueTextNodeId;
                // Any existing description is removed first so that AddComponent adds a fresh one
                // in the show state; DirtyIconValue then flags the entity as changed.
                if (entity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                {
                    entity.RemoveComponent("IconValueDescription");
                }
                entity.AddComponent("IconValueDescription", new IconValueDescription(
                    scenePath,
                    textNodeId,
                    symbol.CollectCount,
                    position,
                    _showValueStateName));
                entity.AddComponent("DirtyIconValue", true);
            }
        }
    }
}
