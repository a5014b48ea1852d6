/*
 * Pairs an integer ID with an integer cover distance and fills a public list with seven preset
 * entries, IDs 1 to 7, with values rising from 8 to 32. InputSpecification must run before the
 * list is read.
 */
using System.Collections.Generic;
using System.Windows;

namespace FRP_Slab.Specifications.SteelClass
{
    public class SpecificationOfSteelCoverDist
    {
        private int ID;
        private int CoverDist;

        public int intID
        {
            set { ID = value; }
            get { return ID; }
        }

        public int intCoverDist
        {
            set { CoverDist = value; }
            get { return CoverDist; }
        }
    }

    public class InputInformationOfSteelCoverDist
    {
        /// <summary>
        /// The list starts empty. Each call to InputSpecification appends seven more entries
        /// without clearing, so a second call duplicates every ID.
        /// </summary>
        public List<SpecificationOfSteelCoverDist> listSpecOfSteelCoverDist = new List<SpecificationOfSteelCoverDist>();
        public void InputSpecification()
        {
            // IDs start at 1 and follow insertion order, so ID n sits at list index n - 1. For
            // example, ID 4 is at index 3 and holds 16.
            listSpecOfSteelCoverDist.Add(new SpecificationOfSteelCoverDist() { intID = 1, intCoverDist = 8 });
            listSpecOfSteelCoverDist.Add(new SpecificationOfSteelCoverDist() { intID = 2, intCoverDist = 10 });
            listSpecOfSteelCoverDist.Add(new SpecificationOfSteelCoverDist() { intID = 3, intCoverDist = 12 });
            listSpecOfSteelCoverDist.Add(new SpecificationOfSteelCoverDist() { intID = 4, intCoverDist = 16 });
            listSpecOfSteelCoverDist.Add(new SpecificationOfSteelCoverDist() { intID = 5, intCoverDist = 20 });
            listSpecOfSteelCoverDist.Add(new SpecificationOfSteelCoverDist() { intID = 6, intCoverDist = 25 });
            listSpecOfSteelCoverDist.Add(new SpecificationOfSteelCoverDist() { intID = 7, intCoverDist = 32 });
        }
    }
}
