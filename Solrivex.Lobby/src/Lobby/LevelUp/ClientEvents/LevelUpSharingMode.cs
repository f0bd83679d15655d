/*
 * Sharing mode tags: default, or propose_fb_connect for ProposeFbConnect.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Lobby.LevelUp.ClientEvents
{
    public enum LevelUpSharingMode
    {
        [Description("default")]
        Default,

        [Description("propose_fb_connect")]
        ProposeFbConnect
    }
}
