/*
 * Adds the associated Machine to a download description, and GameIconDescription extends it
 * further with an IsDefault flag.
 */
using Solrivex.Common.Downloading;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public class MachineDownloadDescription : DownloadDescription
    {
        public MachineDownloadDescription(Machine machine, IDownloadTask downloadTask) : base(downloadTask)
        {
            Machine = machine;
        }

        public Machine Machine { get; set; }
    }
}
