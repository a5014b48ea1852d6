/*
 * Holds shared static moment values. MomentO and MomentRD are read by the result window, the
 * detail window and the Word export, and they stay 0 until assigned.
 */
namespace FRP_Slab.Variables
{
    public class VariableOfBendingMoment
    {
        #region フィールド
        public static double MomentO;
        public static double MomentRD;
        public static double MomentDeadLoad;
        public static double MomentLiveLoad;
        public static double MomentService;
        public static double MomentUnstrengthenedLimit;
        #endregion
    }
}
