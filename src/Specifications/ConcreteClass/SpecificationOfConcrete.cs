/*
 * Holds a table of concrete strength classes and fills it in code. SpecificationOfConcrete is a
 * plain holder for one class: its label, strength values, mean elastic modulus and strain and
 * exponent parameters. InputInformationOfConcrete appends fourteen preset rows, from "C 12/15" to
 * "C 90/105", to a public list in ascending strength order. Callers must run
 * InputSpecificationOfConcrete before they read the list. Until then the list is empty.
 */
using System.Collections.Generic;
using System.Windows;


namespace FRP_Slab.Specifications.ConcreteClass
{
    /// <summary>
    /// Every property passes its value straight through to the matching private field. No relation
    /// between the fields is checked here, so the preset table alone keeps them consistent.
    /// </summary>
    public class SpecificationOfConcrete
    {
        /// <summary>
        /// Label of the form "C a/b". In every preset row, a equals doufck and b equals doufckcube.
        /// For example, "C 30/37" has doufck 30.0 and doufckcube 37.0.
        /// </summary>
        private string ClassConcrete;
        private double fck;
        private double fckcube;
        /// <summary>
        /// In every preset row, doufcm is doufck plus 8. For example, C 25/30 has 25.0 + 8 = 33.0.
        /// </summary>
        private double fcm;
        private double fctm;
        /// <summary>
        /// In every preset row, doufctk005 &lt; doufctm &lt; doufctk095. For C 30/37 this is 2.0
        /// &lt; 2.9 &lt; 3.8.
        /// </summary>
        private double fctk005;
        private double fctk095;
        /// <summary>
        /// douEcm is stored in thousands of the stress unit. For C 30/37 it is 33.0, while doufck
        /// is 30.0 in the base unit.
        /// </summary>
        private double Ecm;
        /// <summary>
        /// The strain fields hold numbers such as 2.0 and 3.5 as they stand, with no scaling
        /// applied in this class.
        /// </summary>
        private double ec1;
        private double ecu1;
        private double ec2;
        private double ecu2;
        /// <summary>
        /// The exponent doun is 2.0 for every class up to C 50/60. It then falls to 1.75, 1.6,
        /// 1.45, 1.4 and 1.4 for the higher classes.
        /// </summary>
        private double n;
        private double ec3;
        /// <summary>
        /// In every preset row, douecu3 equals douecu2. For example, both are 3.5 up to C 50/60 and
        /// both are 2.6 for C 90/105.
        /// </summary>
        private double ecu3;

        public string strClassConcrete
        {
            get { return ClassConcrete; }
            set { ClassConcrete = value; }
        }

        public double doufck
        {
            get { return fck; }
            set { fck = value; }
        }

        public double doufckcube
        {
            get { return fckcube; }
            set { fckcube = value; }
        }

        public double doufcm
        {
            get { return fcm; }
            set { fcm = value; }
        }

        public double doufctm
        {
            get { return fctm; }
            set { fctm = value; }
        }

        public double doufctk005
        {
            get { return fctk005; }
            set { fctk005 = value; }
        }

        public double doufctk095
        {
            get { return fctk095; }
            set { fctk095 = value; }
        }

        public double douEcm
        {
            get { return Ecm; }
            set { Ecm = value; }
        }

        public double douec1
        {
            get { return ec1; }
            set { ec1 = value; }
        }

        public double douecu1
        {
            get { return ecu1; }
            set { ecu1 = value; }
        }

        public double douec2
        {
            get { return ec2; }
            set { ec2 = value; }
        }

        public double douecu2
        {
            get { return ecu2; }
            set { ecu2 = value; }
        }

        public double doun
        {
            get { return n; }
            set { n = value; }
        }

        public double douec3
        {
            get { return ec3; }
            set { ec3 = value; }
        }

        public double douecu3
        {
            get { return ecu3; }
            set { ecu3 = value; }
        }
    }

