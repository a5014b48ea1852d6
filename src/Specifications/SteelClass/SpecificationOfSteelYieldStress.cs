/*
 * Pairs an integer ID with an integer characteristic yield stress, fyk, and fills a public list
 * with four preset values, IDs 1 to 4.
 */
using System.Collections.Generic;
using System.Windows;

namespace FRP_Slab.Specifications.SteelClass
{
    public class SpecificationOfSteelYieldStress
    {
        private int _ID;
        private int _fyk;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int fyk
        {
            get { return _fyk; }
            set { _fyk = value; }
        }
    }

    public class InputInformationOfSteelYieldStress
    {
        public List<SpecificationOfSteelYieldStress> listSpecOfSteelYieldStress = new List<SpecificationOfSteelYieldStress>();
        /// <summary>
        /// The values go in in descending order, 500, 460, 410 and 250, unlike the ascending steel
        /// tables. The largest value is at index 0, and each call appends four more entries.
        /// </summary>
        public void InputSpecification()
        {
            listSpecOfSteelYieldStress.Add(new SpecificationOfSteelYieldStress() {ID = 1, fyk = 500 });
            listSpecOfSteelYieldStress.Add(new SpecificationOfSteelYieldStress() {ID = 2, fyk = 460 });
            listSpecOfSteelYieldStress.Add(new SpecificationOfSteelYieldStress() {ID = 3, fyk = 410 });
            listSpecOfSteelYieldStress.Add(new SpecificationOfSteelYieldStress() {ID = 4, fyk = 250 });
        }
    }
}
