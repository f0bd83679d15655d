#pragma warning disable 1591

namespace Solrivex.Android {
	
	
	/// <summary>
	///  Resource lookup. This class contains sub-classes for all of the app's
	///  resources. It is similar to the android.R class.
	/// </summary>
	public partial class Resource {
		
		/// <summary>
		/// Public constructor on the outer class. Only the nested Animation and Animator classes
		/// carry ids, and both have private constructors, so the outer instance holds no state.
		/// </summary>
		public Resource() {
		}
		
		/// <summary>
		///  Animation resources
		/// </summary>
		public class Animation {
			
			// aapt resource value: 0x7f010000
			public const int abc_fade_in = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int abc_fade_out = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int abc_grow_fade_in_from_bottom = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int abc_popup_enter = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int abc_popup_exit = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int abc_shrink_fade_out_from_bottom = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int abc_slide_in_bottom = 2130771974;
			
			// aapt resource value: 0x7f010007
			public const int abc_slide_in_top = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int abc_slide_out_bottom = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int abc_slide_out_top = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int abc_tooltip_enter = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int abc_tooltip_exit = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int btn_checkbox_to_checked_box_inner_merged_animation = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int btn_checkbox_to_checked_box_outer_merged_animation = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int btn_checkbox_to_checked_icon_null_animation = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int btn_checkbox_to_unchecked_box_inner_merged_animation = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int btn_checkbox_to_unchecked_check_path_merged_animation = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int btn_checkbox_to_unchecked_icon_null_animation = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int btn_radio_to_off_mtrl_dot_group_animation = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int btn_radio_to_off_mtrl_ring_outer_animation = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int btn_radio_to_off_mtrl_ring_outer_path_animation = 2130771988;
			
			// aapt resource value: 0x7f010015
			public const int btn_radio_to_on_mtrl_dot_group_animation = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int btn_radio_to_on_mtrl_ring_outer_animation = 2130771990;
			
			// aapt resource value: 0x7f010017
			public const int btn_radio_to_on_mtrl_ring_outer_path_animation = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int design_bottom_sheet_slide_in = 2130771992;
			
			// aapt resource value: 0x7f010019
			public const int design_bottom_sheet_slide_out = 2130771993;
			
			// aapt resource value: 0x7f01001a
			public const int design_snackbar_in = 2130771994;
			
			// aapt resource value: 0x7f01001b
			public const int design_snackbar_out = 2130771995;
			
			// aapt resource value: 0x7f01001c
			public const int fragment_fast_out_extra_slow_in = 2130771996;
			
			// aapt resource value: 0x7f01001d
			public const int intercom_accelerate_interpolator = 2130771997;
			
			// aapt resource value: 0x7f01001e
			public const int intercom_composer_slide_down = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int intercom_composer_slide_up = 2130771999;
			
			// aapt resource value: 0x7f010020
			public const int intercom_composer_stay = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int intercom_conversation_slide_in = 2130772001;
			
			// aapt resource value: 0x7f010022
			public const int intercom_home_card_slide_in = 2130772002;
			
			// aapt resource value: 0x7f010023
			public const int intercom_home_header_slide_in = 2130772003;
			
			// aapt resource value: 0x7f010024
			public const int intercom_home_layout_animator = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int intercom_inbox_layout_animator = 2130772005;
			
			// aapt resource value: 0x7f010026
			public const int intercom_inbox_slide_in = 2130772006;
			
			// aapt resource value: 0x7f010027
			public const int intercom_profile_slide_in = 2130772007;
			
			// aapt resource value: 0x7f010028
			public const int intercom_video_slide_out_down = 2130772008;
			
			// aapt resource value: 0x7f010029
			public const int intercom_video_slide_up_in = 2130772009;
			
			// aapt resource value: 0x7f01002a
			public const int mtrl_bottom_sheet_slide_in = 2130772010;
			
			// aapt resource value: 0x7f01002b
			public const int mtrl_bottom_sheet_slide_out = 2130772011;
			
			// aapt resource value: 0x7f01002c
			public const int mtrl_card_lowers_interpolator = 2130772012;
			
			// aapt resource value: 0x7f01002d
			public const int onesignal_fade_in = 2130772013;
			
			// aapt resource value: 0x7f01002e
			public const int onesignal_fade_out = 2130772014;
			
			/// <summary>
			/// Runs once, before the first access to a static member of Animation that is not a
			/// constant. The const fields are compiled into callers as literal values, so reading
			/// Animation.abc_fade_in never triggers this constructor; the literal is what the
			/// caller uses.
			/// </summary>
			static Animation() {
				// Asks the Xamarin.Android runtime to update the resource id values for this
				// assembly. Because the fields below are const, they are not changed by this call.
				// Code that needs ids matching the final app package must not assume these
				// literals reflect that update.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private so that Animation serves only as a holder of constants and cannot be
			/// instantiated from outside.
			/// </summary>
			private Animation() {
			}
		}
		
		/// <summary>
		///  Animator resources
		/// </summary>
		public class Animator {
			
			// aapt resource value: 0x7f020000
			public const int design_appbar_state_list_animator = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int design_fab_hide_motion_spec = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int design_fab_show_motion_spec = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int fragment_close_enter = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int fragment_close_exit = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int fragment_fade_enter = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int fragment_fade_exit = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int fragment_open_enter = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int fragment_open_exit = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int linear_indeterminate_line1_head_interpolator = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int linear_indeterminate_line1_tail_interpolator = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int linear_indeterminate_line2_head_interpolator = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int linear_indeterminate_line2_tail_interpolator = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int mtrl_btn_state_list_anim = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int mtrl_btn_unelevated_state_list_anim = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int mtrl_card_state_list_anim = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int mtrl_chip_state_list_anim = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int mtrl_extended_fab_change_size_collapse_motion_spec = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int mtrl_extended_fab_change_size_expand_motion_spec = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int mtrl_extended_fab_hide_motion_spec = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int mtrl_extended_fab_show_motion_spec = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int mtrl_extended_fab_state_list_animator = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int mtrl_fab_hide_motion_spec = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int mtrl_fab_show_motion_spec = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int mtrl_fab_transformation_sheet_collapse_spec = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int mtrl_fab_transformation_sheet_expand_spec = 2130837529;
			
			/// <summary>
			/// Same pattern as Animation: it runs on the first access to a static member of
			/// Animator that is not a constant. Reading the const ids below does not run it.
			/// </summary>
			static Animator() {
				// Same runtime id update as in Animation. The constants in Animator are fixed at
				// compile time and are not changed by this call.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private for the same reason as Animation: Animator only groups constants.
			/// </summary>
			private Animator() {
			}
		}
	}
}
#pragma warning restore 1591
