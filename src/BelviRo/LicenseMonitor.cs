using System;

namespace BelviRo
{
    /// <summary>
    /// Usage of this installation as the licence check counts it: days and starts since the
    /// first use, and whether the licence state is invalid. Licensing fills it in; the tracking
    /// client reports it.
    /// </summary>
    internal class LicenseMonitor
    {
        internal int DaysInUse;
        internal int UsageCount;
        internal DateTime FirstUseDate;
        internal DateTime LastUseDate;
        internal bool Invalid;
    }
}
