/*
 * Computes the FRP area needed to strengthen a reinforced concrete slab in bending, and the moment
 * a given FRP area provides, while writing each formula and its numbers into a text report. Inputs
 * come from static classes for geometry, concrete, steel, FRP and moments, plus z and efu from
 * BalancedMomentMrb. Steel areas and depths are passed in as arguments. AfAreaOfFRP picks a route
 * by comparing M with M_rb: at or below it, the area is the extra moment divided by the FRP design
 * stress times a lever arm; above it, the area is the FRP tensile force divided by its stress,
 * built from cracked-section and strengthened neutral-axis solutions. Each helper clears and
 * refills its own StringBuilder, and larger reports copy those builders only after calling the
 * helper, so the report text depends on this call order.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Windows;

using FRP_Slab.Variables;

namespace FRP_Slab.Solutions.StandardTR55
{
    class AreaOfFRP
    {
        //EfdDesignElasticModulus
        public StringBuilder strbAreaOfFRP = new StringBuilder();
        public StringBuilder strbAreaOfFRPHead = new StringBuilder();
        /// <summary>
        /// Stays empty on the M ≤ M_rb route and after a full M &gt; M_rb derivation. It holds a
        /// warning when the strengthened neutral axis is zero or deeper than 0.45d, so its length
        /// tells a caller whether the derivation was written.
        /// </summary>
        public StringBuilder strbAreaOfFRPResult = new StringBuilder();
        /// <summary>
        /// Each private builder below is cleared and refilled by the method named in the comment
        /// above it. Other reports copy its text, so that method must run first in the same pass.
        /// </summary>
        StringBuilder strbEfd = new StringBuilder();
        //NeutralAxisUnstrengthen
        StringBuilder strbaef = new StringBuilder();
        StringBuilder strbco = new StringBuilder();
        //IceSecondMoment
        StringBuilder strbIce = new StringBuilder();
        //NeutralAxisStrengthen
        StringBuilder strbc = new StringBuilder();
        //TensileForceFRP
        StringBuilder strbFf = new StringBuilder();
        //TensileStressFRP
        StringBuilder strbff = new StringBuilder();

        /// <summary>
        /// Scales the FRP tensile modulus from GPa to MPa and divides it by the partial factor 1.1.
        /// For a modulus of 165 GPa, E_fk = 165000 MPa and E_fd = 150000 MPa.
        /// </summary>
        private double EfdDesignElasticModulus()
        {
            double Efk = VariableOfFRP.TensileModulus * Math.Pow(10, 3);
            double rME = 1.1; 
            double Efd = Efk / rME;

            #region StringBuilder
            strbEfd.Clear();
            strbEfd.AppendFormat("      \t     \t+ E_fd:  design elastic modulus of the FRP fiber material.\n");
            strbEfd.AppendFormat("      \t\t\t\tE_fd \t= E_fk / γ_mE\n");
            strbEfd.AppendFormat("      \t\t\t\t     \t= {0} / {1}\n", Efk.ToString("f0"), rME);
            strbEfd.AppendFormat("      \t\t\t\t     \t= {0} ( Mpa )\n",Efd.ToString("f0"));
            strbEfd.AppendFormat("      \t     \tWith: \t+ E_fk = {0} ( Gpa ) = {1} ( Mpa ) characteristic elastic modulus of the FRP fiber material.\n",
                                    (Efk / Math.Pow(10, 3)).ToString("f0"), Efk.ToString("f0"));
            strbEfd.AppendFormat("      \t     \t      \t+ γ_mE = 1.1 partial safety factor for modulus of elasticity of carbon FRP.\n");
            #endregion

            return Efd;
        }

        /// <summary>
        /// Long-term modular ratio: steel modulus over concrete modulus, times one plus the creep
        /// coefficient. Both moduli are read in the same unit, so the ratio has none. With 200, 30
        /// and a creep coefficient of 2, α_ef = 6.67 x 3 = 20.
        /// </summary>
        private double aefModularRatio()
        {
            double Es = VariableOfSteel.Es;
            double Ecm = VariableOfConc.Ecm;
            double phief = VariableOfConc.CreepCoef;
            double aef = (Es / Ecm) * (1 + phief);//aef modular ratio
            #region StringBuilder
            strbaef.Clear();
            strbaef.AppendFormat("\t\t\t\t\t+ α_ef : is a modular ratio, determines the distribution of stresses between the concrete and the reinforcing steel.\n");
            strbaef.AppendFormat("\t\t\t\t\t\t\tα_ef \t= E_s / E_cm x (1 + φ_ef)\n");
            strbaef.AppendFormat("\t\t\t\t\t\t\t     \t= {0} / {1} x (1 + {2})\n", Es, Ecm, phief);
            strbaef.AppendFormat("\t\t\t\t\t\t\t     \t= {0}\n", aef.ToString("f2"));
            strbaef.AppendFormat("\t\t\t\t\tWith: \t+ E_s = {0} ( Gpa ) is modulus of elasticity of steel.\n", Es);
            strbaef.AppendFormat("\t\t\t\t\t      \t+ E_cm = {0} ( Gpa ) is the modulus of elasticity of concrete.\n", Ecm);
            strbaef.AppendFormat("\t\t\t\t\t      \t+ φ_ef = {0} is the creep coefficient factor of concrete.\n", phief);
            #endregion
            return aef;
        }
        /// <summary>
        /// Solves the cracked transformed-section balance b_f c_o²/2 + α_ef A_st (c_o - d2) = α_ef
        /// A_sb (d - c_o) as a quadratic and keeps the +sqrt root. d1 is measured up from the
        /// bottom face and d2 down from the top. With positive inputs C is negative, so the square
        /// root is real and c_o is positive.
        /// </summary>
        private double NeutralAxisUnstrengthen(double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            // This call also rebuilds strbaef, which IceSecondMoment later copies.
            double aef = aefModularRatio();
            double bf = VariableOfCrossSectionGeometry.SlabWidth;
            double d = VariableOfCrossSectionGeometry.SlabHeight - d1;

            double A = 0.5 * bf;
            double B = aef * Asb + aef * Ast;
            double C = -1 * (aef * Asb * d + aef * Ast * d2);
            // Example: b_f = 1000, α_ef = 20, A_sb = 500, d = 170 and no top steel give A = 500, B
            // = 10000 and C = -1700000, so c_o = -10 + sqrt(100 + 3400) ≈ 49.2 mm.
            double co = -1 * B / (2 * A) + Math.Sqrt(Math.Pow(B / (2 * A), 2) - C / A);
            #region Stringbuilder
            strbco.Clear();
            strbco.AppendFormat("\t\t\t\t\t+ c_o : depth of neutral axis of existing section.\n");
            // The product is zero when either the top steel area or its depth is zero, and then
            // the single-layer equation is written. The numbers above do not depend on this
            // choice.
            if(Ast * d2 == 0)
            {   
                strbco.AppendFormat("\t\t\t\t\t   \t( b_f x c_o^2 ) / 2 \t= α_ef x A_s x ( d - x_o )\n");
                strbco.AppendFormat("\t\t\t\t\t⇒ \tb_f / 2 x c_o^2 + α_s x A_s x c_o + (-α_s x A_s x d) = 0\n");
                strbco.AppendFormat("\t\t\t\t\t⇒ \tA x c_o^2 + B x c_o + C = 0\n");
                strbco.AppendFormat("\t\t\t\t\tWith:\t+ A \t= b_f / 2 = {0} / 2 = {1}\n", bf.ToString("f0"), A.ToString("f0"));
                strbco.AppendFormat("\t\t\t\t\t     \t+ B \t= α_ef x A_s = {0} x {1} = {2}\n", aef.ToString("f0"), Asb.ToString("f0"), B.ToString("f0"));
                strbco.AppendFormat("\t\t\t\t\t     \t+ C \t= -α_ef x A_s x d = -{0} x {1} x {2} = {3}\n", aef.ToString("f0"), Asb.ToString("f0"), d.ToString("f0"), C.ToString("f0"));
            }
            else
            {
                strbco.AppendFormat("\t\t\t\t\t   \t( b_f x c_o^2 ) / 2 + α_ef x A_st x ( x_o - d1 )\t= α_ef x A_sb x ( d - x_o )\n");
                strbco.AppendFormat("\t\t\t\t\t⇒ \tb_f / 2 x c_o^2 + ( α_ef x A_sb + α_ef x A_st ) x c_o + [-(α_ef x A_sb x d + α_ef x A_st x d2)] = 0\n");
                strbco.AppendFormat("\t\t\t\t\t⇒ \tA x c_o^2 + B x c_o + C = 0\n");
                strbco.AppendFormat("\t\t\t\t\tWith:\t+ A \t= b_f / 2 = {0} / 2 = {1}\n", bf.ToString("f0"), A.ToString("f0"));
                strbco.AppendFormat("\t\t\t\t\t     \t+ B \t= α_ef x A_sb + α_ef x A_st = {0} x {1} + {0} x {2} = {3}\n", 
                    aef.ToString("f0"), Asb.ToString("f0"), Ast.ToString("f0"), B.ToString("f0"));
                strbco.AppendFormat("\t\t\t\t\t     \t+ C \t= -(α_ef x A_sb x d + α_ef x A_st x d2) = -({0} x {1} x {2} + {0} x {3} x {4} = {5}\n",
                    aef.ToString("f0"), Asb.ToString("f0"), d.ToString("f0"), Ast.ToString("f0"), d2.ToString("f0"), C.ToString("f0"));
            }
            strbco.AppendFormat("\t\t\t\t\tSo, c_o can be calculated:\n");
            strbco.AppendFormat("\t\t\t\t\t\tc_o \t= -B / 2A + sqrt[( B / 2A )^2 - C / A] \n");
            strbco.AppendFormat("\t\t\t\t\t\t    \t= -{1} / ( 2 x {0} ) + sqrt[( {1} / ( 2 x {0} ) )^2 -( {2} ) / {0}]\n", A.ToString("f0"), B.ToString("f0"), C.ToString("f0"));
            strbco.AppendFormat("\t\t\t\t\t\t    \t= {0} (mm)\n", co.ToString("f0"));
            #endregion
            return co;
        }
        /// <summary>
        /// Second moment of area of the cracked transformed section about c_o. The concrete terms
        /// b_f c_o³/12 + b_f c_o (c_o/2)² sum to b_f c_o³/3, and each steel layer adds (α_ef - 1) A
        /// times its squared distance to c_o. Continuing the c_o example, 1000 x 49.2³/3 ≈ 39.6e6
        /// plus 19 x 500 x 120.8² ≈ 138.7e6 gives about 178e6 mm⁴.
        /// </summary>
        private double IceSecondMoment(double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            double bf = VariableOfCrossSectionGeometry.SlabWidth;
            double d = VariableOfCrossSectionGeometry.SlabHeight - d1;
            // Both calls refresh strbaef and strbco, which are appended at the end of this report,
            // so the copied text matches this c_o.
            double aef = aefModularRatio();
            double co = NeutralAxisUnstrengthen(Asb, d1, Ast, d2);

            double Ice = bf * Math.Pow(co, 3) / 12 + bf * co * Math.Pow(co / 2, 2) +
                                (aef - 1) * Asb * Math.Pow(d - co, 2) + (aef - 1) * Ast * Math.Pow(co - d2, 2);
            #region Stringbuilder
            strbIce.Clear();
            strbIce.AppendFormat("\t\t\t\t+ I_ce: second moment of area of existing concrete equivalent transformed cracked section.\n");
            if(Ast * d2 == 0)
            {
                strbIce.AppendFormat("\t\t\t\tI_ce\t= I_c + α_s x I_s\n");
                strbIce.AppendFormat("\t\t\t\t    \t= ( b_f x c_o^3 ) / 12 + b_f x c_o x ( c_o/2 )^2 + ( α_ef - 1 ) x A_s x ( d - c_o )^2\n");
                strbIce.AppendFormat("\t\t\t\t    \t = {0} x {1}^2 / 12 + {0} x {1} * ( {1} / 2 )^2 + ( {2} - 1 ) x {3} x ( {4} - {1} )^2\n", 
                    bf.ToString("f0"), co.ToString("f0"), aef.ToString("f0"), Asb.ToString("f0"), d);
                strbIce.AppendFormat("\t\t\t\t    \t = {0} (mm^4)\n",Ice.ToString("f0"));
            }
            else
            {
                strbIce.AppendFormat("\t\t\t\tI_ce\t= I_c + α_s x I_s\n");
                strbIce.AppendFormat("\t\t\t\t    \t= ( b_f x c_o^3 ) / 12 + b_f x c_o x ( c_o/2 )^2 + ( α_ef - 1 ) x A_sb x ( d - c_o )^2 + ( α_ef - 1 ) x A_st x ( c_o - d2 )^2\n");
                strbIce.AppendFormat("\t\t\t\t    \t = {0} x {1}^3 / 12 + {0} x {1} x {1}^2 + ( {2} - 1 ) x {3} x ( {4} - {1} )^2 + ( {2} - 1 ) x {5} x ( {1} - {6} )^2\n",
                    bf.ToString("f0"), co.ToString("f0"), aef.ToString("f0"), Asb.ToString("f0"), d.ToString("f0"), Ast.ToString("f0"), d2.ToString("f0"));
                strbIce.AppendFormat("\t\t\t\t    \t = {0} (mm^4)\n", Ice.ToString("f0"));
            }
            strbIce.AppendFormat("\t\t\t\t\tWith:\n");
            strbIce.Append(strbaef.ToString());
            strbIce.Append(strbco.ToString());
            #endregion
            return Ice;
        }
        /// <summary>
        /// Finds the neutral-axis depth c after strengthening at the design moment MomentRD,
        /// converted from kNm to N·mm. It takes moments about the bottom face with a stress block
        /// of depth 0.9c at 0.67 f_ck/γ_c. Expanding (0.67 f_ck/γ_c) b 0.9c (h - 0.45c) gives about
        /// 0.27 and 0.6 as the coefficients in A and B. Bottom steel adds its moment about the
        /// bottom face to C, and top steel at depth d2 subtracts its own.
        /// </summary>
        private double NeutralAxisStrengthen(double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            double Ms = VariableOfBendingMoment.MomentRD * Math.Pow(10, 6);
            double fck = VariableOfConc.fck;
            double rc = VariableOfConc.PartialCoef;
            double fyk = VariableOfSteel.fyk;
            double rs = VariableOfSteel.PartialCoef;
            double bf = VariableOfCrossSectionGeometry.SlabWidth;
            double h = VariableOfCrossSectionGeometry.SlabHeight;
            double d = h - d1;

            #region Calcullation for c
            double A = (0.27 * fck) / rc * bf;
            double B = -(0.6 * fck) / rc * bf * h;
            double C = Ms + (fyk / rs) * Asb * (h - d) - (fyk / rs) * Ast * (h - d2);
            double c;
            // Only a positive discriminant gives two distinct real roots. Otherwise c is set to 0,
            // which AfMGreaterMrb reports as an overloaded or unsuitable section.
            if (Math.Pow(B, 2) - 4 * A * C > 0)
            {
                // Takes the -sqrt root, the smaller one since A is positive. The two roots sum to
                // -B/A = (0.6/0.27) h ≈ 2.22h, so the larger root is at least 1.11h and lies below
                // the section.
                c = -B / (2 * A) - Math.Sqrt(Math.Pow(B / (2 * A), 2) - C / A);
            }
            else
            {
                c = 0;
            }
            #endregion
            #region StringBuilder
            strbc.Clear();
            strbc.AppendFormat("\tTaking moments about the bottom face of the beam and substituting for using z=d-0.9x/2, the flexural strength of the beam is given by:\n");
            strbc.AppendFormat("\t\t\tM_r \t= 8/9 x f_cu x b x ( d - z ) x [ z + ( h - d ) ] - ( f_y / γ_ms ) x A_s x ( h - d )\n");
            strbc.AppendFormat("\t\t\t    \t= ( 0.67 x f_cu / γ_mc ) x b x 0.9 x c x ( h - 0.45 x c ) - ( f_y / γ_ms ) x A_s x ( h - d ) ( with γ_mc = 1.5 )\n");
            strbc.AppendFormat("\t\t\t    \t= -(0.27 x f_cu / γ_mc ) x b x c^2 + ( 0.6 x f_cu / γ_mc ) x b x h x c - ( f_y / γ_ms ) x A_s x ( h - d )\n");
            strbc.AppendFormat("\t\t\t⇒  \t(0.27 x f_cu / γ_mc ) x b x c^2 - ( 0.6 x f_cu / γ_mc ) x b x h x c + M_r + ( f_y / γ_ms ) x A_s x ( h - d ) = 0\n");
            strbc.AppendFormat("\t\t\t    \tA x c^2 + B x c + C = 0\n");
            strbc.AppendFormat("\t\t\tBy putting Mr = M = {0} (kNm), The depth of the neutral axis.\n",(Ms/ Math.Pow(10, 6)));
            strbc.AppendFormat("\t\t\tWith:\t+ A \t= (0.27 x f_cu / γ_mc ) x b\n");
            strbc.AppendFormat("\t\t\t     \t    \t= (0.27 x {0} / {1} ) x {2}\n", fck, rc, bf);
            strbc.AppendFormat("\t\t\t     \t    \t= {0}\n", A.ToString("f0"));
            strbc.AppendFormat("\t\t\t     \t+ B \t= - ( 0.6 x f_cu / γ_mc ) x b x h\n");
            strbc.AppendFormat("\t\t\t     \t    \t= - ( 0.6 x {0} / {1} ) x {2} x {3}\n", fck, rc, bf, h);
            strbc.AppendFormat("\t\t\t     \t    \t= - {0}\n", (-1 * B).ToString("f0"));
            strbc.AppendFormat("\t\t\t     \t+ C \t= M_r + ( f_y / γ_ms ) x A_s x ( h - d )\n");
            strbc.AppendFormat("\t\t\t     \t    \t= {0} + ( {1} / {2} ) x {3} x ( {4} - {5} )\n", Ms.ToString("e2"), fyk, rs, Asb.ToString("f0"), h, d);
            strbc.AppendFormat("\t\t\t     \t    \t= {0}\n", C.ToString("f0"));
            strbc.AppendFormat("\t\t\tSo, c can be determined.\n");
            strbc.AppendFormat("\t\t\tc    \t= - B / 2A + sqrt[( B / 2A )^2 - C / A]\n");
            strbc.AppendFormat("\t\t\t     \t= {1} / ( 2 x {0} ) + sqrt[( {1} / ( 2 x {0} ))^2 - {2} / {0}]\n", A.ToString("f0"), (-1 * B).ToString("f0"), C.ToString("f0"));
            // The 0.45d limit picks the report's yield statement. A c above it means the steel
            // does not yield before the concrete crushes. The equality branch is reached only when
            // c equals 0.45d exactly in floating point.
            if(c > 0.45*d)
            {
                strbc.AppendFormat("\t\t\t     \t= {0} ( mm ) > 0.45d = 0.45 x {1} = {2}  ( mm )\n", c.ToString("f0"), d, (0.45 * d).ToString("f0"));
                strbc.AppendFormat("\t\t\t     \t(The steel is not yielding before crushing of the concrete.)\n");
            }
            else if(c == 0.45 * d)
            {
                strbc.AppendFormat("\t\t\t     \t= {0} ( mm ) = 0.45d\n", c.ToString("f0"));
                strbc.AppendFormat("\t\t\t     \t(The steel is yielding before crushing of the concrete.)\n");
            }
            else
            {
                strbc.AppendFormat("\t\t\t     \t= {0} ( mm ) < 0.45d = 0.45 x {1} = {2} ( mm )\n", c.ToString("f0"), d, (0.45 * d).ToString("f0"));
                strbc.AppendFormat("\t\t\t     \t(The steel is yielding before crushing of the concrete.)\n");
            }
            #endregion
            return c;
        }
        /// <summary>
        /// FRP stress at ultimate is E_fd times the difference of two strains at the bottom face.
        /// The first is the final strain in the strengthened section; the second is the strain
        /// already present from the permanent moment MomentO on the unstrengthened cracked section.
        /// Both come from linear profiles, strain at top x (h - axis depth) / axis depth.
        /// </summary>
        private double TensileStressFRP(double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            double Ms = VariableOfBendingMoment.MomentO * Math.Pow(10, 6);
            // NeutralAxisUnstrengthen runs here and again inside IceSecondMoment with the same
            // arguments, so strbco ends with the same values.
            double co = NeutralAxisUnstrengthen(Asb, d1, Ast, d2);
            double Ice = IceSecondMoment(Asb, d1, Ast, d2);
            // Ecm is scaled from GPa to MPa to match moments in N·mm and Ice in mm⁴, which leaves
            // ε_cic dimensionless.
            double Ec = VariableOfConc.Ecm * 1000;
            double epcic = Ms * co / (Ec * Ice);
            double Hn = VariableOfCrossSectionGeometry.SlabHeight;
            double epcit = epcic * (Hn - co) / co;

            double c = NeutralAxisStrengthen(Asb, d1, Ast, d2);
            double epccu = 0.0035;
            // If c is 0, dividing by it gives positive infinity under double arithmetic, so no
            // exception is thrown and f_f becomes infinite.
            double epccf = epccu * (Hn - c) / c;
            double Efd = EfdDesignElasticModulus();
            // With h = 200 and c = 40, ε_cft = 0.0035 x 160 / 40 = 0.014. With ε_cit = 0.0005 and
            // E_fd = 150000, f_f = 150000 x 0.0135 = 2025 MPa.
            double ff = Efd * (epccf - epcit);

            #region Statistics
            // strbEfd and strbIce are copied below, and both were refreshed by the calls above in
            // this method.
            strbff.Clear();
            strbff.AppendFormat("\t+ f_f: the tensile stress in the FRP.\n");
            strbff.AppendFormat("\t\t\tf_f\t= E_fd x (ε_cft - ε_cit )\n");
            strbff.AppendFormat("\t\t\t   \t= {0} x ( {1} - {2} )\n",Efd.ToString("e2"), epccf.ToString("f4"), epcit.ToString("f4"));
            strbff.AppendFormat("\t\t\t   \t= {0} ( Mpa )\n",ff.ToString("f0"));
            strbff.AppendFormat("\tWith :\n");
            strbff.Append(strbEfd.ToString());
            strbff.AppendFormat("\t      \t+ ε_cft the final strain in the concrete at the level of the FRP, based on a linear strain variation in the strengthened member.\n");
            strbff.AppendFormat("\t\t\t\tε_cft \t= ε_cu x [( h - c )] / c\n");
            strbff.AppendFormat("\t\t\t\t      \t= {0} x [( {1} - {2} )] / {2}\n",epccu, Hn, c.ToString("f0"));
            strbff.AppendFormat("\t\t\t\t      \t= {0}\n", epccf.ToString("f4"));
            strbff.AppendFormat("\t      \tWith :\t+ h = {0} ( mm ) overall depth beam.\n", Hn);
            strbff.AppendFormat("\t      \t      \t+ ε_cu = {0} Maximum usable compression strain in the concrete.\n", epccu);
            strbff.AppendFormat("\t      \t      \t+ c = {0} depth of neutral axis of section after strengthening.\n", c.ToString("f0"));
            strbff.AppendFormat("\t      \t+ ε_cit the initial tensile strain in the concrete at the concrete/FRP interface\n");
            strbff.AppendFormat("\t\t\t\tε_cit \t= ε_cic x [( h - c_o )] / c_o\n");
            strbff.AppendFormat("\t\t\t\t      \t= {0} x [( {1} - {2} )] / {2}\n",
                epcic.ToString("f4"), Hn, co.ToString("f0"));
            strbff.AppendFormat("\t\t\t\t      \t= {0}\n", epcit.ToString("f4"));
            strbff.AppendFormat("\t      \tWith :\t+ c_o: depth of neutral axis of existing section.\n");
            strbff.AppendFormat("\t      \t      \t+ ε_cic: initial compressive strain in concrete.\n");
            strbff.AppendFormat("\t\t\t\t\tε_cic \t= ( M_s x c_o ) / ( E_c x I_ce )\n");
            strbff.AppendFormat("\t\t\t\t\t      \t= ( {0} x {1} ) / ( {2} x {3} )\n",
                Ms, co.ToString("f0"), Ec.ToString("e2"), Ice.ToString("f0"));
            strbff.AppendFormat("\t      \t      \t   \t\t      \t= {0}\n", epcic.ToString("f4"));
            strbff.AppendFormat("\t      \t      \tWith : \t+ M_s = M_o = {0} service moment based on the unfactored permanent loads acting on the unstrengthened member.\n",
                (Ms/Math.Pow(10, 6)));
            strbff.AppendFormat("\t      \t      \t       \t+ E_c = {0} ( Gpa ) = {1} ( Mpa ) modulus of elasticity of concrete.\n", (Ec/1000), Ec);
            strbff.AppendFormat(strbIce.ToString());
            #endregion
            return ff;
        }
        /// <summary>
        /// Tensile force in the FRP at the design moment, from moments about the concrete block's
        /// centroid 0.45c below the top. Bottom steel at its design yield force acts at z = d -
        /// 0.45c, the FRP at the bottom face at z + (h - d), and top steel at 0.45c - d2. Example:
        /// h = 200, d1 = 30 and c = 40 give z = 170 - 18 = 152 mm and an FRP arm of 182 mm.
        /// </summary>
        private double TensileForceFRP(double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            double Mr = VariableOfBendingMoment.MomentRD * Math.Pow(10, 6);
            double fyk = VariableOfSteel.fyk;
            double rs = VariableOfSteel.PartialCoef;
            double c = NeutralAxisStrengthen(Asb, d1, Ast, d2);
            double h = VariableOfCrossSectionGeometry.SlabHeight;
            double d = h - d1;
            double z = d - 0.9 * c / 2;
            double Ff = (Mr - (fyk / rs) * Asb * z - (fyk / rs) * Ast * (0.45 * c - d2)) / (z + (h - d));
            #region stringBuilder
            strbFf.Clear();
            // strbc was just rebuilt by NeutralAxisStrengthen above, so the copied derivation of c
            // matches this force.
            strbFf.Append(strbc);
            strbFf.AppendFormat("\t\t\tz    \t= d - 0.9 x c / 2\n");
            strbFf.AppendFormat("\t\t\t     \t= {0} - 0.9 x {1} / 2\n", d, c.ToString("f0"));
            strbFf.AppendFormat("\t\t\t     \t= {0}\n", z.ToString("f0"));
            strbFf.AppendFormat("\tThe tensile force in the FRP is estimated using an alternative expression obtained by taking moments about the compressive force in the concrete as follows:\n");
            strbFf.AppendFormat("\t\t\tM_r \t= F_s x z + F_f x [ z + ( h - d )]\n");
            strbFf.AppendFormat("\tBy putting M_r = M = {0} ( Gpa ) = {1} ( Mpa ) and F_s=(f_y/γ_ms ) A_s , the tensile force in the FRP, F_f, can be obtained:\n",
                (Mr/Math.Pow(10, 6)), Mr);
            strbFf.AppendFormat("\t\t\tF_f \t= [ M - ( f_y / γ_ms ) x A_s x z] / [z + ( h - d )] \n");
            strbFf.AppendFormat("\t\t\t    \t= [ {0} - ( {1} / {2} ) x {3} x {4}] / [{4} + ( {5} - {6} )] \n",
                Mr, fyk, rs, Asb.ToString("f0"), z.ToString("f0"), h, d);
            strbFf.AppendFormat("\t\t\t    \t= {0} ( N )\n", Ff.ToString("f0"));
            #endregion
            return Ff;
        }
        /// <summary>
        /// Route for M ≤ M_rb: the FRP carries only the extra moment M - M_o, at design stress ε_fu
        /// x E_fd, over the lever arm z from BalancedMomentMrb. Example: M = 50 and M_o = 30 kNm
        /// give 2e7 N·mm. With ε_fu = 0.008 and E_fd = 150000, f_fd = 1200 MPa, and with z = 150
        /// mm, A_f = 2e7 / 180000 ≈ 111 mm².
        /// </summary>
        private double AfMLessMrb(double Mrb, double M, double Mo)
        {
            double Madd = M - Mo;
            double z = BalancedMomentMrb.z;
            double efu = BalancedMomentMrb.efu;
            double Efd = EfdDesignElasticModulus();
            double fdd = efu * Efd;
            // Madd is in kNm and is scaled by 1e6 to N·mm so that A_f comes out in mm².
            double Af = (Madd * Math.Pow(10, 6)) / (fdd * z);
            #region Statistic
            // Text is appended after the heading written by AfAreaOfFRP, without clearing. That
            // caller reaches this method only when M is not above M_rb, so one of these two
            // opening sentences applies.
            if(M < Mrb)
            {
                strbAreaOfFRP.AppendFormat("When the design ultimate moment, M = {0} ( kNm ) < M_rb = {1} ( kNm ) the balanced moment of resistance of the strengthened beam,", M, Mrb.ToString("f2"));
            }
            else if(M == Mrb)
            {
                strbAreaOfFRP.AppendFormat("When the design ultimate moment, M = M_rb = {0} ( kNm ) the balanced moment of resistance of the strengthened beam,", Mrb.ToString("f2"));
            }
            strbAreaOfFRP.AppendFormat(", the approximate area of FRP required, A_f, can be obtained by dividing the additional moment capacity of the beam, M_add,by the product of the steel lever arm, z, and the ultimate design stress in the FRP, f_fd, as follows:\n");
            strbAreaOfFRP.AppendFormat("\t\tA_f \t= M_add / ( f_fd × z )\n");
            strbAreaOfFRP.AppendFormat("\t\t    \t= {0} / ( {1} × {2} )\n", (Madd * Math.Pow(10, 6)).ToString("e2"), fdd, z.ToString("f3"));
            strbAreaOfFRP.AppendFormat("\t\t    \t= {0} ( mm^2 ) \n", Af.ToString("f2"));
            strbAreaOfFRP.AppendFormat("Where:\t+ M_add the additional moment capacity of the beam.\n");
            strbAreaOfFRP.AppendFormat("\t\t\tM_add\t=  M - M_o\n");
            strbAreaOfFRP.AppendFormat("      \tWith:\t+ M = {0} ( kNm ) the design ultimate moment\n", M);
            strbAreaOfFRP.AppendFormat("      \t     \t+ M_o = {0} ( kNm ) the design moment of the unstrengthened beam.\n", Mo);
            strbAreaOfFRP.AppendFormat("      \tSo,\t\tM_add \t=  {0} - {1}\n", M, Mo);
            strbAreaOfFRP.AppendFormat("      \t   \t\t      \t=  {0} ( kNm )\n", Madd);
            strbAreaOfFRP.AppendFormat("      \t+ z = {0} ( mm ) steel lever arm.\n", z.ToString("f2"));
            strbAreaOfFRP.AppendFormat("      \t+ f_fd: ultimate design tensile strength of FRP.\n");
            strbAreaOfFRP.AppendFormat("\t\t\tf_fd\t=  ε_fu x E_fd\n");
            strbAreaOfFRP.AppendFormat("\t\t\t    \t=  {0} x {1}\n", efu, Efd);
            strbAreaOfFRP.AppendFormat("\t\t\t    \t=  {0} ( Mpa )\n", fdd.ToString("f0"));
            strbAreaOfFRP.AppendFormat("      \tWith:\t+ ε_fu = {0} Design ultimate strain (elongation) of the FRP material, taken as the lesser of ε_fk ⁄ γ_mF  and the strain limit for debonding.\n", efu.ToString("f3"));
            // strbEfd holds the text from the EfdDesignElasticModulus call above.
            strbAreaOfFRP.Append(strbEfd.ToString());
            #endregion
            return Af;
        }
        /// <summary>
        /// Route for M &gt; M_rb: A_f = F_f / f_f, the force needed at the design moment divided by
        /// the stress the FRP reaches given its initial strain. The area is returned whatever c is;
        /// only the report changes. When c = 0 or c &gt; 0.45d, a warning goes into
        /// strbAreaOfFRPResult instead of the derivation. M_rb is used only in the text.
        /// </summary>
        private double AfMGreaterMrb(double Mrb, double M, double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            double c = NeutralAxisStrengthen(Asb, d1, Ast, d2);
            double d = VariableOfCrossSectionGeometry.SlabHeight - d1;
            // TensileStressFRP and TensileForceFRP each rerun NeutralAxisStrengthen, so strbc,
            // strbff and strbFf all hold text for the same c when copied below.
            double ff = TensileStressFRP(Asb, d1, Ast, d2);
            double Ff = TensileForceFRP(Asb, d1, Ast, d2);
            double Af = Ff / ff; //Cross section of FRP.
            #region Statistics
            // Exact zero is the value NeutralAxisStrengthen sets when its discriminant is not
            // positive.
            if (c == 0)
            {
                strbAreaOfFRPResult.AppendFormat("Overload on member and size of member or strength class of concrete is not reasonable.");
                strbAreaOfFRP.Append(strbAreaOfFRPResult);
            }
            else if (c > 0.45 * d)
            {
                strbAreaOfFRPResult.AppendFormat("The steel is not yielding before crushing of the concrete.\nStrength class of concrete or steel is not reasonable.");
                strbAreaOfFRP.Append(strbAreaOfFRPResult);
            }
            else
            {
                strbAreaOfFRPResult.AppendFormat("");
                strbAreaOfFRP.AppendFormat("When the design ultimate moment, M = {0} ( kNm ) > M_rb = {1} ( kNm ) the balanced moment of resistance of the strengthened beam,", M, Mrb.ToString("f2"));
                strbAreaOfFRP.AppendFormat("the area of FRP required for flexural strengthening can be evaluated using the following expression:\n");
                strbAreaOfFRP.AppendFormat("\t\tA_f \t= F_f / f_f \n");
                strbAreaOfFRP.AppendFormat("\t\t    \t= {0} / {1} \n", Ff.ToString("f0"), ff.ToString("f0"));
                strbAreaOfFRP.AppendFormat("\t\t    \t= {0} ( mm^2 )\n", Af.ToString("f0"));
                strbAreaOfFRP.AppendFormat("Where:\n");
                strbAreaOfFRP.Append(strbFf.ToString());
                strbAreaOfFRP.Append(strbff.ToString());
            }
            #endregion
            return Af;
        }
        /// <summary>
        /// Public entry point for the required FRP area in mm², with moments in kNm. It clears the
        /// three public builders, writes the heading, and dispatches on M against M_rb. Equal
        /// values take the AfMLessMrb route: with M_rb = 60, M = 60 goes there and M = 61 goes to
        /// AfMGreaterMrb.
        /// </summary>
        public double AfAreaOfFRP(double Mrb, double M, double Mo, double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            #region StringBuilder
            // The report builders are cleared, so each call holds one heading and one report.
            strbAreaOfFRP.Clear();
            strbAreaOfFRPHead.Clear();
            strbAreaOfFRPResult.Clear();
            strbAreaOfFRPHead.AppendFormat("THE APPROXIAMTE AREA OF FRP REQUIRED:\n");
            strbAreaOfFRP.Append(strbAreaOfFRPHead);
            #endregion
            // Top bars with no depth d2 are not compression steel, as the single-layer report
            // text takes them; BalancedMomentMrb does the same.
            if (d2 == 0) Ast = 0;

            double Af;
            if (M > Mrb)
            {
                Af = AfMGreaterMrb(Mrb, M, Asb, d1, Ast, d2);
            }
            else
            {
                Af = AfMLessMrb(Mrb, M, Mo);
            }
            return Af;
        }
        /// <summary>
        /// Moment capacity in N·mm for a given FRP area, using the same two routes as AfAreaOfFRP.
        /// It neither clears nor writes strbAreaOfFRP, but TensileStressFRP still refreshes strbff
        /// and the private builders it copies.
        /// </summary>
        public double MrAreaOfFRP(double Mrb, double M, double Mo, double Af, double Asb, double d1, double Ast = 0, double d2 = 0)
        {
            // Same top-steel rule as AfAreaOfFRP, so both methods see the same section.
            if (d2 == 0) Ast = 0;
            double z = BalancedMomentMrb.z;
            double efu = BalancedMomentMrb.efu;
            double Efd = EfdDesignElasticModulus();
            double fdd = efu * Efd;
            double fyk = VariableOfSteel.fyk;
            double rs = VariableOfSteel.PartialCoef;
            // f_f comes from the strain route and depends on the steel areas and depths but not on
            // Af.
            double ff = TensileStressFRP(Asb, d1, Ast, d2);

            double fck = VariableOfConc.fck;
            double rc = VariableOfConc.PartialCoef;
            double bf = VariableOfCrossSectionGeometry.SlabWidth;
            double h = VariableOfCrossSectionGeometry.SlabHeight;
            double d = h - d1;

            double c;
            double Mn;
            if (M > Mrb)
            {
                // Horizontal force equilibrium means bottom steel plus FRP minus top steel equals
                // the concrete block force (0.67 fck / rc) x bf x 0.9 c, the same stress block as
                // BalancedMomentMrb and NeutralAxisStrengthen, and this solves for c.
                c = (Asb * fyk / rs + ff * Af - Ast * fyk / rs) / ((0.67 * 0.9 * fck / rc) * bf);
                // Moments about the block centroid 0.45c below the top: bottom steel at d - 0.45c,
                // FRP at the bottom face at h - 0.45c, and top steel at 0.45c - d2.
                Mn = Asb * fyk / rs * (d - 0.45 * c) + ff * Af * (h - 0.45 * c) + Ast * fyk / rs * (0.45 * c - d2);
            }
            else
            {
                // Af x f_fd x z inverts AfMLessMrb, giving back the additional moment M - M_o in
                // N·mm rather than M itself. With the earlier example, 111.1 x 1200 x 150 ≈ 2e7
                // N·mm.
                Mn = Af * fdd * z;
            }
            return Mn;
        }
    }
}
