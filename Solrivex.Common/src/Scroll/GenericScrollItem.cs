/*
 * Wraps one TView as a scroll item that forwards model data to the view and reports the view's
 * default size.
 */
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;
using Pulse.Components;
using Pulse.MVC;

namespace Solrivex.Common.Scroll
{
    public class GenericScrollItem<TModel, TView> : IScrollItem<TModel> where TView : Node, IScrollView<TModel>
	{
		private TView _view;
		private Node[] _viewNodes;

		/// <summary>
		/// SetView must run before the other members, which all read the view or its one-element
		/// node array.
		/// </summary>
		public void SetView(TView view)
		{
			_view = view;
			_viewNodes = new Node[] { _view };

		}

		public void SetData(TModel model)
		{
			_view.SetModel(model);
		}

		public void Dispose()
		{
			_viewNodes[0].Dispose();
		}

        public IReadOnlyList<Node> Views
        {
            get
            {
                return _viewNodes;
            }
        }

        public Size ItemSize
        {
            get
            {
                return _view.DefaultSize;
            }
        }
    }
}
