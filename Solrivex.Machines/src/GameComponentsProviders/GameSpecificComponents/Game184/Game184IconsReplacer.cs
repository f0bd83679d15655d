/*
 * Swaps reel icons for the respin feature. ReplaceNonBonusIcons first turns every follow-icon
 * entity into the bonus-wild transition icon. It then walks every stopped entity on every reel
 * line, including the extra lines above the visible area. Entities outside the visible rows get
 * the same icon, and activated bonus icons other than the plain bonus icon play a disconnect
 * animation. The constructor resolves the multi-scene engine, the icon resource provider and the
 * component indices once, and later calls reuse them.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184 {
   public class Game184IconsReplacer : IRespinIconsReplacer {
    private const int BonusWildTransitionIcon = 22;
    private const int BonusIcon = 50;

    private readonly ServiceContainer _serviceContainer;
    private readonly MultiSceneReelsEngineV2 _reelsEngine;
    private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
    private readonly Index _followIconIndex;
    private readonly Index _iconIndex;
    private readonly Index _lineIndex;
    private readonly IArrayHolder<Entity> _followEntities;
    private readonly Index _drawableIndex;

    public Game184IconsReplacer(ServiceContainer serviceContainer) {
      _serviceContainer = serviceContainer;
      _reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
      _iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
      _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
      _followIconIndex = _reelsEngine.EntityEngine.GetComponentIndex("FollowIcon");
      _iconIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
      _lineIndex = _reelsEngine.EntityEngine.GetComponentIndex("LineIndex");

      // The filter selects entities that carry both a line index and a follow-icon component.
      var followFilter = _reelsEngine.EntityEngine.GetFilterByIndex(_lineIndex, _lineIndex, _followIconIndex);
      _followEntities = _reelsEngine.EntityEngine.GetEntities(followFilter);
    }

    /// <summary>
    /// Plays the "disconnect" animation while replacing the icon with the regular bonus form that
    /// Game184Icons.ToRegularBonus gives for its current id.
    /// </summary>
    private void DisconnectIcon(Entity entity, int currentIconId, bool needUpdate = false) {
      Game184HelperComponent.AnimateReplaceIcon(entity, _serviceContainer, "disconnect", Game184Icons.ToRegularBonus(currentIconId), true);
    }

    public void ReplaceNonBonusIcons() {
      _followEntities.Array.ForEach(entity => Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, BonusWildTransitionIcon));
      for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++) {
        for (int j = 0; j < _reelsEngine.InternalConfig.LineCount; j++) {
          // Internal rows include extra rows above the visible reel, and subtracting
          // AdditionalUpLines makes them negative; e.g. with one extra row, j = 0 gives line -1.
          int lineNumber = (int)(j - _reelsEngine.InternalConfig.AdditionalUpLines);

          var stopedEntities = _reelsEngine.GetReelStopedEntities(i, lineNumber, true);
          foreach (var entity in stopedEntities) {
            // The id is read before any replacement, so the bonus check below still sees the icon
            // that stopped there.
            var currentIconId = entity.Get<int>(_drawableIndex);
            // Rows outside 0..LineCount-1 of the visible reel config are off screen and always get
            // the transition icon.
            if (lineNumber < 0 || lineNumber >= _reelsEngine.ReelConfig.LineCount) {
              Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, BonusWildTransitionIcon);
            }
            // Activated bonus icons get the disconnect animation, except the plain bonus icon,
            // which is left as it is.
            if (Game184Icons.IsActivatedBonus(currentIconId) && currentIconId != BonusIcon) {
              DisconnectIcon(entity, currentIconId, true);
            }
          }
        }
      }
    }
  }
}
