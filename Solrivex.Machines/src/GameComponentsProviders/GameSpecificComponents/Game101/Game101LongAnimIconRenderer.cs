/*
 * Tracks long icons, meaning single scene nodes that cover several stacked cells of one reel. For
 * each run, AddInfo looks up the node named longIcon_<iconId>_<reel>, detaches it from its parent,
 * and sends it a pick_<length> event. It then stores a draw record in Icons. Node lookups are
 * cached by key. Any change to IsEnabled clears the stored records.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Scene;
using System.Collections.Generic;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions.Interval;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101 {
    public class Game101LongAnimIconRenderer {
        public Game101LongAnimIconRenderer(ServiceContainer container) {
            Icons = new List<IconsInfo>();
            _container = container;
            // The offset is read once, from the node longIcon_3_0, and its Y is added to every
            // record's Y in AddInfo. That node must exist when the constructor runs, because the
            // lookup result is dereferenced without a check.
            _offset = _container.GetService<ISlotGame>().GameNode.FindById("longIcon_" + 3 + "_" + 0).TransformModel.Position;
        }

        public List<IconsInfo> Icons { get; }
        public void AddInfo(int reel, int iconId, int length, float entityPositionY) {
            IconsInfo iconsInfo = new IconsInfo();
            iconsInfo.DrawIndex = iconId;
            // Every record gets the same draw order of 1000.
            iconsInfo.DrawOrder = 1000;
            var icon = GetLongIcon(iconId + "_" + reel);
            // The cached node is reused, so it is detached from wherever it was attached before it
            // is stored again.
            if (icon.Parent != null) {
                icon.Parent.RemoveChild(icon, ComponentRemoveMode.Dispose);
            }
            icon.StateMachine.SendEvent(new ParamEvent<string>("pick_" + length));
            // X keeps the node's own position, and Y is the stopped entity's Y plus the offset;
            // for example, an entity Y of 120 with an offset Y of 40 gives 160.
            iconsInfo.Position = new Vector2D(icon.TransformModel.Position.X, entityPositionY + _offset.Y);
            iconsInfo.ReelIndex = reel;
            iconsInfo.Icon = icon;
            Icons.Add(iconsInfo);
        }


        private bool _isEnabled;
        private Vector2D _offset;

        private Dictionary<int, Node> _renderMap = new Dictionary<int, Node>();
        private Dictionary<string, Node> _longIconMap = new Dictionary<string, Node>();
        private readonly ServiceContainer _container;

        /// <summary>
        /// The first lookup for a key searches the game node, and every later call for the same key
        /// returns that first result without searching again.
        /// </summary>
        public Node GetLongIcon(string icon) {
            if (_longIconMap.ContainsKey(icon)) {
                return _longIconMap[icon];
            }
            var longIcon =_container.GetService<ISlotGame>().GameNode.FindById("longIcon_" + icon);
            _longIconMap.Add(icon, longIcon);
            return longIcon;
        }

        public bool IsEnabled {
            get => _isEnabled;
            set {
                // Setting the current value again leaves Icons untouched, while switching either
                // way clears it.
                if (_isEnabled == value) {
                    return;
                }
                Icons.Clear();
                _isEnabled = value;
            }
        }
    }
}
