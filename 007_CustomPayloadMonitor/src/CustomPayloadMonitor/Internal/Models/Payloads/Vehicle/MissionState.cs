/*
 * Mission states numbered in declaration order, from NotStarted = 0 to Waiting = 6.
 */
namespace CustomPayloadMonitor.Internal.Models.Payloads.Vehicle;

internal enum MissionState
{
    NotStarted,         
    Running,            
    Paused,             
    Interrupted,       
    Resumed,          
    Completed,        
    Waiting             
}
