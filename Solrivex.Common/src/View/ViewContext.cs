/*
 * Manages one layer of the view hierarchy: a root node that swallows touches, a loading spinner, a
 * fogging overlay, and the views shown and hidden on it through animations from an animation
 * factory. Show and Hide cooperate through _lazyHidden: a lazy hide parks a view in an untouchable
 * state until the next Show replaces it in one animation, or until HideLazy animates it out. Show,
 * Hide and SpinningSection all change the spinner's visibility, and a counter makes nested
 * sections hide it only when the last one ends. Dispose detaches the touch handler and removes
 * every child of Root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View.Animations;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.Common.View
{
	public class ViewContext : IViewContext
	{
		/// <summary>
		/// The darkness passed to the fogging overlay created in the constructor.
		/// </summary>
		private const float DarknessFactor = 0.8f;
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ViewContext>();

		private readonly int SpinnerDrawOrder;
		private readonly Game _game;
		private readonly IResourceManager _resourceManager;
		private readonly INavigationStack _navigationStack;

		/// <summary>
		/// Kept in a field so the handler attached to Root can be detached later, even after
		/// ReplaceBlockingTouchHandler has swapped it.
		/// </summary>
		private Action<Node, AbstractTouchEvent> _blockingTouchHandler;

	    private Node _lazyHidden;
		private Node _spinnerNode;
		private readonly Node _foggingNode;
		/// <summary>
		/// The number of open spinning sections, changed only through Interlocked; the spinner is
		/// hidden when this drops back to zero.
		/// </summary>
		private int _spinSections = 0;

		/// <summary>
		/// Holds each animation only while StartAnimation is playing it.
		/// </summary>
		private readonly List<IAnimation> _animations = new List<IAnimation>();

		public Node Root { get; private set; }
		public IAnimationFactory AnimationFactory { get; set; }

		public ViewContext(Node root, IAnimationFactory animationFactory, bool showSpinner, Game game, IResourceManager resourceManager, INavigationStack navigationStack)
		{
			_game = game; 
			_resourceManager = resourceManager;
			_navigationStack = navigationStack;
			AnimationFactory = animationFactory;

		    // Roots created by ViewContextManager are spaced 1000 apart, so this keeps the spinner
		    // above this context's content and below the next context: a root at 2000 gives 2999.
		    SpinnerDrawOrder = root.DrawOrder + 1000 - 1;

			// Register a touch handler that will eat the events in our Root node,
			// after our own visuals have had their turn to register.
			// We don't want our root node to stop the user's interactions with the scene.

			_blockingTouchHandler = BlockingTouchHandler;

			Root = root;
			Root.IsTouchable = true;
			Root.TouchEvent += _blockingTouchHandler;

			InitSpinner(showSpinner);

			// The overlay stays hidden until Show calls ShowFogging, and it is added after the
			// spinner, so GetMaxDrawOrder counts it.
			_foggingNode = new FoggingNode(game, null, DarknessFactor);
			_foggingNode.Hidden = true;
			root.AddChild(_foggingNode);
		}

	    public void HideSpinner()
	    {
	        _spinnerNode.Hidden = true;
	        _spinnerNode.IsTouchable = false;
	    }

	    public void ShowFogging()
		{
			_foggingNode.Hidden = false;
		}

		public void HideFogging()
		{
			_foggingNode.Hidden = true;
		}

    
        public IDisposable SpinningSection(int delay = 0)
        {
            // Overlapping sections share one spinner: two open sections give a count of 2, and
            // only the second dispose, which brings the count to 0, hides it.
            Interlocked.Increment(ref _spinSections);

            var handler = new IgnoreBackKeyHandler();
            // As the newest entry, this handler receives back-key presses from NavigationStack
            // until something registers after it or the section is disposed.
            _navigationStack.Register(handler);
            
            bool disposed = false;
            if (delay == 0)
            {
                ShowSpinner();
            }
            else
            {
                // With a delay, the spinner appears only if the section is still open when the
                // timer completes; a section disposed before then never shows it.
                GameTimer.Wait(delay).ContinueWith(_ =>
                {
                    if (!disposed && _spinnerNode != null)
                    {
                        ShowSpinner();
                    }

                });
            }
            // Disposing decrements the count, unregisters the handler and marks the section
            // closed, so a pending delayed show is skipped.
            return new DisposeAction(() =>
            {
                int spinCount = Interlocked.Decrement(ref _spinSections);
                if (spinCount == 0)
                {
                    HideSpinner();
                }

                _navigationStack.Unregister(handler);
                disposed = true;
            });
        }

	    public void ShowSpinner()
	    {
	        _spinnerNode.Hidden = false;
	        _spinnerNode.IsTouchable = true;
	    }

	    private void InitSpinner(bool showSpinner)
	    {
	        // Loads the shared loader scene. Its visibility and its touchability both follow
	        // showSpinner, so a visible spinner also takes touches.
	        _spinnerNode = _resourceManager.GetContentManager("Common.zip").Load<Node>("sceneGenericLoader.scene");
		    _spinnerNode.Hidden = !showSpinner;
		    _spinnerNode.IsTouchable = showSpinner;
		    _spinnerNode.Initialize();
	        ((Node)_spinnerNode.Children[0]).StateMachine.SendEvent(new ParamEvent<string>("show"));
            // Spinner should be over everything.
            _spinnerNode.DrawOrder = SpinnerDrawOrder;
	        _spinnerNode.TouchEvent += BlockingTouchHandler;
	        _spinnerNode.TouchableArea = Root.TouchableArea;
	        // Centres the spinner in Root's touchable area: for X = -800 and Width = 2400, the
	        // horizontal position is -800 + 1200 = 400.
	        _spinnerNode.TransformModel.Position = new Vector2D(_spinnerNode.TouchableArea.X + _spinnerNode.TouchableArea.Width / 2, _spinnerNode.TouchableArea.Y + _spinnerNode.TouchableArea.Height / 2);
	        // Hands the node a DisposeAction that detaches the blocking handler from the spinner.
	        _spinnerNode.AddOwnerhip(new DisposeAction(() => _spinnerNode.TouchEvent -= BlockingTouchHandler));
	        Root.AddChild(_spinnerNode);
	    }

	    public void ReplaceBlockingTouchHandler(Action<Node, AbstractTouchEvent> handler)
	    {
	        // The current handler is detached before the swap so that only one blocking handler is
	        // attached and Dispose removes the right one.
	        Root.TouchEvent -= _blockingTouchHandler;
	        _blockingTouchHandler = handler;
	        Root.TouchEvent += _blockingTouchHandler;
	    }

	    private void BlockingTouchHandler(Node node, AbstractTouchEvent abstractTouchEvent)
	    {
	        abstractTouchEvent.Accept();
	    }

	    public async Task HideLazy()
	    {
	        // Does nothing unless a lazy hide has parked a view; after animating it out, the field
	        // is cleared so the next Show uses a plain show animation.
	        if (_lazyHidden != null)
	        {
	            var hideAnimation = AnimationFactory.CreateHideAnimation(Root, _lazyHidden);
	            await StartAnimation(hideAnimation).ConfigureAwait(false);
	            _lazyHidden = null;
	        }
	    }

	    public void ResetLazyHidden()
	    {
	        // Forgets the parked view without animating it, so the next Show will not replace it.
	        _lazyHidden = null;
	    }

	    public async Task<Services.IAsyncDisposable> TemporaryHide(Node view)
	    {
	        var defaultAnimationFactory = AnimationFactory;
	        // The previous factory is restored when the returned object is disposed.
	        AnimationFactory = new NonDisposableAnimationFactory();
	        // Touchable nodes are recorded before the lazy hide turns touch off everywhere, so the
	        // restore step re-enables only the nodes that were touchable before.
	        var touchableNodes = new List<Node>();
	        view.Game.Marshal(
	            () => view.Traverse(
	                node =>
	                {
	                    if (node.IsTouchable)
	                    {
	                        touchableNodes.Add(node);
	                    }
	                }));

	        await Hide(view, lazyHide: true).ConfigureAwait(false);
	        return new AsyncDisposable(async () =>
	        {
	            view.TransformModel.Position = Vector2D.Zero;
	            AnimationFactory = defaultAnimationFactory;
	            view.Game.Marshal(
	             () => view.Traverse(
	                 node =>
	                 {
	                     if (touchableNodes.Contains(node))
	                     {
	                         node.IsTouchable = true;
	                     }
	                 }));
	            await Show(view).ConfigureAwait(false);
	        });
	    }

	    public async Task Show(Node view, bool manualSpinner = false, bool manualFogging = false) //if you want show spinner and fogging should set this to ture
		{
			await Show(view, AnimationFactory, manualSpinner, manualFogging).ConfigureAwait(false);
		}

		public async Task Show(Node view, IAnimationFactory animationFactory, bool manualSpinner = false, bool manualFogging = false) //if you want show spinner and fogging should set this to ture
		{
		    // Unless the caller manages them, showing a view turns the fog on and the spinner off.
		    if (!manualFogging)
		    {
                ShowFogging();
            }

		    if (!manualSpinner)
		    {
		        HideSpinner();
		    }

		    // Places the view above every other child of Root except the spinner.
		    view.DrawOrder = GetMaxDrawOrder();
			if (_lazyHidden != null)
			{
				// A view parked by a lazy hide is swapped for the new view in a single replace
				// animation and then forgotten.
				var replaceAnimation = animationFactory.CreateReplaceAnimation(Root, _lazyHidden, view);
				await StartAnimation(replaceAnimation).ConfigureAwait(false);
				_lazyHidden = null;
			}
			else
			{
				var showAnimation = animationFactory.CreateShowAnimation(Root, view);
				await StartAnimation(showAnimation).ConfigureAwait(false);
			}
		}

	    public async Task StartAnimation(IAnimation animation)
	    {
	        _animations.Add(animation);
	        await animation.Play().ConfigureAwait(false);
	        _animations.Remove(animation);
	    }

	    private int GetMaxDrawOrder()
	    {
	        // The spinner is left out so its raised draw order does not push new views upward:
	        // children at 0 and 3 give 4, and with no other children the result is 0.
	        List<BaseNode> envSlotChildren = Root.Children.Where(child => !ReferenceEquals(child, _spinnerNode)).ToList();

	        return envSlotChildren.Count > 0
	            ? envSlotChildren.Max(child => child.DrawOrder) + 1
	            : 0;
        }

		public async Task Hide(Node view, bool lazyHide = false, bool manualSpinner = false)
		{
			await Hide(view, AnimationFactory, lazyHide, manualSpinner).ConfigureAwait(false);
		}

		public async Task Hide(Node view, IAnimationFactory animationFactory, bool lazyHide = false, bool manualSpinner = false)
		{
			if (lazyHide)
			{
			    // A lazy hide leaves the view on screen but untouchable, and shows the spinner
			    // until the next Show hides it.
			    if (!manualSpinner)
			    {
			        ShowSpinner();
			    }

				view.Traverse(node => node.IsTouchable = false);
				// Only one view can be parked at a time, so an earlier parked view is first hidden
				// with an animation.
				if (_lazyHidden != null)
				{
					await Hide(_lazyHidden).ConfigureAwait(false);
					_lazyHidden = null;
				}
				_lazyHidden = view;
			}
			else
			{
				var hideAnimation = animationFactory.CreateHideAnimation(Root, view);
				await StartAnimation(hideAnimation).ConfigureAwait(false);
			}
		}

		public void Dispose()
		{
			// Detaches whichever blocking handler is current, then removes all of Root's children,
			// the spinner and fog included.
			Root.TouchEvent -= _blockingTouchHandler;
			Root.RemoveAllChildren(ComponentRemoveMode.Remove);
		}
    }
}
