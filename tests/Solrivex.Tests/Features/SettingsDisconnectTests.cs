using System;
using System.Threading.Tasks;
using Pulse.Scene;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Features.Settings;
using Solrivex.Tests.BaseViews;
using Solrivex.Tests.Lobby;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The popup that settings opens before logging a Facebook user out: its result tells settings
    /// whether to log out (true) or keep the account (false).
    /// </summary>
    public class SettingsDisconnectTests
    {
        /// <summary>The popup run as settings starts it, ended by a press on one of its buttons.</summary>
        static async Task<bool> Press(string button)
        {
            var root = SceneViewWiringTests.Scene("CloseBtn", "CancelBtn", "ConfirmBtn");
            var services = new StandIns();
            var popup = new SettingsFbDisconnectOperation(services.Of<IOperationContext>(), services.Of<IControllerFactory>());
            services.Answers["Create"] = new SettingsFbDisconnectController(new SettingsFbDisconnectView(root), popup);

            var run = popup.Execute();
            root.BfSearch<ButtonNode>(button).DoClick();
            await run.WaitAsync(TimeSpan.FromSeconds(5));
            return popup.ResultTask.Result;
        }

        [Fact]
        public async Task Cancel_keeps_the_account_and_confirm_disconnects_it()
        {
            Assert.False(await Press("CancelBtn"));
            Assert.True(await Press("ConfirmBtn"));
        }
    }
}
