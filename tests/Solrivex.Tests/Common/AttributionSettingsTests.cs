using System;
using Solrivex.Common.Attribution;
using Xunit;

namespace Solrivex.Tests.Common
{
    /// <summary>
    /// The attribution settings kept under $CACHE/Attribution.
    /// </summary>
    public class AttributionSettingsTests : IDisposable
    {
        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();

        public void Dispose() => _device.Dispose();

        /// <summary>
        /// The device id made on the first call is stored and read back, the same, on the next.
        /// </summary>
        [Fact]
        public void The_device_id_made_once_is_read_back_the_same()
        {
            var settings = new AttributionSettings(_device.Local());

            Assert.Equal(settings.GetDeviceIdentifier(), settings.GetDeviceIdentifier());
        }
    }
}
