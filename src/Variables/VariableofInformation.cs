/*
 * Holds shared project details as plain strings, including Date, so the result window shows them
 * exactly as assigned, without parsing.
 */
using System;

namespace FRP_Slab.Variables
{
    public class VariableOfInformation
    {
        #region フィールド
        public static String Project;
        public static String Company;
        public static String Name;
        public static String Member;
        public static String Date;
        public static String NameSection;
        #endregion
    }
}
