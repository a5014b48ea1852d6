/*
 * Holds shared static reinforcement data in two parallel groups, top steel with Ast and d2 and
 * bottom steel with Asb and d1, each with its own bool flag. The detail window passes both pairs
 * to BalancedMoment in the order Asb, d1, Ast, d2.
 */
namespace FRP_Slab.Variables
{
    public class VariableOfSteel
    {
        #region フィールド
        public static double Es;       
        public static double fyk;
        public static double PartialCoef;

        public static bool checkAreaTopSteel;
        public static double fiTop;
        public static double fiDistTop;
        public static double Ast;
        public static double d2;

        public static bool checkAreaBottomSteel;
        public static double fiBottom;
        public static double fiDistBottom;
        public static double Asb;
        public static double d1;
        #endregion
    }
}
