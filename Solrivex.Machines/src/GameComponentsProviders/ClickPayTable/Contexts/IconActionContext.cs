/*
 * Mutable data for one touched reel cell, filled by TouchIconNode.BuildContext and read by the
 * icon strategies.
 */
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.Contexts
{
    internal class IconActionContext
    {
        public int ReelIndex { get; set; }
        public int LineIndex { get; set; }
        /// <summary>
        /// Reel count from GroupsCount; ShowPaytableStrategy compares ReelIndex with it to choose
        /// the popup scene.
        /// </summary>
        public int ReelsCount { get; set; }
        public int IconId { get; set; }
        public int DrawId { get; set; }
        public int IconLength { get; set; }
        public string StartActionState { get; set; }
        public TransformModel SenderTransformModel { get; set; }
        public List<int> IgnoreIconList { get; set; }
        public List<int> UniqueList { get; set; }
    }
}
