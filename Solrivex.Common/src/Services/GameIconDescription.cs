/*
 * Pairs a machine and its download task with an IsDefault flag, both settable after construction.
 */
using Solrivex.Common.Downloading;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public class GameIconDescription : MachineDownloadDescription
    {
        public GameIconDescription(Machine machine, bool isDefault, IDownloadTask task) : base(machine, task)
        {
            IsDefault = isDefault;
        }

        public bool IsDefault { get; set; }
    }
}
