/*
 * Computes the balanced moment of resistance M_rb for a slab strengthened with a bonded FRP plate,
 * and builds the matching hand-calculation report text. BalancedMoment reads geometry, concrete
 * and steel properties from the shared static variable classes. It first calls DepthToNeutralAxis,
 * which fixes the FRP design strain and the neutral-axis depth and writes its own report fragment.
 * It then takes moments about the bottom face and appends that fragment to the public report. The
 * static efu and z keep the values from the last call.
 */
using System;
using System.Linq;
using System.Text;


using FRP_Slab.Variables;
namespace FRP_Slab.Solutions.StandardTR55
{
    class BalancedMomentMrb
    {
        /// <summary>
        /// Report for the last BalancedMoment call; it is cleared at the start of each call, so
        /// only one calculation is ever shown.
        /// </summary>
        public StringBuilder strbBalancedMomentMrb = new StringBuilder();
        /// <summary>
        /// Neutral-axis working text, rebuilt by DepthToNeutralAxis and appended into the main
        /// report by BalancedMoment.
        /// </summary>
        StringBuilder strbDepthToNeutralAxis = new StringBuilder();

        /// <summary>
        /// Design FRP strain from the most recent DepthToNeutralAxis call, shared statically so it
        /// persists after the calculation.
        /// </summary>
        public static double efu;

