/*
 * Shows the free-spins start popup and closes it, either at once or after a close animation chosen
 * by the current spin's collect count. When startWithButton is set, every btnStart button triggers
 * that close logic. Close then returns the view's state machine to its default state.
 */
namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    using System;
    using System.Linq;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
	using Pulse;
    using Pulse.Events;
    using Pulse.Fsm;
    using Pulse.Scene;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;
	using ReelEngine.Utils;

	internal class Game91StartFreeSpinsPopupView : BaseSlotPopupView<Game91StartFreeSpinsPopupController>
	{
	    private Node _view;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public override string PopupId
        {
            get
            {
                return SlotPopups.StartFreeSpins;
            }
        }

        public Game91StartFreeSpinsPopupView(
            Node parent,
            Node view,
            bool startWithButton,
            ServiceContainer container,
			bool useFreeSpinMode)
            : base(parent, view)
        {
	        _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

			#region Subscription

			_view = view;

            if (startWithButton)
            {
                var btnsStart = view.FindAllById<AbstractButtonNode>("btnStart");

                foreach (var btn in btnsStart)
                {
                    btn.Clicked += OnBackToGameClicked;
                }
            }
            #endregion
        }

        private void OnBackToGameClicked()
        {
            AbstractState closeState = null;
			// Builds the state name from the first ExpectWinning group: CollectCount 3 gives
			// close_3. With no such group the null interpolates as empty, giving close_.
			var collectCount = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "ExpectWinning")?.CollectCount;
            string closeStateName = $"close_{collectCount}";

            // Находим состояние, запускач анимации закрытия попапа
            if (_view != null && _view.StateMachine != null)
            {
                closeState = _view.StateMachine.FindStateById(closeStateName);
            }

            if (closeState != null)
            {
				// Добавляем подписку на вход в состояние анимации.
				Action action = null;
				action = () =>
	            {
		            closeState.EnterAction.Done -= action;
		            Close();
	            };

				// Subscribes before the event is sent, so the handler is in place when the state's
				// enter action completes.
				closeState.EnterAction.Done += action;

                // Запуск анимации
                _view.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                // With no matching state there is no animation to wait for.
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            // Sends default after the base close, returning the view's state machine to its
            // default state.
            _view?.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
			var list = _view.FindAllById<BitmapTextNode>("freespin_text");
			foreach (var item in list)
			{
				item.Text = counter.ToString();
			}
        }

	    /// <summary>
	    /// Formats the pattern with each free-spin mode view to name a state; when that state's
	    /// enter action completes, the popup closes.
	    /// </summary>
	    private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
	    {
		    IFreeSpinsModeProvider freeSpinsModeProvider = container.GetService<IFreeSpinsModeProvider>();
		    if (freeSpinsModeProvider != null && freeSpinsModeProvider.AllViews.Any())
				freeSpinsModeProvider.AllViews.ForEach(x =>
				{
					AbstractState animState = view.StateMachine.FindStateById(string.Format(pattertn, x));
					if (animState != null) animState.EnterAction.Done += Close;
				});
		}
	}
}
