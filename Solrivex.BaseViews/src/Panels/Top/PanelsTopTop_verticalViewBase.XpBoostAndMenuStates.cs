/*
 * Forwards named events to the state machines of child nodes held in this partial class's fields,
 * such as the piggy and close buttons, the star, the tooltips, the XP badge and boost button, and
 * the level-up and menu panels. Each event gets a pair of public methods. The first logs, then
 * hands a send to Pulse.ContextMarshaller.MarshalAsync along with Game. The second, with its
 * marshal flag left true, logs and hands the same send to ContextMarshaller.Marshal; with the flag
 * false it sends straight away on the calling thread and writes no log line. Every send builds a
 * fresh ParamEvent<string> carrying only the event name, and the lambdas read the target field and
 * Game's handoff when they run, not when the method is called.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Platform;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Top
{
  public partial class PanelsTopTop_verticalViewBase : Pulse.Scene.Node
  {
    #region Events
    /// <summary>
    /// Logs before the handoff, so the log line records that "up2" was requested, not that the
    /// piggy button's state machine received it. The lambda captures this, so _buyPiggyBtn is read
    /// at the moment the lambda runs.
    /// </summary>
    public void BuyPiggyBtn_up2()
    {
      Log.Info("Sending event BuyPiggyBtn up2");
      // The event object is created inside the lambda, so it exists only once the marshaller runs
      // the lambda; calling this method twice gives two separate events.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")));
    }

    /// <summary>
    /// With marshal true, the default, this behaves like BuyPiggyBtn_up2 but passes the lambda to
    /// Marshal instead of MarshalAsync. With marshal false it skips both the marshaller and the
    /// log.
    /// </summary>
    public void BuyPiggyBtn_up2_Sync(bool marshal = true)
    {
      // Only the marshalled branch logs, so a trace built from these log lines leaves out every
      // event sent with marshal set to false.
      if (marshal)
      {
        Log.Info("Sending event BuyPiggyBtn up2");
      Pulse.ContextMarshaller.Marshal(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2")));
}
      else
      {
        // SendEvent runs synchronously on whatever thread called this method; nothing here moves
        // the call to Game's context.
        _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up2"));
      }
    }

    /// <summary>
    /// The same "up" string also goes to _xPBoostBtn and _panelBtn through their own methods, but
    /// each call reaches only the one state machine named in its lambda.
    /// </summary>
    public void BuyPiggyBtn_up()
    {
      Log.Info("Sending event BuyPiggyBtn up");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
    }

    /// <summary>
    /// Same three-way shape as BuyPiggyBtn_up2_Sync: a log and Marshal when marshal is true, or a
    /// direct SendEvent with no log when it is false.
    /// </summary>
    public void BuyPiggyBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BuyPiggyBtn up");
      Pulse.ContextMarshaller.Marshal(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
}
      else
      {
        // Direct send of "up" with no log; callers that pass false get no record of this event in
        // the log.
        _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// The trailing _3 belongs to the event string "click_sound_play_3" itself. Renaming the method
    /// leaves behaviour unchanged, while editing the literal changes which event the state machine
    /// sees.
    /// </summary>
    public void BuyPiggyBtn_click_sound_play_3()
    {
      Log.Info("Sending event BuyPiggyBtn click_sound_play_3");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_3")));
    }

    /// <summary>
    /// Defaulting marshal to true means a caller who writes only
    /// BuyPiggyBtn_click_sound_play_3_Sync() still goes through Marshal. The direct path has to be
    /// asked for explicitly.
    /// </summary>
    public void BuyPiggyBtn_click_sound_play_3_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BuyPiggyBtn click_sound_play_3");
      Pulse.ContextMarshaller.Marshal(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_3")));
}
      else
      {
        _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_3"));
      }
    }

    /// <summary>
    /// "click_sound_default" goes to three targets in this file: this button, CloseBtn and
    /// XPBoostBtn. Each target has its own pair of methods, so resetting all three takes three
    /// calls.
    /// </summary>
    public void BuyPiggyBtn_click_sound_default()
    {
      Log.Info("Sending event BuyPiggyBtn click_sound_default");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
    }

    /// <summary>
    /// The log message and the event literal are written separately in each branch; keep them
    /// matching when editing, or the log will name an event that was not sent.
    /// </summary>
    public void BuyPiggyBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event BuyPiggyBtn click_sound_default");
      Pulse.ContextMarshaller.Marshal(Game, () => _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
}
      else
      {
        _buyPiggyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// The close button's play event ends in _1, the piggy button's in _3, and the XP boost
    /// button's has no suffix. A method copied from one button to another therefore carries the
    /// wrong literal unless it is edited.
    /// </summary>
    public void CloseBtn_click_sound_play_1()
    {
      Log.Info("Sending event CloseBtn click_sound_play_1");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_1")));
    }

    /// <summary>
    /// Marshal variant for "click_sound_play_1" on _closeBtn; false skips logging and calls the
    /// state machine directly.
    /// </summary>
    public void CloseBtn_click_sound_play_1_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_play_1");
      Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_1")));
}
      else
      {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play_1"));
      }
    }

    /// <summary>
    /// Sends "click_sound_default" to _closeBtn only; the piggy and boost buttons need their own
    /// calls for the same event name.
    /// </summary>
    public void CloseBtn_click_sound_default()
    {
      Log.Info("Sending event CloseBtn click_sound_default");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
    }

    public void CloseBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event CloseBtn click_sound_default");
      Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
}
      else
      {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// The star gets six events in two groups of three: anim0, anim and default, and the same three
    /// with an XPOff suffix. The suffix is part of each string, so every one is a separate event
    /// name.
    /// </summary>
    public void star_anim0()
    {
      Log.Info("Sending event star anim0");
      // "anim0" differs from "anim" only by the trailing digit; the state machine matches
      // whichever literal arrives, so a typo here sends a different, existing event rather than
      // failing to compile.
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim0")));
    }

    /// <summary>
    /// Same pattern for "anim0"; with marshal false the event reaches _star immediately, before any
    /// events still waiting in MarshalAsync calls made earlier from this class.
    /// </summary>
    public void star_anim0_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event star anim0");
      Pulse.ContextMarshaller.Marshal(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim0")));
}
      else
      {
        _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim0"));
      }
    }

    /// <summary>
    /// Sends "anim". Its XPOff counterpart is star_animXPOff below, which is a separate method with
    /// a separate literal.
    /// </summary>
    public void star_anim()
    {
      Log.Info("Sending event star anim");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
    }

    public void star_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event star anim");
      Pulse.ContextMarshaller.Marshal(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")));
}
      else
      {
        _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim"));
      }
    }

    /// <summary>
    /// First of the three XPOff star events; choosing between this and star_anim is up to the
    /// caller, since nothing here tracks which group was used last.
    /// </summary>
    public void star_animXPOff()
    {
      Log.Info("Sending event star animXPOff");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("animXPOff")));
    }

    /// <summary>
    /// Marshal or direct send of "animXPOff" to _star, logging only on the marshalled path.
    /// </summary>
    public void star_animXPOff_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event star animXPOff");
      Pulse.ContextMarshaller.Marshal(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("animXPOff")));
}
      else
      {
        _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("animXPOff"));
      }
    }

    /// <summary>
    /// Sends "defaultXPOff", the XPOff counterpart of star_default further down.
    /// </summary>
    public void star_defaultXPOff()
    {
      Log.Info("Sending event star defaultXPOff");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("defaultXPOff")));
    }

    /// <summary>
    /// With marshal true the log line is written even if the Marshal call later fails, because
    /// logging comes first.
    /// </summary>
    public void star_defaultXPOff_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event star defaultXPOff");
      Pulse.ContextMarshaller.Marshal(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("defaultXPOff")));
}
      else
      {
        _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("defaultXPOff"));
      }
    }

    /// <summary>
    /// Sends "anim0XPOff", which combines the digit of anim0 with the XPOff suffix; it is a
    /// distinct literal from both.
    /// </summary>
    public void star_anim0XPOff()
    {
      Log.Info("Sending event star anim0XPOff");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim0XPOff")));
    }

    /// <summary>
    /// Pair method for "anim0XPOff"; the flag chooses between Marshal with a log and a silent
    /// direct send.
    /// </summary>
    public void star_anim0XPOff_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event star anim0XPOff");
      Pulse.ContextMarshaller.Marshal(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim0XPOff")));
}
      else
      {
        _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim0XPOff"));
      }
    }

    /// <summary>
    /// Sends plain "default" to the star, the last of its six events.
    /// </summary>
    public void star_default()
    {
      Log.Info("Sending event star default");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
    }

    /// <summary>
    /// Same structure as the other star _Sync methods; the only varying part is the string literal,
    /// repeated in the log and the event.
    /// </summary>
    public void star_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event star default");
      Pulse.ContextMarshaller.Marshal(Game, () => _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
}
      else
      {
        _star.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
      }
    }

    /// <summary>
    /// The XP blast tooltip takes three events: "hide_anim", "show" and "hide". "hide_anim" and
    /// "hide" are separate literals and separate methods.
    /// </summary>
    public void XpBlastTooltip_hide_anim()
    {
      Log.Info("Sending event XpBlastTooltip hide_anim");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")));
    }

    /// <summary>
    /// Marshal or direct send of "hide_anim" to _xpBlastTooltip.
    /// </summary>
    public void XpBlastTooltip_hide_anim_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XpBlastTooltip hide_anim");
      Pulse.ContextMarshaller.Marshal(Game, () => _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")));
}
      else
      {
        _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim"));
      }
    }

    /// <summary>
    /// "show" is also sent to _xpBadge and _inboxTooltip by their own methods; this one reaches
    /// only the blast tooltip.
    /// </summary>
    public void XpBlastTooltip_show()
    {
      Log.Info("Sending event XpBlastTooltip show");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
    }

    /// <summary>
    /// With marshal false the show event is delivered at once on the current thread and no log line
    /// is written.
    /// </summary>
    public void XpBlastTooltip_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XpBlastTooltip show");
      Pulse.ContextMarshaller.Marshal(Game, () => _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
}
      else
      {
        _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
      }
    }

    /// <summary>
    /// Sends plain "hide", as distinct from XpBlastTooltip_hide_anim above.
    /// </summary>
    public void XpBlastTooltip_hide()
    {
      Log.Info("Sending event XpBlastTooltip hide");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
    }

    public void XpBlastTooltip_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XpBlastTooltip hide");
      Pulse.ContextMarshaller.Marshal(Game, () => _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
}
      else
      {
        _xpBlastTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
      }
    }

    /// <summary>
    /// The XP badge has only a show/hide pair here, both sent to _xpBadge.
    /// </summary>
    public void XpBadge_show()
    {
      Log.Info("Sending event XpBadge show");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xpBadge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
    }

    public void XpBadge_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XpBadge show");
      Pulse.ContextMarshaller.Marshal(Game, () => _xpBadge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
}
      else
      {
        _xpBadge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
      }
    }

    /// <summary>
    /// Counterpart of XpBadge_show; calling both in a row through MarshalAsync hands over two
    /// separate lambdas, one per call.
    /// </summary>
    public void XpBadge_hide()
    {
      Log.Info("Sending event XpBadge hide");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xpBadge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
    }

    public void XpBadge_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XpBadge hide");
      Pulse.ContextMarshaller.Marshal(Game, () => _xpBadge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
}
      else
      {
        _xpBadge.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
      }
    }

    /// <summary>
    /// "uppromo" is the boost button's second "up"-like event next to plain "up"; the literals
    /// differ and reach the same _xPBoostBtn state machine.
    /// </summary>
    public void XPBoostBtn_uppromo()
    {
      Log.Info("Sending event XPBoostBtn uppromo");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")));
    }

    public void XPBoostBtn_uppromo_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XPBoostBtn uppromo");
      Pulse.ContextMarshaller.Marshal(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo")));
}
      else
      {
        _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("uppromo"));
      }
    }

    /// <summary>
    /// Sends "up" to _xPBoostBtn; the piggy and panel buttons receive the same literal only through
    /// their own methods.
    /// </summary>
    public void XPBoostBtn_up()
    {
      Log.Info("Sending event XPBoostBtn up");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
    }

    public void XPBoostBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XPBoostBtn up");
      Pulse.ContextMarshaller.Marshal(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
}
      else
      {
        _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// The boost button's play event carries no numeric suffix, unlike the close and piggy buttons'
    /// play events.
    /// </summary>
    public void XPBoostBtn_click_sound_play()
    {
      Log.Info("Sending event XPBoostBtn click_sound_play");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
    }

    public void XPBoostBtn_click_sound_play_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XPBoostBtn click_sound_play");
      Pulse.ContextMarshaller.Marshal(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
}
      else
      {
        _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
      }
    }

    /// <summary>
    /// Sends "click_sound_default" to the boost button; together with the close and piggy buttons
    /// this is the third target of that literal.
    /// </summary>
    public void XPBoostBtn_click_sound_default()
    {
      Log.Info("Sending event XPBoostBtn click_sound_default");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
    }

    public void XPBoostBtn_click_sound_default_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event XPBoostBtn click_sound_default");
      Pulse.ContextMarshaller.Marshal(Game, () => _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
}
      else
      {
        _xPBoostBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
      }
    }

    /// <summary>
    /// The panel button takes "up_close" and "up"; both go to _panelBtn, while its notification
    /// badge is driven through _panelBtnNotification.
    /// </summary>
    public void panelBtn_up_close()
    {
      Log.Info("Sending event panelBtn up_close");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_close")));
    }

    public void panelBtn_up_close_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelBtn up_close");
      Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_close")));
}
      else
      {
        _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up_close"));
      }
    }

    /// <summary>
    /// Sends plain "up" to _panelBtn.
    /// </summary>
    public void panelBtn_up()
    {
      Log.Info("Sending event panelBtn up");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
    }

    public void panelBtn_up_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelBtn up");
      Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
}
      else
      {
        _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// Targets _panelBtnNotification, a different field from _panelBtn, so showing the notification
    /// does not send anything to the button's own state machine.
    /// </summary>
    public void panelBtnNotification_notificationShow()
    {
      Log.Info("Sending event panelBtnNotification notificationShow");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtnNotification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationShow")));
    }

    public void panelBtnNotification_notificationShow_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelBtnNotification notificationShow");
      Pulse.ContextMarshaller.Marshal(Game, () => _panelBtnNotification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationShow")));
}
      else
      {
        _panelBtnNotification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationShow"));
      }
    }

    /// <summary>
    /// Counterpart of panelBtnNotification_notificationShow, with the literal "notificationHide".
    /// </summary>
    public void panelBtnNotification_notificationHide()
    {
      Log.Info("Sending event panelBtnNotification notificationHide");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtnNotification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationHide")));
    }

    public void panelBtnNotification_notificationHide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event panelBtnNotification notificationHide");
      Pulse.ContextMarshaller.Marshal(Game, () => _panelBtnNotification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationHide")));
}
      else
      {
        _panelBtnNotification.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("notificationHide"));
      }
    }

    /// <summary>
    /// The level-up panel has a show/hide pair whose literals repeat the panel name:
    /// "levelup_panel_show" and "levelup_panel_hide".
    /// </summary>
    public void LevelUpPanel_levelup_panel_show()
    {
      Log.Info("Sending event LevelUpPanel levelup_panel_show");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _levelUpPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("levelup_panel_show")));
    }

    public void LevelUpPanel_levelup_panel_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event LevelUpPanel levelup_panel_show");
      Pulse.ContextMarshaller.Marshal(Game, () => _levelUpPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("levelup_panel_show")));
}
      else
      {
        _levelUpPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("levelup_panel_show"));
      }
    }

    /// <summary>
    /// Sends "levelup_panel_hide" to _levelUpPanel through MarshalAsync.
    /// </summary>
    public void LevelUpPanel_levelup_panel_hide()
    {
      Log.Info("Sending event LevelUpPanel levelup_panel_hide");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _levelUpPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("levelup_panel_hide")));
    }

    public void LevelUpPanel_levelup_panel_hide_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event LevelUpPanel levelup_panel_hide");
      Pulse.ContextMarshaller.Marshal(Game, () => _levelUpPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("levelup_panel_hide")));
}
      else
      {
        _levelUpPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("levelup_panel_hide"));
      }
    }

    /// <summary>
    /// The menu panel takes three events: "hide_menu", "show_menu" and "default_menu", each with
    /// its own method pair.
    /// </summary>
    public void menuPanel_hide_menu()
    {
      Log.Info("Sending event menuPanel hide_menu");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_menu")));
    }

    public void menuPanel_hide_menu_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event menuPanel hide_menu");
      Pulse.ContextMarshaller.Marshal(Game, () => _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_menu")));
}
      else
      {
        _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_menu"));
      }
    }

    /// <summary>
    /// Sends "show_menu" to _menuPanel.
    /// </summary>
    public void menuPanel_show_menu()
    {
      Log.Info("Sending event menuPanel show_menu");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_menu")));
    }

    public void menuPanel_show_menu_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event menuPanel show_menu");
      Pulse.ContextMarshaller.Marshal(Game, () => _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_menu")));
}
      else
      {
        _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_menu"));
      }
    }

    /// <summary>
    /// Sends "default_menu", the third menu event next to show and hide.
    /// </summary>
    public void menuPanel_default_menu()
    {
      Log.Info("Sending event menuPanel default_menu");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_menu")));
    }

    public void menuPanel_default_menu_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event menuPanel default_menu");
      Pulse.ContextMarshaller.Marshal(Game, () => _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_menu")));
}
      else
      {
        _menuPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default_menu"));
      }
    }

    /// <summary>
    /// Last "show" target in this file: it sends to _inboxTooltip. No inbox hide method appears
    /// here.
    /// </summary>
    public void InboxTooltip_show()
    {
      Log.Info("Sending event InboxTooltip show");
      Pulse.ContextMarshaller.MarshalAsync(Game, () => _inboxTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
    }

    /// <summary>
    /// Same structure as every other _Sync method: log and Marshal on true, or a silent direct
    /// SendEvent on false.
    /// </summary>
    public void InboxTooltip_show_Sync(bool marshal = true)
    {
      if (marshal)
      {
        Log.Info("Sending event InboxTooltip show");
      Pulse.ContextMarshaller.Marshal(Game, () => _inboxTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
}
      else
      {
        // Direct path for the inbox tooltip; as everywhere in this file, it bypasses Game's
        // marshaller and writes no log.
        _inboxTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
      }
    }

    #endregion
  }
}
