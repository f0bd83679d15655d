/*
 * Four Game170 rocket states. Default is the zero value, so an unset NewState in
 * Game170PreparedRocketInfo holds it.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Toolbar
{
    internal enum Game170RocketState
    {
        Default,
        Hidden,
        Prepared,
        Launch
    }
}
