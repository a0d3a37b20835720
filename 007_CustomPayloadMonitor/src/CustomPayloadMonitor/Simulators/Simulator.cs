/*
 * Gives each derived simulator its own protected Random source.
 */
using System;

namespace CustomPayloadMonitor.Simulators
{
    public class Simulator
    {
        protected Random rand = new Random();
    }
}
