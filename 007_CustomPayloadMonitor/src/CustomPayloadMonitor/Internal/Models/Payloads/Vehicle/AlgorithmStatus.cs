/*
 * Ordered algorithm states, where Disabled is zero and so the default.
 */
namespace CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

internal enum AlgorithmStatus
{
    Disabled,                
    WaitingConfigure,       
    Configured,              
    Activated
}
