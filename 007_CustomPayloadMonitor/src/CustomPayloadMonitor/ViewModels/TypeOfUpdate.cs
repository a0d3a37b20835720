/*
 * Distinguishes two update kinds: Cpm has value zero and SkyHub one.
 */
namespace CustomPayloadMonitor.ViewModels
{
    public enum TypeOfUpdate
    {
        Cpm,
        SkyHub
    }
}
