/*
 * Attaches a numeric value to one reel entity so it can be shown on the icon. The component
 * indexes for the icon node, reel and line are resolved once in the constructor. When the built
 * action runs, it reads the entity's reel and line and turns them into a board position. It then
 * adds an IconValue component that carries the value, that position and the optional icon state,
 * and flags the entity with NeedUpdate.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.EntityActions
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;

    public class SetValueToEntityAction : BuildAction
    {
        private readonly ReelsEngine _reelsEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private readonly Index _iconNodeIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly double _value;
        private readonly Entity _entity;
        private readonly string _iconState;

        public SetValueToEntityAction(ServiceContainer container, Entity entity, double value, string iconState = null)
        {
            _reelsEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconNodeIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            _reelIndex = _reelsEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = _reelsEngine.EntityEngine.GetComponentIndex("LineIndex");

            // The as-cast yields null when the registered provider is not an
            // IMultiSceneIconResourceProvider.
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _iconState = iconState;
            _value = value;
            _entity = entity;
        }

        protected override AbstractAction Build()
        {
            return new FuncIntervalAction(() =>
            {
                // Reel and line are read when the action runs, not when it is built, so they match
                // where the entity sits at that moment.
                var reel = _entity.Get<int>(_reelIndex);
                var line = _entity.Get<int>(_lineIndex);                
                var boardIndex = _reelsEngine.GetPosition(reel, line);

                // The text target name is fixed as icon_txt, and a null iconState is passed on
                // unchanged.
                var data = new MultiSceneIconValueDescription("icon_txt", _value, boardIndex, _iconState);
                _entity.AddComponent("IconValue", data);
                _entity.AddComponent("NeedUpdate", true);
            });
        }
    }
}
