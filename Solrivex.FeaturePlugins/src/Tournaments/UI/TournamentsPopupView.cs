/*
 * Builds the tournaments popup screen: a scrolling list of item views with a custom touchable
 * scrollbar, a pinned copy of the player's row that follows the player's row in the list, and
 * tutorial copies of the player row and progress strip. Scene-graph changes go through
 * ContextMarshaller.Marshal onto the game context. Each Update repositions the pinned row first
 * and raises Updated last. The tutorial runs StartTutorial, then an external ProcessToTutorial2,
 * which chains into steps 3 and 4 with a TutorialStepDuration wait before each. The chain
 * continues only while the Tutorial state machine is in the expected state. The progress and gift
 * animations address nodes in ProgressView by index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Scroll;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.FeaturePlugins.Tournaments.Services;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Renderers;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Tournaments.UI
{
	public class TournamentsPopupView : TournamentsViewBase
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsPopupView>();
		private readonly IViewFactory _viewFactory;
		private readonly ITournamentsManager _featureManager;

		/// <summary>
		/// Raised at the end of every Update, after the pinned row is placed and the base update
		/// has run.
		/// </summary>
		public event Action Updated;

		public TournamentsPlayerItemView PlayerItemView { get; private set; }
		public TournamentsProgressView ProgressView { get; private set; }

		private ScrollNode _scrollTable;
		/// <summary>
		/// Stays null until SetupItemScroll runs; UpdatePlayerItemPosition does nothing while it is
		/// null.
		/// </summary>
		private List<ITournamentsItemView> _items;
		/// <summary>
		/// Captured only once from the slider container, so a repeated InitScrollbar grows the area
		/// from the original rectangle instead of from an already enlarged one.
		/// </summary>
		private Rectangle _sliderTouchArea = Rectangle.Empty;
		/// <summary>
		/// The player's own row inside the scroll list; its on-screen offset decides where the
		/// pinned PlayerItemView sits.
		/// </summary>
		private TournamentsPlayerItemView _playerItemViewFromScroll;
		private TouchableScrollBarNode _scrollBar;

		public bool TutorialStarted { get; private set; }
		private int _tutorialStep;
		private TournamentsPlayerItemView _playerItemForTutorial;
		public TournamentsProgressView _progressViewForTutorial;
		private ActionActivator _actionActivator;

		public TournamentsPopupView(Node root, IViewFactory viewFactory, ITournamentsManager featureManager) : base(root)
		{
			_viewFactory = viewFactory;
			_featureManager = featureManager;
		}

		/// <summary>
		/// Items are stacked top to bottom in list order. The scroll table must exist before
		/// InitScrollbar, which hands its tap and scroll behaviours to the new bar. An empty list
		/// throws in GetContentSize.
		/// </summary>
		public void SetupItemScroll(List<ITournamentsItemView> items)
		{
			_items = items;
			RegularItemArea.IsTouchable = true;
			RegularItemArea.TouchableArea = RegularItemArea.BoundingRect;
			
			_playerItemViewFromScroll = items.FirstOrDefault(p => p is TournamentsPlayerItemView) as TournamentsPlayerItemView;
			_scrollTable = new ScrollNode(Game, GetContentSize(items))
			{
				BoundingRect = RegularItemArea.BoundingRect
			};
			InitScrollbar(_slider, GetContentSize(items));

			_scrollTable.IsTouchable = true;
			_scrollTable.TouchableArea = RegularItemArea.BoundingRect;
			_scrollTable.VerticalBar = _scrollBar;

			ContextMarshaller.Marshal(Game, () =>
			{
				// The first child of the scroll node is treated as the container that scrolls.
				var container = _scrollTable.Children[0];

				// Example: item heights 80, 80 and 120 give positions 0, 80 and 160, matching a
				// content height of 280 from GetContentSize.
				int top = 0;
				foreach (var item in _items)
				{
					container.AddChild(item as Node);
					item.Transform.Position = new Vector2D(0, top);
					top += item.Bounds.Size.Height;
				}

				RegularItemArea.AddChild(_scrollTable);
			});

            sliderStates_slider_active();
		}

		/// <summary>
		/// The width comes from the first item alone; the height is the sum of all item heights.
		/// </summary>
		private static Size GetContentSize(List<ITournamentsItemView> items)
		{
			return new Size(items[0].Bounds.Size.Width, items.Sum(p => p.Bounds.Height));
		}

		public void SetupPlayerItem(TournamentsPlayerItemView playerItem)
		{
			PlayerItemView = playerItem;

			ContextMarshaller.Marshal(Game, () =>
			{
				UserItemArea.AddChild(PlayerItemView);
			});
		}

		public void SetupPlayerForTutorial(TournamentsPlayerItemView playerItemForTutorial)
		{
			Log.Info("SetupPlayerForTutorial");
			ContextMarshaller.Marshal(Game, () =>
			{
				_playerItemForTutorial = playerItemForTutorial;
				UserItemArea_tutorial.AddChild(_playerItemForTutorial);
				Log.Info($"_playerItemForTutorial = {_playerItemForTutorial.TransformModel.Position} before");
				// Copies the pinned row's position when the marshalled action runs, so
				// SetupPlayerItem must have run first.
				_playerItemForTutorial.TransformModel.Position = PlayerItemView.TransformModel.Position;
				Log.Info($"_playerItemForTutorial = {_playerItemForTutorial.TransformModel.Position} after");
			});
		}
		
		public void SetupProgressViewForTutorial(TournamentsProgressView progressViewForTutorial)
		{
			_progressViewForTutorial = progressViewForTutorial;
			ContextMarshaller.Marshal(Game, () =>
			{
				ProgressHolder_tutorial.AddChild(_progressViewForTutorial);
			});
		}

		/// <summary>
		/// Loads the slider template scene only for its first child's sprite name and its bounds,
		/// builds a vertical scrollbar tied to the scroll table, enlarges the touch area and
		/// replaces whatever the container held.
		/// </summary>
		private void InitScrollbar(Node sliderContainer, Size contentSize)
		{
			if (_sliderTouchArea.IsEmpty)
			{
				_sliderTouchArea = sliderContainer.TouchableArea;
			}
			
			// The template is disposed when the block ends; only the copied sprite name and
			// rectangle outlive it.
			using (var sceneSlider = ContentManager.Load<Node>("sceneSlider.scene"))
			{
				var spriteRenderer = new SpriteRenderer();
				var spriteName = ((SpriteNode)sceneSlider.Children[0]).SpriteName;

				_scrollBar = new TouchableScrollBarNode(Game, ContentManager, spriteRenderer, Pulse.Direction.Vertical, _scrollTable.TapBehaviour, _scrollTable.ScrollBehaviour, contentSize)
				{
					Id = "scrollBar",
					BoundingRect = sceneSlider.BoundingRect
				};

				// Example: an original area at (100, 50) sized 20×40 becomes (80, 10) sized
				// 40×160. It shifts left by one width and up by one height, with twice the width
				// and four times the height.
				sliderContainer.TouchableArea = new Rectangle(
					(int)_sliderTouchArea.Position.X - _sliderTouchArea.Width,
					(int)_sliderTouchArea.Position.Y - _sliderTouchArea.Height,
					_sliderTouchArea.Width * 2,
					_sliderTouchArea.Height * 4);

				_scrollBar.TouchableArea = sliderContainer.TouchableArea;

				_scrollBar.SpriteName = spriteName;
				_scrollBar.Style = ScrollBarStyle.DependsContent;
				_scrollBar.IsTouchable = true;

				ContextMarshaller.Marshal(Game, () =>
				{
					// Earlier children, such as a previous scrollbar, are disposed rather than
					// just detached.
					sliderContainer.RemoveAllChildren(ComponentRemoveMode.Dispose);
					sliderContainer.AddChild(_scrollBar);
				});

				_scrollBar.ScrollSize = sliderContainer.BoundingRect.Size.Height;
			}
		}
		
		protected override void OnInitialize()
		{
			base.OnInitialize();
			ProgressView = _viewFactory.CreateView<TournamentsProgressView>();
			
			ContextMarshaller.Marshal(Game, () =>
			{
				ProgressHolder.AddChild(ProgressView);
			});
		}

		public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
		{
			// The pinned row is placed before the base update, so the same frame draws it at the
			// new position.
			UpdatePlayerItemPosition();
			base.Update(time, transformModel, customModels);
			Updated?.Invoke();
		}
		/// <summary>
		/// Clamps the pinned row inside the user area and switches the mask state by where the row
		/// lands. Example: an area height of 500 with a row height of 80 gives maxScrollY 420. A
		/// list offset of -30 gives 0 and user_top, 450 gives 420 and user_bottom, and 200 stays at
		/// 200 with user_move.
		/// </summary>
		private void UpdatePlayerItemPosition()
		{
			if (PlayerItemView == null || _playerItemViewFromScroll == null || _items == null)
				return;

			// The row's offset relative to the scroll table, which is its visible position after
			// scrolling.
			var playerItemPosition = _playerItemViewFromScroll.PositionToParent(_scrollTable);

			int maxScrollY = _userItemArea.BoundingRect.Height - PlayerItemView.Bounds.Height;
			float y = 0;
			if (playerItemPosition.Y >= 0 && playerItemPosition.Y <= maxScrollY)
			{
				y = playerItemPosition.Y;
				ItemAreaMaskStates.SendEventIfNeeded("user_move");
			}
			else if (playerItemPosition.Y < 0)
			{
				y = 0;
				ItemAreaMaskStates.SendEventIfNeeded("user_top");
			}
			else if (playerItemPosition.Y > maxScrollY)
			{
				y = maxScrollY;
				ItemAreaMaskStates.SendEventIfNeeded("user_bottom");
			}

			PlayerItemView.Transform.Position = new Vector2D(0, y);
		}

		/// <summary>
		/// Contains no await, so it finishes synchronously. It disables input and shows the first
		/// tutorial state; advancing needs an external ProcessToTutorial2 call.
		/// </summary>
		public async Task StartTutorial()
		{
			ChangeButtonsStates(false);
			TutorialStarted = true;
			SetTutorialStep(1);
			
			tutorial_tutorial_0();
		}

		public async Task ProcessToTutorial2()
		{
			// If the state machine has moved elsewhere, the whole chain stops silently and later
			// steps never run.
			if (!IsTutorialState("tutorial_0")) return;
			SetTutorialStep(2);
			
			tutorial_tutorial_0_1();
			await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
			await ProcessToTutorial3().ConfigureAwait(false);
		}
		
		private async Task ProcessToTutorial3()
		{
			if (!IsTutorialState("tutorial_0_1")) return;
			SetTutorialStep(3);
			
			tutorial_tutorial_1_2();
			_playerItemForTutorial.tooltipStates_tooltip_tutorialShow();
			await GameTimer.Wait(_featureManager.TutorialStepDuration).ConfigureAwait(false);
			await ProcessToTutorial4().ConfigureAwait(false);
		}
		
		private async Task ProcessToTutorial4()
		{
			if (!IsTutorialState("tutorial_1_2")) return;
			SetTutorialStep(4);
			
			tutorial_tutorial_2_end();
			_playerItemForTutorial.tooltipStates_tooltip_tutorialHide();
			TutorialStarted = false;
			ChangeButtonsStates(true);
			// Input is re-enabled before this wait; the empty tutorial state follows 1000 time
			// units later.
			await GameTimer.Wait(1000).ConfigureAwait(false);
			tutorial_tutorial_empty();
		}

		/// <summary>
		/// Matches by prefix, so checking "tutorial_0" is also true while a state named
		/// "tutorial_0_1" is active.
		/// </summary>
		private bool IsTutorialState(string tutorialStep)
		{
			return Tutorial.AnyActiveStateMarshal(st => st.Id != null && st.Id.StartsWith(tutorialStep));
		}
		
		private void SetTutorialStep(int tutorialStep)
		{
			// Logs the previous step, before it is overwritten.
			Log.Info($"SetTutorialStep _tutorialStep = {_tutorialStep}");
			_tutorialStep = tutorialStep;
		}

		/// <summary>
		/// Expects SetupItemScroll, SetupPlayerItem and OnInitialize to have run, since it touches
		/// the scroll table, scrollbar, pinned row and progress view.
		/// </summary>
		public void ChangeButtonsStates(bool isEnabled)
		{
			CloseBtn.IsTouchable = isEnabled;
			InfoBtn.IsTouchable = isEnabled;
			_scrollTable.IsTouchable = isEnabled;
			_scrollBar.IsTouchable = isEnabled;
			PlayerItemView.PlayerBtn.IsTouchable = isEnabled;
			ProgressView.GiftBox_0giftBoxBtn.IsTouchable = isEnabled;
			ProgressView.GiftBox_1giftBoxBtn.IsTouchable = isEnabled;
			ProgressView.GiftBox_2giftBoxBtn.IsTouchable = isEnabled;
			ProgressView.GiftBox_3giftBoxBtn.IsTouchable = isEnabled;
			ProgressView.GiftBox_4giftBoxBtn.IsTouchable = isEnabled;
			ProgressView.ProgressBtn.IsTouchable = isEnabled;
		}

		/// <summary>
		/// Linearly moves progressBar_{progressIndex} from startValue to endValue over duration. It
		/// completes when the action raises Done.
		/// </summary>
		public async Task AnimateProgressBar(int progressIndex, float startValue, float endValue, int duration)
		{
			var progressAnimateAction = new InterpolateIntervalAction<float>()
			{
				StartValue = startValue,
				EndValue = endValue,
				Duration = duration,
				InterpolateFunction = MathHelper.LinearInterpolation
			};

			var progressNode = ProgressView.FindById<ProgressBarNode>($"progressBar_{progressIndex}");
			progressAnimateAction.ValueChange += val => progressNode.Numeric.Value = val;
			
			// Stops any animation started by an earlier call, so only the newest one keeps driving
			// a bar.
			_actionActivator?.Stop();
			var actionActivator = new ActionActivator(Game);
			_actionActivator = actionActivator;
			// Subscribes to Done before the start is marshalled, so a very short animation cannot
			// finish unobserved.
			var task = EventHelper.TaskFromEvent(act => progressAnimateAction.Done += act, act => progressAnimateAction.Done -= act);
			actionActivator.Action = progressAnimateAction;
			
			ContextMarshaller.MarshalAsync(Game, () => actionActivator.Start());
			await task.ConfigureAwait(false);
			// Stops the local activator, not the field, which a newer call may already have
			// replaced.
			actionActivator.Stop();
		}
		
		/// <summary>
		/// Sends the gift box its animation event, then just waits duration; completion is timed,
		/// not tied to the animation itself.
		/// </summary>
		public async Task AnimateGift(int giftIndex, int duration)
		{
			var progressNode = ProgressView.FindById($"giftBox_{giftIndex}");
			progressNode.SendEventIfNeeded("giftBox_anim");
			await GameTimer.Wait(duration);
		}
	}
}
