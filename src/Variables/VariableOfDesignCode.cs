/*
 * Holds the chosen design code name as one shared static string, which is null until assigned.
 */
using System;

namespace FRP_Slab.Variables
{
    public class VariableOfDesignCode
    {
        #region フィールド
        public static String Standard;
        #endregion
    }
}
