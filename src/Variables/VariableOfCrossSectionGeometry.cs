/*
 * Holds the shared slab dimensions, which are 0 until assigned and are formatted by each reader.
 */
namespace FRP_Slab.Variables
{
    public class VariableOfCrossSectionGeometry
    {
        #region フィールド
        public static double SlabWidth;
        public static double SlabHeight;
        #endregion
    }
}
