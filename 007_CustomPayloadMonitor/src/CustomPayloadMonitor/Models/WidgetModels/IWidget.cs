/*
 * Contract for a widget configured by a WidgetSettings subtype. It has a name, clears data, sets
 * up a simulation, takes data holder updates, and reports removal and moves through registered
 * handlers.
 */
using System;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;

namespace CustomPayloadMonitor.Models.WidgetModels
{
    internal interface IWidget<TSettings> where TSettings : WidgetSettings
    {
        string Name { get; set; }
        void ClearData();
        void SetupSimulation();
        void UpdateData(Payloads.Implementations.DataHolder gprData);
        void AddWidgetRemoveHandler(Action<string> handler);
        void AddWidgetMovingHandler(Action<string, string> handler);
        void ApplySettings(TSettings settings);
    }
}