        /// <summary>
        /// Finds c from similar strain triangles, with concrete at ε_cu at the top and the FRP at
        /// ε_fu at the bottom face, so c/h = ε_cu/(ε_cu+ε_fu). Example: h = 200, ε_fu = 0.008, ε_cu
        /// = 0.0035 gives c = 200/(2.2857+1) = 60.87 mm.
        /// </summary>
        private double DepthToNeutralAxis()
        {
            double h = VariableOfCrossSectionGeometry.SlabHeight;
            // The stored strain is divided by 1000, so a value of 3.5 becomes 0.0035.
            double ecu2 = VariableOfConc.ecu2 / 1000.0;

            double efk = VariableOfFRP.ElongationAtBreak / 1000.0;             // Characteristic failure strain of FRP.(elongation at break)
            double PartialCoefMaterial = 1.40;          // Partial safety factor for strength, γmm
            double PartialCoefManufacture = 1.10;       // Partial safety factor for manufacture, γmf
            double PartialCoef_FRP = PartialCoefMaterial * PartialCoefManufacture;      // Partial safety factor for FRP, γmF
            // Debonding strain limit used as the upper bound on ε_fu; the report text describes it
            // as the value for uniformly distributed loading.
            double a = 8.0 / 1000.0;
            //Design ultimate strain (elongation) of the FRP material, taken as the lesser of fuk ∕ γmF  and the strain limit for debonding. 
            //(Note that the presence of the partial safety factors in Equation (3-21) ensures that failure is initiated by yielding of the tensile steel at the ULS.)
            efu = Math.Min((efk / PartialCoef_FRP), a);

            // If ε_fu/ε_cu grows, c shrinks; both strains must be nonzero for the ratio to be
            // finite.
            double c = h / ((efu / ecu2) + 1);      //Equation (3-22)
            // Cleared so repeated calls do not stack old working into the report.
            strbDepthToNeutralAxis.Clear();
            strbDepthToNeutralAxis.AppendFormat("\t+ c : Depth to the neutral axis.\n");
            strbDepthToNeutralAxis.AppendFormat("\t\t\tc \t= h / [( ε_fu / ε_cu ) + 1]\n");
            strbDepthToNeutralAxis.AppendFormat("\t\t\t  \t= {0} / [( {1} / {2} ) + 1]\n", h.ToString("f0"), efu.ToString("f4"), ecu2.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t\t\t   \t= {0} ( mm )\n", c.ToString("f2"));
            strbDepthToNeutralAxis.AppendFormat("\tWith: \t+ ε_cu: Maximum usable compression strain in the concrete.\n");
            strbDepthToNeutralAxis.AppendFormat("\t\t\t\t\tε_cu \t= {0}\n", ecu2.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t      \t+ ε_fu: Design ultimate strain (elongation) of the FRP material, taken as the lesser of ε_fk ⁄ γ_mF  and the strain limit for debonding.\n");
            strbDepthToNeutralAxis.AppendFormat("\t\t\t\t\tε_fu \t= min( ε_fk/γ_mF , a )\n");
            strbDepthToNeutralAxis.AppendFormat("\t\t\t\t\t     \t= min( {0} / {1} , {2} )\n", efk.ToString("f4"),PartialCoef_FRP.ToString("f4"),a.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t\t\t\t\t     \t= {0}\n", efu.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t      \tWith:\t+ a = {0} when the applied loading is uniformly distributed.\n", a.ToString("f3"));            
            strbDepthToNeutralAxis.AppendFormat("\t      \t     \t+ ε_fk = {0} characteristic failure strain of FRP, as provided by the manufacturer.\n",efk.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t      \t     \t+ γ_mF: partial safety factor for FRP.\n");
            strbDepthToNeutralAxis.AppendFormat("\t\t\t\t\t\tγ_mF \t= γ_mf x γ_mm\n");
            strbDepthToNeutralAxis.AppendFormat("\t      \t     \tWith: \t+ γ_mf = {0} partial safety factor for strength of carbon FRP.\n", PartialCoefMaterial.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t      \t     \t      \t+ γ_mm = {0} partial safety factor for manufacture of carbon FRP.\n", PartialCoefManufacture.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t      \t     \tSo, carbon pultruded plate, strength measured on the plate,\n");
            strbDepthToNeutralAxis.AppendFormat("\t\t\t\t\t\tγ_mF \t= {0} x {1}\n", PartialCoefMaterial.ToString("f4"), PartialCoefManufacture.ToString("f4"));
            strbDepthToNeutralAxis.AppendFormat("\t\t\t\t\t\tγ_mF \t= {0}\n", PartialCoef_FRP.ToString("f4"));

            // The result is in the same units as SlabHeight, which the report labels as mm.
            return c;
        }

        /// <summary>
        /// Lever arm from the last BalancedMoment call, kept static like efu.
        /// </summary>
        public static double z;

        /// <summary>
        /// Returns M_rb in kNm, and refills strbBalancedMomentMrb with the working. Asb and d1 are
        /// the tension steel area and its cover from the bottom. Ast and d2 are the optional top
        /// steel, which is ignored unless d2 is nonzero.
        /// </summary>
        public double BalancedMoment(double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            double b = VariableOfCrossSectionGeometry.SlabWidth;
            double h = VariableOfCrossSectionGeometry.SlabHeight;
            
            double fcu = VariableOfConc.fck;
            double PartialCoefConc = VariableOfConc.PartialCoef;

            double fyk = VariableOfSteel.fyk;
            double PartialCoefSteel = VariableOfSteel.PartialCoef;

            // d1 is measured from the bottom face, so h - d is d1 again. It is the lever arm of
            // the tension steel about the bottom face.
            double d = h - d1;
            // Top bars with no depth d2 are not compression steel, as the singly reinforced
            // report text below takes them.
            if (d2 == 0) Ast = 0;

            // This must run before z is computed and before the report is assembled, since both
            // use c and its text.
            double c = DepthToNeutralAxis();

            // The concrete stress block has depth 0.9c, so its centroid lies 0.45c below the top.
            // Example: d = 170, c = 60.87 gives z = 170 - 27.39 = 142.61 mm.
            z = d - 0.9 * c / 2;
            // Takes moments about the bottom face. The concrete block force 0.67·fcu/γmc·b·0.9c
            // acts at z + (h - d) above it. The tension steel force at height h - d is subtracted.
            // The compression steel force at height h - d2 is added, and is zero when Ast was
            // cleared. In N and mm the result is in Nmm.
            double Mrb = 0.67 * (fcu / PartialCoefConc) * b * 0.9 * c * (z + (h-d)) - (fyk / PartialCoefSteel) * Asb * (h - d) + (fyk / PartialCoefSteel) * Ast * (h - d2);

            strbBalancedMomentMrb.Clear();
            strbBalancedMomentMrb.AppendFormat("BALANCED MOMENT OF RESISTANCE (M_rb).\n");

            // The singly reinforced text is chosen when either Ast or d2 is zero; Ast is zero then.
            if (Ast == 0 || d2 == 0)
            {
                strbBalancedMomentMrb.AppendFormat("For a singly reinforced beam with a layer of FRP bonded to the tension face, the strain and stress distribution will vary as shown in Figure below.The stress distribution shown are based on the BS 8110 models for concrete and steel.\n");
                strbBalancedMomentMrb.AppendFormat("Taking moments about the bottom face, the moment of resistance for balanced failure, Mr,b is given by:\n");
                strbBalancedMomentMrb.AppendFormat("\t\tM_rb \t= [(0.67 x f_cu)/ γ_mc ] x b x 0.9 x c x [z + (h - d)] - ( f_y / γ_ms ) x A_s x ( h - d )\n");
                strbBalancedMomentMrb.AppendFormat("\t\t     \t= [(0.67 x {0})/ {1} ] {2} x 0.9 x {3} x [{4} + ({5} - {6})] ", fcu.ToString("f0"), PartialCoefConc.ToString("f2"), b.ToString("f0"), c.ToString("f2"), z.ToString("f2"), h.ToString("f0"),d.ToString("f0"));
                strbBalancedMomentMrb.AppendFormat("- ( {0} / {1} ) x {2} x ( {3} - {4} )\n", fyk.ToString("f0"), PartialCoefSteel.ToString("f2"), Asb.ToString("f0"), h.ToString("f0"), d.ToString("f0"));
                // Dividing by 10^6 converts Nmm to kNm for the report line.
                strbBalancedMomentMrb.AppendFormat("\t\t     \t= {0} ( Nmm ) = {1} ( kNm )\n", Mrb.ToString("f0"), (Mrb / Math.Pow(10, 6)).ToString("f2"));
            }
            else
            {
                strbBalancedMomentMrb.AppendFormat("If the section to be strengthened contains both tension and compression steel, an extra term to account for the compression steel will need to be included in the expression for Mr,b. The stress distribution shown are based on the BS 8110 models for concrete and steel.\n");
                strbBalancedMomentMrb.AppendFormat("Taking moments about the bottom face, the moment of resistance for balanced failure, Mr,b is given by:\n");
                strbBalancedMomentMrb.AppendFormat("\t\tM_rb \t= [(0.67 x f_cu)/ γ_mc ] x b x 0.9 x c x [z + (h - d)] - ( f_y / γ_ms ) x A_sb x ( h - d ) + ( f_y / γ_ms ) x A_st x ( h - d2 )\n");
                strbBalancedMomentMrb.AppendFormat("\t\t     \t= [(0.67 x {0})/ {1} ] x {2} x 0.9 x {3} x [{4} + ({5} - {6})] ", fcu.ToString("f0"), PartialCoefConc.ToString("f2"), b.ToString("f0"), c.ToString("f2"), z.ToString("f2"), h.ToString("f0"), d.ToString("f0"));
                strbBalancedMomentMrb.AppendFormat("- ( {0} / {1} ) x {2} x ( {3} - {4} )", fyk.ToString("f0"), PartialCoefSteel.ToString("f2"), Asb.ToString("f0"), h.ToString("f0"), d.ToString("f0"));
                strbBalancedMomentMrb.AppendFormat("+ ( {0} / {1} ) x {2} x ( {3} - {4} )\n", fyk.ToString("f0"), PartialCoefSteel.ToString("f2"), Ast.ToString("f0"), h.ToString("f0"), d2.ToString("f0"));
                strbBalancedMomentMrb.AppendFormat("\t\t     \t= {0} ( Nmm ) = {1} ( kNm )\n", Mrb.ToString("f0"), (Mrb / Math.Pow(10, 6)).ToString("f2"));
            }

            strbBalancedMomentMrb.AppendFormat("Where:\t+ h = {0} ( mm ) overall depth of beam, assume thickness of FRP plate + adheisve << h.\n", h.ToString("f0"));
            strbBalancedMomentMrb.AppendFormat("      \t+ b = {0} ( mm ) width of section.\n", b.ToString("f0"));
            strbBalancedMomentMrb.AppendFormat("      \t+ f_cu = {0} ( Mpa) compression stress in concrete.\n", fcu.ToString("f0"));
            strbBalancedMomentMrb.AppendFormat("      \t+ γ_mc = {0} partial safety factor for concrete.\n", PartialCoefConc.ToString("f2"));
            strbBalancedMomentMrb.AppendFormat("      \t+ f_y = {0} ( Mpa ) yield strength of mild steel.\n", fyk.ToString("f0"));
            strbBalancedMomentMrb.AppendFormat("      \t+ γ_ms = {0} partial safety factor for steel.\n", PartialCoefSteel.ToString("f2"));
            strbBalancedMomentMrb.AppendFormat("      \t+ A_sb = {0} ( mm^2 ) area of tension steel.\n", Asb.ToString("f0"));
            strbBalancedMomentMrb.AppendFormat("      \t+ d = {0} ( mm ) depth to the tension steel reinforcement centroid.\n", d.ToString("f0"));
            // The compression-steel legend appears only when both values are nonzero, matching the
            // branch chosen above.
            if (Ast != 0 && d2 != 0)
            {
                strbBalancedMomentMrb.AppendFormat("      \t+ A_st = {0} ( mm^2 ) area of compression steel.\n", Ast.ToString("f0"));
                strbBalancedMomentMrb.AppendFormat("      \t+ d_2 = {0} ( mm ) effective depth of compression steel.\n", d2.ToString("f0"));
            }
            // The neutral-axis working is inserted here as part of the "Where" legend.
            strbBalancedMomentMrb.Append(strbDepthToNeutralAxis.ToString());
                strbBalancedMomentMrb.AppendFormat("      \t+ z : lever arm.\n");
                strbBalancedMomentMrb.AppendFormat("\t\t\tz \t= d - 0.9 * c / 2\n");
                strbBalancedMomentMrb.AppendFormat("\t\t\t  \t= {0} - 0.9 * {1} / 2\n", d.ToString("f0"),c.ToString("f0"));
                strbBalancedMomentMrb.AppendFormat("\t\t\t  \t= {0} ( mm )\n", z.ToString("f2"));

            // Same 10^6 scaling as the report, so callers receive kNm.
            return Mrb/ Math.Pow(10,6);
        }

    }
}
