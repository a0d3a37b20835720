/*
 * Three named update outcomes: Skip, Later and Update.
 */
namespace CustomPayloadMonitor.Models
{
    public enum UpdateCloseAction
    {
        Skip,
        Later,
        Update
    }
}
