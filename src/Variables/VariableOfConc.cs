/*
 * Holds shared static concrete properties that the result window and report read. The doubles are
 * 0 and Class is null until set. Class is a string and is shown and exported as stored, while each
 * reader formats the numbers itself.
 */
namespace FRP_Slab.Variables
{
    public class VariableOfConc
    {
        #region フィールド
        public static string Class;
        public static double fck;
        public static double fckcube;
        public static double fcm;
        public static double fctm;
        public static double fctk005;
        public static double fctk095;
        public static double Ecm;
        public static double ec1;
        public static double ecu1;
        public static double ec2;
        public static double ecu2;
        public static double n;
        public static double ec3;
        public static double ecu3;
        public static double CreepCoef;
        /// <summary>
        /// The result window shows this with "f2", and the report uses the default ToString().
        /// </summary>
        public static double PartialCoef;
        #endregion
    }
}
