/*
 * Carries two update flags, force and icon reload, both false by default.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
    public class TileScrollPluginUpdateParameters
    {
        public bool IsForce { get; set; }
        public bool ReloadIcons { get; set; } = false;
    }
}
