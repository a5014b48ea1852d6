/*
 * Holds an ID and an elastic modulus as integers, and fills a public list with a single entry, ID
 * 1 with Es 200.
 */
using System.Collections.Generic;
using System.Windows;

namespace FRP_Slab.Specifications.SteelClass
{
    public class SpecificationOfSteelElasticModule
    {
        private int _ID;
        private int _Es;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int Es
        {
            get { return _Es; }
            set { _Es = value; }
        }
    }

    public class InputInformationOfSteelElasticModule
    {
        public List<SpecificationOfSteelElasticModule> listSpecOfSteelElasticModule = new List<SpecificationOfSteelElasticModule>();
        public void InputSpecification()
        {
            // Es is an int, so a fractional modulus cannot be stored. After one call to
            // InputSpecification the list has exactly one element, at index 0.
            listSpecOfSteelElasticModule.Add(new SpecificationOfSteelElasticModule() { ID = 1, Es = 200 });
        }
    }
}
