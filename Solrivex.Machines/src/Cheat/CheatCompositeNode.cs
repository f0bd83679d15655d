/*
 * Builds one cell of a cheat overlay on the slot reels: a touchable area and a label loaded from
 * "number.scene" that shows an icon id, both placed at one pixel position for a given reel and
 * line. The constructor only works out that position from the reels config and stores its inputs.
 * The child nodes are created in OnInitialize, so the label methods work only after
 * initialization. A touch on the area is passed on through the Reaction event, and the owner can
 * later change the shown id or turn visibility and touch on or off.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.Cheat
{
    class CheatCompositeNode : Node
    {
        ServiceContainer _container;
        Game _game;
        IHierarchicContentManager _manager;

        public IconCheatNode _clickArea;
        Node _number;

        Vector2D _areaPosition;
        IReelsConfig _config;
        SlotSession _slotSession;

        public int Reel { get; private set; }
        public int Line { get; private set; }

        int _iconId;

        /// <summary>
        /// Starts with an empty handler, so Reaction() can be called without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event System.Action Reaction = () => { };

        public CheatCompositeNode(ServiceContainer container, Game game, IReelsConfig config, int reel, int line, int iconId, IHierarchicContentManager manager, Vector2D additionalOffeset) : base(game, manager)
        {
            _container = container;
            _slotSession = container.GetService<SlotSession>();
            _game = game;
            _manager = manager;

            Reel = reel;
            Line = line;

            var reelOffset = config.ReelsOffset[reel];
            var sizeSymbol = config.SymbolSizeByReel != null && config.SymbolSizeByReel.Count > Reel ? config.SymbolSizeByReel[Reel] : config.SymbolSize;
            var offsetFromDefaultPos = new Vector2D(sizeSymbol.X * reel, sizeSymbol.Y * line);

            // With per-reel sizes, x is the sum of the widths of the reels before this one. For
            // example, widths 100 and 120 give x = 220 for reel 2.
            if (config.SymbolSizeByReel != null && config.SymbolSizeByReel.Count > reel)
            {
                float widthBeforeReel = 0;
                for (int i = 0; i < reel; i++)
                {
                    widthBeforeReel += config.SymbolSizeByReel[i].X;
                }
                offsetFromDefaultPos = new Vector2D(widthBeforeReel, sizeSymbol.Y * line);
            }

            // For these listed game ids the configured reel offset is left out of the position.
            if (_slotSession.GameId != "131" && _slotSession.GameId != "145" && _slotSession.GameId != "147" && _slotSession.GameId != "20147")
                offsetFromDefaultPos += reelOffset;

            offsetFromDefaultPos += additionalOffeset;

            _areaPosition = offsetFromDefaultPos;
            _config = config;

            _iconId = iconId;
        }

        void UpdateIconId()
        {
            var textNode = _number.FindById<TextRendererNode>("iconID");
            textNode.Text = _iconId.ToString();
        }

        protected override void OnInitialize()
        {
            _clickArea = new IconCheatNode(_container, _game);
            // TouchableArea uses the shared SymbolSize. The bounding rect below uses the per-reel
            // size when the config has one for this reel.
            _clickArea.TouchableArea = new Pulse.Rectangle(0, 0, (int)_config.SymbolSize.X, (int)_config.SymbolSize.Y);

            _clickArea.BoundingRect.Width = _config.SymbolSizeByReel != null && _config.SymbolSizeByReel.Count > Reel ? (int)_config.SymbolSizeByReel[Reel].X : (int)_config.SymbolSize.X;
            _clickArea.BoundingRect.Height = _config.SymbolSizeByReel != null && _config.SymbolSizeByReel.Count > Reel ? (int)_config.SymbolSizeByReel[Reel].Y : (int)_config.SymbolSize.Y;

            _clickArea.Selected += () =>
            {
                Reaction();
            };

            _clickArea.TransformModel.Position = _areaPosition;

            // The loaded scene must contain a TextRendererNode with id "iconID". Both this method
            // and UpdateIconId look it up.
            _number = _manager.Load<Node>("number.scene");

            var textNode = _number.FindById<TextRendererNode>("iconID");
            textNode.Text = _iconId.ToString();

            _number.TransformModel.Position = _areaPosition;

            // The children are initialized only after the base node, and they are attached last.
            base.OnInitialize();
            _clickArea.Initialize();
            _number.Initialize();

            AddChild(_clickArea);
            AddChild(_number);
        }

        protected override void OnDeinitialize()
        {
            _clickArea.Selected -= () =>
            {
                Reaction();
            };

            _clickArea.Deinitialize();
            _number.Deinitialize();

            RemoveChild(_clickArea);
            RemoveChild(_number);

            // The children are detached before they are disposed.
            _number.Dispose();
            _clickArea.Dispose();
            base.OnDeinitialize();
        }

        public void SetTouchable(bool touchable)
        {
            _clickArea.IsTouchable = touchable;
        }

        public void SetVisible(bool visible)
        {
            _clickArea.Visible = visible;
            _number.Visible = visible;
        }

        public int GetIconId()
        {
            return _iconId;
        }

        /// <summary>
        /// Needs OnInitialize to have run first. Before that _number is null and UpdateIconId would
        /// throw.
        /// </summary>
        public void ReplaceIconNode(int iconId)
        {
            _iconId = iconId;
            UpdateIconId();
        }
    }
}
