using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Features.Common.UI;
using Solrivex.Features.Shop;
using Solrivex.Features.Shop.UI;
using Pulse.Scene;

namespace SlotTestEngine
{
	/// <summary>
	/// Stub top panel for UI tests, hosting a view node inside a top panel container operation so
	/// the game under test can open the shop from it. It is the simulator's landscape top panel: its
	/// view is an empty node, with no buttons, XP bar, piggy bank or boosters to show or animate.
	/// </summary>
	class TestTopPanelController : OperationControllerBase<ITopPanelContainerOperation, TestTopPanelNode>,
		ITopPanelHorizontalController
	{
		public TestTopPanelController(TestTopPanelNode view, ITopPanelContainerOperation operation)
			: base(view, operation)
		{
		}

		/// <summary>
		/// Returns the node passed to the constructor, so the panel can be attached to the scene
		/// like a normal top panel.
		/// </summary>
		public Pulse.Scene.Node GetView()
		{
			return View;
		}

		/// <summary>
		/// Never set in this class, so it stays at its default of zero.
		/// </summary>
		public int PanelHeight { get; private set; }

		public ButtonNode BuyBtn => null;

		public ButtonNode PaytableBtn => null;

		/// <summary>
		/// A disabled panel makes the game swallow the back key, as the lobby's panel does.
		/// </summary>
		public void DisableTopPanel(bool disable)
		{
			IsDisabled = disable;
		}

		public bool IsDisabled { get; private set; }

		public bool IsHighRollerRoom => false;

		public void DisablePiggyTooltips(bool disable)
		{
		}

		public void RollXpPercentage()
		{
		}

		public void StopRollingXpPercentage()
		{
		}

		public void StartAnim()
		{
		}

		public void PiggyAnim()
		{
		}

		public void SetExperienceBoosterPromotion(bool active)
		{
		}

		public void DisplayXpBoosterTooltip()
		{
		}

		/// <summary>
		/// Opens the shop as a child operation of the panel's operation and waits until it
		/// finishes.
		/// </summary>
		public async Task BuyBtn_Clicked()
		{
			// The spinning section lasts for the whole using block, so it covers both starting the
			// shop operation and waiting for it to complete.
			using (Operation.Context.ViewContext.SpinningSection())
			{
				// The first await only waits for the child operation to start; the second await
				// below waits for the operation itself to end.
				var operation = await Operation.Context.StartChildOperation<TryShowShopOperation>(ShopPage.Coins).ConfigureAwait(false);
				await operation.ResultTask;
			}
		}
	}
}
