// Needs: ProjectReference ../../Solrivex.Common/Solrivex.Common.csproj
using Solrivex.Common.Analytics.AppsFlyerEvents;
using Solrivex.Common.Attribution;
using Solrivex.Shared.Utils;
using Xunit;

namespace Solrivex.Tests.Shared
{
    /// <summary>
    /// Enum values travel as their [Description] text: the AppsFlyer login event sends it, and
    /// texts from the server or the client properties are read back into values.
    /// </summary>
    public class EnumDescriptionTests
    {
        [Fact]
        public void TheLoginEventSendsTheInitiatorsDescription()
        {
            var e = new LoginEvent(LoginInitiator.AutoGuest);

            Assert.Equal("login", e.EventName);
            Assert.Equal("auto_guest", e.Values["initiator"]);
        }

        [Fact]
        public void ADescriptionReadsBackAsItsValueAndAnUnknownTextAsTheFirstValue()
        {
            Assert.Equal(TrackingFrequency.EveryTime, "everyTime".GetValueFromDescription<TrackingFrequency>());
            // Lookup is by exact text; the attribution settings fall back to the first value.
            Assert.Equal(TrackingFrequency.OncePerInstallation, "EveryTime".GetValueFromDescription<TrackingFrequency>());
        }
    }
}
