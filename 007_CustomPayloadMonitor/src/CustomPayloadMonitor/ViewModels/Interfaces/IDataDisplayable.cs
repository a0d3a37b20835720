/*
 * Display contract that either produces simulated data or shows a given DataHolder.
 */
using CustomPayloadMonitor.Payloads.Implementations;

namespace CustomPayloadMonitor.ViewModels.Interfaces;

interface IDataDisplayable
{
    void Simulate();

    void UpdateData(DataHolder data);  
}
