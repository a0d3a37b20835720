using System;
using System.Runtime.Serialization;
using ReactiveUI;

namespace CustomPayloadMonitor.ViewModels.Settings.Widgets
{
    [DataContract]
    public class WidgetSettings : BaseSettings
    {
        public const string MOVE_WIDGET_UP = "UP";
        public const string MOVE_WIDGET_DOWN = "DOWN";

        private bool _isHided;

        [DataMember]
        public bool IsHided
        {
            get => _isHided;
            set => this.RaiseAndSetIfChanged(ref _isHided, value);
        }

        /// <summary>
        /// This event occurs when widget should change its position on dashboard.
        /// </summary>
        public event Action<string, string> OnWidgetMoving;

        /// <summary>
        /// This event occurs when widget should remove from dashboard.
        /// </summary>
        public event Action<string> OnWidgetRemove;

        /// <summary>
        /// Calls the virtual Default, so an override runs before the derived constructor body.
        /// Derived field initializers have already run, and assignments in the derived constructor
        /// come later and win.
        /// </summary>
        protected WidgetSettings()
        {
            Default();
        }
        /// <summary>
        /// Changes widget hide/show state
        /// </summary>
        public void HideWidget()
        {
            IsHided = !IsHided;
        }
        /// <summary>
        /// Removes widget from dashboard.
        /// </summary>
        public void RemoveWidget()
        {
            // Cleared before the event, so handlers already see the widget as not hidden.
            IsHided = false;
            OnWidgetRemove?.Invoke(Name);
        }

        /// <summary>
        /// Moves widget up.
        /// </summary>
        public void MoveWidgetUp()
        {
            OnWidgetMoving?.Invoke(Name, MOVE_WIDGET_UP);
        }
        /// <summary>
        /// Moves widget down.
        /// </summary>
        public void MoveWidgetDown()
        {
            OnWidgetMoving?.Invoke(Name, MOVE_WIDGET_DOWN);
        }

        public virtual void Default()
        {
            IsHided = false;
        }

        public override void Apply()
        {
        }

        public override bool CheckChanges()
        {
            return false;
        }

        public override void Reset()
        {
        }

        public override void SetFromConfig()
        {
        }

        public override void Refresh()
        {
        }

        /// <summary>
        /// Null or another type resets to defaults, since the pattern test fails for null.
        /// </summary>
        public override void Deserialize(BaseSettings settings)
        {
            if (settings is WidgetSettings casted)
            {
                IsHided = casted.IsHided;
            }
            else
                Default();
        }
    }
}
