/*
 * Builds the list of selectable design codes. InputSpecificationOfDC appends three entries with
 * IDs 1, 2 and 3 to a public list. Calling it again appends three more with the same IDs, because
 * nothing clears the list or checks for duplicates.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace FRP_Slab.Specifications.DesignCode
{
    public class InputInformationOfDesignCode
    {
        #region フィールド
        public List<SpecificationOfDesignCode> listSpecificationOfDC = new List<SpecificationOfDesignCode>();
        #endregion

        #region メソッド
        /// <summary>
        /// Method of input specification of desingcode.
        /// </summary>
        public void InputSpecificationOfDC()
        {
            // IDs are set explicitly and follow insertion order.
            listSpecificationOfDC.Add(new SpecificationOfDesignCode
            {
                intID = 1,
                strStandard = "TR 55"
            });
            listSpecificationOfDC.Add(new SpecificationOfDesignCode
            {
                intID = 2,
                strStandard = "ACI 440"
            });
            listSpecificationOfDC.Add(new SpecificationOfDesignCode
            {
                intID = 3,
                strStandard = "FIB"
            });
        }
        #endregion
    }
}
