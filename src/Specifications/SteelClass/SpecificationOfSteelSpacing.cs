/*
 * Pairs an integer ID with an integer spacing and fills a public list with eight preset spacings,
 * IDs 1 to 8. InputSpecification must run before the list is read. Each further call appends
 * another eight entries.
 */
using System.Collections.Generic;
using System.Windows;

namespace FRP_Slab.Specifications.SteelClass
{
    public class SpecificationOfSteelSpacing
    {
        private int ID;
        private int Spacing;

        public int intID
        {
            set { ID = value; }
            get { return ID; }
        }

        public int intSpacing
        {
            set { Spacing = value; }
            get { return Spacing; }
        }
    }

    public class InputInformationOfSteelSpacing
    {
        public List<SpecificationOfSteelSpacing> listSpecOfSteelSpacing = new List<SpecificationOfSteelSpacing>();
        /// <summary>
        /// Spacings rise in steps of 25 from 75 to 200 and then in steps of 50 to 300. ID n sits at
        /// index n - 1, so ID 6 is at index 5 with 200.
        /// </summary>
        public void InputSpecification()
        {
            //ID属性を使って、データを追加していきます
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 1, intSpacing = 75 });
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 2, intSpacing = 100 });
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 3, intSpacing = 125 });
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 4, intSpacing = 150 });
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 5, intSpacing = 175 });
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 6, intSpacing = 200 });
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 7, intSpacing = 250 });
            listSpecOfSteelSpacing.Add(new SpecificationOfSteelSpacing() { intID = 8, intSpacing = 300 });
        }
    }
}
