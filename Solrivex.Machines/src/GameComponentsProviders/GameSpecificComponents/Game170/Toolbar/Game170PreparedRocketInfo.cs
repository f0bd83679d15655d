/*
 * Value type holding a Game170 rocket number, a panel number and the state the rocket should take.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Toolbar
{
    internal struct Game170PreparedRocketInfo
    {
        public int Rocket;
        public int Panel;
        public Game170RocketState NewState;
    }
}
