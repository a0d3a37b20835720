namespace UcsConnection
{
    /// <summary>
    /// Created once a connection is made; its one caller keeps it and reads nothing of it.
    /// </summary>
    public class VehicleConnectedMonitor
    {
    }
}
