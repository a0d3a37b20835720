/*
 * Defines one logging call taking an abbreviation, message text and message-type category.
 */
using CustomPayloadMonitor.Models;
using CustomPayloadMonitor.ViewModels.Tlm.Widgets;

namespace CustomPayloadMonitor.ViewModels
{
    public interface ILogger
    {
        public void WriteLog(string abbr, string message, LogMessageModel.MessageType messageType);
    }
}
