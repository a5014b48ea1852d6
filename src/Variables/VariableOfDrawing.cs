/*
 * Holds shared static values grouped for drawing. The section name is text, and the numeric fields
 * stay 0 until assigned.
 */
namespace FRP_Slab.Variables
{
    public class VariableOfDrawing
    {
        #region フィールド
        public static string SectionOfMember;
        public static double DistBetBeam;
        public static double LengthSlab;
        public static double WidthBeamA;
        public static double DepthBeamA;
        public static double WidthBeamB;
        public static double DepthBeamB;
        #endregion
    }
}
