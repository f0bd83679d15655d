/*
 * Runs a debug popup in which a user builds a grid of symbols, one per reel and line, and passes
 * it to the slot's cheat component. Opening the panel slows the game clock and builds two overlaid
 * grids under one holder node. The first is the current grid, seeded from the icons the reel
 * engine shows now; the second is a table of symbols taken from the session's machine info.
 * Tapping a current cell remembers that cell and shows the table, and tapping a table symbol
 * writes that symbol into the remembered cell and shows the current grid again. The current grid
 * can be applied, saved to the cheat store and loaded back, and the arrow buttons page through the
 * table while it is shown.
 */
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Popups.Views;
using System.Linq;
using Pulse.Events;
using Solrivex.Machines.Slots.GameComponentsProviders;
using reelengine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Network;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameComponents;
using System;
using System.Linq.Expressions;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;

namespace Solrivex.Machines.Slots.Cheat
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// RootScene, PopupScene and Container are used below without being declared here, so they come
    /// from the popup provider base.
    /// </summary>
    class CheatPopup : BasePopupProvider
    {
        /// <summary>
        /// Chooses which grid is visible and touchable: SetActiveHolder shows one grid and hides
        /// the other, and NONE hides both.
        /// </summary>
        public enum Holders
        {
            NONE,
            CURRENT_CHEAT,
            CHEAT_TABLE
        }

        private CheatPopupView _cheatPopupView;
        /// <summary>
        /// Created on the first press of the custom cheat button and reused on later presses.
        /// </summary>
        private CustomCheatPopup _customCheatPopup;

        private readonly ServiceContainer _container;
        private readonly Game _game;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private EntityCacheHolder _entityCacheHolder;

        /// <summary>
        /// Null until ShowCheatPanel resolves it, and GetReelsConfig returns null while it is null.
        /// </summary>
        private ISlotGameEngine _reelEngine;
        private IIconModel _iconModel;
        /// <summary>
        /// Scene node "icons_holder_states_1", which parents both icon grids and every touch area;
        /// its bounding rect drives every scale and offset computed below.
        /// </summary>
        private Node _holder;
        /// <summary>
        /// Symbols of the table page shown, drawn beneath the table touch areas.
        /// </summary>
        private IconsNode _iconsNodeCheatTable;
        /// <summary>
        /// One symbol for each editable cell of the grid that Apply, Save and Load work on.
        /// </summary>
        private IconsNode _iconsNodeCurrentCheat;
        /// <summary>
        /// One touch area per editable current cell; each holds its reel, line and chosen icon id,
        /// and the cheat store reads these lists when converting or saving.
        /// </summary>
        private List<CheatCompositeNode> _currentCheatTouchAreas;
        /// <summary>
        /// Built once and kept across hide and show; they are replaced only by a page change and
        /// removed in Deinitialize.
        /// </summary>
        private List<CheatCompositeNode> _tableCheatTouchAreas;
        /// <summary>
        /// Current cell tapped last, together with the icon and position below; a table tap reads
        /// all three to know which cell to overwrite.
        /// </summary>
        private CheatCompositeNode _currentTouchArea;
        private Node _currentCheatIcon;
        private Vector2D _currentCheatIconPosition;
        private CheatStore _cheatStore;
        /// <summary>
        /// Icon infos of the table page shown, kept so later shows can re-add them to the table
        /// without rebuilding the touch areas.
        /// </summary>
        private List<IconsInfo> _allCheatIconsInfo;

        /// <summary>
        /// Set when a current cell is tapped and the table opens, and cleared when a symbol is
        /// picked; changePage does nothing while it is false.
        /// </summary>
        private bool _enableArrows;
        /// <summary>
        /// Game time scale saved when the panel opens; HideCheatPanel and Deinitialize put it back.
        /// </summary>
        private float _timeScaleBeforePause = 0.0f;
        private bool _isTimePaused;
        /// <summary>
        /// Index into the machine symbols of the first symbol on the table page; it moves by one
        /// page, ReelCount × LineCount, per arrow press.
        /// </summary>
        private int _icon = 0;
        private IHierarchicContentManager _contentManager;
        private IIconResourceProvider _iconResourceProvider;
        private Node _root;

        private Solrivex.Common.View.IOrientationConfiguration _orientationConfiguration;

        /// <summary>
        /// Loads the popup scene from the debug cheat panel archive, wires every view button and
        /// creates both icon grids under the holder; anything that needs the reel engine waits for
        /// ShowCheatPanel.
        /// </summary>
        public CheatPopup(ServiceContainer container, IHierarchicContentManager contentManager, string sceneName = "scene.scene") : base(container, container.GetService<Solrivex.Common.Resources.IResourceManager>().GetContentManager("Debug/cheatPanel.zip"), "scene.scene", new[] { Solrivex.Common.View.AspectType.Undefined })
        {
            _container = container;            

            _root = (container.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider).SlotNode;

            // The same archive is kept for the custom cheat popup and for the touch areas created
            // later.
            _contentManager = _container.GetService<Solrivex.Common.Resources.IResourceManager>().GetContentManager("Debug/cheatPanel.zip");

            _cheatPopupView = new CheatPopupView(RootScene, PopupScene);

            // Each handler added here is removed again in Deinitialize.
            _cheatPopupView._closeButton.Clicked += HideCheatPanel;
            _cheatPopupView._rightButton.Clicked += ToRightClicked;
            _cheatPopupView._leftButton.Clicked += ToLeftClicked;
            _cheatPopupView._applyButton.Clicked += ApplyClicked;
            _cheatPopupView._saveButton.Clicked += SaveClicked;
            _cheatPopupView._loadButton.Clicked += LoadClicked;
            _cheatPopupView._customCheatButton.Clicked += ShowCustomCheatsClicked;

            _currentCheatTouchAreas = new List<CheatCompositeNode>();
            _tableCheatTouchAreas = new List<CheatCompositeNode>();
            _allCheatIconsInfo = new List<IconsInfo>();

            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            // _reelEngine is still null at this point, so GetReelsConfig returns null for both
            // grids built here.
            _iconsNodeCheatTable = new IconsNode(container, container.GetService<ISlotGame>().Game, _gameResourceProvider, GetReelsConfig());
            _iconsNodeCurrentCheat = new IconsNode(container, container.GetService<ISlotGame>().Game, _gameResourceProvider, GetReelsConfig());

            _holder = PopupScene.FindById("icons_holder_states_1");
            _holder.AddChild(_iconsNodeCheatTable);
            _holder.AddChild(_iconsNodeCurrentCheat);

            // The shared cheat store is also the one Save, Load and Apply use.
            _cheatStore = container.GetService<CheatStore>();
            _game = container.GetService<ISlotGame>().Game;
            _enableArrows = false;

            _orientationConfiguration = container.GetService<Solrivex.Common.View.IOrientationConfiguration>();

            _iconResourceProvider = _container.GetService<IIconResourceProvider>();

            // In portrait the whole popup scene is turned by -90 degrees; a later position shift
            // for one game id runs along X for this reason.
            if (_orientationConfiguration.IsPortrait)
            {
                PopupScene.TransformModel.Angle = -90;
            }
        }

        void ShowCustomCheatsClicked()
        {
            // The custom popup reuses this popup's debug content manager and loads its own scene
            // from it.
            if (_customCheatPopup == null)
            {
                _customCheatPopup = new CustomCheatPopup(_container, _contentManager, "customCheat.scene");
            }

            _customCheatPopup?.ShowCheatPanel();
        }

        public void ShowCheatPanel()
        {
            // The engine must be resolved before the grids are built, because GetReelsConfig and
            // CreateCurrentCheat both branch on its type.
            if (_reelEngine == null)
            {
                _reelEngine = Container.GetService<ISlotGameEngineProvider>().GameEngine;
            }
            // Saves the clock and slows it to 0.01 so the game almost stops while the panel is
            // open.
            _timeScaleBeforePause = _game.TimeScale;
            _game.TimeScale = 0.01f;
            _isTimePaused = true;
            // A draw order of 200 puts the popup above the touch areas, which ChangeHolderState
            // sets to 100.
            PopupScene.DrawOrder = 200;
            // Must run before CreateCurrentCheat: on the first show it sets the current grid's
            // scale, which GetOffestToFeelTheCheatPanel reads, and it sets the grid size in the
            // cheat store.
            CreateCheatTableIcons();
            CreateCurrentCheat();
            _cheatPopupView.Display();

            InitCustomCheatsConfigs();

            // Every show starts on the current grid with the table hidden and untouchable.
            SetActiveHolder(Holders.CURRENT_CHEAT);
        }

        private void InitCustomCheatsConfigs()
        {
            var slotMachinesInfo = _container.GetService<SlotSession>().MachinesInfo;
            // The custom cheat button gets the "up" event only when the session has custom
            // configs; without configs its state is left unchanged.
            if (slotMachinesInfo.Configs != null && slotMachinesInfo.Configs.Count != 0)
            {
                _cheatPopupView._customCheatButton.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }

        }

        /// <summary>
        /// Tears down only the current grid, because the next show rebuilds it from the engine; the
        /// table touch areas and their icon infos stay for reuse.
        /// </summary>
        public void HideCheatPanel()
        {
            _game.TimeScale = _timeScaleBeforePause;
            _isTimePaused = false;

            // Null until a current cell has been tapped at least once.
            _currentTouchArea?.Deinitialize();           

            _iconsNodeCurrentCheat.Clear();
            // Each current touch area is deinitialized, detached from the holder and disposed
            // before the list is cleared, so no stale areas stay under the holder.
            foreach (var node in _currentCheatTouchAreas)
            {
                node.Deinitialize();
                _holder.RemoveChild(node);
                node.Dispose();
            }
            _currentCheatTouchAreas.Clear();

            // A custom cheat popup left open is closed together with this one.
            _customCheatPopup?.HideCustomCheatPanel();

            _cheatPopupView.Close();
        }

        public void ToRightClicked()
        {
            changePage(true);
        }

        public void ToLeftClicked()
        {
            changePage(false);
        }

        public void ApplyClicked()
        {
            // The cheat store turns the current touch areas into nested lists of icon ids, and the
            // cheat component receives them.
            var cheatComponent = _container.GetService<ISlotCheatComponent>();
            List<List<int>> cheats = _cheatStore.convert(_currentCheatTouchAreas);
            cheatComponent.SetCheatReels(cheats);
        }

        public void SaveClicked()
        {
            // Stores the current touch areas as they are now, including ids picked from the table.
            _cheatStore.StoreDebugState(_currentCheatTouchAreas);
        }

        public void LoadClicked()
        {
            // The stored state is indexed [reel][line]; a null result leaves the grid untouched.
            var cheats = _cheatStore.GetDebugState();

            if (cheats != null)
            {
                // Only the icons are rebuilt; the touch areas already on screen are kept and given
                // their stored ids.
                _iconsNodeCurrentCheat.Clear();
                var reelsConfig = GetReelsConfig();

                foreach (var node in _currentCheatTouchAreas)
                {
                    // Reads each cell's stored id by the touch area's reel and then its line.
                    int id = cheats[node.Reel][node.Line];

                    //set up image of icon
                    node.ReplaceIconNode(id);

                    var icon = GetIconScene(id);

                    // Uses the reel's own size when the config has one for this reel, and the
                    // shared symbol size otherwise.
                    Vector2D symbolSize = reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > node.Reel ? reelsConfig.SymbolSizeByReel[node.Reel] : reelsConfig.SymbolSize;

                    var position = new Vector2D(symbolSize.X * node.Reel, symbolSize.Y * node.Line);
                    // With per-reel sizes X is the sum of the widths of the earlier reels, e.g.
                    // widths 200, 200 and 300 put reel 2 at X 400, while Y stays line × symbol
                    // height.
                    if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > node.Reel)
                    {
                        float widthOffset = 0;
                        for (int i = 0; i < node.Reel; i++)
                        {
                            widthOffset += reelsConfig.SymbolSizeByReel[i].X;
                        }
                        position = new Vector2D(widthOffset, symbolSize.Y * node.Line);
                    }

                    // The icon can be null when no scene exists for the id; it is still added with
                    // its position.
                    if (icon != null)
                    {
                        icon.Initialize();
                    }

                    var iconInfo = new IconsInfo()
                    {
                        Icon = icon,
                        Position = position
                    };

                    _iconsNodeCurrentCheat.Add(iconInfo);
                }
            }
        }

        /// <summary>
        /// Extra offset that spreads the cells over spare holder space when the grid is smaller
        /// than the holder; it is zero without a config or when the engine is not a
        /// MultiSceneReelsEngineV2.
        /// </summary>
        private Vector2D GetOffestToFeelTheCheatPanel(int reel, int line)
        {
            var reelsConfig = GetReelsConfig();
            if (reelsConfig == null){
                return new Vector2D(0, 0);
            }
            if (!(_reelEngine is MultiSceneReelsEngineV2)) return new Vector2D(0, 0);           
            
            Vector2D slotSize = new Vector2D(0, 0);
            double maxSymbolHeight = 0;
            // Only reels with their own size add to the width, each adding its width plus the X of
            // its ReelsOffset and OffsetByReel; the tallest of these sizes is tracked for the
            // height.
            for (uint i = 0; i < reelsConfig.ReelCount; i++)
            {
                Vector2D symbolSize = reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > i ? reelsConfig.SymbolSizeByReel[(int)i] : reelsConfig.SymbolSize;
                if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > i)
                {
                    var width = reelsConfig.SymbolSizeByReel[(int)i].X;
                    if (symbolSize.Y > maxSymbolHeight)
                    {
                        maxSymbolHeight = symbolSize.Y;
                    }
                    Vector2D offset = reelsConfig.ReelsOffset[(int)i] + reelsConfig.OffsetByReel[(int)i];
                    slotSize = new Vector2D((float)(width + offset.X) + slotSize.X, 0);
                }
            }

            // The grid height is the tallest per-reel symbol times LineCount.
            slotSize = new Vector2D(slotSize.X, ((float)maxSymbolHeight * reelsConfig.LineCount));
            var boundingRect = _holder.BoundingRect;
            var scale = _iconsNodeCurrentCheat.TransformModel.Scale;
            // Holder size in the current grid's scale, minus the grid size, gives spare space
            // split evenly per reel and per line, e.g. 1000 wide with scale 1 against a 900 wide
            // grid and 5 reels gives 20 per reel.
            var holderSlotSize = new Vector2D(boundingRect.Width * scale.X, boundingRect.Height * scale.Y);
            var validSize = holderSlotSize - slotSize;
            var symbolOffset = new Vector2D(validSize.X / reelsConfig.ReelCount, validSize.Y / reelsConfig.LineCount);

            // The reel or line index multiplies the share, so reel 3 in that example moves by 60;
            // each axis is clamped at zero, so a grid larger than the holder gets no negative
            // shift.
            return new Vector2D(Math.Max(symbolOffset.X * reel, 0), Math.Max(symbolOffset.Y * line, 0));
        }

        //Creates IconsNodes and CheatCompositeNodes for the CheatTable
        private void CreateCheatTableIcons()
        {
            // The full build runs only while no table touch areas exist and a config is available;
            // otherwise the stored icon infos of the last page are added back to the table.
            if (GetReelsConfig() != null && _tableCheatTouchAreas.Count == 0)
            {
                _iconModel = _container.GetService<IIconModelProvider>().IconModel;
                var reelsConfig = GetReelsConfig();

                Vector2D oldWorldPosition = _gameResourceProvider.SlotIconsHolder.TransformModel.WorldPosition;
                SlotSession slotSession = _container.GetService<SlotSession>();

                Vector2D sizeMod = new Vector2D(1, 1);

                // sizeMod is the product of the scales of all ancestors of the anim icons holder,
                // e.g. a parent at 0.5 and a grandparent at 2 give 1.
                BaseNode scaledLink = _gameResourceProvider.AnimIconsHolder;
                if (scaledLink != null)
                {
                    while (scaledLink.Parent != null)
                    {
                        sizeMod *= scaledLink.Parent.TransformModel.Scale;
                        scaledLink = scaledLink.Parent;
                    }
                }

                // For these game ids the holder's bounds shrink to 87% or 90%, and the new rect is
                // used by every later calculation, including changePage and CreateCurrentCheat.
                if (slotSession.GameId == "178" || slotSession.GameId == "194") //Vegas Gold Bonus
                {
                    _holder.BoundingRect.Width = (int)(_holder.BoundingRect.Width * 0.87);
                    _holder.BoundingRect.Height = (int)(_holder.BoundingRect.Height * 0.87);
                }
                else if (slotSession.GameId == "184") // Southern Fried Bonus
                {
                    _holder.BoundingRect.Width = (int)(_holder.BoundingRect.Width * 0.9);
                    _holder.BoundingRect.Height = (int)(_holder.BoundingRect.Height * 0.9);
                }

                // scale is grid size over holder size times sizeMod, and iconsScale is holder size
                // over grid size, e.g. five 200 wide symbols in a 500 wide holder give
                // iconsScale.X 2 and scale.X 0.5 × sizeMod.X.
                Vector2D scale = new Vector2D(reelsConfig.SymbolSize.X * reelsConfig.ReelCount / _holder.BoundingRect.Width * sizeMod.X,
                                reelsConfig.SymbolSize.Y * reelsConfig.LineCount / _holder.BoundingRect.Height * sizeMod.Y);
                Vector2D iconsScale = new Vector2D(_holder.BoundingRect.Width / (reelsConfig.SymbolSize.X * reelsConfig.ReelCount),
                                            _holder.BoundingRect.Height / (reelsConfig.SymbolSize.Y * reelsConfig.LineCount));
                // With per-reel sizes the width is the sum of the first ReelCount entries and the
                // height is LineCount × the first entry's height, so the list needs at least
                // ReelCount entries.
                if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Any())
                {
                    float sumWidth = 0;
                    float sumHeight = 0;
                    for (int i = 0; i < reelsConfig.ReelCount; i++)
                    {
                        sumWidth += reelsConfig.SymbolSizeByReel[i].X;
                    }

                    for (int i = 0; i < reelsConfig.LineCount; i++)
                    {
                        sumHeight += reelsConfig.SymbolSizeByReel[0].Y;
                    }

                    scale = new Vector2D(sumWidth / _holder.BoundingRect.Width * sizeMod.X, sumHeight / _holder.BoundingRect.Height * sizeMod.Y);
                    iconsScale = new Vector2D(_holder.BoundingRect.Width / sumWidth, _holder.BoundingRect.Height / sumHeight);
                }
                // Normalize yields a unit-length vector, so the popup keeps only the ratio of the
                // two scale parts, e.g. (3, 4) becomes (0.6, 0.8).
                PopupScene.TransformModel.Scale = Vector2D.Normalize(scale);
                _iconsNodeCurrentCheat.TransformModel.Scale = iconsScale;
                // Both grids share one scale so each table symbol overlays the cell area of the
                // current grid.
                _iconsNodeCheatTable.TransformModel.Scale = iconsScale;

                // The popup is placed at the world position of the slot icons holder, read before
                // any changes above.
                PopupScene.TransformModel.Position = oldWorldPosition;

                // For this game id the popup moves down by the summed line heights minus the
                // holder height; this reads the first per-reel size, so that list must be present.
                if (slotSession.GameId == "164") //Rainbow Coin Deluxe
                {
                    float sumHeight = 0;
                    for (int i = 0; i < reelsConfig.LineCount; i++)
                    {
                        sumHeight += reelsConfig.SymbolSizeByReel[0].Y;
                    }
                    PopupScene.TransformModel.Position += new Vector2D(0, sumHeight - _holder.BoundingRect.Height);
                    PopupScene.TransformModel.Scale = Vector2D.Normalize(scale);
                }

                // For this game id the popup moves back by one symbol height, along X in portrait
                // because the scene is rotated there, and along Y in landscape.
                if (slotSession.GameId == "129" && _orientationConfiguration.IsPortrait) //Your Majesty in portrait mode
                    PopupScene.TransformModel.Position = new Vector2D(PopupScene.TransformModel.Position.X - reelsConfig.SymbolSize.Y, PopupScene.TransformModel.Position.Y);

                if (slotSession.GameId == "129" && !_orientationConfiguration.IsPortrait) //Your Majesty in landscape mode
                    PopupScene.TransformModel.Position = new Vector2D(PopupScene.TransformModel.Position.X, PopupScene.TransformModel.Position.Y - reelsConfig.SymbolSize.Y);

                // Gives the cheat store the grid dimensions, which it needs when converting or
                // storing touch areas.
                _cheatStore.ReelCount = (int)reelsConfig.ReelCount;
                _cheatStore.LineCount = (int)reelsConfig.LineCount;

                var machinesInfo = _container.GetService<SlotSession>().MachinesInfo;
                int iconDectector = 0;
                for (int li = 0; li < reelsConfig.LineCount; ++li)
                {
                    for (int re = 0; re < reelsConfig.ReelCount; ++re)
                    {
                        Node icon = null;
                        CheatCompositeNode cheatNode = null;
                        // A cell gets a touch area only if a symbol exists at this index and a
                        // scene can be found for its id.
                        if (iconDectector < machinesInfo.Symbols.Count && GetIconSceneByIcon(machinesInfo.Symbols[iconDectector]) != null)
                        {
                            var offset = GetOffestToFeelTheCheatPanel(re, li);
                            icon = GetIconSceneByIcon(machinesInfo.Symbols[iconDectector]);
                            cheatNode = new CheatCompositeNode(_container, _game, reelsConfig, re,
                                li, GetIconId(machinesInfo.Symbols[iconDectector]), _contentManager, offset);
                            cheatNode.Initialize();
                        }

                        if (cheatNode != null && icon != null)
                        {
                            // New table areas start hidden and untouchable until SetActiveHolder
                            // switches to the table.
                            cheatNode.SetTouchable(false);
                            cheatNode.SetVisible(false);

                            var symbolSize = reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > re ? reelsConfig.SymbolSizeByReel[re] : reelsConfig.SymbolSize;

                            var position = new Vector2D(symbolSize.X * re, symbolSize.Y * li);

                            if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > re)
                            {
                                float widthOffset = 0;
                                for (int i = 0; i < re; i++)
                                {
                                    widthOffset += reelsConfig.SymbolSizeByReel[i].X;
                                }

                                // The panel offset is added to X only in the per-reel size case.
                                var test = GetOffestToFeelTheCheatPanel(re, li);

                                position = new Vector2D(widthOffset + test.X, symbolSize.Y * li);
                            }

                            icon.Initialize();

                            var iconInfo = new IconsInfo()
                            {
                                Icon = icon,
                                Position = position
                            };

                            // Runs when a table symbol is tapped: it shows that symbol at the
                            // position of the current cell tapped last and returns to the current
                            // grid, using state that only a current cell tap sets.
                            cheatNode.Reaction += () =>
                            {
                                var localNode = cheatNode;
                                var id = localNode.GetIconId();
                                //set up image of icon
                                var actualIcon = GetIconScene(id);
                                actualIcon.Initialize();
                                var newIconInfo = new IconsInfo()
                                {
                                    Icon = actualIcon,
                                    Position = _currentCheatIconPosition
                                };
                                var oldIconInfo = new IconsInfo()
                                {
                                    Icon = _currentCheatIcon,
                                    Position = _currentCheatIconPosition
                                };

                                // replace icon in the CurretntCheat IconsNode
                                _iconsNodeCurrentCheat.Remove(oldIconInfo);
                                _iconsNodeCurrentCheat.Add(newIconInfo);

                                // replace icon in the related touchArea to be sure that the right id will be sended if we press the cheat button
                                _currentTouchArea.ReplaceIconNode(localNode.GetIconId());

                                // Disables paging until another current cell is tapped.
                                _enableArrows = false;
                                SetActiveHolder(Holders.CURRENT_CHEAT);
                            };

                            // Touch areas get the same scale as the icons so touch regions line up
                            // with what is drawn.
                            cheatNode.TransformModel.Scale = iconsScale;
                            _iconsNodeCheatTable.Add(iconInfo);
                            // Kept so the table can be filled again on later shows without
                            // building new touch areas.
                            _allCheatIconsInfo.Add(iconInfo);
                            _holder.AddChild(cheatNode);
                            _tableCheatTouchAreas.Add(cheatNode);

                        }
                        ++iconDectector;

                    }
                }
            }
            else
            {
                foreach (var cheat in _allCheatIconsInfo)
                {
                    _iconsNodeCheatTable.Add(cheat);
                }
            }

        }

        private void changePage(bool toRight)
        {
            //Create New Cheat Icons
            if (GetReelsConfig() != null)
            {
                _iconModel = _container.GetService<IIconModelProvider>().IconModel;
                var reelsConfig = GetReelsConfig();
                
                // Same scaling as in CreateCheatTableIcons, since the new page's touch areas need
                // it.
                Vector2D iconsScale = new Vector2D(_holder.BoundingRect.Width / (reelsConfig.SymbolSize.X * reelsConfig.ReelCount),
                                            _holder.BoundingRect.Height / (reelsConfig.SymbolSize.Y * reelsConfig.LineCount));
                if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Any())
                {
                    float sumWidth = 0;
                    float sumHeight = 0;
                    for (int i = 0; i < reelsConfig.ReelCount; i++)
                    {
                        sumWidth += reelsConfig.SymbolSizeByReel[i].X;
                    }
                    for (int i = 0; i < reelsConfig.LineCount; i++)
                    {
                        sumHeight += reelsConfig.SymbolSizeByReel[0].Y;
                    }
                    iconsScale = new Vector2D(_holder.BoundingRect.Width / sumWidth, _holder.BoundingRect.Height / sumHeight);
                }

                var machinesInfo = _container.GetService<SlotSession>().MachinesInfo;

                // Pages only while the table is shown and there are more symbols than cells, e.g.
                // a 3 × 5 grid needs at least 16 symbols.
                if (((machinesInfo.Symbols.Count - 1) >= (int)(reelsConfig.LineCount * reelsConfig.ReelCount)) && _enableArrows)
                {
                    // The old page's icon infos, icons and touch areas are all dropped before the
                    // new page is built.
                    _allCheatIconsInfo.Clear();
                    _iconsNodeCheatTable.Clear();

                    foreach (var node in _tableCheatTouchAreas)
                    {
                        node.Deinitialize();
                        _holder.RemoveChild(node);
                        node.Dispose();
                    }
                    _tableCheatTouchAreas.Clear();

                    // Moves one page and clamps: with 15 cells and 20 symbols, right from 0 gives
                    // 15, right again gives 30, which is past index 19 and falls back to 15, and
                    // left from 0 gives -15, which clamps to 0.
                    _icon = toRight ? _icon + (int)(reelsConfig.ReelCount * reelsConfig.LineCount) : _icon - (int)(reelsConfig.ReelCount * reelsConfig.LineCount);
                    _icon = _icon < 0 ? 0 : (_icon > (machinesInfo.Symbols.Count - 1) ? _icon - (int)(reelsConfig.ReelCount * reelsConfig.LineCount) : _icon);
                    var iconDectector = _icon;

                    // Same row-by-row fill as the first build, starting at _icon instead of 0.
                    for (int li = 0; li < reelsConfig.LineCount; ++li)
                    {
                        for (int re = 0; re < reelsConfig.ReelCount; ++re)
                        {
                            Node icon = null;
                            CheatCompositeNode cheatNode = null;
                            if (iconDectector < machinesInfo.Symbols.Count && GetIconSceneByIcon(machinesInfo.Symbols[iconDectector]) != null)
                            {
                                var offset = GetOffestToFeelTheCheatPanel(re, li);
                                icon = GetIconSceneByIcon(machinesInfo.Symbols[iconDectector]);
                                cheatNode = new CheatCompositeNode(_container, _game, reelsConfig, re,
                                    li, GetIconId(machinesInfo.Symbols[iconDectector]), _contentManager, offset);
                                cheatNode.Initialize();
                            }

                            // New areas stay visible and touchable, since paging only happens
                            // while the table is the active grid.
                            if (cheatNode != null && icon != null)
                            {
                                var symbolSize = reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > re ? reelsConfig.SymbolSizeByReel[re] : reelsConfig.SymbolSize;

                                var position = new Vector2D(symbolSize.X * re, symbolSize.Y * li);

                                if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > re)
                                {
                                    float widthOffset = 0;
                                    for (int i = 0; i < re; i++)
                                    {
                                        widthOffset += reelsConfig.SymbolSizeByReel[i].X;
                                    }

                                    var test = GetOffestToFeelTheCheatPanel(re, li);

                                    position = new Vector2D(widthOffset + test.X, symbolSize.Y * li);
                                }

                                icon.Initialize();

                                var iconInfo = new IconsInfo()
                                {
                                    Icon = icon,
                                    Position = position
                                };

                                // Same handler as on the first build: the picked symbol replaces
                                // the last tapped current cell, and the view goes back to the
                                // current grid.
                                cheatNode.Reaction += () =>
                                {
                                    var localNode = cheatNode;
                                    var id = localNode.GetIconId();
                                    //set up image of icon
                                    var actualIcon = GetIconScene(id);
                                    actualIcon.Initialize();
                                    var newIconInfo = new IconsInfo()
                                    {
                                        Icon = actualIcon,
                                        Position = _currentCheatIconPosition
                                    };
                                    var oldIconInfo = new IconsInfo()
                                    {
                                        Icon = _currentCheatIcon,
                                        Position = _currentCheatIconPosition
                                    };

                                    // replace icon in the CurretntCheat IconsNode
                                    _iconsNodeCurrentCheat.Remove(oldIconInfo);
                                    _iconsNodeCurrentCheat.Add(newIconInfo);

                                    // replace icon in the related touchArea to be sure that the right id will be sended if we press the cheat button

                                    _currentTouchArea.ReplaceIconNode(localNode.GetIconId());

                                    _enableArrows = false;
                                    SetActiveHolder(Holders.CURRENT_CHEAT);
                                };

                                cheatNode.TransformModel.Scale = iconsScale;

                                _iconsNodeCheatTable.Add(iconInfo);
                                _allCheatIconsInfo.Add(iconInfo);
                                _holder.AddChild(cheatNode);
                                _tableCheatTouchAreas.Add(cheatNode);

                            }
                            ++iconDectector;
                        }
                    }
                }
            }
        }

        private IReelsConfig GetReelsConfig(){
            // A classic reel engine uses the provider's config, and for one game id that config is
            // wrapped with a reel count offset of -2.
            if (_reelEngine is ReelsEngine)
            {
                var slotSession = _container.GetService<SlotSession>();
                var orginalConfig = _container.GetService<IReelsConfigProvider>().ReelsConfig;
                if (slotSession.GameId == "184")
                { //Southern Fried Bonus
                    return new ReelsConfigWithReelCountOffset(orginalConfig, -2);
                }

                return orginalConfig;
            }

            // For the animation-based engine a config is built from node positions: the spacing is
            // the distance from the first reel start to the slot end divided by count minus one,
            // e.g. X 100 to 500 over 5 groups gives 100 per group and a slot 500 wide.
            if (_reelEngine is Solrivex.Machines.Slots.AnimationBasedGameEngine.AnimationBasedGameEngine)
            {
                var gameParams = Container.GetService<ISlotGame>().GameParams;
                var gameResourceProvider = Container.GetService<IGameResourcesProvider>();
                var firstReel = gameResourceProvider.FindStartReelNode(0).TransformModel;
                var lastReelEnd = gameResourceProvider.SlotEndNode.TransformModel;
                var deltaDistance = new Vector2D((lastReelEnd.Position.X - firstReel.Position.X) / (gameParams.GroupsCount - 1),
                                    (lastReelEnd.Position.Y - firstReel.Position.Y) / (gameParams.MaxIconsPerGroup - 1));
                Vector2D[] ReelsOffset = new Vector2D[gameParams.GroupsCount];
                // Each group's offset carries only the Y of its own start node.
                for (int i = 0; i < gameParams.GroupsCount; ++i)
                {
                    ReelsOffset[i] = new Vector2D(0, gameResourceProvider.FindStartReelNode(i).TransformModel.Position.Y);
                }

                return new ReelEngine.DefaultGame.GameComponents.ReelsConfig(
                    new Vector2D(deltaDistance.X * gameParams.GroupsCount, deltaDistance.Y * gameParams.MaxIconsPerGroup),
                    deltaDistance,
                    gameParams.GroupsCount,
                    gameParams.MaxIconsPerGroup)
                {
                    Fps = 60,
                    ReelsOffset = ReelsOffset,
                    Offset = new Vector2D(0, deltaDistance.Y * -1),
                };
            }

            // Null for any other engine, including before ShowCheatPanel resolves it.
            return null;
        }

        /// <summary>
        /// Needs a non-null config and a resolved engine, which ShowCheatPanel provides.
        /// </summary>
        private void CreateCurrentCheat()
        {
            //Create The thing that shows the user what is in the panel
            var reelsConfig = GetReelsConfig();
            // Same scaling as the table; in the per-reel case the config's SlotSize is used as the
            // grid size.
            Vector2D scale = new Vector2D(_holder.BoundingRect.Width / (reelsConfig.SymbolSize.X * reelsConfig.ReelCount),
                                            _holder.BoundingRect.Height / (reelsConfig.SymbolSize.Y * reelsConfig.LineCount));
            if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Any())
            {
                float sumWidth = reelsConfig.SlotSize.X;
                float sumHeight = reelsConfig.SlotSize.Y;
                scale = new Vector2D(_holder.BoundingRect.Width / sumWidth, _holder.BoundingRect.Height / sumHeight);
            }
            for (int li = 0; li < reelsConfig.LineCount; ++li)
            {
                for (int re = 0; re < reelsConfig.ReelCount; ++re)
                {
                    //get the id
                    var position = (_reelEngine is ReelsEngine) ? ((ReelsEngine)_reelEngine).GetPosition(re, li) : (int)(li * reelsConfig.ReelCount + re);

                    //Get the icon by id
                    var icons = _reelEngine.GetAnimationIconIds(position);
                    // A cell with no animation icon gets no icon and no touch area, so it cannot
                    // be edited, applied or saved.
                    if (icons.Count == 0)
                    {
                        continue;
                    }
                    // Only the first icon id of the cell is shown and put in the touch area.
                    var imageId = icons[0];
                    var icon = GetIconScene(imageId);

                    Vector2D symbolSize = reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > re ? reelsConfig.SymbolSizeByReel[re] : reelsConfig.SymbolSize;


                    var currentIconPosition = new Vector2D(symbolSize.X * re, symbolSize.Y * li);
                    var test = Vector2D.Zero;
                    if (reelsConfig.SymbolSizeByReel != null && reelsConfig.SymbolSizeByReel.Count > re)
                    {
                        float widthOffset = 0;
                        for (int i = 0; i < re; i++)
                        {
                            widthOffset += reelsConfig.SymbolSizeByReel[i].X;
                        }

                        // The same panel offset is kept in test and also passed to the touch area.
                        test = GetOffestToFeelTheCheatPanel(re, li);
                        currentIconPosition = new Vector2D(widthOffset + test.X, symbolSize.Y * li);
                    }
                    //Creates the cheatNode to detect the touch of the user and also set up the cheatIcons
                    var cheatNode = new CheatCompositeNode(_container, _game, reelsConfig, re,
                                li, imageId, _contentManager, test);
                    cheatNode.Initialize();

                    if (icon != null)
                    {
                        icon.Initialize();
                    }

                    //Do this every time user touches the icon:
                    cheatNode.Reaction += () =>
                    {
                        _currentTouchArea = cheatNode;
                        _currentCheatIcon = icon;
                        _currentCheatIconPosition = currentIconPosition;
                        _enableArrows = true;
                        SetActiveHolder(Holders.CHEAT_TABLE);
                    };

                    var iconInfo = new IconsInfo()
                    {
                        Icon = icon,
                        Position = currentIconPosition
                    };
                    cheatNode.TransformModel.Scale = scale;
                    _holder.AddChild(cheatNode);
                    _iconsNodeCurrentCheat.Add(iconInfo);
                    _currentCheatTouchAreas.Add(cheatNode);

                }
            }
        }

        private void SetActiveHolder(Holders holder)
        {
            // NONE hides both grids; each other value shows one grid and hides the other.
            switch (holder)
            {
                case Holders.NONE:
                    ChangeHolderState(_currentCheatTouchAreas, _iconsNodeCurrentCheat, false);
                    ChangeHolderState(_tableCheatTouchAreas, _iconsNodeCheatTable, false);
                    break;
                case Holders.CURRENT_CHEAT:
                    ChangeHolderState(_currentCheatTouchAreas, _iconsNodeCurrentCheat, true);
                    ChangeHolderState(_tableCheatTouchAreas, _iconsNodeCheatTable, false);
                    break;
                case Holders.CHEAT_TABLE:
                    ChangeHolderState(_currentCheatTouchAreas, _iconsNodeCurrentCheat, false);
                    ChangeHolderState(_tableCheatTouchAreas, _iconsNodeCheatTable, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stacked symbols get their id times 100, e.g. Id 7 with Stacked 3 gives 700; touch areas
        /// and scene lookups both use this form.
        /// </summary>
        private int GetIconId(Symbol icon){

            return icon.Stacked > 1
                ? icon.Id * 100
                : icon.Id;

        }

        private Node GetIconSceneByIcon(Symbol icon){

            return GetIconScene(GetIconId(icon));

        }

        private Node GetIconScene(int id)
        {
            // A multi-scene provider is asked for "icon_" plus the id, e.g. icon_700; otherwise
            // the icon model's first static icon is used, or null when it has none.
            if (_iconResourceProvider is IMultiSceneIconResourceProvider)
            {
                string iconId = string.Format("icon_{0}", id);
                var resNode = (_iconResourceProvider as IMultiSceneIconResourceProvider).GetStaticIconNodes(iconId);
                return resNode;
            }
            else
            {
                // Uses _iconModel, which is set in CreateCheatTableIcons and changePage.
                return _iconModel.GetStaticIcon(id) != null ? _iconModel.GetStaticIcon(id)[0] : null;
            }
        }

        private void ChangeHolderState(List<CheatCompositeNode> nodes, IconsNode iconsNode, bool active)
        {
            // The background gets "show" on every switch, whichever grid becomes active.
            var background = PopupScene.FindById("icons_holder_states_0");
            background.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            iconsNode.Visible = active;
            foreach (var node in nodes)
            {
                // A draw order of 100 keeps the touch areas below the popup scene's 200.
                node.DrawOrder = 100;
                node.SetTouchable(active);
                node.SetVisible(active);
            }

        }

      

        /// <summary>
        /// Closes and disposes the custom popup, restores the clock only if the panel is still
        /// open, removes every button handler and detaches and disposes both grids and all touch
        /// areas before the base cleanup.
        /// </summary>
        protected override void Deinitialize()
        {
            
            _customCheatPopup?.HideCustomCheatPanel();
            _customCheatPopup?.Dispose();
            if (_game != null && _isTimePaused)
            {
                _game.TimeScale = _timeScaleBeforePause;
            }

            if (_cheatPopupView != null)
            {
                _cheatPopupView.Close();

                _cheatPopupView._closeButton.Clicked -= HideCheatPanel;
                _cheatPopupView._rightButton.Clicked -= ToRightClicked;
                _cheatPopupView._leftButton.Clicked -= ToLeftClicked;
                _cheatPopupView._applyButton.Clicked -= ApplyClicked;
                _cheatPopupView._saveButton.Clicked -= SaveClicked;
                _cheatPopupView._loadButton.Clicked -= LoadClicked;
                _cheatPopupView._customCheatButton.Clicked -= ShowCustomCheatsClicked;

                _cheatPopupView?.Dispose();
            }

            if (_iconsNodeCheatTable != null)
            {
                _iconsNodeCheatTable.Parent.RemoveChild(_iconsNodeCheatTable);
                _iconsNodeCheatTable.Dispose();
            }
            if (_iconsNodeCurrentCheat != null)
            {
                _iconsNodeCurrentCheat.Parent.RemoveChild(_iconsNodeCurrentCheat);
                _iconsNodeCurrentCheat.Dispose();
            }
            foreach (var node in _tableCheatTouchAreas)
            {
                node.Parent.RemoveChild(node);
                node.Deinitialize();
                node.Dispose();
            }

            foreach (var node in _currentCheatTouchAreas)
            {
                node.Parent.RemoveChild(node);
                node.Deinitialize();
                node.Dispose();
            }

            base.Deinitialize();
        }
    }
}
