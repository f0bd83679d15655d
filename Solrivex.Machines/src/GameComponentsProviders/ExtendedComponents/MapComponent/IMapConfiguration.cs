/*
 * Describes a progress map: step spacing and end position, steps per page, holder and button ids,
 * step count, step name format and active state, a progress bar flag and a quest info source. It
 * also registers a map machine listener for a given map feature component.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent {
    public interface IMapConfiguration {
        float MapStep { get; }
        float MapEndPos { get; }
        List<int> MapStepsOnPages { get; }
        string MapHolder { get; }
        int StepCount { get; }
        string MapButtonId { get; }
        bool HasProgressBar { get; }
        string StepNameFormat { get; }
        string StepActiveState { get; }
        IQuestInfoApi QuestInfoApiProvider { get; }

        MapMachineListener RegisterMachineListener(IMapFeatureComponent mapFeatureComponent);
    }
}
