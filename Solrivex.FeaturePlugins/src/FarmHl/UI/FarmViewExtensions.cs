/*
 * Helpers shared by the farm views. They format cash text, load crop and crop-icon scenes by crop
 * name, and switch the week timer between its normal look and its last-day look.
 */
using System;
using Solrivex.Common.Services;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Farm.Dto;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public static class FarmViewExtensions
    {

        public static string FormatCash(double? cashValue)
        {
            // Values under 1000 use the plain formatter, and null is compared as 0, so it takes
            // that path too. From 1000 up the short coin format is used, so 999 stays plain while
            // 1500 is shortened.
            return cashValue.GetValueOrDefault() < 1000 ? NumberFormatter.Format(cashValue) : NumberFormatter.FormatCoinsShortTwoDigits(cashValue.GetValueOrDefault(), 1000, false);
        }

        public static Node CreateCropIcon(this IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration, FarmOfFunCropStateDTO cropState, bool dis)
        {
            var scene = dis ? "farmHl.cropIconDis" : "farmHl.cropIcon";
            return defaultSceneLoaderConfiguration.LoadCropScene(scene, cropState);
        }

        public static Node CreateCrop(this IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration, FarmOfFunCropStateDTO cropState)
        {
            return defaultSceneLoaderConfiguration.LoadCropScene("farmHl.crop", cropState);
        }

        static Node LoadCropScene(this IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration, string sceneType, FarmOfFunCropStateDTO cropState)
        {
            var node = defaultSceneLoaderConfiguration.LoadDefaultScene(sceneType, cropState.CropName);
            if(node == null)
                throw new Exception("Problem loading crop scene with typer "+sceneType+", cropName="+cropState.CropName);
            node.Initialize();
            return node;
        }

        public static void SetupTimer(this Node timerStates, BitmapTextNode timerTxt, IClientProperties clientProperties, TimeSpan timeToWeekEnd)
        {
            // The flashingPeriod property, in hours with a default of 24, picks the look. With 24
            // and 10 hours left, last_day_timer is sent; with 30 hours left, default_timer is
            // sent.
            var state = timeToWeekEnd.TotalHours < clientProperties.Get("farmHlConstants.flashingPeriod", 24) ? "last_day_timer" : "default_timer";
            timerStates.SendEvent(state);
            timerTxt.Text = TimeUtils.FormatFeatureTimer(timeToWeekEnd);
        }

    }
}
