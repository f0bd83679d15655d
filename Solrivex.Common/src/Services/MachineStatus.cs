/*
 * Holds a machine's state together with its total size and downloaded size, all set only through
 * the constructors.
 */
using Solrivex.Common.Downloading;

namespace Solrivex.Common.Services
{
    public class MachineStatus
    {
        /// <summary>
        /// With no sizes given, the status reports 0 downloaded out of a size of 1, so the size is
        /// never zero.
        /// </summary>
        public MachineStatus(MachineState state) : this(state, 1, 0)
        { }

        public MachineStatus(MachineState state, int size, int downloadedSize)
        {
            State = state;
            MachineSize = size;
            DownloadedSize = downloadedSize;
        }

        public MachineState State { get; private set; }

        public int MachineSize { get; private set; }
        public int DownloadedSize { get; private set; }
    }
}
