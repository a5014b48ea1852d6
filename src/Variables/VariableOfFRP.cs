/*
 * Holds shared static properties of the selected FRP. Type is shown in the result window and the
 * report, and RollLength goes to the report; both are strings. The remaining fields are doubles
 * that default to 0.
 */
using System;

namespace FRP_Slab.Variables
{
    public class VariableOfFRP
    {
        #region フィールド
        public static string Type;
        public static double TensileModulus;
        public static double TensileStrength;
        public static double Density;
        public static double ElongationAtBreak;
        public static double Thickness;
        public static double Width;
        public static string RollLength;
        public static double CrossSectionalA;
        public static double PartialCoef;
        #endregion
    }
}
