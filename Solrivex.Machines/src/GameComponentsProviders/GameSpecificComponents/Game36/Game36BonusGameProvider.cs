using System.Collections.Generic;
using System.Threading.Tasks;

using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;

using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game36
{
    using ReelEngine.Utils;

    /// <summary>
    ///     Bonus game for game36
    /// </summary>
    public class Game36BonusGameProvider : BonusGameProvider
    {
        private readonly CharacterInitializeProvider _characterInitializeProvider;

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="container">ServiceContainer</param>
        /// <param name="hideSlot">If True - slots will be hidden after bonus started</param>
        /// <param name="hideHud">If True - HUD will be hidden after bonus started</param>
        /// <param name="gameTypes">Game types which has to be processed</param>
        /// <param name="externalScenesIds"></param>
        /// <param name="gameTypeToBonusId"></param>
        public Game36BonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, List<string> gameTypes = null,
            List<string> externalScenesIds = null, Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId)
        {
            _characterInitializeProvider = container.GetService<CharacterInitializeProvider>();
        }

        /// <summary>
        /// Hide characters after bonus starts
        /// </summary>
        protected override void OnBonusStarted()
        {
            base.OnBonusStarted();

            // Characters are hidden only after the base bonus start logic has run.
            _characterInitializeProvider.Characters.ForEach(pair => pair.Value.Visible = false);
        }

        /// <summary>
        /// Show characters after bonus finishes
        /// </summary>
        protected override async Task OnBonusFinished()
        {
            // Characters are shown again only after the base finish logic has completed.
            await base.OnBonusFinished();

            _characterInitializeProvider.Characters.ForEach(pair => pair.Value.Visible = true);
        }
    }
}
