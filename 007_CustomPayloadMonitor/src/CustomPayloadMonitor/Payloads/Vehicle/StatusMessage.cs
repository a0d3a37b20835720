/*
 * Holds a text message with its creation time; the one-argument constructor stamps it with the
 * current local time from DateTime.Now.
 */
using System;

namespace CustomPayloadMonitor.Payloads.Vehicle
{
    public class StatusMessage
    {
        public string Message;
        public DateTime CreationTime;

        public StatusMessage(string message) : this(message, DateTime.Now)
        {

        }

        public StatusMessage(string message, DateTime creationTime)
        {
            this.Message = message;
            CreationTime = creationTime;
        }
    }
}
