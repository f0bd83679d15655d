using MetroLog;

using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Hud {
  public partial class PanelsHudHudViewBase : Node {
    /// <summary>
    /// Methods and member variables in this class are GENERATED!
    /// 
    /// Please, do not edit. 
    /// 
    /// </summary>

    public void gamble_idle()
    {
      Log.Info("Sending event gamble idle");

      Game.MarshalAsync(() => _gamble.StateMachine.SendEvent(new ParamEvent<string>("idle")));
    }    

    public void gamble_idle_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event gamble idle");

        Game.Marshal(() => _gamble.StateMachine.SendEvent(new ParamEvent<string>("idle")));
      }
      else
      {
        _gamble.StateMachine.SendEvent(new ParamEvent<string>("idle"));
      }

    }

    public void gambleBtn_dis()
    {
      Log.Info("Sending event gambleBtn dis");

      Game.MarshalAsync(() => _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }    

    public void gambleBtn_dis_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event gambleBtn dis");

        Game.Marshal(() => _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
      }
      else
      {
        _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
      }

    }

    public void gambleBtn_up()
    {
      Log.Info("Sending event gambleBtn up");

      Game.MarshalAsync(() => _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }    

    public void gambleBtn_up_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event gambleBtn up");

        Game.Marshal(() => _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _gambleBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }

    }

    public void ValueBetSwitch_MaxBet()
    {
      Log.Info("Sending event ValueBetSwitch MaxBet");

      Game.MarshalAsync(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet")));
    }    

    public void ValueBetSwitch_MaxBet_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event ValueBetSwitch MaxBet");

        Game.Marshal(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet")));
      }
      else
      {
        _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBet"));
      }

    }

    public void ValueBetSwitch_FreeSpinsBet()
    {
      Log.Info("Sending event ValueBetSwitch FreeSpinsBet");

      Game.MarshalAsync(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet")));
    }    

    public void ValueBetSwitch_FreeSpinsBet_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event ValueBetSwitch FreeSpinsBet");

        Game.Marshal(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet")));
      }
      else
      {
        _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("FreeSpinsBet"));
      }

    }

    public void ValueBetSwitch_Average()
    {
      Log.Info("Sending event ValueBetSwitch Average");

      Game.MarshalAsync(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average")));
    }    

    public void ValueBetSwitch_Average_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event ValueBetSwitch Average");

        Game.Marshal(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average")));
      }
      else
      {
        _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("Average"));
      }

    }

    public void ValueBetSwitch_MaxBetPlus()
    {
      Log.Info("Sending event ValueBetSwitch MaxBetPlus");

      Game.MarshalAsync(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus")));
    }    

    public void ValueBetSwitch_MaxBetPlus_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event ValueBetSwitch MaxBetPlus");

        Game.Marshal(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus")));
      }
      else
      {
        _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("MaxBetPlus"));
      }

    }

    public void ValueBetSwitch_XtremeBet()
    {
      Log.Info("Sending event ValueBetSwitch XtremeBet");

      Game.MarshalAsync(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet")));
    }    

    public void ValueBetSwitch_XtremeBet_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event ValueBetSwitch XtremeBet");

        Game.Marshal(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet")));
      }
      else
      {
        _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("XtremeBet"));
      }

    }

    public void ValueBetSwitch_TotalBet()
    {
      Log.Info("Sending event ValueBetSwitch TotalBet");

      Game.MarshalAsync(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet")));
    }    

    public void ValueBetSwitch_TotalBet_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event ValueBetSwitch TotalBet");

        Game.Marshal(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet")));
      }
      else
      {
        _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("TotalBet"));
      }

    }

    public void ValueBetSwitch_ValueBet()
    {
      Log.Info("Sending event ValueBetSwitch ValueBet");

      Game.MarshalAsync(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet")));
    }    

    public void ValueBetSwitch_ValueBet_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event ValueBetSwitch ValueBet");

        Game.Marshal(() => _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet")));
      }
      else
      {
        _valueBetSwitch.StateMachine.SendEvent(new ParamEvent<string>("ValueBet"));
      }

    }

    public void glowFSAnimation_anim_FS()
    {
      Log.Info("Sending event glowFSAnimation anim_FS");

      Game.MarshalAsync(() => _glowFSAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim_FS")));
    }    

    public void glowFSAnimation_anim_FS_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event glowFSAnimation anim_FS");

        Game.Marshal(() => _glowFSAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim_FS")));
      }
      else
      {
        _glowFSAnimation.StateMachine.SendEvent(new ParamEvent<string>("anim_FS"));
      }

    }

    public void glowFSAnimation_default_FS()
    {
      Log.Info("Sending event glowFSAnimation default_FS");

      Game.MarshalAsync(() => _glowFSAnimation.StateMachine.SendEvent(new ParamEvent<string>("default_FS")));
    }    

    public void glowFSAnimation_default_FS_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event glowFSAnimation default_FS");

        Game.Marshal(() => _glowFSAnimation.StateMachine.SendEvent(new ParamEvent<string>("default_FS")));
      }
      else
      {
        _glowFSAnimation.StateMachine.SendEvent(new ParamEvent<string>("default_FS"));
      }

    }

    public void PlayBtn_dis_stop()
    {
      Log.Info("Sending event PlayBtn dis_stop");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_stop")));
    }    

    public void PlayBtn_dis_stop_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn dis_stop");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_stop")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_stop"));
      }

    }

    public void PlayBtn_hide()
    {
      Log.Info("Sending event PlayBtn hide");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }    

    public void PlayBtn_hide_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn hide");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }

    }

    public void PlayBtn_up_freeSpin()
    {
      Log.Info("Sending event PlayBtn up_freeSpin");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin")));
    }    

    public void PlayBtn_up_freeSpin_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn up_freeSpin");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin"));
      }

    }

    public void PlayBtn_dis_autospin()
    {
      Log.Info("Sending event PlayBtn dis_autospin");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_autospin")));
    }    

    public void PlayBtn_dis_autospin_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn dis_autospin");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_autospin")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_autospin"));
      }

    }

    public void PlayBtn_up_freeSpin_stop()
    {
      Log.Info("Sending event PlayBtn up_freeSpin_stop");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin_stop")));
    }    

    public void PlayBtn_up_freeSpin_stop_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn up_freeSpin_stop");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin_stop")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_freeSpin_stop"));
      }

    }

    public void PlayBtn_up_extra()
    {
      Log.Info("Sending event PlayBtn up_extra");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
    }    

    public void PlayBtn_up_extra_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn up_extra");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra"));
      }

    }

    public void PlayBtn_up_extra_stop()
    {
      Log.Info("Sending event PlayBtn up_extra_stop");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra_stop")));
    }    

    public void PlayBtn_up_extra_stop_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn up_extra_stop");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra_stop")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_extra_stop"));
      }

    }

    public void PlayBtn_up_stop()
    {
      Log.Info("Sending event PlayBtn up_stop");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_stop")));
    }    

    public void PlayBtn_up_stop_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn up_stop");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_stop")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_stop"));
      }

    }

    public void PlayBtn_dis_extra_stop()
    {
      Log.Info("Sending event PlayBtn dis_extra_stop");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_extra_stop")));
    }    

    public void PlayBtn_dis_extra_stop_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn dis_extra_stop");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_extra_stop")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_extra_stop"));
      }

    }

    public void PlayBtn_dis_freeSpin_stop()
    {
      Log.Info("Sending event PlayBtn dis_freeSpin_stop");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin_stop")));
    }    

    public void PlayBtn_dis_freeSpin_stop_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn dis_freeSpin_stop");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin_stop")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin_stop"));
      }

    }

    public void PlayBtn_dis_spin()
    {
      Log.Info("Sending event PlayBtn dis_spin");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin")));
    }    

    public void PlayBtn_dis_spin_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn dis_spin");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin"));
      }

    }

    public void PlayBtn_dis_spin_extra()
    {
      Log.Info("Sending event PlayBtn dis_spin_extra");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin_extra")));
    }    

    public void PlayBtn_dis_spin_extra_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn dis_spin_extra");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin_extra")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_spin_extra"));
      }

    }

    public void PlayBtn_up_autospin()
    {
      Log.Info("Sending event PlayBtn up_autospin");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_autospin")));
    }    

    public void PlayBtn_up_autospin_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn up_autospin");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_autospin")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up_autospin"));
      }

    }

    public void PlayBtn_dis_freeSpin()
    {
      Log.Info("Sending event PlayBtn dis_freeSpin");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin")));
    }    

    public void PlayBtn_dis_freeSpin_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn dis_freeSpin");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_freeSpin"));
      }

    }

    public void PlayBtn_up()
    {
      Log.Info("Sending event PlayBtn up");

      Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
    }    

    public void PlayBtn_up_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event PlayBtn up");

        Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
      }
      else
      {
        _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
      }

    }

    public void FastSpinsStates_show()
    {
      Log.Info("Sending event FastSpinsStates show");

      Game.MarshalAsync(() => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }    

    public void FastSpinsStates_show_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event FastSpinsStates show");

        Game.Marshal(() => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      else
      {
        _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }

    }

    public void FastSpinsStates_hide()
    {
      Log.Info("Sending event FastSpinsStates hide");

      Game.MarshalAsync(() => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }    

    public void FastSpinsStates_hide_Sync(bool marshal = true)
    {

      if (marshal)
      {
        Log.Info("Sending event FastSpinsStates hide");

        Game.Marshal(() => _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else
      {
        _fastSpinsStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }

    }

    public void FastSpinsCheckbox_on()
    {
      Log.Info("Sending event FastSpinsCheckbox on");

      Game.MarshalAsync(() => _fastSpinsCheckbox.StateMachine.SendEvent(new ParamEvent<string>("on")));
    }    

  }
}
