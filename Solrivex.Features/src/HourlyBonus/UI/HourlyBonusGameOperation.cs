/*
 * Drives a full hourly bonus session. It refreshes bonus info and plays the free game popup; when
 * that ends with true, it repeats the paid game popup while it returns Ok and payment data remain.
 * A sound scene is added to the game for the session and handed to each paid game. The finally
 * block removes the scene and shows the intercom minimized, however the try ends. The
 * MegaHourlyBonus trigger is handled only after the paid game loop is left by break.
 */
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using System.Threading.Tasks;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Common.Intercom;
using Solrivex.Features.Triggers.Services;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;

namespace Solrivex.Features.HourlyBonus.UI
{
    public class HourlyBonusGameOperation : AsyncOperationBase
    {
        readonly IClientProperties _clientProperties;
        readonly ITriggerHandler _triggerHandler;
        readonly IHourlyBonusService _hourlyBonusService;
        readonly Game _game;
        readonly IViewFactory _viewFactory;
        readonly IIntercom _intercom;
        HourlyBonusGameSound _soundScene;

        public HourlyBonusGameOperation(
            IOperationContext context,
            IClientProperties clientProperties,
            ITriggerHandler triggerHandler,
            IHourlyBonusService hourlyBonusService,
            Game game,
            IViewFactory viewFactory,
            IIntercom intercom)
            : base(context)
        {
            _clientProperties = clientProperties;
            _triggerHandler = triggerHandler;
            _hourlyBonusService = hourlyBonusService;
            _game = game;
            _viewFactory = viewFactory;
            _intercom = intercom;
        }

        protected override async Task InternalExecute()
        {
            await _hourlyBonusService.Refresh().ConfigureAwait(false);

            // Without bonus info or viewed items, nothing is shown and no trigger fires.
            if (_hourlyBonusService.Info == null ||
                _hourlyBonusService.Info.ViewedItems == null)
            {
                return;
            }

            try
            {
                StartGameSound();
                _intercom.Hide();
                HourlyBonusFreeGameOperation freeOperation = await Context.StartOperation<HourlyBonusFreeGameOperation>().ConfigureAwait(false);
                // IsCompleted is checked first, so Result is read only on a completed task. An
                // incomplete or false free game ends the session.
                if (!freeOperation.IsCompleted || !freeOperation.ResultTask.Result)
                {
                    return;
                }
                // The paid game is on unless the client property turns it off.
                if (!_clientProperties.Get("hourlyBonus.payedGame.enabled", true))
                {
                    return;
                }
                if (_hourlyBonusService?.Info?.PaymentOption == null || _hourlyBonusService?.Info?.PaidItems == null) {
                    return;
                }

                do
                {
                    // The sound scene is passed as an argument to the paid operation, which
                    // exposes it as SoundScene.
                    HourlyBonusPaidGameOperation operation = await Context.StartOperation<HourlyBonusPaidGameOperation>(_soundScene).ConfigureAwait(false);
                    // The loop continues only while a paid game ends Ok and the service info still
                    // has a payment option and paid items; any other result leaves it.
                    if (operation.IsCompleted && operation.ResultTask.Result == OkCancelResult.Ok)
                    {
                        if (_hourlyBonusService?.Info?.PaymentOption == null)
                        {
                            break;
                        }
                        if (_hourlyBonusService?.Info?.PaidItems == null)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                while (true);
            }
            finally
            {
                RemoveGameSound();
                _intercom.ShowMinimized(_intercom.LastIntercomPlace);
            }

            // Early returns inside the try skip this line, so the trigger only follows at least
            // one paid game.
            await _triggerHandler.HandleTrigger(Trigger.MegaHourlyBonus).ConfigureAwait(false);
        }

        void RemoveGameSound()
        {
            ContextMarshaller.Marshal(_game, () => _game.RemoveComponent(_soundScene));
        }

        void StartGameSound()
        {
            _soundScene = _viewFactory.CreateView<HourlyBonusGameSound>();
            ContextMarshaller.Marshal(_game, () => _game.AddComponent(_soundScene));
        }
    }
}
