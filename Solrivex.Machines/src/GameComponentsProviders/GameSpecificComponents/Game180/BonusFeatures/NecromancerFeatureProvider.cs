/*
 * Plays the Necromancer bonus. Its use animation starts without waiting, and after the configured
 * fire delay a shot flies from the activated position to the group's first position. When the shot
 * lands, the source icon closes while the target plays "activate" and has its net switched to
 * "off". The base flow's close step is a no-op here, because the source is closed inside the shot
 * sequence. The own-net deactivation step is turned off, though the rule for a previous
 * Necromancer group still applies.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    public class NecromancerFeatureProvider : Game180FeatureProviderBase
    {
        private readonly Game180Constants _game180Constants;

        public NecromancerFeatureProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _game180Constants = serviceContainer.GetService<Game180Constants>();
        }

        /// <summary>
        /// This provider never switches its own icon's net back to "on".
        /// </summary>
        protected override bool ShouldDeactivate(SpecialSymbolGroup current)
        {
            return false;
        }

        protected override AbstractAction Close(int position) => new EmptyIntervalAction();

        private AbstractAction SingleIconAction(int from, int to)
        {
            // The flight carries a value of 0 and only uses the Necromancer scene.
            var collectActions = FlyActionHelper.CollectFromIconToIcon(
                from,
                to,
                0,
                false,
                false,
                "feature_necromancer.scene");
            return new SequenceAction(
                new ParallelAction(
                    SoundPlayer.PlayAfterStop("shot_necromancer"),
                    collectActions.ToSequence()),
                new ParallelAction(base.Close(from),
                    PlayIconAnimation(to, "activate", stopPrevious: false),
                    ChangeNetState(to, "off"),
                    SoundPlayer.PlayAfterStop("activate")));
        }

        protected override string UseSound => "use_17";

        public override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup specialSymbolGroup)
        {
            var source = GetActivatedPosition(specialSymbolGroup);
            // Only the first position of the group is targeted, whatever the size of the group.
            var firstSpecial = specialSymbolGroup.FirstPosition;
            var action =
                new SequenceAction(
                    Use(source, false), 
                    new EmptyIntervalAction(_game180Constants.Necro.FireDelay), 
                    SingleIconAction(source, firstSpecial));

            return action;
        }
    }
}
