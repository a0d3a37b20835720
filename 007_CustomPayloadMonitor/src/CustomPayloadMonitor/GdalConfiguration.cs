/*
 * Holds two one-time flags, one for OGR and one for GDAL. Each Configure method sets its flag on
 * the first call and returns at once on later calls. GetPlatform returns x86 or x64 based on
 * pointer size.
 */
using System;

namespace CustomPayloadMonitor;

public static class GdalConfiguration
{
    private static volatile bool _configuredOgr;
    private static volatile bool _configuredGdal;

    private static string GetPlatform()
    {
        return IntPtr.Size == 4
                       ? "x86"
                       : "x64";
    }

    public static void ConfigureOgr()
    {
        if (_configuredOgr)
            return;

        _configuredOgr = true;
    }

    public static void ConfigureGdal()
    {
        if (_configuredGdal)
            return;

        _configuredGdal = true;
    }
}
