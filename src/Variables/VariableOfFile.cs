/*
 * Holds one shared file name string, which is null until something assigns it.
 */
using System;

namespace FRP_Slab.Variables
{
    public class VariableOfFile
    {
        #region フィールド
        public static String nameFile;
        #endregion
    }
}
