/*
 * Holds the Origin, SpiralToken and ButtonId strings as settable properties.
 */
namespace Solrivex.Common.Services.EnterUrlParameters
{
    public class UrlParameters
    {
        public string Origin { get; set; }

        public string SpiralToken { get; set; }

        public string ButtonId { get; set; }
    }
}
