using System;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews{public class ScratchCardPopupsNewRoundViewBase : Node{protected Node _root;protected Node _modes;protected ButtonNode _closeBtn;protected ButtonNode _okBtn;protected BitmapTextNode _newRoundText;
/// <summary>
/// root
/// </summary>
public Node SceneRoot{get=>_root;}/// <summary>
/// Modes
/// </summary>
public Node Modes{get=>_modes;}/// <summary>
/// closeBtn
/// </summary>
public ButtonNode CloseBtn{get=>_closeBtn;}/// <summary>
/// okBtn
/// </summary>
public ButtonNode OkBtn{get=>_okBtn;}/// <summary>
/// newRoundText
/// </summary>
public BitmapTextNode NewRoundText{get=>_newRoundText;}
// -------------- Output events -------------- //
public event Action closeBtnClicked;public event Action okBtnClicked;
// ------------------------------------------- //
public ScratchCardPopupsNewRoundViewBase(Node root):base(root.Game,root.ContentManager){Log.Trace("Constructor",null);BoundingRect=root.BoundingRect;AddChild(root);InitializeComponent(root);}
//
// OnInitialize 
//
protected override void OnInitialize(){Log.Trace("OnInitialize",null);base.OnInitialize();}
//
// OnDeinitialize 
//
protected override void OnDeinitialize(){Log.Trace("OnDeinitialize",null);base.OnDeinitialize();}
//
// InitializeComponent 
//
private void InitializeComponent(Node root){_root=root;_modes=_root.BfSearch<Node>("Modes");if(_modes==null)throw new ViewVerificationException("Can not find field _modes");else{_closeBtn=_modes.BfSearch<ButtonNode>("closeBtn");if(_closeBtn==null)throw new ViewVerificationException("Can not find field _closeBtn");else{_okBtn=_modes.BfSearch<ButtonNode>("okBtn");if(_okBtn==null)throw new ViewVerificationException("Can not find field _okBtn");else{_newRoundText=_modes.BfSearch<BitmapTextNode>("newRoundText");if(_newRoundText==null)throw new ViewVerificationException("Can not find field _newRoundText");else{_closeBtn.Clicked+=OncloseBtnClicked;_okBtn.Clicked+=OnokBtnClicked;}}}}}
//
// SCXML Functions interface
//
/// <summary>
/// Sends event hide to line Modes
/// </summary>
public void Modes_hide(){Log.Info("Sending event Modes hide",null);ContextMarshaller.MarshalAsync(Game,(()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))));}
/// <summary>
/// Sends event hide to line Modes
/// </summary>
public void Modes_hide_Sync(bool marshal=true){if(marshal){Log.Info("Sending event Modes hide",null);ContextMarshaller.Marshal(Game,(()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))));}else{_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));}}
/// <summary>
/// Sends event show to line Modes
/// </summary>
public void Modes_show(){Log.Info("Sending event Modes show",null);ContextMarshaller.MarshalAsync(Game,(()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))));}
/// <summary>
/// Sends event show to line Modes
/// </summary>
public void Modes_show_Sync(bool marshal=true){if(marshal){Log.Info("Sending event Modes show",null);ContextMarshaller.Marshal(Game,(()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("show"))));}else{_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));}}
/// <summary>
/// Sends event empty to line Modes
/// </summary>
public void Modes_empty(){Log.Info("Sending event Modes empty",null);ContextMarshaller.MarshalAsync(Game,(()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))));}
/// <summary>
/// Sends event empty to line Modes
/// </summary>
public void Modes_empty_Sync(bool marshal=true){if(marshal){Log.Info("Sending event Modes empty",null);ContextMarshaller.Marshal(Game,(()=>_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))));}else{_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));}}
/// <summary>
/// Sends event sound_play to line closeBtn
/// </summary>
public void closeBtn_sound_play(){Log.Info("Sending event closeBtn sound_play",null);ContextMarshaller.MarshalAsync(Game,(()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))));}
/// <summary>
/// Sends event sound_play to line closeBtn
/// </summary>
public void closeBtn_sound_play_Sync(bool marshal=true){if(marshal){Log.Info("Sending event closeBtn sound_play",null);ContextMarshaller.Marshal(Game,(()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))));}else{_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));}}
/// <summary>
/// Sends event sound_stop to line closeBtn
/// </summary>
public void closeBtn_sound_stop(){Log.Info("Sending event closeBtn sound_stop",null);ContextMarshaller.MarshalAsync(Game,(()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))));}
/// <summary>
/// Sends event sound_stop to line closeBtn
/// </summary>
public void closeBtn_sound_stop_Sync(bool marshal=true){if(marshal){Log.Info("Sending event closeBtn sound_stop",null);ContextMarshaller.Marshal(Game,(()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))));}else{_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));}}
/// <summary>
/// Sends event sound_play to line okBtn
/// </summary>
public void okBtn_sound_play(){Log.Info("Sending event okBtn sound_play",null);ContextMarshaller.MarshalAsync(Game,(()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))));}
/// <summary>
/// Sends event sound_play to line okBtn
/// </summary>
public void okBtn_sound_play_Sync(bool marshal=true){if(marshal){Log.Info("Sending event okBtn sound_play",null);ContextMarshaller.Marshal(Game,(()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))));}else{_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));}}
/// <summary>
/// Sends event sound_stop to line okBtn
/// </summary>
public void okBtn_sound_stop(){Log.Info("Sending event okBtn sound_stop",null);ContextMarshaller.MarshalAsync(Game,(()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))));}
/// <summary>
/// Sends event sound_stop to line okBtn
/// </summary>
public void okBtn_sound_stop_Sync(bool marshal=true){if(marshal){Log.Info("Sending event okBtn sound_stop",null);ContextMarshaller.Marshal(Game,(()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))));}else{_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));}}
//
// Output events invokers
//
protected virtual void OncloseBtnClicked(){Log.Info("closeBtnClicked",null);if(closeBtnClicked!=null){closeBtnClicked();}}protected virtual void OnokBtnClicked(){Log.Info("okBtnClicked",null);if(okBtnClicked!=null){okBtnClicked();}}
/// <summary>
/// Dispose removes the Clicked handlers that InitializeComponent attached to closeBtn and okBtn, so
/// the buttons no longer hold a reference back to this view or raise its events after it is gone.
/// Each field is checked for null first because the constructor throws ViewVerificationException
/// partway through lookup when an element is missing, and fields after the failing one are then
/// still null. The handlers are only attached after all four lookups succeed, so removing one that
/// was never added is harmless. Unhooking comes before base.Dispose so that no click reaches
/// OncloseBtnClicked or OnokBtnClicked while the base node is tearing down its children, including
/// the root passed to the constructor.
/// </summary>
protected override void Dispose(bool disposing){Log.Trace ("Dispose", null);if(_closeBtn!=null)_closeBtn.Clicked-=OncloseBtnClicked;if(_okBtn!=null)_okBtn.Clicked-=OnokBtnClicked;base.Dispose(disposing);}
/// <summary>
/// The logger is static and shared by every instance of this view, and its name matches the class
/// name so log lines can be filtered per popup. It is created when the type is first used, which is
/// before the constructor body runs, so the Trace call in the constructor can already use it. Every
/// show, hide, empty and sound method logs at Info only on the marshalled path; calls made with
/// marshal set to false send the event directly and write nothing, so they will not appear in the
/// log when tracing a popup's event sequence.
/// </summary>
private static readonly ILogger Log=LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardPopupsNewRoundViewBase",null);}}
