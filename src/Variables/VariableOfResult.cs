/*
 * Holds shared static calculation results. CaseDesign and MomentDesign are text that goes straight
 * into the report. Each reader formats the doubles, so a NumberOfStrips of 3 shows as "3".
 */
namespace FRP_Slab.Variables
{
    public class VariableOfResult
    {
        #region フィールド
        public static double Mrb;
        public static double Mrq;
        public static string CaseDesign;
        public static string MomentDesign;
        public static double Afrq;
        public static double NumberOfStrips;
        public static double TotalNumberOfStrips;
        public static double DistOfStrips;
        public static double Aftotal;
        public static double Map;
        #endregion
    }
}
