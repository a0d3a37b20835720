/*
 * Generates successive 512-sample GPR traces. Each trace has a 50-sample Mexican-hat pulse with
 * added noise, surrounded by uniform white noise. Each SimulateData call shifts the pulse window
 * one sample forward or back, so over repeated calls it sweeps back and forth across a 16-sample
 * span.
 */
using System;

namespace CustomPayloadMonitor.Internal.Services.Simulators;

/// <summary>
/// Gpr PayLoad simulator
/// </summary>
internal sealed class SimulatorGpr : SimulatorBase
{
    #region Constants

    private const int SamplesCount   = 512;
    private const int WhiteNoiseAmpl = 50;
    private const int Period         = 16;
    private const int Noise          = 256;
    private const int MexHatC        = SamplesCount;

    /// <summary>
    /// Minimum x value of sombrero function
    /// </summary>
    private const double MexHatMinAreaValue = -2D;
    private const double MexHatMaxAreaValue = 2D;

    #endregion

    private int  _firstWhiteNoiseIndex;
    private int  _secondWhiteNoiseIndex;
    private int  _currentOffset;
    private bool _hyperboleGrows = true;

    internal SimulatorGpr()
    {
        // The window starts at 50 to 249 and ends 50 samples later. With up to 16 samples of drift
        // its end stays at most 315, inside the array.
        _firstWhiteNoiseIndex  = Random.Next(200) + WhiteNoiseAmpl;
        _secondWhiteNoiseIndex = _firstWhiteNoiseIndex + WhiteNoiseAmpl;
    }


    /// <summary>
    /// Simulates data
    /// </summary>
    /// <returns>Int array with simulated data.</returns>
    internal int[] SimulateData()
    {
        int[] outputArray = new int[SamplesCount];

        // First stage - white noize
        for (int i = 0; i < _firstWhiteNoiseIndex; i++)
        {
            // Gives values in [-50, 50) before the cast truncates them toward zero.
            outputArray[i] = (int)(WhiteNoiseAmpl * 2 * Random.NextDouble() - WhiteNoiseAmpl);
        }

        // Second stage - sombrero
        int range = _secondWhiteNoiseIndex - _firstWhiteNoiseIndex;
        // step = 4 / 50 = 0.08, so x runs from -2 to 1.92 across the window.
        double step = (MexHatMaxAreaValue - MexHatMinAreaValue) / range;
        double currentX = MexHatMinAreaValue;

        for (int i = _firstWhiteNoiseIndex; i < _secondWhiteNoiseIndex; i++)
        {
            // e^(-x²/2)(1 - x²) is 1 at x=0, 0 at x=±1 and about -0.41 at x=-2. Scaled by 512 and
            // given 0–255 of noise, the peak sample lies between 512 and 767.
            double mexicanHatFormula = Math.Exp(-0.5 * currentX * currentX) * (1 - (currentX*currentX));

            outputArray[i] = (int)(MexHatC * mexicanHatFormula) + Random.Next(Noise);

            currentX += step;
        }

        // Third stage - white noize.
        for (int i = _secondWhiteNoiseIndex; i < outputArray.Length; i++)
        {
            outputArray[i] = (int) (WhiteNoiseAmpl * 2 * Random.NextDouble() - WhiteNoiseAmpl);
        }

        if (_hyperboleGrows)
        {
            _currentOffset++;
            _firstWhiteNoiseIndex++;
            _secondWhiteNoiseIndex++;
        }
        else
        {
            _currentOffset--;
            _firstWhiteNoiseIndex--;
            _secondWhiteNoiseIndex--;
        }

        // The direction flips only when the offset reaches exactly 0 or 16, keeping the offset
        // within [0, 16].
        _hyperboleGrows = _currentOffset switch
                          {
                              0      => true,
                              Period => false,
                              _      => _hyperboleGrows
                          };

        return outputArray;
    }
}
