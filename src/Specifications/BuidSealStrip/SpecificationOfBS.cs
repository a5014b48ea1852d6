/*
 * Holds the values for one sealing-strip product type: a type label, tensile modulus, tensile
 * strength, density, elongation at break, thickness, width, cross-sectional area and roll length.
 * Each public property reads or writes its private field directly, with no checks or unit
 * conversion. Nothing in this file fills in values.
 */
using System.Windows;

namespace FRP_Slab.Specifications.BuidSealStrip
{
    public class SpecificationOfBS
    {
        private string TypeBS;
        private double TensileModulus;
        private double TensileStrength;
        private double Density;
        private double ElongationAtBreak;
        private double Thickness;
        private double Width;
        private double CrossSectionalA;
        /// <summary>
        /// Roll length is kept as a string, unlike the numeric values, so it has to be parsed
        /// before it can be used in arithmetic.
        /// </summary>
        private string RollLength;
        public string strTypeBS
        {
            get { return TypeBS; }
            set { TypeBS = value; }
        }

        public double douTensileModulus
        {
            get { return TensileModulus; }
            set { TensileModulus = value; }
        }

        public double douTensileStrength
        {
            get { return TensileStrength; }
            set { TensileStrength = value; }
        }

        public double douDensity
        {
            get { return Density; }
            set { Density = value; }
        }

        public double douElongationAtBreak
        {
            get { return ElongationAtBreak; }
            set { ElongationAtBreak = value; }
        }

        public double douThickness
        {
            get { return Thickness; }
            set { Thickness = value; }
        }

        public double douWidth
        {
            get { return Width; }
            set { Width = value; }
        }

        /// <summary>
        /// Cross-sectional area is stored on its own and is not computed from thickness and width,
        /// so whoever sets the values must keep the three consistent.
        /// </summary>
        public double douCrossSectionalA
        {
            get { return CrossSectionalA; }
            set { CrossSectionalA = value; }
        }

        public string strRollLength
        {
            get { return RollLength; }
            set { RollLength = value; }
        }
    }
}
