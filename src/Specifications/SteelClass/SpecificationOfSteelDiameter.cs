/*
 * Pairs an integer ID with an integer diameter and fills a public list with seven preset sizes,
 * IDs 1 to 7, with diameters rising from 8 to 32. The list stays empty until InputSpecification
 * runs.
 */
using System.Collections.Generic;
using System.Windows;

namespace FRP_Slab.Specifications.SteelClass
{
    public class SpecificationOfSteelDiameter
    {
        private int ID;
        private int Diameter;

        public int intID
        {
            set { ID = value; }
            get { return ID; }
        }

        public int intDiameter
        {
            set { Diameter = value; }
            get { return Diameter; }
        }
    }

    public class InputInformationOfSteelDiameter
    {
        /// <summary>
        /// The list is public and not read-only. Repeated calls to InputSpecification append
        /// duplicates rather than replacing entries.
        /// </summary>
        public List<SpecificationOfSteelDiameter> listSpecOfSteelDiameter = new List<SpecificationOfSteelDiameter>();
        /// <summary>
        /// The entries go in in ascending ID order, so ID n is at index n - 1. For example, ID 5 is
        /// at index 4 with diameter 20.
        /// </summary>
        public void InputSpecification()
        {
            //ID属性を使って、データを追加していきます
            listSpecOfSteelDiameter.Add(new SpecificationOfSteelDiameter() { intID = 1, intDiameter = 8 });
            listSpecOfSteelDiameter.Add(new SpecificationOfSteelDiameter() { intID = 2, intDiameter = 10 });
            listSpecOfSteelDiameter.Add(new SpecificationOfSteelDiameter() { intID = 3, intDiameter = 12 });
            listSpecOfSteelDiameter.Add(new SpecificationOfSteelDiameter() { intID = 4, intDiameter = 16 });
            listSpecOfSteelDiameter.Add(new SpecificationOfSteelDiameter() { intID = 5, intDiameter = 20 });
            listSpecOfSteelDiameter.Add(new SpecificationOfSteelDiameter() { intID = 6, intDiameter = 25 });
            listSpecOfSteelDiameter.Add(new SpecificationOfSteelDiameter() { intID = 7, intDiameter = 32 });
        }
    }
}
