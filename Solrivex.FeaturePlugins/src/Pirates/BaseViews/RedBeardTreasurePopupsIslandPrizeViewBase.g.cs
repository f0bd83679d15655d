// This file was generated. Do not edit manually.


using Solrivex.Common;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasurePopupsIslandPrizeViewBase : Node
    {


        #region Fields

        protected Node _root;
        
        protected Node _modes;
        
        protected CheckBoxNode _shareChb;
        
        protected ButtonNode _okBtn;
        
        protected Node _prizeController;
        
        protected BitmapTextNode _cannonballsTxt;
        
        protected BitmapTextNode _prizeTxt;
        
        #endregion


        #region Properties
        
        public Node SceneRoot => _root;
        
        public Node Modes => _modes;
        
        public CheckBoxNode ShareChb => _shareChb;
        
        public ButtonNode OkBtn => _okBtn;
        
        public Node PrizeController => _prizeController;
        
        public BitmapTextNode CannonballsTxt => _cannonballsTxt;
        
        public BitmapTextNode PrizeTxt => _prizeTxt;
        
        #endregion


        #region ctor

        public RedBeardTreasurePopupsIslandPrizeViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        #endregion

        #region Events

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region InitializeComponent

        private void InitializeComponent(Node root)
        {
                        
           _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if(_shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");
            
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            
            _prizeController = _modes.BfSearch<Node>("prizeController");
            if(_prizeController == null)
                throw new ViewVerificationException("Can not find field _prizeController");
            
            _cannonballsTxt = _prizeController.BfSearch<BitmapTextNode>("cannonballsTxt");
            if(_cannonballsTxt == null)
                throw new ViewVerificationException("Can not find field _cannonballsTxt");
            
            _prizeTxt = _prizeController.BfSearch<BitmapTextNode>("prizeTxt");
            if(_prizeTxt == null)
                throw new ViewVerificationException("Can not find field _prizeTxt");
            

            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }
        #endregion

        #region Triggers

        #region Modes


        public void Modes_hide()
        {
            Log.Info($"Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide") ));
            
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide") ));
            }
            else
            {
                _modes.StateMachine.SendEvent( new ParamEvent<string>("hide") );
            }
        }


        public void Modes_show()
        {
            Log.Info($"Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("show") ));
            
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("show") ));
            }
            else
            {
                _modes.StateMachine.SendEvent( new ParamEvent<string>("show") );
            }
        }

        #endregion


        #region ShareChb


        public void ShareChb_up()
        {
            Log.Info($"Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event ShareChb up");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            }
            else
            {
                _shareChb.StateMachine.SendEvent( new ParamEvent<string>("up") );
            }
        }


        public void ShareChb_hide()
        {
            Log.Info($"Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent( new ParamEvent<string>("hide") ));
            
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event ShareChb hide");
                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent( new ParamEvent<string>("hide") ));
            }
            else
            {
                _shareChb.StateMachine.SendEvent( new ParamEvent<string>("hide") );
            }
        }

        #endregion


        #region OkBtn


        public void okBtn_upRecovery()
        {
            Log.Info($"Sending event okBtn upRecovery");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("upRecovery") ));
            
        }

        public void okBtn_upRecovery_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event okBtn upRecovery");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("upRecovery") ));
            }
            else
            {
                _okBtn.StateMachine.SendEvent( new ParamEvent<string>("upRecovery") );
            }
        }


        public void okBtn_up()
        {
            Log.Info($"Sending event okBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            
        }

        public void okBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event okBtn up");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            }
            else
            {
                _okBtn.StateMachine.SendEvent( new ParamEvent<string>("up") );
            }
        }


        public void okBtn_sound_play()
        {
            Log.Info($"Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event okBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            }
            else
            {
                _okBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_play") );
            }
        }


        public void okBtn_sound_stop()
        {
            Log.Info($"Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event okBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            }
            else
            {
                _okBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") );
            }
        }

        #endregion


        #region PrizeController


        public void prizeController_prizeController_cannonballs()
        {
            Log.Info($"Sending event prizeController prizeController_cannonballs");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent( new ParamEvent<string>("prizeController_cannonballs") ));
            
        }

        public void prizeController_prizeController_cannonballs_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event prizeController prizeController_cannonballs");
                ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent( new ParamEvent<string>("prizeController_cannonballs") ));
            }
            else
            {
                _prizeController.StateMachine.SendEvent( new ParamEvent<string>("prizeController_cannonballs") );
            }
        }


        public void prizeController_prizeController_coins()
        {
            Log.Info($"Sending event prizeController prizeController_coins");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController.StateMachine.SendEvent( new ParamEvent<string>("prizeController_coins") ));
            
        }

        public void prizeController_prizeController_coins_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event prizeController prizeController_coins");
                ContextMarshaller.Marshal(Game, () => _prizeController.StateMachine.SendEvent( new ParamEvent<string>("prizeController_coins") ));
            }
            else
            {
                _prizeController.StateMachine.SendEvent( new ParamEvent<string>("prizeController_coins") );
            }
        }

        #endregion


        #endregion

        #region Input events

        public event Action ShareChbClicked;

        protected virtual void OnShareChbClicked()
        {
            Log.Info($"ShareChbClicked");

            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        public event Action okBtnClicked;

        protected virtual void OnokBtnClicked()
        {
            Log.Info($"okBtnClicked");

            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
        #endregion



        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(RedBeardTreasurePopupsIslandPrizeViewBase));

    }
}
