// Stand-in for the netDxf library (not served by the NuGet registry here): own code, only
// what src/Drawing.cs calls.
using System.Globalization;

namespace netDxf.Units
{
    /// <summary>
    /// Formats a dimension length as decimal text.
    /// </summary>
    internal static class LinearUnitFormat
    {
        internal static string ToDecimal(double length, short precision)
        {
            return length.ToString("F" + precision, CultureInfo.InvariantCulture);
        }
    }
}
