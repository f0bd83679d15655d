// This file was generated. Do not edit manually.


using Solrivex.Common;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasurePopupsInfoViewBase : Node
    {


        #region Fields

        protected Node _root;
        
        protected Node _modes;
        
        protected ButtonNode _back;
        
        protected ButtonNode _next;
        
        protected ButtonNode _closeBtn;
        
        protected Node _page;
        
        #endregion


        #region Properties
        
        public Node SceneRoot => _root;
        
        public Node Modes => _modes;
        
        public ButtonNode Back => _back;
        
        public ButtonNode Next => _next;
        
        public ButtonNode CloseBtn => _closeBtn;
        
        public Node Page => _page;
        
        #endregion


        #region ctor

        public RedBeardTreasurePopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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
            
            _back = _modes.BfSearch<ButtonNode>("back");
            if(_back == null)
                throw new ViewVerificationException("Can not find field _back");
            
            _next = _modes.BfSearch<ButtonNode>("next");
            if(_next == null)
                throw new ViewVerificationException("Can not find field _next");
            
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            
            _page = _modes.BfSearch<Node>("page");
            if(_page == null)
                throw new ViewVerificationException("Can not find field _page");
            

            _back.Clicked += OnbackClicked;
            _next.Clicked += OnnextClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }
        #endregion

        #region Triggers

        #region Back


        public void back_up()
        {
            Log.Info($"Sending event back up");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            
        }

        public void back_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event back up");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            }
            else
            {
                _back.StateMachine.SendEvent( new ParamEvent<string>("up") );
            }
        }


        public void back_dis()
        {
            Log.Info($"Sending event back dis");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("dis") ));
            
        }

        public void back_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event back dis");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("dis") ));
            }
            else
            {
                _back.StateMachine.SendEvent( new ParamEvent<string>("dis") );
            }
        }


        public void back_sound_play()
        {
            Log.Info($"Sending event back sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            
        }

        public void back_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event back sound_play");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            }
            else
            {
                _back.StateMachine.SendEvent( new ParamEvent<string>("sound_play") );
            }
        }


        public void back_sound_stop()
        {
            Log.Info($"Sending event back sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            
        }

        public void back_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event back sound_stop");
                ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            }
            else
            {
                _back.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") );
            }
        }

        #endregion


        #region Next


        public void next_dis()
        {
            Log.Info($"Sending event next dis");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("dis") ));
            
        }

        public void next_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event next dis");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("dis") ));
            }
            else
            {
                _next.StateMachine.SendEvent( new ParamEvent<string>("dis") );
            }
        }


        public void next_up()
        {
            Log.Info($"Sending event next up");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            
        }

        public void next_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event next up");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("up") ));
            }
            else
            {
                _next.StateMachine.SendEvent( new ParamEvent<string>("up") );
            }
        }


        public void next_sound_play()
        {
            Log.Info($"Sending event next sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            
        }

        public void next_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event next sound_play");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            }
            else
            {
                _next.StateMachine.SendEvent( new ParamEvent<string>("sound_play") );
            }
        }


        public void next_sound_stop()
        {
            Log.Info($"Sending event next sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            
        }

        public void next_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event next sound_stop");
                ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            }
            else
            {
                _next.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") );
            }
        }

        #endregion


        #region CloseBtn


        public void closeBtn_sound_play()
        {
            Log.Info($"Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_play") ));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_play") );
            }
        }


        public void closeBtn_sound_stop()
        {
            Log.Info($"Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info($"Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") ));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("sound_stop") );
            }
        }

        #endregion


        #endregion

        #region Input events

        public event Action backClicked;

        protected virtual void OnbackClicked()
        {
            Log.Info($"backClicked");

            if (backClicked != null)
            {
                backClicked();
            }
        }

        public event Action nextClicked;

        protected virtual void OnnextClicked()
        {
            Log.Info($"nextClicked");

            if (nextClicked != null)
            {
                nextClicked();
            }
        }

        public event Action closeBtnClicked;

        protected virtual void OncloseBtnClicked()
        {
            Log.Info($"closeBtnClicked");

            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_next != null) _next.Clicked -= OnnextClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }
        #endregion



        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(RedBeardTreasurePopupsInfoViewBase));

    }
}
