/*
 * Wraps the custom cheat panel, collecting up to a hundred checkbox/label pairs found under the
 * view node and showing the selected cheat names as a comma-terminated list. A repeat checkbox and
 * a close button are exposed as properties, and Dispose releases every collected pair before the
 * base view.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common.Popups.Controllers;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	internal class CustomCheatPopupView : BaseSlotPopupView<CustomCheatPopupController>
	{
		/// <summary>
		/// Upper bound of the id scan, so only Btn_0 through Btn_99 can ever be picked up.
		/// </summary>
		private const int BUTTONS_COUNT = 100;
		private List<KeyValuePair<CheckBoxNode, TtfTextNode>> _cheatButtons;
		private MultilineTtfTextNode _selectedCheatsTextNode;

		public override string PopupId => SlotPopups.CustomCheatPanel;

		public CheckBoxNode RepeatCheckBox { get; }

		public ButtonNode CloseButton { get; }

		public CustomCheatPopupView(Node parent, Node view) : base(parent, view)
		{
			_cheatButtons = new List<KeyValuePair<CheckBoxNode, TtfTextNode>>();
			CloseButton = view.FindById<ButtonNode>("CloseBtn");
			_selectedCheatsTextNode = view.FindById<MultilineTtfTextNode>("Text_0");
			RepeatCheckBox = view.FindById<CheckBoxNode>("Cbx_0");
			_selectedCheatsTextNode.Text = "";

			// A missing Btn_N, or one without a "Text" child, is skipped rather than stored, so
			// the list can be shorter than the count and list positions drift from N; for example,
			// with Btn_3 absent, Btn_4 ends up at index 3.
			for (var i = 0; i < BUTTONS_COUNT; i++)
			{
				var checkBoxNode = view.FindById<CheckBoxNode>("Btn_" + i);
				var ttfTextNode = checkBoxNode?.FindById<TtfTextNode>("Text");
				if (ttfTextNode == null)
				{
					continue;
				}

				_cheatButtons.Add(new KeyValuePair<CheckBoxNode, TtfTextNode>(checkBoxNode, ttfTextNode));
			}
		}

		/// <summary>
		/// Rebuilds the text from scratch each call, appending a comma after every name: {"a","b"}
		/// gives "a,b," and an empty sequence leaves "".
		/// </summary>
		public void SetSelectedCheatsText(IEnumerable<string> selectedCheats)
		{
			_selectedCheatsTextNode.Text = string.Empty;
			foreach (var selectedCheat in selectedCheats)
			{
				_selectedCheatsTextNode.Text += $"{selectedCheat},";
			}
		}

		public IList<KeyValuePair<CheckBoxNode, TtfTextNode>> CheatButtons => _cheatButtons;

		/// <summary>
		/// Each stored checkbox and its label node are disposed explicitly before the base view is
		/// disposed.
		/// </summary>
		public override void Dispose()
		{
			if (CheatButtons != null)
			{
				foreach (var node in CheatButtons)
				{
					node.Key.Dispose();
					node.Value.Dispose();
				}
			}

			base.Dispose();
		}
	}
}
