namespace CustomPayloadMonitor.Settings.Interfaces
{
    /// <summary>
    /// Both methods take and return nothing, so they change the object's own data.
    /// </summary>
    public interface ICryptable
    {
        /// <summary>
        /// Method should perform an decrypt action on the data marked as cryptable
        /// </summary>
        void Decrypt();

        /// <summary>
        /// Method should perform an encrypt action on the data marked as cryptable
        /// </summary>
        void Encrypt();
    }
}
