using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.MVC;
using Pulse.Renderers;
using Pulse.Scene;
using System;
using Direction = Pulse.Direction;

namespace Solrivex.Features.InvitePopup.UI
{
    public class InvitePopup : InviteFriendsViewBase, IInviteView, ISelectableScrollView
    {
        private readonly TableViewNode _table;
        private AbstractTableModel _scrollModel;
        //Готовый sider для таблички, которую был составлен дизайнером. 
        private FixedScrollBarNode _scrollBar;

        //Размер "фотографии"/аватарки друга
        private readonly Size _listItemAvatarSize;

        /// <summary>
        /// Конструктор поп-апа с приглашением друзей
        /// </summary>
        /// <param name="root">Вершина дерева нод</param>
        /// <param name="viewFactory">Фабрика для создания виджетов</param>
        public InvitePopup(Node root, IViewFactory viewFactory)
            : base(root)
        {
            // The scroll bar must exist before the table is built, because SetupInviteScroll later
            // attaches it as the table's vertical bar.
            InitScrollbar(_slider);
            // The list item view is created only to read its avatar and item sizes and is disposed
            // right after; rows are built by the item factory elsewhere.
            using (var item = viewFactory.CreateView<ListItemView>())
            {
                _listItemAvatarSize = item.AvatarSize;
                _table = InitScrollTable(_inviteScrollingArea, item.ItemSize);
            }

            // These areas accept touches so taps on them are not passed through to nodes
            // underneath the popup; Dispose removes the same handlers.
            _touchIgnorArea0.TouchEvent += NodeExtensions.AcceptTouch;
            _touchIgnorArea1.TouchEvent += NodeExtensions.AcceptTouch;
        }

        /// <summary>
        /// Accepts a touch only when the sender is shown and the event is not a cancel, so hidden
        /// nodes never swallow input.
        /// </summary>
        public void AcceptTouch(Node sender, AbstractTouchEvent e)
        {
            if (!sender.Hidden && sender.Visible && !(e is CancelTouchEvent))
            {
                e.Accept();
            }
        }

        /// <summary>
        /// Инициализация готовой бегунки для таблички
        /// </summary>
        /// <param name="sliderContainer">Контейнер для бегунка</param>
        private void InitScrollbar(Node sliderContainer)
        {
            using (var sliderRoot = ContentManager.Load<Node>("sceneSliderComponent2.scene"))
            {
                var renderer = new SpriteRenderer();
                // Assumes the first child of the loaded slider scene is a SpriteNode; any other
                // node type throws an InvalidCastException here.
                var spriteName = ((SpriteNode)sliderRoot.Children[0]).SpriteName;
                _scrollBar = new FixedScrollBarNode(Game, ContentManager, renderer, Direction.Vertical)
                {
                    BoundingRect = sliderRoot.BoundingRect,
                    SpriteName = spriteName,
                    Style = ScrollBarStyle.Auto
                };

                // The loaded scene root is disposed when the using block ends; only its sprite
                // name and bounds are copied into the new scroll bar.
                sliderContainer.AddChild(_scrollBar);
            }
        }

        /// <summary>
        /// Инициализация таблички
        /// </summary>
        /// <param name="scrollingArea">Область, куда будет помещена табличка</param>
        /// <param name="listItemSize">Размер записи в табличке</param>
        private TableViewNode InitScrollTable(Node scrollingArea, Size listItemSize)
        {
            TableViewNode table = new TableViewNode(Game)
            {
                BoundingRect = scrollingArea.TouchableArea.IsEmpty ? scrollingArea.BoundingRect : scrollingArea.TouchableArea,
                DefaultColumnWidth = listItemSize.Width,
                DefaultRowHeight = listItemSize.Height,
            };
            scrollingArea.AddChild(table);
            return table;
        }

        /// <summary>
        /// Получить игру
        /// </summary>
        public Game GetGame()
        {
            return Game;
        }

        /// <summary>
        /// Получить модель табличка
        /// </summary>
        public ISelectableScrollModel SelectableScrollModel
        {
            // Null until SetupInviteScroll is called, or when the model does not implement
            // ISelectableScrollModel.
            get { return _scrollModel as ISelectableScrollModel; }
        }

        /// <summary>
        /// Скрыть кнопку "Выбрать все"
        /// </summary>
        public void HideSelectAll()
        {
            _selectAllBtn.Hidden = true;
        }

         /// <summary>
         /// Показать кнопку "Выбрать все" отмеченной
         /// </summary>
        public void CheckSelectAll() 
        {
            _selectAllBtn.Hidden = false;
            _selectAllBtn.Down = true;
        }

