/*
 * Settings page named "General" that holds no state of its own. Every operation is empty, and
 * CheckChanges always returns false, so this page never reports pending changes.
 */
namespace CustomPayloadMonitor.ViewModels.Settings
{
    public class GeneralSettingsViewModel : BaseSettings
    {
        public const string GENERAL_NAME = "General";

        public GeneralSettingsViewModel()
        {
            Name = GENERAL_NAME;
        }

        public override void Apply()
        {
            
        }
    
        public override bool CheckChanges()
        {
            return false;
        }

        public override void Deserialize(BaseSettings settings)
        {
            
        }

        public override void Refresh()
        {
            
        }

        public override void Reset()
        {
            
        }

        public override void SetFromConfig()
        {
            
        }
    }
}
