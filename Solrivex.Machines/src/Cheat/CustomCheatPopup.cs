/*
 * Popup listing the six fixed server commands, then the machine's configs, on checkboxes from a
 * scene loaded out of a debug content archive. Clicking a command sets it as the one-shot command
 * and closes the popup. Clicking a config adds it to the cheat component's queue and refreshes the
 * selected-text display. The repeat checkbox toggles RepeatableCustomConfig, and a long press on
 * it clears the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;

using Pulse;
using Pulse.Components;
using Pulse.Content;

using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Cheat
{
    public class CustomCheatPopup : BasePopupProvider
    {
        private readonly CustomCheatPopupView _customCheatPopupView;
        private readonly ServiceContainer _container;
        private readonly ISlotMachineInfo _machineInfo;
        /// <summary>
        /// Any entry matching a name in this list is wired as a command, including a machine config
        /// that happens to share the name.
        /// </summary>
        private readonly IList<string> _defaultCheatCommands = new List<string>
        {
            "doFreeSpinsToEnd",
            "doFreeSpinsToGroupEnd",
            "finishProgress",
            "bonus",
            "credit",
            "freeGame"
        };

        public CustomCheatPopup(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "customCheat.scene")
                    : base(container, container.GetService<Solrivex.Common.Resources.IResourceManager>().GetContentManager("Debug/cheatPanel.zip"),
                    "customCheat.scene",
                    new[] {
                        Solrivex.Common.View.AspectType.Undefined
                    })
        {
            _container = container;
            _machineInfo = _container.GetService<Solrivex.Machines.Slots.Common.SlotSession>().MachinesInfo;
            _customCheatPopupView = new CustomCheatPopupView(RootScene, PopupScene);
            _customCheatPopupView.CloseButton.Clicked += HideCustomCheatPanel;
            _customCheatPopupView.RepeatCheckBox.Clicked += RepeatCheckBoxOnClicked;
            _customCheatPopupView.RepeatCheckBox.LongTouched += ClearConfigSelection;
            InitConfigs();
        }

        private void ClearConfigSelection()
        {
            // Hands the component a new empty list instead of clearing the old one.
            SlotCheatComponent.ActiveCustomCheatConfigs = new List<string>();
            _customCheatPopupView.SetSelectedCheatsText(SlotCheatComponent.ActiveCustomCheatConfigs);
        }

        public void InitConfigs()
        {
            var configs = _machineInfo.Configs;
            var cheatButtons = _customCheatPopupView.CheatButtons;
            if (cheatButtons == null) return;

            // Null configs count as empty. Commands come first, so button i shows commands[i].
            var allCommands = _defaultCheatCommands.Concat(configs ?? new System.Collections.Generic.List<string>());
            var commands = allCommands.ToList();
            if (!commands.Any()) return;

            // More entries than buttons throws instead of truncating the list.
            if (commands.Count > cheatButtons.Count)
                throw new NotSupportedException($"Max Buttons: {cheatButtons.Count} " +
                                                 "so scene don't have enough buttons to" +
                                                 " display all machine/slot configs.");

            // For example, with 10 buttons and 8 entries, buttons 8 and 9 are hidden and made
            // inactive.
            for (var i = 0; i < cheatButtons.Count; i++)
            {
                if (commands.Count - 1 < i)
                {
                    cheatButtons[i].Key.Visible = false;
                    cheatButtons[i].Key.Active = false;
                    continue;
                }

                var checkBox = cheatButtons[i].Key;
                var cheatNameDisplay = cheatButtons[i].Value;
                // A button missing either part is skipped and gets no handler.
                if (checkBox == null || cheatNameDisplay == null) continue;

                var commandOrConfig = commands[i];
                if (_defaultCheatCommands.Contains(commandOrConfig))
                {
                    // commandOrConfig is declared inside the loop, so each lambda captures its own
                    // entry. Each call to InitConfigs adds another handler to the same checkboxes.
                    checkBox.Clicked += () => CustomCommandClicked(commandOrConfig);
                    cheatNameDisplay.Text = "CMD:" + commandOrConfig;
                }
                else
                {
                    checkBox.Clicked += () => CustomConfigButtonClicked(commandOrConfig);
                    cheatNameDisplay.Text = commandOrConfig;
                }
            }
        }

        protected override void Deinitialize()
        {
            if (_customCheatPopupView == null)
            {
                base.Initialize();
                return;
            }

            // Handlers are detached before the view is disposed.
            if (_customCheatPopupView.CloseButton != null)
                _customCheatPopupView.CloseButton.Clicked -= HideCustomCheatPanel;
            if (_customCheatPopupView.RepeatCheckBox != null)
            {
                _customCheatPopupView.RepeatCheckBox.Clicked -= RepeatCheckBoxOnClicked;
                _customCheatPopupView.RepeatCheckBox.LongTouched -= ClearConfigSelection;
            }

            _customCheatPopupView.Dispose();
            base.Deinitialize();
        }

        /// <summary>
        /// Looked up on every access instead of being cached.
        /// </summary>
        private ISlotCheatComponent SlotCheatComponent => _container.GetService<ISlotCheatComponent>();

        private void RepeatCheckBoxOnClicked()
        {
            SlotCheatComponent.RepeatableCustomConfig = !SlotCheatComponent.RepeatableCustomConfig;
        }

        public void CustomCommandClicked(string commandName)
        {
            SlotCheatComponent.SetCustomCheatCommand(commandName);
            HideCustomCheatPanel();
        }

        public void CustomConfigButtonClicked(string configName)
        {
            SlotCheatComponent.SetCustomCheatConfig(configName);
            _customCheatPopupView.SetSelectedCheatsText(SlotCheatComponent.ActiveCustomCheatConfigs);
        }

        public void HideCustomCheatPanel()
        {
            _customCheatPopupView?.Close();
        }

        public void ShowCheatPanel()
        {
            // The draw order is raised before display so the popup draws above lower-ordered
            // content.
            PopupScene.DrawOrder = 200;
            _customCheatPopupView.Display();
            _customCheatPopupView.SetSelectedCheatsText(SlotCheatComponent.ActiveCustomCheatConfigs);
            // The checkbox is synced from the component each time the popup is shown.
            _customCheatPopupView.RepeatCheckBox.Down = SlotCheatComponent.RepeatableCustomConfig;
        }
    }
}
