/*
 * Asynchronous clipboard contract that takes a StringBuilder rather than a string.
 */
using System.Text;

namespace CustomPayloadMonitor.Internal.Services.Interfaces;
internal interface IClipboardService
{
	internal Task WriteStringBuilderAsync(StringBuilder stringBuilder);
}
