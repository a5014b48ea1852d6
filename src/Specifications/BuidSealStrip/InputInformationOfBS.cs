/*
 * Builds the catalogue of strip specifications for selection. InputSpecificationOfBS appends
 * sixteen fixed entries to a public list: ten types begin with "1CF" and six with "2CF". Within
 * each of these two groups the modulus, strength, density and elongation are identical; only
 * thickness, width, area and roll length vary. The list stays empty until the method is called,
 * and nothing clears it, so a second call adds every entry again.
 */
using System.Collections.Generic;
using System.Windows;

namespace FRP_Slab.Specifications.BuidSealStrip
{
    public class InputInformationOfBS
    {
        #region フィールド
        /// <summary>
        /// Entries keep the order in which they are added, and InputSpecificationOfBS is the only
        /// code that fills the list.
        /// </summary>
        public List<SpecificationOfBS> listSpecificationOfBS = new List<SpecificationOfBS>();
        #endregion

        #region メソッド
        /// <summary>
        /// Method of input specification of bs.
        /// </summary>
        public void InputSpecificationOfBS()
        {
            // The cross-sectional area is stored, not derived, yet in every entry it equals
            // thickness times width; here 1.2 × 50 = 60. If either dimension changes, the area
            // must be updated by hand.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 512",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.2,
                douWidth = 50,
                douCrossSectionalA = 60,
                strRollLength = "100-250"
            });
            // 1.4 × 50 = 70.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 514",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.4,
                douWidth = 50,
                douCrossSectionalA = 70,
                strRollLength = "100-250"
            });
            // 1.4 × 60 = 84.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 614",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.4,
                douWidth = 60,
                douCrossSectionalA = 84,
                strRollLength = "100-250"
            });
            // 1.2 × 80 = 96. This is the last entry in the first group with the "100-250" roll
            // length.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 812",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.2,
                douWidth = 80,
                douCrossSectionalA = 96,
                strRollLength = "100-250"
            });
            // From this entry on, the first group uses the roll length text "100-150". It is kept
            // as a string, so the range is never parsed into numbers here. Area: 1.4 × 80 = 112.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 814",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.4,
                douWidth = 80,
                douCrossSectionalA = 112,
                strRollLength = "100-150"
            });
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 914",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.4,
                douWidth =  90,
                douCrossSectionalA = 126,
                strRollLength = "100-150"
            });
            // Thickness 1.2 with width 100 gives the stored area 120.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 1012",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.2,
                douWidth =  100,
                douCrossSectionalA = 120,
                strRollLength = "100-150"
            });
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 1014",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.4,
                douWidth =  100,
                douCrossSectionalA = 140,
                strRollLength = "100-150"
            });
            // 1.2 × 120 = 144.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 1212",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.2,
                douWidth =  120,
                douCrossSectionalA = 144,
                strRollLength = "100-150"
            });
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "1CF 1214",
                douTensileModulus = 165,
                douTensileStrength = 3000,
                douDensity = 1.50,
                douElongationAtBreak = 17,
                douThickness = 1.4,
                douWidth =  120,
                douCrossSectionalA = 168,
                strRollLength = "100-150"
            });
            // Starts the second group. Modulus 210, strength 2400, density 1.62 and elongation 19
            // replace the first group's 165, 3000, 1.50 and 17, and stay the same through the last
            // entry. Every entry in this group has thickness 1.4, so the area is 1.4 times the
            // width: 1.4 × 50 = 70.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "2CF 514",
                douTensileModulus = 210,
                douTensileStrength = 2400,
                douDensity = 1.62,
                douElongationAtBreak = 19,
                douThickness = 1.4,
                douWidth =  50,
                douCrossSectionalA = 70,
                strRollLength = "100-250"
            });
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "2CF 614",
                douTensileModulus = 210,
                douTensileStrength = 2400,
                douDensity = 1.62,
                douElongationAtBreak = 19,
                douThickness = 1.4,
                douWidth =  60,
                douCrossSectionalA = 84,
                strRollLength = "100-250"
            });
            // From width 80 onward this group uses the "100-150" roll length text. Area: 1.4 × 80
            // = 112.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "2CF 814",
                douTensileModulus = 210,
                douTensileStrength = 2400,
                douDensity = 1.62,
                douElongationAtBreak = 19,
                douThickness = 1.4,
                douWidth =  80,
                douCrossSectionalA = 112,
                strRollLength = "100-150"
            });
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "2CF 914",
                douTensileModulus = 210,
                douTensileStrength = 2400,
                douDensity = 1.62,
                douElongationAtBreak = 19,
                douThickness = 1.4,
                douWidth =  90,
                douCrossSectionalA = 126,
                strRollLength = "100-150"
            });
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "2CF 1014",
                douTensileModulus = 210,
                douTensileStrength = 2400,
                douDensity = 1.62,
                douElongationAtBreak = 19,
                douThickness = 1.4,
                douWidth =  100,
                douCrossSectionalA = 140,
                strRollLength = "100-150"
            });
            // This is the last entry. Its dimensions and area, 1.4 × 120 = 168, match the "1CF
            // 1214" entry, but its material values differ.
            listSpecificationOfBS.Add(new SpecificationOfBS
            {
                strTypeBS = "2CF 1214",
                douTensileModulus = 210,
                douTensileStrength = 2400,
                douDensity = 1.62,
                douElongationAtBreak = 19,
                douThickness = 1.4,
                douWidth =  120,
                douCrossSectionalA = 168,
                strRollLength = "100-150"
            });
        }
        #endregion
    }
}
