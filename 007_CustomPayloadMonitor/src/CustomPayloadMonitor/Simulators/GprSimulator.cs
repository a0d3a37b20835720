/*
 * Produces synthetic 512-sample traces for a GPR display. Each trace is random background noise
 * with a noisy Mexican-hat pulse in a 50-sample window. The window's start is drawn once per
 * instance. Each SimulateData call then shifts it one sample, sweeping 16 samples forward and
 * back, so successive traces show the pulse drifting.
 */
using System;

namespace CustomPayloadMonitor.Simulators
{
    public class GprSimulator : Simulator
    {
        private const int SAMPLES_COUNT = 512;
        private const int WHITE_NOISE_AMPL = 50;
        private const int PERIOD = 16;
        private const int NOISE = 256;
        private const int MEX_HAT_C = 512;
        private const double MEX_HAT_MIN_AREA_VALUE = -2;
        private const double MEX_HAT_MAX_AREA_VALUE = 2;

        private int firstWhiteNoiseIndex;
        private int secondWhiteNoiseIndex;

        private int currentOffset;
        private bool isHyperboleGrows = true;

        public GprSimulator()
        {
            // The start falls in 50..249 and the end in 100..299. Since the offset never exceeds
            // 16, the end stays at or below 315, inside the 512-sample array.
            firstWhiteNoiseIndex = rand.Next(200) + WHITE_NOISE_AMPL;
            secondWhiteNoiseIndex = firstWhiteNoiseIndex + WHITE_NOISE_AMPL;
        }

        public int[] SimulateData()
        {
            var result = new int[SAMPLES_COUNT];
            for (var i = 0; i < firstWhiteNoiseIndex; i++)
                result[i] = (int)(100 * rand.NextDouble() - 50);
            var mhLenght = secondWhiteNoiseIndex - firstWhiteNoiseIndex;
            // With a 50-sample window and the range -2 to 2, the step is 0.08. The last sample
            // uses t = 1.92, and t = 0 gives the 512 peak.
            var mhStep = (MEX_HAT_MAX_AREA_VALUE - MEX_HAT_MIN_AREA_VALUE) / mhLenght;
            double t = MEX_HAT_MIN_AREA_VALUE;
            for (var i = firstWhiteNoiseIndex; i < secondWhiteNoiseIndex; i++)
            {
                // Adds 0..255 of positive noise on top of the pulse. Outside the window, samples
                // are about -50..49.
                result[i] = (int)(MEX_HAT_C * Math.Exp(-0.5 * t * t) * (1 - t * t)) + rand.Next(NOISE);
                t += mhStep;
            }
            for (var i = secondWhiteNoiseIndex; i < result.Length; i++)
                result[i] = (int)(100 * rand.NextDouble() - 50);

            if (isHyperboleGrows)
            {
                currentOffset++;
                firstWhiteNoiseIndex++;
                secondWhiteNoiseIndex++;
            }
            else
            {
                currentOffset--;
                firstWhiteNoiseIndex--;
                secondWhiteNoiseIndex--;
            }
            // The offset counts 1..16 while growing, then back down to 0, so the direction flips
            // every 16 calls.
            if (currentOffset == 0)
                isHyperboleGrows = true;
            if (currentOffset == PERIOD)
                isHyperboleGrows = false;

            return result;
        }

    }
}
