/*
 * Wraps a loaded scene node as a popup view: the constructor adds the given root as a child,
 * copies its bounds, then finds a Modes node and, under it, a share check box, a coins text, a
 * stations node and a collect button. If any of these is missing, it throws
 * ViewVerificationException and construction fails. Callers change the popup by sending named
 * string events to those nodes' state machines, either asynchronously through
 * ContextMarshaller.MarshalAsync, synchronously through ContextMarshaller.Marshal, or directly
 * when marshalling is turned off. The stations node takes one event per station, named station_0
 * through station_11. Clicks on the check box and button pass through virtual handlers that log
 * them and re-raise them as public events; Dispose unhooks those handlers.
 */
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Gge = Pulse.Components;
using Solrivex.Common.View;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVPopupsPopupStationCompletionViewBase : Node
    {
        /// <summary>
        /// The node given to the constructor, exposed as SceneRoot; the only lookup made directly
        /// from it is Modes.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Root of every other lookup: ShareChb, coinsTxt, stations and collectBtn must all lie
        /// beneath this node, or InitializeComponent throws.
        /// </summary>
        protected Node _modes;

        protected CheckBoxNode _shareChb;

        /// <summary>
        /// The coins text node, exposed as CoinsTxt; this class only looks it up, and it never
        /// sends it events or sets its text.
        /// </summary>
        protected BitmapTextNode _coinsTxt;

        /// <summary>
        /// Target of all twelve station events; none of the other nodes receives them.
        /// </summary>
        protected Node _stations;

        /// <summary>
        /// Collect button; in this class it receives only play and stop, and its Clicked event
        /// feeds collectBtnClicked.
        /// </summary>
        protected ButtonNode _collectBtn;

        public Node SceneRoot
        {
            get => this._root;
        }
    
        public Node Modes
        {
            get => this._modes;
        }
    
        public CheckBoxNode ShareChb
        {
            get => this._shareChb;
        }
    
        public BitmapTextNode CoinsTxt
        {
            get => this._coinsTxt;
        }
    
        public Node Stations
        {
            get => this._stations;
        }
    
        public ButtonNode CollectBtn
        {
            get => this._collectBtn;
        }
    
        /// <summary>
        /// Raised by OnShareChbClicked after the check box fires Clicked; if nothing is subscribed,
        /// the click is only logged.
        /// </summary>
        public event Action ShareChbClicked;

        /// <summary>
        /// Raised by OncollectBtnClicked; keeps the lower-case name used elsewhere in this class.
        /// </summary>
        public event Action collectBtnClicked;


        /// <summary>
        /// A null root throws before anything else runs, because its Game and ContentManager are
        /// read for the base constructor. The bounding rectangle is copied and root is attached
        /// before InitializeComponent, so a failed lookup throws from the constructor after root
        /// has already been added as a child.
        /// </summary>
        public CIVPopupsPopupStationCompletionViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor", null);
            
            base.BoundingRect = root.BoundingRect;

            base.AddChild(root);
                    
            this.InitializeComponent(root);

        }

        /// <summary>
        /// Adds only trace logging; initialization itself is left to the base Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only trace logging; event handlers are removed in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);

            base.OnDeinitialize();
        }

        /// <summary>
        /// Runs five lookups in a fixed order (Modes, ShareChb, coinsTxt, stations, collectBtn) and
        /// checks each one right away. The first null result throws with that field's name, and the
        /// later lookups never run. Handlers are attached only after every lookup succeeds, so each
        /// instance that constructs successfully has all fields non-null and both Clicked handlers
        /// in place.
        /// </summary>
        void InitializeComponent(Node root)
        {
            this._root = root;

            _modes = _root.BfSearch<Node>("Modes");
            
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");

            _coinsTxt = _modes.BfSearch<BitmapTextNode>("coinsTxt");
            
            if (_coinsTxt == null) throw new ViewVerificationException("Can not find field _coinsTxt");

            _stations = _modes.BfSearch<Node>("stations");
            
            if (_stations == null) throw new ViewVerificationException("Can not find field _stations");

            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
            
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");


            this._shareChb.Clicked += OnShareChbClicked;
            this._collectBtn.Clicked += OncollectBtnClicked;
            return;
        }

        /// <summary>
        /// Does not send the event itself; it passes a lambda to ContextMarshaller.MarshalAsync
        /// with Game, and that lambda reads _modes only when the marshaller invokes it.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide", null);

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            
            return;
        }
        
        /// <summary>
        /// marshal defaults to true, which routes the event through ContextMarshaller.Marshal.
        /// Passing false calls SendEvent immediately on the calling thread and skips the log line,
        /// so it leaves no trace in the log.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide", null);

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
            return;
        }
        
        /// <summary>
        /// Same path as Modes_hide, but the event string is show.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show", null);

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            
            return;
        }
        
        /// <summary>
        /// Same branches as Modes_hide_Sync, with show in place of hide.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show", null);

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
            return;
        }
        
        /// <summary>
        /// Sends up to the check box's state machine through MarshalAsync; this does not raise
        /// ShareChbClicked, which fires only from the check box's own Clicked event.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up", null);

            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            
            return;
        }
        
        /// <summary>
        /// Same two paths as the other _Sync methods: Marshal when marshal is true, and a direct,
        /// unlogged SendEvent when it is false.
        /// </summary>
        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up", null);

                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
            return;
        }
        
        /// <summary>
        /// Sends hide to the check box alone; Modes_hide sends hide to the Modes node instead.
        /// </summary>
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide", null);

            ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            
            return;
        }
        
        /// <summary>
        /// With marshal false this calls the check box's state machine directly, without logging.
        /// </summary>
        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide", null);

                ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
            return;
        }
        
        /// <summary>
        /// Each station method sends the string that follows stations_ in its name, so this one
        /// sends station_10. The methods are not in numeric order: 10 comes first, then 1 to 9,
        /// then 11, then 0.
        /// </summary>
        public void stations_station_10()
        {
            Log.Info("Sending event stations station_10", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_10")));
            
            return;
        }
        
        /// <summary>
        /// Synchronous form of stations_station_10; with marshal false the event reaches _stations
        /// immediately and is not logged.
        /// </summary>
        public void stations_station_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_10", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_10")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_10"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_1 to _stations through MarshalAsync, using the same lambda pattern as the
        /// other asynchronous senders.
        /// </summary>
        public void stations_station_1()
        {
            Log.Info("Sending event stations station_1", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_1")));
            
            return;
        }
        
        /// <summary>
        /// Takes the same marshal flag as every other _Sync method; the default of true goes
        /// through ContextMarshaller.Marshal.
        /// </summary>
        public void stations_station_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_1", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_1")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_1"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_2; each station method sends exactly one event to one node.
        /// </summary>
        public void stations_station_2()
        {
            Log.Info("Sending event stations station_2", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_2")));
            
            return;
        }
        
        public void stations_station_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_2", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_2")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_2"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_3 to the stations state machine.
        /// </summary>
        public void stations_station_3()
        {
            Log.Info("Sending event stations station_3", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_3")));
            
            return;
        }
        
        public void stations_station_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_3", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_3")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_3"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_4; the name in the log line matches the string that is sent.
        /// </summary>
        public void stations_station_4()
        {
            Log.Info("Sending event stations station_4", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_4")));
            
            return;
        }
        
        public void stations_station_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_4", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_4")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_4"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_5 through MarshalAsync with Game.
        /// </summary>
        public void stations_station_5()
        {
            Log.Info("Sending event stations station_5", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_5")));
            
            return;
        }
        
        public void stations_station_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_5", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_5")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_5"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_6 to _stations.
        /// </summary>
        public void stations_station_6()
        {
            Log.Info("Sending event stations station_6", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_6")));
            
            return;
        }
        
        public void stations_station_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_6", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_6")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_6"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_7 to _stations.
        /// </summary>
        public void stations_station_7()
        {
            Log.Info("Sending event stations station_7", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_7")));
            
            return;
        }
        
        public void stations_station_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_7", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_7")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_7"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_8 to _stations.
        /// </summary>
        public void stations_station_8()
        {
            Log.Info("Sending event stations station_8", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_8")));
            
            return;
        }
        
        public void stations_station_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_8", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_8")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_8"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_9; it sits before station_11 and station_0 in this class.
        /// </summary>
        public void stations_station_9()
        {
            Log.Info("Sending event stations station_9", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_9")));
            
            return;
        }
        
        public void stations_station_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_9", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_9")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_9"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_11, the highest station number used in this class.
        /// </summary>
        public void stations_station_11()
        {
            Log.Info("Sending event stations station_11", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_11")));
            
            return;
        }
        
        public void stations_station_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_11", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_11")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_11"));
            }
            return;
        }
        
        /// <summary>
        /// Sends station_0, the lowest station number, which comes last in this class; the
        /// numbering starts at zero, so there are twelve stations in all.
        /// </summary>
        public void stations_station_0()
        {
            Log.Info("Sending event stations station_0", null);

            ContextMarshaller.MarshalAsync(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_0")));
            
            return;
        }
        
        /// <summary>
        /// With marshal false, station_0 is sent at once on the caller's thread and nothing is
        /// logged.
        /// </summary>
        public void stations_station_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event stations station_0", null);

                ContextMarshaller.Marshal(Game, () => _stations.StateMachine.SendEvent(new ParamEvent<string>("station_0")));
            }
            else
            {
                _stations.StateMachine.SendEvent(new ParamEvent<string>("station_0"));
            }
            return;
        }
        
        /// <summary>
        /// Sends play to the collect button; this class has no hover or up methods for the button.
        /// </summary>
        public void collectBtn_play()
        {
            Log.Info("Sending event collectBtn play", null);

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            
            return;
        }
        
        /// <summary>
        /// Routes play through Marshal by default, or calls SendEvent directly when marshal is
        /// false.
        /// </summary>
        public void collectBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn play", null);

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
            return;
        }
        
        /// <summary>
        /// Sends stop to the collect button through MarshalAsync.
        /// </summary>
        public void collectBtn_stop()
        {
            Log.Info("Sending event collectBtn stop", null);

            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            
            return;
        }
        
        /// <summary>
        /// Same two branches as collectBtn_play_Sync, but the event string is stop.
        /// </summary>
        public void collectBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn stop", null);

                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
            return;
        }
        
        /// <summary>
        /// Protected virtual: a subclass override that does not call base keeps ShareChbClicked
        /// from being raised.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked", null);

            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }

        /// <summary>
        /// Logs the click and then raises collectBtnClicked if anything is subscribed.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked", null);

            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }
               

        /// <summary>
        /// Removes both handlers before base disposal, so the children's Clicked events stop
        /// holding references to this view. The null checks let Dispose run even if
        /// InitializeComponent stopped before these fields were assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose", null);
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;

            base.Dispose(disposing);
        }
        /// <summary>
        /// Static, so all instances share one logger; C# initializes it before its first use, even
        /// though it is declared below the constructor that writes to it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CIVPopupsPopupStationCompletionViewBase>();
    }
}
