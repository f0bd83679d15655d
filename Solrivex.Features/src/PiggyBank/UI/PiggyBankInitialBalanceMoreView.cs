/*
 * Fits the popup base for initial-balance-more onto IPiggyBankView. Each interface member is an
 * explicit implementation that forwards to the base member of the same name. Code written against
 * the interface can therefore drive this layout and PiggyBankView alike.
 */
namespace Solrivex.Features.PiggyBank.UI
{
	using System;
	
	using BitmapTextNode					= Pulse.Scene.BitmapTextNode;
	using Node							= Pulse.Scene.Node;
	
	/// <summary>
	/// Explicit implementation means these members can only be reached through an IPiggyBankView
	/// reference, not through the class type itself.
	/// </summary>
	public class PiggyBankInitialBalanceMoreView : Solrivex.BaseViews.Popups.PopupsPiggyBankPopupRocketPiggyViewBase, IPiggyBankView
{
	public PiggyBankInitialBalanceMoreView(Node root) : base(root)
	{
	}
	
	#region IPiggyBankView interface implementation

	/// <summary>
	/// The scene roots are read from the base on each access, so the interface always reflects the
	/// base's current nodes.
	/// </summary>
	Node IPiggyBankView.SceneRoot { get { return SceneRoot; } }
	Node IPiggyBankView.Scene { get { return Scene; } }
	
	void IPiggyBankView.scene_info()
	{
		scene_info();
	}
	
	void IPiggyBankView.scene_default()
	{
		scene_default();
	}
	
	void IPiggyBankView.page_page_0()
	{
		page_page_0();
	}
	
	BitmapTextNode IPiggyBankView.WinCounterText { get { return WinCounterText; } }
	
	BitmapTextNode IPiggyBankView.LoyaltyPoints { get { return LoyaltyPoints; } }
	
	BitmapTextNode IPiggyBankView.WinText { get { return WinText; } }
	
	Node IPiggyBankView.PiggyBankTouch { get { return PiggyBankTouch; } }
	
	Node IPiggyBankView.FullIndicator { get { return FullIndicator; } }
	
	Pulse.Scene.ButtonNode IPiggyBankView.BuyBtn { get { return BuyBtn; } }

	/// <summary>
	/// Add and remove pass the caller's delegate straight to the base event. Handlers therefore
	/// attach to the base's own event, and removal needs the same delegate instance that was added.
	/// </summary>
	event Action IPiggyBankView.CloseInfoBtnClicked
	{
		add 
		{
			CloseInfoBtnClicked += value;
		}
		remove 
		{
			CloseInfoBtnClicked -= value;
		}
	}

	event Action IPiggyBankView.PigBtnClicked
	{
		add 
		{
			PigBtnClicked += value;
		}
		remove 
		{
			PigBtnClicked -= value;
		}
	}

	event Action IPiggyBankView.BuyBtnClicked
	{
		add 
		{
			BuyBtnClicked += value;
		}
		remove 
		{
			BuyBtnClicked -= value;
		}
	}

	event Action IPiggyBankView.CloseBtnClicked
	{
		add 
		{
			CloseBtnClicked += value;
		}
		remove 
		{
			CloseBtnClicked -= value;
		}
	}
	
	event Action IPiggyBankView.InfoBtnClicked
	{
		add 
		{
			InfoBtnClicked += value;
		}
		remove 
		{
			InfoBtnClicked -= value;
		}
	}

	/// <summary>
	/// nextClicked and backClicked keep the base's lower-case names because the interface declares
	/// them that way.
	/// </summary>
	event Action IPiggyBankView.nextClicked
	{
		add 
		{
			nextClicked += value;
		}
		remove 
		{
			nextClicked -= value;
		}
	}

	event Action IPiggyBankView.backClicked
	{
		add 
		{
			backClicked += value;
		}
		remove 
		{
			backClicked -= value;
		}
	}

	#endregion
}
}
