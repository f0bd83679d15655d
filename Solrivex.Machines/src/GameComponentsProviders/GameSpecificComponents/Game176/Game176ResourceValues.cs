/*
 * Reads four delay settings from text nodes in the game scene, once, at construction. It exposes
 * them as read-only properties. Any value whose text does not parse as an integer falls back to
 * the matching constant below.
 */
using Pulse;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    internal class Game176ResourceValues : IGame176ResourceValues
    {
        public int EndFreeSpinsAppearDelay { get; }
        
        public int BeginFreeSpinsAppearDelay { get; }
        
        public int SwapDelay { get; }
        
        public int CloseMapDelay { get; }

        /// <summary>
        /// Fallbacks used when a node's text is not an integer.
        /// </summary>
        public const int _endFreeSpinsAppearDelayDefaultValue = 1200;
        public const int _beginFreeSpinsAppearDelayDefaultValue = 1200;
        public const int _closeMapDelayDefaultValue = 1200;
        public const int _swapDelayDefaultValue = 540;

        public Game176ResourceValues(ServiceContainer serviceContainer)
        {
            var node = serviceContainer.GetService<ISlotGame>().GameNode;

            var endFsStr = node.FindById<TextRendererNode>("endfs_appear_delay").Text;
            // TryParse fails on null, empty or non-numeric text, so "abc" gives 1200 while "800"
            // gives 800; the same rule applies to the three settings below.
            EndFreeSpinsAppearDelay = int.TryParse(endFsStr, out var endFsTime) ? endFsTime : _endFreeSpinsAppearDelayDefaultValue;
            
            var beginFsStr = node.FindById<TextRendererNode>("beginfs_appear_delay").Text;
            BeginFreeSpinsAppearDelay = int.TryParse(beginFsStr, out var beginFsTime) ? beginFsTime : _beginFreeSpinsAppearDelayDefaultValue;

            var closeMapDelayStr = node.FindById<TextRendererNode>("map_close_delay").Text;
            CloseMapDelay = int.TryParse(closeMapDelayStr, out var closeMapDelayTime) ? closeMapDelayTime : _closeMapDelayDefaultValue;
            
            var swapDelayStr = node.FindById<TextRendererNode>("swap_delay").Text;
            SwapDelay = int.TryParse(swapDelayStr, out var swapDelayTime) ? swapDelayTime : _swapDelayDefaultValue;
        }
    }
}
