/*
 * View for the farm popup. It builds four crop views and places them in the scene, and it styles
 * the background and fences from type names. On each frame it refreshes the week timer from the
 * farm service and raises WeekEnded the first time the remaining time reaches zero. Fields are
 * reached by index through GetField, which is valid for 0 to 3.
 */
namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    using System;
    using System.Collections.Generic;
    using Solrivex.Common.View;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.FarmHl.BaseViews;
    using Solrivex.FeaturePlugins.FarmHl.Services;
    using Pulse;
    using Pulse.Scene;
    using Solrivex.Common.Services;


    public class FarmPopupView : FarmHLViewBase
    {
        readonly IViewFactory _viewFactory;
        readonly IFarmHlService _farmHlService;
        readonly IClientProperties _clientProperties;

        public event Action WeekEnded = () => { };

        /// <summary>
        /// Latches after the first WeekEnded, so the event fires once per view even though Update
        /// keeps running while the remaining time stays at or below zero.
        /// </summary>
        private bool _weekEndedFired = false;
        readonly List<FarmHLCropViewBase> _fields = new List<FarmHLCropViewBase>();

        public FarmPopupView(Node root, IViewFactory viewFactory, IFarmHlService farmHlService, IClientProperties clientProperties)
            : base(root)
        {
            _viewFactory = viewFactory;
            _farmHlService = farmHlService;
            _clientProperties = clientProperties;

            InitFields();
        }

        void InitFields()
        {

            _fields.Add(_viewFactory.CreateView<FarmHLCropViewBase>());
            _fields.Add(_viewFactory.CreateView<FarmHLCropViewBase>());
            _fields.Add(_viewFactory.CreateView<FarmHLCropViewBase>());
            _fields.Add(_viewFactory.CreateView<FarmHLCropViewBase>());

            // Holder ids follow the list index, so field 0 goes under cropHolder_0 and field 3
            // under cropHolder_3.
            for (var i = 0; i < _fields.Count; i++)
            {
                FindById("cropHolder_" + i).AddChild(_fields[i]);
            }
        }

        public void SetupFields(string backgroundType, string fenceType)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Event names are built from the type strings. For example, backgroundType
                // "spring" sends bg_spring and bgElements_spring.
                Bg.SendEvent("bg_"+backgroundType);
                BgElements.SendEvent("bgElements_"+backgroundType);

                GetField(0).Fence.SendEvent("fence_"+fenceType);
                // Odd-index fields get the _flip variant of the fence and fence-back events and
                // have their right crop sign turned off. Even-index fields keep the plain variant.
                GetField(1).Fence.SendEvent("fence_"+fenceType+"_flip");
                GetField(2).Fence.SendEvent("fence_"+fenceType);
                GetField(3).Fence.SendEvent("fence_"+fenceType+"_flip");

                GetField(0).FenceBack.SendEvent("fenceBack_"+fenceType);
                GetField(1).FenceBack.SendEvent("fenceBack_"+fenceType+"_flip");
                GetField(2).FenceBack.SendEvent("fenceBack_"+fenceType);
                GetField(3).FenceBack.SendEvent("fenceBack_"+fenceType+"_flip");

                GetField(1).cropSign_right_Sync(false);
                GetField(3).cropSign_right_Sync(false);
            });
        }

        public FarmHLCropViewBase GetField(int i)
        {
            return _fields[i];
        }

        public int GetSelectedTool(int cropIndex)
        {
            var state = GetField(cropIndex).ToolsPanelIcon.StateMachine.GetFirstActiveState(st => st.Id.StartsWith("tool_"));
            // The number comes from the first active state whose id starts with tool_, after the
            // prefix and the _dis and _anim markers are removed. For example, tool_2_dis gives 2.
            return Convert.ToInt32(state.Id.Replace("tool_", "").Replace("_dis", "").Replace("_anim", ""));
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            // The timer text and its look are refreshed every frame from the service's remaining
            // time.
            FarmViewExtensions.SetupTimer(TimerStates, TimerTxt, _clientProperties, _farmHlService.TimeToWeekEnd);
           
            if (_farmHlService.TimeToWeekEnd.TotalSeconds <= 0 && !_weekEndedFired)
            {
                _weekEndedFired = true;
                WeekEnded();
            }
        }


    }
}
