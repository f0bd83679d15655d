using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Audio;


namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public partial class AlbumHlShopViewBase : Pulse.Scene.Node
	{
		/// <summary>
		///     hide_bg_btn
		/// </summary>
		public void item_0buyBtn_hide_bg_btn_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0buyBtn hide_bg_btn");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_bg_btn")));
			}
			else
			{
				_item_0buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_bg_btn"));
			}
		}

		/// <summary>
		///     show_bg_btn
		/// </summary>
		public void item_0buyBtn_show_bg_btn()
		{
			Log.Info("Sending event item_0buyBtn show_bg_btn");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_bg_btn")));
		}

		/// <summary>
		///     show_bg_btn
		/// </summary>
		public void item_0buyBtn_show_bg_btn_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0buyBtn show_bg_btn");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_bg_btn")));
			}
			else
			{
				_item_0buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_bg_btn"));
			}
		}

		/// <summary>
		///     free
		/// </summary>
		public void item_0buyBtntextBtnStates_free()
		{
			Log.Info("Sending event item_0buyBtntextBtnStates free");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free")));
		}

		/// <summary>
		///     free
		/// </summary>
		public void item_0buyBtntextBtnStates_free_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0buyBtntextBtnStates free");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free")));
			}
			else
			{
				_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("free"));
			}
		}

		/// <summary>
		///     timer
		/// </summary>
		public void item_0buyBtntextBtnStates_timer()
		{
			Log.Info("Sending event item_0buyBtntextBtnStates timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
		}

		/// <summary>
		///     timer
		/// </summary>
		public void item_0buyBtntextBtnStates_timer_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0buyBtntextBtnStates timer");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer")));
			}
			else
			{
				_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("timer"));
			}
		}

		/// <summary>
		///     diamonds
		/// </summary>
		public void item_0buyBtntextBtnStates_diamonds()
		{
			Log.Info("Sending event item_0buyBtntextBtnStates diamonds");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("diamonds")));
		}

		/// <summary>
		///     diamonds
		/// </summary>
		public void item_0buyBtntextBtnStates_diamonds_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0buyBtntextBtnStates diamonds");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("diamonds")));
			}
			else
			{
				_item_0buyBtntextBtnStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("diamonds"));
			}
		}

		/// <summary>
		///     packs
		/// </summary>
		public void item_0textStates_packs()
		{
			Log.Info("Sending event item_0textStates packs");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
		}

		/// <summary>
		///     packs
		/// </summary>
		public void item_0textStates_packs_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0textStates packs");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
			}
			else
			{
				_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs"));
			}
		}

		/// <summary>
		///     coins
		/// </summary>
		public void item_0textStates_coins()
		{
			Log.Info("Sending event item_0textStates coins");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
		}

		/// <summary>
		///     coins
		/// </summary>
		public void item_0textStates_coins_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0textStates coins");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins")));
			}
			else
			{
				_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		///     joker
		/// </summary>
		public void item_0textStates_joker()
		{
			Log.Info("Sending event item_0textStates joker");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
		}

		/// <summary>
		///     joker
		/// </summary>
		public void item_0textStates_joker_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0textStates joker");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
			}
			else
			{
				_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker"));
			}
		}

		/// <summary>
		///     cards
		/// </summary>
		public void item_0textStates_cards()
		{
			Log.Info("Sending event item_0textStates cards");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cards")));
		}

		/// <summary>
		///     cards
		/// </summary>
		public void item_0textStates_cards_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0textStates cards");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cards")));
			}
			else
			{
				_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cards"));
			}
		}

		/// <summary>
		///     hide_text
		/// </summary>
		public void item_0textStates_hide_text()
		{
			Log.Info("Sending event item_0textStates hide_text");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_text")));
		}

		/// <summary>
		///     hide_text
		/// </summary>
		public void item_0textStates_hide_text_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0textStates hide_text");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_text")));
			}
			else
			{
				_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_text"));
			}
		}

		/// <summary>
		///     card
		/// </summary>
		public void item_0textStates_card()
		{
			Log.Info("Sending event item_0textStates card");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card")));
		}

		/// <summary>
		///     card
		/// </summary>
		public void item_0textStates_card_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0textStates card");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card")));
			}
			else
			{
				_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card"));
			}
		}

		/// <summary>
		///     pack
		/// </summary>
		public void item_0textStates_pack()
		{
			Log.Info("Sending event item_0textStates pack");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack")));
		}

		/// <summary>
		///     pack
		/// </summary>
		public void item_0textStates_pack_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0textStates pack");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack")));
			}
			else
			{
				_item_0textStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack"));
			}
		}

		/// <summary>
		///     anim
		/// </summary>
		public void item_0iconAnimStates_anim()
		{
			Log.Info("Sending event item_0iconAnimStates anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
		}

		/// <summary>
		///     anim
		/// </summary>
		public void item_0iconAnimStates_anim_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStates anim");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
			}
			else
			{
				_item_0iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
			}
		}

		/// <summary>
		///     default
		/// </summary>
		public void item_0iconAnimStates_default()
		{
			Log.Info("Sending event item_0iconAnimStates default");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
		}

		/// <summary>
		///     default
		/// </summary>
		public void item_0iconAnimStates_default_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStates default");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
			}
			else
			{
				_item_0iconAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// gold
		/// </summary>
		public void item_0iconAnimStatesiconsStates_gold()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates gold");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold")));
		}

		/// <summary>
		/// gold
		/// </summary>
		public void item_0iconAnimStatesiconsStates_gold_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates gold");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gold"));
			}
		}

		/// <summary>
		/// packs
		/// </summary>
		public void item_0iconAnimStatesiconsStates_packs()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates packs");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
		}

		/// <summary>
		/// packs
		/// </summary>
		public void item_0iconAnimStatesiconsStates_packs_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates packs");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("packs"));
			}
		}

		/// <summary>
		/// joker
		/// </summary>
		public void item_0iconAnimStatesiconsStates_joker()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates joker");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
		}

		/// <summary>
		/// joker
		/// </summary>
		public void item_0iconAnimStatesiconsStates_joker_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates joker");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("joker"));
			}
		}

		/// <summary>
		/// hide_icon
		/// </summary>
		public void item_0iconAnimStatesiconsStates_hide_icon()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates hide_icon");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon")));
		}

		/// <summary>
		/// hide_icon
		/// </summary>
		public void item_0iconAnimStatesiconsStates_hide_icon_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates hide_icon");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_icon"));
			}
		}

		/// <summary>
		/// scratch_badge
		/// </summary>
		public void item_0iconAnimStatesiconsStates_scratch_badge()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates scratch_badge");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_badge")));
		}

		/// <summary>
		/// scratch_badge
		/// </summary>
		public void item_0iconAnimStatesiconsStates_scratch_badge_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates scratch_badge");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_badge")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("scratch_badge"));
			}
		}

		/// <summary>
		/// pack_4
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_4()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates pack_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")));
		}

		/// <summary>
		/// pack_4
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_4_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates pack_4");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_4"));
			}
		}

		/// <summary>
		/// pack_5
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_5()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates pack_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5")));
		}

		/// <summary>
		/// pack_5
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_5_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates pack_5");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_5"));
			}
		}

		/// <summary>
		/// pack_2
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_2()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates pack_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")));
		}

		/// <summary>
		/// pack_2
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_2_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates pack_2");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_2"));
			}
		}

		/// <summary>
		/// pack_3
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_3()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates pack_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")));
		}

		/// <summary>
		/// pack_3
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_3_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates pack_3");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_3"));
			}
		}

		/// <summary>
		/// pack_1
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_1()
		{
			Log.Info("Sending event item_0iconAnimStatesiconsStates pack_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")));
		}

		/// <summary>
		/// pack_1
		/// </summary>
		public void item_0iconAnimStatesiconsStates_pack_1_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event item_0iconAnimStatesiconsStates pack_1");
				Pulse.ContextMarshaller.Marshal(Game, ()=>_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1")));
			}
			else
			{
				_item_0iconAnimStatesiconsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pack_1"));
			}
		}

		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlShopViewBase");

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if(Object.ReferenceEquals(closeBtnClicked, null)==false)
			{
			    closeBtnClicked();
			}
		}

		protected virtual void Onitem_5buyBtnClicked()
		{
			Log.Info("item_5buyBtnClicked");
			if(Object.ReferenceEquals(item_5buyBtnClicked, null)==false)
			{
			    item_5buyBtnClicked();
			}
		}

		protected virtual void Onitem_4buyBtnClicked()
		{
			Log.Info("item_4buyBtnClicked");
			if(Object.ReferenceEquals(item_4buyBtnClicked, null)==false)
			{
			    item_4buyBtnClicked();
			}
		}

		protected virtual void Onitem_3buyBtnClicked()
		{
			Log.Info("item_3buyBtnClicked");
			if(Object.ReferenceEquals(item_3buyBtnClicked, null)==false)
			{
			    item_3buyBtnClicked();
			}
		}

		protected virtual void Onitem_2buyBtnClicked()
		{
			Log.Info("item_2buyBtnClicked");
			if(Object.ReferenceEquals(item_2buyBtnClicked, null)==false)
			{
			    item_2buyBtnClicked();
			}
		}

		protected virtual void Onitem_1buyBtnClicked()
		{
			Log.Info("item_1buyBtnClicked");
			if(Object.ReferenceEquals(item_1buyBtnClicked, null)==false)
			{
			    item_1buyBtnClicked();
			}
		}

		protected virtual void Onitem_0buyBtnClicked()
		{
			Log.Info("item_0buyBtnClicked");
			if(Object.ReferenceEquals(item_0buyBtnClicked, null)==false)
			{
			    item_0buyBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_closeBtn!=null) _closeBtn.Clicked-=OncloseBtnClicked;
			if(_item_5buyBtn!=null) _item_5buyBtn.Clicked-=Onitem_5buyBtnClicked;
			if(_item_4buyBtn!=null) _item_4buyBtn.Clicked-=Onitem_4buyBtnClicked;
			if(_item_3buyBtn!=null) _item_3buyBtn.Clicked-=Onitem_3buyBtnClicked;
			if(_item_2buyBtn!=null) _item_2buyBtn.Clicked-=Onitem_2buyBtnClicked;
			if(_item_1buyBtn!=null) _item_1buyBtn.Clicked-=Onitem_1buyBtnClicked;
			if(_item_0buyBtn!=null) _item_0buyBtn.Clicked-=Onitem_0buyBtnClicked;
			base.Dispose(disposing);
		}
	}
}
