/*
 * Shared base for widgets. It keeps a name, typed settings and a WidgetState that notifies bound
 * views when it changes, and leaves clearing, updating and simulating data to subclasses. Settings
 * must be assigned, for example through ApplySettings, before the remove or moving handlers are
 * added. Those methods subscribe to events on the Settings object and throw if it is null.
 */
using CustomPayloadMonitor.ViewModels;
using CustomPayloadMonitor.ViewModels.Settings.Widgets;
using ReactiveUI;
using System;
using System.Runtime.Serialization;
using System.Timers;
using CustomPayloadMonitor.Payloads.Implementations;
using CustomPayloadMonitor.ViewModels.Interfaces;

namespace CustomPayloadMonitor.Models.WidgetModels
{
    [DataContract]
    public abstract class WidgetModel<TSettings> : ViewModelBase, IDataDisplayable, IWidget<WidgetSettings> where TSettings : WidgetSettings
    {
        private const int DEFAULT_TIMEOUT = 5000;

        public abstract void ClearData();
        public abstract void SetupSimulation();
        public abstract void UpdateData(GprDataHolder gprData);
        public abstract void Simulate();

        public string Name { get; set; }
        
        public TSettings Settings { get; set; }

        protected Random rand = new Random();
        /// <summary>
        /// The interval is DEFAULT_TIMEOUT milliseconds, and AutoReset keeps it firing repeatedly
        /// once started. This class only starts and stops it and attaches no Elapsed handler.
        /// </summary>
        protected Timer statusTimer = new Timer(DEFAULT_TIMEOUT) { AutoReset = true };

        private ConnectionStatusViewModel.Status _widgetState;

        public ConnectionStatusViewModel.Status WidgetState
        {
            get => _widgetState;
            set => this.RaiseAndSetIfChanged(ref _widgetState, value);
        }

        protected WidgetModel(string name)
        {
            Name = name;
        }

        public void AddWidgetRemoveHandler(Action<string> handler)
        {
            Settings.OnWidgetRemove += handler;
        }

        public void AddWidgetMovingHandler(Action<string, string> handler) 
        {
            Settings.OnWidgetMoving += handler;
        }

        public virtual void Restore(WidgetModel<TSettings> widgetModel){}

        /// <summary>
        /// Stop followed by Start restarts the interval from zero, so a running timer's next tick
        /// is pushed back by a full five seconds.
        /// </summary>
        public void ResetTimer()
        {
            statusTimer.Stop();
            statusTimer.Start();
        }

        public void ApplySettings(WidgetSettings settings)
        {
            // The cast throws InvalidCastException when the object is not a TSettings, and
            // Settings is left unchanged.
            Settings = (TSettings)settings;
        }
    }
}
