using System.Collections.Generic;

namespace Solrivex.Machines.Slots
{
    /// <summary>
    /// The machine ids this client has game code for: the ones a slot game factory registered.
    /// </summary>
    public static class GameIds
    {
        private static readonly HashSet<string> RegisteredIds = new HashSet<string>();

        public static void Register(string machineId)
        {
            lock (RegisteredIds)
            {
                RegisteredIds.Add(machineId);
            }
        }

        public static bool IsGameCodeExists(string machineId)
        {
            lock (RegisteredIds)
            {
                return machineId != null && RegisteredIds.Contains(machineId);
            }
        }
    }
}