        /// <summary>
        /// Показать кнопку "Выбрать все" без "галочки"
        /// </summary>
        public void UncheckSelectAll() 
        {
	        _selectAllBtn.Hidden = false;
	        _selectAllBtn.Down = false;
        }

        /// <summary>
        /// Начальное состояние окна приглашения
        /// </summary>
        public void InitInviteView()
        {
            // View state changes are marshalled to the game's context because callers may run on a
            // background thread after an await.
            ContextMarshaller.Marshal(Game, () =>
            {
                _inviteScrollingArea.StateMachine.ActivateState("hide_msg");
                _inviteInstruction.StateMachine.ActivateState("hide");
            });
        }

        public void Lobby_invite()
        {
        }

        /// <summary>
        /// Размер аватарки
        /// </summary>
        public Size GetListItemAvatarSize()
        {
            return _listItemAvatarSize;
        }

       /// <summary>
       /// Получить позицию кнопки "Пригласить"
       /// </summary>
        public Vector2D InvitePosition
        {
            get { return _inviteBtn.GetNodeCenter(); }
        }

       /// <summary>
       /// Установить значение награмы за приглашения
       /// </summary>
       /// <param name="value"> Значение инвайта</param>
        public void SetInvitationRewardValue(double value)
        {
            // Shows the instruction block first so the reward text is visible once set.
            InviteInstruction_show();

            // This text is set through the game's context like the other state changes.
            ContextMarshaller.Marshal(Game, () =>
            {
                _invitetionReward.Text = NumberFormatter.Format(value);
            });
        }

        /// <summary>
        /// Скрыть значение награды за инвайт
        /// </summary>
        public void HideInvitationRewardValue()
        {
            ContextMarshaller.Marshal(Game,()=>
            {
                _inviteInstruction.StateMachine.ActivateState("hide");
            });
        }

        /// <summary>
        /// Если все друзья пользователя уже играют в игру
        /// </summary>
        public void AllInGame()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                _inviteScrollingArea.StateMachine.ActivateState("all_in_game");
                _inviteInstruction.StateMachine.ActivateState("hide");
            });
        }

        /// <summary>
        /// Если у пользователя нет друзей в фэйсбуке
        /// </summary>
        public void NoFriends()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                _inviteScrollingArea.StateMachine.ActivateState("no_friends");
                _inviteInstruction.StateMachine.ActivateState("hide");
            }); 
        }

        /// <summary>
        /// Установить источник данных для табильки.
        /// </summary>
        /// <param name="inviteScrollModel"> Модель таблички</param>
        /// <param name="inviteScrollBinding"> Привязка</param>
        public void SetupInviteScroll(InviteFriendsScrollModel inviteScrollModel, DataViewBinding inviteScrollBinding)
        {
            // The model is stored immediately so SelectableScrollModel returns it even before the
            // marshalled table setup has run.
            _scrollModel = inviteScrollModel;
            ContextMarshaller.Marshal(Game, () =>
            {
                _table.DataModel = inviteScrollModel;
                _table.Binding = inviteScrollBinding;

                // The table is initialized only once; later calls just swap the data model and
                // binding.
                if (!_table.IsInitialized)
                {
                    _table.Initialize();
                }

                _table.VerticalBar = _scrollBar;
                // The slider is hidden when all rows fit, for example content height 300 in a
                // table 400 high.
                _slider.Hidden = _table.ContentSize.Height <= _table.BoundingRect.Height;
            });
        }

        public void SetError(Exception exception)
        {
        }

        /// <summary>
        /// Очитка памяти
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _touchIgnorArea0.TouchEvent -= NodeExtensions.AcceptTouch;
            _touchIgnorArea1.TouchEvent -= NodeExtensions.AcceptTouch;

            base.Dispose(disposing);
        }


        /// <summary>
        /// Explicit interface members forward to the base view so the controller can drive these
        /// states through IInviteView.
        /// </summary>
        void IInviteView.InviteBtn_dis()
        {
            base.InviteBtn_dis();
        }

        void IInviteView.InviteBtn_up()
        {
            base.InviteBtn_up();
        }

        void IInviteView.InviteScrollingArea_hide_msg()
        {
            base.InviteScrollingArea_hide_msg();
        }

        event Action ISelectableScrollView.SelectAllBtnClicked
        {
            add { base.SelectAllBtnClicked += value; }
            remove { base.SelectAllBtnClicked -= value;}
        }
    }
}
