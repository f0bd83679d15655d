/*
 * Wraps a loaded scene root as the popup view and collects its CRM buttons in a fixed order.
 * Buttons whose Id starts with "btnCRM_" are sorted by ordinal Id, so "btnCRM_a" comes before
 * "btnCRM_b", and "btnCRM_10" before "btnCRM_2". The controller pairs buttons with choices by this
 * order.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Features.ChooseCrm.UI {
	public class ChooseCrmPopupView : Node {
		public List<ButtonNode> CrmButtons { get; } = new List<ButtonNode>();

		public ChooseCrmPopupView(Node root) : base(root.Game, root.ContentManager) {
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		private void InitializeComponent(Node root) {
			root.Traverse((ButtonNode node) => {
				if (node.Id != null && node.Id.StartsWith("btnCRM_")) {
					CrmButtons.Add(node);
				}
			});

			CrmButtons.Sort((btn1, btn2) => String.Compare(btn1.Id, btn2.Id, StringComparison.Ordinal));
		}
	}
}
