/*
 * Ends a scatter bonus by deciding whether to call the inherited AddFreeSpinInfo, then clearing
 * the response's scatter data and resuming the state machine. The decision depends on two inputs:
 * the buttons selected in the bonus's current round, and the free-spin type list given to the
 * constructor, which is also forwarded to the base.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Solrivex.Features.Bonus;
    using Solrivex.Features.Bonus.Interface;
    using Solrivex.Features.Bonus.Wrappers;
    using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
    using Solrivex.Common.Services;
    using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
    using MinigameEngine;
    using MinigameEngine.Components;
    using MinigameEngine.Configuration.Elements;
    using MinigameEngine.Messaging;
    using MinigameEngine.Resources;
    using Pulse;
    using Pulse.Content;
    using Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.NetAPI;

    /// <summary>
    /// A scatter variant that, on finish, only adds client-built free-spin info. It does not copy
    /// bonus, scatter or special-symbol data from the bonus response.
    /// </summary>
    internal class Game102ScatterGameProvider : ScatterGameProvider
    {
        /// <summary>
        /// Set only in the constructor, from the same argument that is handed to the base
        /// constructor.
        /// </summary>
        protected readonly string _scatterContentManagerId;
        /// <summary>
        /// A null list makes every finished bonus call AddFreeSpinInfo. A non-null list calls it
        /// only when a selected button has a listed type.
        /// </summary>
        protected readonly List<string> _freeSpinTypes;

        public Game102ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _scatterContentManagerId = scatterContentManagerId;
            _freeSpinTypes = freeSpinTypes;
        }

        protected override async Task OnBonusFinishing()
        {
            // This reads currentRound without a null check, so a finished bonus must carry a
            // current round.
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;
            if(_freeSpinTypes == null)
            {
                AddFreeSpinInfo();
            }
            else if (selectedButtons != null)
            {
                // The first selected button whose type is listed is enough. For example, with
                // types ["fs"] and buttons typed "coin" and "fs", the second one matches. A null
                // or empty selection adds nothing.
                var fsButton = selectedButtons.FirstOrDefault(button => _freeSpinTypes.Contains(button.type));

                if (fsButton != null)
                {
                    AddFreeSpinInfo();
                }
            }

            // This must precede Resume, or the scatter state would be entered again.
            StateMachine.CurrentResponse.ScatterInfo = null;

            // Resume runs last, so the state machine continues with the response as changed above.
            StateMachine.Resume();
        }
    }
}
