using System;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews{public class ScratchCardPopupsOutOfBalanceViewBase : Node{protected Node _root;protected Node _modes;protected ButtonNode _closeBtn;protected ButtonNode _buyBtn;protected BitmapTextNode _priceTxt;protected BitmapTextNode _prizeTxt;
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
/// buyBtn
/// </summary>
public ButtonNode BuyBtn{get=>_buyBtn;}/// <summary>
/// priceTxt
/// </summary>
public BitmapTextNode PriceTxt{get=>_priceTxt;}/// <summary>
/// prizeTxt
/// </summary>
public BitmapTextNode PrizeTxt{get=>_prizeTxt;}
// -------------- Output events -------------- //
public event Action closeBtnClicked;public event Action buyBtnClicked;
// ------------------------------------------- //
public ScratchCardPopupsOutOfBalanceViewBase(Node root):base(root.Game,root.ContentManager){Log.Trace("Constructor",null);BoundingRect=root.BoundingRect;AddChild(root);InitializeComponent(root);}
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
private void InitializeComponent(Node root){_root=root;_modes=_root.BfSearch<Node>("Modes");if(_modes==null)throw new ViewVerificationException("Can not find field _modes");else{_closeBtn=_modes.BfSearch<ButtonNode>("closeBtn");if(_closeBtn==null)throw new ViewVerificationException("Can not find field _closeBtn");else{_buyBtn=_modes.BfSearch<ButtonNode>("buyBtn");if(_buyBtn==null)throw new ViewVerificationException("Can not find field _buyBtn");else{_priceTxt=_buyBtn.BfSearch<BitmapTextNode>("priceTxt");if(_priceTxt==null)throw new ViewVerificationException("Can not find field _priceTxt");else{_prizeTxt=_modes.BfSearch<BitmapTextNode>("prizeTxt");if(_prizeTxt==null)throw new ViewVerificationException("Can not find field _prizeTxt");else{_closeBtn.Clicked+=OncloseBtnClicked;_buyBtn.Clicked+=OnbuyBtnClicked;}}}}}}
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
/// Sends event sound_play to line buyBtn
/// </summary>
public void buyBtn_sound_play(){Log.Info("Sending event buyBtn sound_play",null);ContextMarshaller.MarshalAsync(Game,(()=>_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))));}
/// <summary>
/// Sends event sound_play to line buyBtn
/// </summary>
public void buyBtn_sound_play_Sync(bool marshal=true){if(marshal){Log.Info("Sending event buyBtn sound_play",null);ContextMarshaller.Marshal(Game,(()=>_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"))));}else{_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));}}
/// <summary>
/// Sends event sound_stop to line buyBtn
/// </summary>
public void buyBtn_sound_stop(){Log.Info("Sending event buyBtn sound_stop",null);ContextMarshaller.MarshalAsync(Game,(()=>_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))));}
/// <summary>
/// Sends event sound_stop to line buyBtn
/// </summary>
public void buyBtn_sound_stop_Sync(bool marshal=true){if(marshal){Log.Info("Sending event buyBtn sound_stop",null);ContextMarshaller.Marshal(Game,(()=>_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"))));}else{_buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));}}
//
// Output events invokers
//
protected virtual void OncloseBtnClicked(){Log.Info("closeBtnClicked",null);if(closeBtnClicked!=null){closeBtnClicked();}}protected virtual void OnbuyBtnClicked(){Log.Info("buyBtnClicked",null);if(buyBtnClicked!=null){buyBtnClicked();}}
/// <summary>
/// Dispose removes the Clicked handlers attached to closeBtn and buyBtn, so the buttons stop
/// referencing this view and cannot raise closeBtnClicked or buyBtnClicked after disposal. The null
/// checks matter because InitializeComponent looks elements up in order (Modes, closeBtn, buyBtn,
/// priceTxt inside buyBtn, then prizeTxt) and throws at the first missing one, leaving later fields
/// null. Handlers are attached only after all five lookups succeed, so a missing priceTxt or
/// prizeTxt means nothing was subscribed and the removals do nothing. Unhooking happens before
/// base.Dispose so no click is handled while the base node disposes its children, including the
/// root passed to the constructor.
/// </summary>
protected override void Dispose(bool disposing){Log.Trace ("Dispose", null);if(_closeBtn!=null)_closeBtn.Clicked-=OncloseBtnClicked;if(_buyBtn!=null)_buyBtn.Clicked-=OnbuyBtnClicked;base.Dispose(disposing);}
/// <summary>
/// The logger is static, shared by all instances, and named after the class so its output can be
/// told apart from the new-round popup. It is initialized when the type is first used, before any
/// constructor body runs, so the constructor's Trace call can rely on it. Only the marshalled paths
/// of the show, hide, empty and sound methods log at Info; calls with marshal set to false send
/// straight to the state machine on the caller's thread and leave no log entry.
/// </summary>
private static readonly ILogger Log=LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardPopupsOutOfBalanceViewBase",null);}}
