using System.Collections.Generic;

namespace Solrivex.Machines.Slots
{
    /// <summary>
    /// The machine ids this client has game code for: from the start, the ids of the slot game
    /// factories' table, so the lobby and the login flow know them before any game is launched;
    /// then the cloned machines, each running the code of its source game.
    /// </summary>
    public static class GameIds
    {
        /// <summary>Each machine id with game code, and the id whose code builds it.</summary>
        private static readonly Dictionary<string, string> CodeIds = new Dictionary<string, string>();

        static GameIds()
        {
            // Only the keys are read: the table's constructors run when a machine is created.
            foreach (var gameId in new SlotGameFactoryWithSlotExtensions().RegisterGames(null, null).Keys)
            {
                var id = ((int)gameId).ToString();
                CodeIds[id] = id;
            }
        }

        /// <summary>
        /// Registers a cloned machine, which runs its source game's code under its own id.
        /// </summary>
        public static void Register(string machineId, string sourceId)
        {
            lock (CodeIds)
            {
                CodeIds[machineId] = sourceId;
            }
        }

        public static bool IsGameCodeExists(string machineId)
        {
            lock (CodeIds)
            {
                return machineId != null && CodeIds.ContainsKey(machineId);
            }
        }

        /// <summary>
        /// The id whose game code builds the machine: a clone's source game, or the machine itself.
        /// </summary>
        public static string GetGameCodeId(string machineId)
        {
            lock (CodeIds)
            {
                return machineId != null && CodeIds.TryGetValue(machineId, out var codeId) ? codeId : machineId;
            }
        }
    }
}
