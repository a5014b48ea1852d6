/*
 * Holds one design code as an integer ID and a display name. Both properties read and write
 * private fields without validation, so null or repeated values are accepted.
 */
namespace FRP_Slab.Specifications.DesignCode
{
    public class SpecificationOfDesignCode
    {
        #region フィールド
        private int ID;
        private string Standard;
        #endregion

        #region プロパティ
        public int intID
        {
            get { return ID; }
            set { ID = value; }
        }
        public string strStandard
        {
            get { return Standard; }
            set { Standard = value; }
        }
        #endregion
    }
}
