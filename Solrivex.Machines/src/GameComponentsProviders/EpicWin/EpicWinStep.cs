namespace Solrivex.Machines.Slots.GameComponentsProviders.EpicWin
{
    /// <summary>
    /// Describes one epic-win tier: its name, its priority and its animation duration.
    /// </summary>
    public class EpicWinStep
    {
        public string WinName { get; set; }

        public int Priority { get; set; }

        public int AnimationDuration { get; set; }
    }
}