    /// <summary>
    /// The list is a public field, so any caller can add, remove or reorder rows after it has been
    /// filled.
    /// </summary>
    public class InputInformationOfConcrete
    {
        public List<SpecificationOfConcrete> listSpecificationOfConcrete = new List<SpecificationOfConcrete>();
        /// <summary>
        /// Appends rows and never clears the list first. Calling it twice therefore gives 28 rows,
        /// with each class appearing twice. Code that picks a row by position relies on the
        /// ascending order written here.
        /// </summary>
        public void InputSpecificationOfConcrete()
        {
            // The three ultimate strains are 3.5 and douec2 is 2.0 in every row up to C 50/60.
            // Only douec1 and the strength values change across those rows.
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 12/15", doufck = 12.0, doufckcube = 15.0, doufcm = 20.0, doufctm = 1.6, doufctk005 = 1.1, doufctk095 = 2.0, douEcm = 27.0, douec1 = 1.8, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 16/20", doufck = 16.0, doufckcube = 20.0, doufcm = 24.0, doufctm = 1.9, doufctk005 = 1.3, doufctk095 = 2.5, douEcm = 29.0, douec1 = 1.9, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 20/25", doufck = 20.0, doufckcube = 25.0, doufcm = 28.0, doufctm = 2.2, doufctk005 = 1.5, doufctk095 = 2.9, douEcm = 30.0, douec1 = 2.0, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 25/30", doufck = 25.0, doufckcube = 30.0, doufcm = 33.0, doufctm = 2.6, doufctk005 = 1.8, doufctk095 = 3.3, douEcm = 31.0, douec1 = 2.1, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 30/37", doufck = 30.0, doufckcube = 37.0, doufcm = 38.0, doufctm = 2.9, doufctk005 = 2.0, doufctk095 = 3.8, douEcm = 33.0, douec1 = 2.2, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 35/45", doufck = 35.0, doufckcube = 45.0, doufcm = 43.0, doufctm = 3.2, doufctk005 = 2.2, doufctk095 = 4.2, douEcm = 34.0, douec1 = 2.25, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 40/50", doufck = 40.0, doufckcube = 50.0, doufcm = 48.0, doufctm = 3.5, doufctk005 = 2.5, doufctk095 = 4.6, douEcm = 35.0, douec1 = 2.3, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 45/55", doufck = 45.0, doufckcube = 55.0, doufcm = 53.0, doufctm = 3.8, doufctk005 = 2.7, doufctk095 = 4.9, douEcm = 36.0, douec1 = 2.4, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 50/60", doufck = 50.0, doufckcube = 60.0, doufcm = 58.0, doufctm = 4.1, doufctk005 = 2.9, doufctk095 = 5.3, douEcm = 37.0, douec1 = 2.45, douecu1 = 3.5, douec2 = 2.0, douecu2 = 3.5, doun = 2.0, douec3 = 1.75, douecu3 = 3.5 });
            // From C 55/67 onward the ultimate strains fall below 3.5 and douec2 rises above 2.0.
            // For example, C 55/67 has douecu1 3.2, douecu2 3.1 and douec2 2.2.
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 55/67", doufck = 55.0, doufckcube = 67.0, doufcm = 63.0, doufctm = 4.2, doufctk005 = 3.0, doufctk095 = 5.5, douEcm = 38.0, douec1 = 2.5, douecu1 = 3.2, douec2 = 2.2, douecu2 = 3.1, doun = 1.75, douec3 = 1.8, douecu3 = 3.1 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 60/75", doufck = 60.0, doufckcube = 75.0, doufcm = 68.0, doufctm = 4.4, doufctk005 = 3.1, doufctk095 = 5.7, douEcm = 39.0, douec1 = 2.6, douecu1 = 3.0, douec2 = 2.3, douecu2 = 2.9, doun = 1.6, douec3 = 1.9, douecu3 = 2.9 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 70/85", doufck = 70.0, doufckcube = 85.0, doufcm = 78.0, doufctm = 4.6, doufctk005 = 3.2, doufctk095 = 6.0, douEcm = 41.0, douec1 = 2.7, douecu1 = 2.8, douec2 = 2.4, douecu2 = 2.7, doun = 1.45, douec3 = 2.0, douecu3 = 2.7 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 80/95", doufck = 80.0, doufckcube = 95.0, doufcm = 88.0, doufctm = 4.8, doufctk005 = 3.4, doufctk095 = 6.3, douEcm = 42.0, douec1 = 2.8, douecu1 = 2.8, douec2 = 2.5, douecu2 = 2.6, doun = 1.4, douec3 = 2.2, douecu3 = 2.6 });
            listSpecificationOfConcrete.Add(new SpecificationOfConcrete() { strClassConcrete = "C 90/105", doufck = 90.0, doufckcube = 105.0, doufcm = 98.0, doufctm = 5.0, doufctk005 = 3.5, doufctk095 = 6.6, douEcm = 44.0, douec1 = 2.8, douecu1 = 2.8, douec2 = 2.6, douecu2 = 2.6, doun = 1.4, douec3 = 2.3, douecu3 = 2.6 });
        }
    }
}
