/*
 * Drives a scatter bonus round during a test. It waits for the bonus screen, clicks the button
 * chosen in the predefined bonus response and captures screenshots before and after the click. The
 * button name template comes from the ButtonSet component of the current round in BonusGame's
 * scene configuration. Container is resolved lazily from SlotGame and then reused. The flow relies
 * on fixed delays rather than on checking screen state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Network.Api.Slots.Dto;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using Pulse;
using SlotTestEngine.Actions;

namespace SlotTestEngine.SlotProcessors
{
    public class SlotScatterProcessor : EmptySlotScatterProcessor
    {
        private ServiceContainer _container;
        private readonly SlotClickActions _slotClick = new SlotClickActions();

        public override ServiceContainer Container
        {
            get
            {
                if (_container == null)
                {
                    _container = SlotGame.SlotServiceContainer;
                }
                return _container;
            }
        }

        public IPredefinedSlotApiService SlotApiService
        {
            get
            {
                if (PredefinedSlotApiService == null)
                {
                    var testApiService = Container.GetService<ISlotsApiService>();
                    PredefinedSlotApiService = testApiService as IPredefinedSlotApiService;
                }
                return PredefinedSlotApiService;
            }
        }
        

        public override async void AnalyseEvent(ServiceContainer container)
        {
            var gameId = Container.GetService<SlotSession>().GameId;
            List<BonusInfo> listBonusRoundsInfo = PredefinedSlotApiService.CurrentBonusRoundsList;
            int i = 0;
            
            //wait till bonus screen appears
            await Task.Delay(4000).ConfigureAwait(false);
            // Game id 4 takes an extra screenshot and presses the start button before the choice,
            // so for it "scatter_before_click" is captured twice. Total waiting is 4 s, then 3 s,
            // then 2 s after the click.
            if (Container.GetService<SlotSession>().GameId.Equals("4"))
            {
                TakeScreenshot(gameId, "scatter_before_click");
                _slotClick.ClickButton(container, "start");
            }

            //Проверить, что первая кнопка выбирается. 
            await Task.Delay(3000).ConfigureAwait(false);

            var buttonTemplates = GetButtonTemplate();
            
            TakeScreenshot(gameId, "scatter_before_click");
            // i is 0 here, so the first selected button of the first bonus round is used; an empty
            // round list or empty selection makes ElementAt throw.
            var buttonIndex = listBonusRoundsInfo.ElementAt(i).CurrentRound.SelectedButtons.ElementAt(0).Index;
            // Index is nullable; when it is null no click is made, but the after-click screenshot
            // is still taken two seconds later.
            if (buttonIndex != null)
            {
                int id = buttonIndex.Value;
                _slotClick.ClickButton(container, buttonTemplates, id);
            }
            i++;
            await Task.Delay(2000).ConfigureAwait(false);
            TakeScreenshot(gameId, "scatter_after_click");
        }

        /// <summary>
        /// Takes the round at RoundIndex() and returns the Format of its first ButtonSet component.
        /// First throws if the round has none, and Cast throws if a ButtonSet component is not a
        /// ButtonSetConfiguration.
        /// </summary>
        public string GetButtonTemplate()
        {
            string format = BonusGame.BonusScene.Configuration.Rounds.ElementAt(
                BonusGame.BonusScene.RoundIndex()).Components.Where
                (configuration => configuration.Type == ComponentType.ButtonSet)
                .Cast<ButtonSetConfiguration>().First().Template.Format;

            return format;
        }

        protected void TakeScreenshot(string gameId, string name)
        {

            ContextMarshaller.Marshal(Game, () => Manager.CaptureAsync(Game, gameId, name));
        }
    }

}
