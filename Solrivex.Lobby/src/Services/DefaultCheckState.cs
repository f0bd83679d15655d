/*
 * Three-way default check state; Checked comes first, so it is the enum's default value.
 */
namespace Solrivex.Lobby.Services
{
    public enum DefaultCheckState
    {
        Checked,
        Unchecked,
        Settings
    }
}
