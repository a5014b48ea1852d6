/*
 * Checks the bending capacity of a reinforced concrete slab section strengthened with externally
 * bonded FRP strips, using steps labelled after FIB 14, and builds a formatted step-by-step
 * report. InputPreliminary copies geometry, material and moment inputs from the static Variable
 * classes into fields and scales their units. Output then runs Step1 to Step12 in order; each step
 * reads fields set by earlier steps and writes its results back to shared fields and to strbStep.
 * Step6 picks one of two routes to the neutral axis depth: Step9 repeats Step8, or Step11 repeats
 * Step10. Step12 then computes MRd, compares it with Mu and colours lblResult, and
 * NumberOfFRPStrip repeats the whole run with more strips until the result is not red.
 */
using FRP_Slab.Variables;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace FRP_Slab.Solutions.StandardFIB14
{
    /// <summary>
    /// Apart from the two StringBuilders, which Output clears, nothing is reset between runs; every
    /// numeric field keeps its last value until a step overwrites it.
    /// </summary>
    class SolutionStandardFIB14
    {
        /// <summary>
        /// Holds the whole step report. Output clears it before Step1, and Step12 appends the
        /// verdict from strbResult at its end.
        /// </summary>
        public System.Text.StringBuilder strbStep = new System.Text.StringBuilder();
        /// <summary>
        /// Holds only the final pass or fail sentence written by Step12.
        /// </summary>
        public System.Text.StringBuilder strbResult = new System.Text.StringBuilder();
        /// <summary>
        /// Its Foreground brush serves as the pass or fail flag: Step12 assigns Brushes.Green or
        /// Brushes.Red, and NumberOfFRPStrip compares it by reference.
        /// </summary>
        public TextBlock lblResult = new TextBlock();
        /// <summary>
        /// Shared instance whose fields persist across calls, so every caller of it sees the values
        /// left by the last run.
        /// </summary>
        public static SolutionStandardFIB14 StanFIB14 = new SolutionStandardFIB14();
        #region variables 
        private double _h;
        public double h
        {
            get { return _h; }
            set { _h = value; }
        }
        private double _b;
        public double b
        {
            get { return _b; }
            set { _b = value; }
        }
        public string typeOfFRP;
        private double _tf;
        public double tf
        {
            get { return _tf; }
            set { _tf = value; }
        }
        private double _bf;
        public double bf
        {
            get { return _bf; }
            set { _bf = value; }
        }
        /// <summary>
        /// Set by InputNumberStripFRP and overwritten with the chosen count by NumberOfFRPStrip.
        /// </summary>
        private double _NumberStripFRP;
        public double NumberStripFRP
        {
            get { return _NumberStripFRP; }
            set
            {
                _NumberStripFRP = value;
            }
        }
        private double _Af;
        public double Af
        {
            get { return _Af; }
            set
            {
                _Af = value;
            }
        }
        /// <summary>
        /// Used in every FRP force and moment term from Step6 on. Only InputNumberStripFRP sets it,
        /// so it keeps its old value if Output runs without that call.
        /// </summary>
        private double _TotalAreaFRP;
        public double TotalAreaFRP
        {
            get { return _TotalAreaFRP; }
            set { _TotalAreaFRP = value; }
        }
        private double _yf;
        public double yf
        {
            get { return _yf; }
            set { _yf = value; }
        }
        private double _ffu1;
        public double ffu1
        {
            get { return _ffu1; }
            set { _ffu1 = value; }
        }
        private double _Ef;
        public double Ef
        {
            get { return _Ef; }
            set { _Ef = value; }
        }
        private double _efu1;
        public double efu1
        {
            get { return _efu1; }
            set { _efu1 = value; }
        }
        private double _Ec;
        public double Ec
        {
            get { return _Ec; }
            set { _Ec = value; }
        }
        private double _fck;
        public double fck
        {
            get { return _fck; }
            set { _fck = value; }
        }
        private double _fie;
        public double fie
        {
            get { return _fie; }
            set { _fie = value; }
        }
        private double _yc;
        public double yc
        {
            get { return _yc; }
            set { _yc = value; }
        }
        private double _fctm;
        public double fctm
        {
            get { return _fctm; }
            set { _fctm = value; }
        }
        /// <summary>
        /// Read as the top-fibre concrete strain at failure in Step5 and Step10.
        /// </summary>
        private double _ecu;
        public double ecu
        {
            get { return _ecu; }
            set { _ecu = value; }
        }
        private double _fy;
        public double fy
        {
            get { return _fy; }
            set { _fy = value; }
        }
        private double _Es;
        public double Es
        {
            get { return _Es; }
            set { _Es = value; }
        }
        private double _ys;
        public double ys
        {
            get { return _ys; }
            set { _ys = value; }
        }
        private double _As;
        public double As
        {
            get { return _As; }
            set { _As = value; }
        }
        private double _fiB;
        public double fiB
        {
            get { return _fiB; }
            set { _fiB = value; }
        }
        private double _d1;
        public double d1
        {
            get { return _d1; }
            set { _d1 = value; }
        }
        /// <summary>
        /// Derived in InputPreliminary as h − d1 − fiB/2, the depth to the centre of the bottom
        /// bars.
        /// </summary>
        private double _d;
        public double d
        {
            get { return _d; }
            set { _d = value; }
        }
        private double _Mo;
        public double Mo
        {
            get { return _Mo; }
            set { _Mo = value; }
        }
        private double _Mdl;
        public double Mdl
        {
            get { return _Mdl; }
            set { _Mdl = value; }
        }
        private double _Mll;
        public double Mll
        {
            get { return _Mll; }
            set { _Mll = value; }
        }
        /// <summary>
        /// The setter discards the assigned value and stores Mdl + Mll; for example, 20e6 + 10e6
        /// gives 30e6 N·mm.
        /// </summary>
        private double _Ms;
        public double Ms
        {
            get { return _Ms; }
            set { _Ms = Mdl + Mll; }
        }
        /// <summary>
        /// The setter discards the assigned value and stores 1.1·Mdl + 0.75·Mll; for example,
        /// 1.1·20e6 + 0.75·10e6 gives 29.5e6 N·mm.
        /// </summary>
        private double _Mus;
        public double Mus
        {
            get { return _Mus; }
            set { _Mus = 1.1 * Mdl + 0.75 * Mll; }
        }
        private double _Mu;
        /// <summary>
        /// The setter ignores the assigned value and stores the FIB combination 1.35·Mdl +
        /// 1.5·Mll. For example, Mdl = 20e6 and Mll = 10e6 N·mm give Mu = 42e6 N·mm. Step12
        /// compares this value with MRd.
        /// </summary>
        public double Mu
        {
            get { return _Mu; }
            set { _Mu = 1.35 * Mdl + 1.5 * Mll; }
        }
        #endregion
        #region prelminary calculation
        /// <summary>
        /// Moduli are multiplied by 1000, the elongation is divided by 1000 and moments are
        /// multiplied by 10^6, so a dead-load moment of 20 becomes 20e6, the N·mm scale that Step12
        /// prints.
        /// </summary>
        public void InputPreliminary()
        {
            h = VariableOfCrossSectionGeometry.SlabHeight;
            b = VariableOfCrossSectionGeometry.SlabWidth;
            typeOfFRP = VariableOfFRP.Type;
            tf = VariableOfFRP.Thickness;
            bf = VariableOfFRP.Width;
            // Area of one strip. InputNumberStripFRP multiplies it by the strip count but runs
            // before Output, so it uses the Af left by the previous InputPreliminary.
            Af = VariableOfFRP.CrossSectionalA;
            ffu1 = VariableOfFRP.TensileStrength;
            // For example, 165 becomes 165000, the value used in Step4's debonding formula and in
            // every FRP force.
            Ef = VariableOfFRP.TensileModulus * 1000;
            // For example, 17 becomes 0.017, used as a strain.
            efu1 = VariableOfFRP.ElongationAtBreak / 1000;
            yf = VariableOfFRP.PartialCoef;
            fck = VariableOfConc.fck;
            fctm = VariableOfConc.fctm;
            Ec = VariableOfConc.Ecm * 1000;
            fie = VariableOfConc.CreepCoef;
            yc = VariableOfConc.PartialCoef;
            // Fixed here rather than read from input.
            ecu = 0.0035;
            fy = VariableOfSteel.fyk;
            Es = VariableOfSteel.Es * 1000;
            ys = VariableOfSteel.PartialCoef;
            As = VariableOfSteel.Asb;
            fiB = VariableOfSteel.fiBottom;
            d1 = VariableOfSteel.d1;
            // For example, h = 200, d1 = 25 and fiB = 12 give d = 169.
            d = h - d1 - fiB / 2;
            Mo = VariableOfBendingMoment.MomentO * Math.Pow(10, 6);
            Mdl = VariableOfBendingMoment.MomentDeadLoad * Math.Pow(10, 6);
            Mll = VariableOfBendingMoment.MomentLiveLoad * Math.Pow(10, 6);
            // Mdl and Mll must be set before Ms, Mus and Mu, because those setters ignore the
            // values read from VariableOfBendingMoment and rebuild from Mdl and Mll.
            Ms = VariableOfBendingMoment.MomentService * Math.Pow(10, 6);
            Mus = VariableOfBendingMoment.MomentUnstrengthenedLimit * Math.Pow(10, 6);
            Mu = VariableOfBendingMoment.MomentRD * Math.Pow(10, 6);
        }

        /// <summary>
        /// Uses whatever Af holds at call time; for example, 3 strips with Af = 60 give
        /// TotalAreaFRP = 180. Nothing else recomputes TotalAreaFRP.
        /// </summary>
        public void InputNumberStripFRP(double NumberStripFRP)
        {
            this.NumberStripFRP = NumberStripFRP;
            TotalAreaFRP = NumberStripFRP * Af;
        }

        #endregion
        #region design steps
        public double ffu
        {
            get { return _ffu; }
            set { _ffu = value; }
        }
        public double efu
        {
            get { return _efu; }
            set { _efu = value; }
        }
        /// <summary>
        /// Design FRP strain from Step4; Step8 fixes ef to it for every trial depth.
        /// </summary>
        public double efd
        {
            get { return _efd; }
            set { _efd = value; }
        }
        public double ef
        {
            get { return _ef; }
            set { _ef = value; }
        }
        public double fcd
        {
            get { return _fcd; }
            set { _fcd = value; }
        }
        public double ec
        {
            get { return _ec; }
            set { _ec = value; }
        }
        /// <summary>
        /// Initial strain at the soffit under dead load, from Step3. It is added to the FRP strain
        /// in the strain profiles of Steps 5, 8 and 10.
        /// </summary>
        public double eo
        {
            get { return _eo; }
            set { _eo = value; }
        }
        /// <summary>
        /// Step5 sets it, Step7 replaces it with the starting guess, and Step9 or Step11 sets the
        /// converged depth that Step12 uses.
        /// </summary>
        public double x
        {
            get { return _x; }
            set { _x = value; }
        }
        /// <summary>
        /// Coefficients of the latest quadratic from Step8 or Step10, kept in fields so that Step9
        /// and Step11 can print them in their tables.
        /// </summary>
        public double A
        {
            get { return _A; }
            set { _A = value; }
        }
        public double B
        {
            get { return _B; }
            set { _B = value; }
        }
        public double C
        {
            get { return _C; }
            set { _C = value; }
        }
        /// <summary>
        /// Stress block factor, last written by Step6, Step8 or Step10.
        /// </summary>
        public double psi
        {
            get { return _psi; }
            set { _psi = value; }
        }
        /// <summary>
        /// δ_G·x is the depth of the concrete compression resultant that Step12 uses for its lever
        /// arms.
        /// </summary>
        public double deltaG
        {
            get { return _deltaG; }
            set { _deltaG = value; }
        }
        public double fyd
        {
            get { return _fyd; }
            set { _fyd = value; }
        }
        public double MRd
        {
            get { return _MRd; }
            set { _MRd = value; }
        }

        private double _ffu;
        private double _efu;
        private double _efd;
        private double _ef;
        private double _fcd;
        private double _ec;
        private double _eo;
        private double _x;
        private double _A;
        private double _B;
        private double _C;
        private double _psi;
        private double _deltaG;
        private double _fyd;
        private double _MRd;
        /// <summary>
        /// Divides both characteristic FRP values by γ_f; for example, ffu1 = 2800 with yf = 1.2
        /// gives ffu ≈ 2333. efu feeds Step4's rupture limit.
        /// </summary>
        public void Step1()
        {
            ffu = ffu1 / yf;
            efu = efu1 / yf;
            strbStep.AppendFormat("\nSTEP 1: CALCULATE THE FRP SYSTEM DESIGN MATERIAL PROPERTIES:\n");
            strbStep.AppendFormat("The beam is located in an interior space and a CFRP material will be used. ");
            strbStep.AppendFormat("Therefore, per Table 3-1 (FIB 14), an FRP material safety factors of {0} (γ_f = {0}) is suggested (application type A).\n", yf);
            strbStep.AppendFormat("\tf_fu\t= f_fu* / γ_f\n");
            strbStep.AppendFormat("\t    \t= {0} / {1}\n", ffu1.ToString(), yf);
            strbStep.AppendFormat("\t    \t= {0} (N/mm^2)\n", ffu.ToString("f0"));
            strbStep.AppendFormat("\te_fu\t= e_fu* / γ_f\n");
            strbStep.AppendFormat("\t    \t= {0} x {1}\n", efu1.ToString(), yf);
            strbStep.AppendFormat("\t    \t= {0} (mm/mm)\n", efu.ToString("f4"));
        }
        /// <summary>
        /// For example, fck = 30 with γ_c = 1.5 gives fcd = 20, and fyk = 500 with γ_s = 1.15 gives
        /// fyd ≈ 435. fcd is used in Step6, and fyd in Steps 6, 8, 10 and 12.
        /// </summary>
        public void Step2()
        {
            fcd = fck / yc;
            fyd = fy / ys;
            strbStep.AppendFormat("\nSTEP 2: PRELIMINARY CALCULATIONS\n");
            strbStep.AppendFormat("The material safety factor of concrete:\n");
            strbStep.AppendFormat("  \tγ_c  \t= {0}\n", yc);
            strbStep.AppendFormat("⟹\tf_cd\t= f_ck / γ_c\n");
            strbStep.AppendFormat("   \t    \t= {0} / {1}\n", fck, yc);
            strbStep.AppendFormat("   \t    \t= {0} (N/mm^2)\n", fcd.ToString("f0"));
            strbStep.AppendFormat("The material safety factor of steel:\n");
            strbStep.AppendFormat("  \tγ_s  \t= {0}\n", ys);
            strbStep.AppendFormat("⟹\tf_sd\t= f_yk / γ_s\n");
            strbStep.AppendFormat("   \t    \t= {0} / {1}\n", fy, ys);
            strbStep.AppendFormat("   \t    \t= {0} (N/mm^2)\n", fyd.ToString("f0"));
        }
        public void Step3()
        {

            // Parsed as (Es/Ec)·(1 + fie), so creep raises the modular ratio; for example,
            // 200000/30000 × (1 + 2) = 20.
            double alphaS = Es / Ec * (1 + fie);
            // Dividing 1/2·b·xo² = αs·As·(d − xo) by αs·As gives B2·xo²/2 + xo − d = 0, whose
            // positive root is computed on the next line.
            double B2 = b / (alphaS * As);
            // For example, B2 = 0.1 and d = 169 give xo = (sqrt(34.8) − 1)/0.1 ≈ 49.0.
            double xo = (Math.Sqrt(2 * B2 * d + 1) - 1) / B2;
            // Cracked transformed inertia about the neutral axis: the concrete compression block
            // plus the steel scaled by αs.
            double Ico = b * Math.Pow(xo, 3) / 3 + alphaS * As * Math.Pow(d - xo, 2);
            // Top-fibre strain from the dead-load moment alone: stress M·y/I at y = xo, divided by
            // Ec.
            double ecoEpcLine = Mdl * xo / (Ico * Ec);
            // The linear strain profile carries the top strain to the soffit at depth h, with
            // opposite sign, giving eo.
            eo = ecoEpcLine * (h - xo) / xo;
            strbStep.AppendFormat("\nSTEP 3: INITIAL STRAINS AT EXTREME FIBRES.\n");
            strbStep.AppendFormat("ε_bi from ACI 318-05, section 10.2.7.3:\n");
            strbStep.AppendFormat("The existing state of strain is calculated assuming the beam is cracked ");
            strbStep.AppendFormat("and the only loads acting on the beam at the time of the FRP installation are dead loads.\n");
            strbStep.AppendFormat("\tε_o\t= ε_co x ( h - x_o) / x_o\n");
            strbStep.AppendFormat("\t   \t= {0} x ( {1} - {2} ) / {2}\n", ecoEpcLine.ToString("f4"), h, xo.ToString("f2"));
            strbStep.AppendFormat("\t   \t= {0} ( mm/mm )\n", eo.ToString("f4"));
            strbStep.AppendFormat("Where:\n");
            strbStep.AppendFormat("\t- The concrete strain ε_co at the top fibre can be expressed as:\n");
            strbStep.AppendFormat("\t\tε_co\t= ( M_DL x x_o ) / ( E_c x I_co )\n");
            strbStep.AppendFormat("\t\t    \t= ( {0} x {1} ) / ( {2} x {3} )\n", Mdl, xo.ToString("f2"), Ec, Ico.ToString("E3"));
            strbStep.AppendFormat("\t\t    \t= {0}\n", ecoEpcLine.ToString("f4"));
            strbStep.AppendFormat("\t- I_co is the moment of inertia of the transformed cracked section:\n");
            strbStep.AppendFormat("\t\tI_co\t= ( b x x_o^3 ) / 3 + α_s x A_s x ( d - x_o )^2\n");
            strbStep.AppendFormat("\t\t    \t= ( {0} x {1}^3 ) / 3 + {2} x {3} x ( {4} - {1} )^2\n", b, xo.ToString("f2"), alphaS.ToString("f3"), As.ToString("f0"), d);
            strbStep.AppendFormat("\t\t    \t= {0} ( mm^4 )\n", Ico.ToString("E4"));
            strbStep.AppendFormat("\t-\tα_s\t= E_s ⁄ E_c x (1 + φ_ef)\n");
            strbStep.AppendFormat("\t \t   \t= {0} ⁄ {1} x (1 + {2})\n", Es, Ec, fie);
            strbStep.AppendFormat("\t \t   \t= {0}\n", alphaS.ToString("f3"));
            strbStep.AppendFormat("\t \twith: φ_ef = {0} is the creep coefficient factor of concrete.\n", fie);
            strbStep.AppendFormat("\t- Based on the transformed cracked section, the neutral axis depth x_o can be solved from:\n");
            strbStep.AppendFormat("\t    \t1/2 x b x x_o^2 = α_s x A_s1 x ( d - x_o )\n");
            strbStep.AppendFormat("\tUse:\tB  \t= b_f / ( α_s x A_s )\n");
            strbStep.AppendFormat("\t    \t   \t= {0} / ( {1} x {2} )\n", bf, alphaS.ToString("f3"), As.ToString("f0"));
            strbStep.AppendFormat("\t    \t   \t= {0}\n", B2.ToString("f3"));
            strbStep.AppendFormat("\t    \tx_o\t= [ sqrt( 2 x B x d + 1 ) - 1 ] / B\n");
            strbStep.AppendFormat("\t    \t   \t= [ sqrt( 2 x {0} x {1} + 1 ) - 1 ] / {0}\n", B2.ToString("f3"), d);
            strbStep.AppendFormat("\t    \t   \t= {0} (mm)\n", xo.ToString("f2"));
        }

        /// <summary>
        /// Takes the smaller of the debonding strain and η times the design rupture strain, and
        /// adds a debonding note to the report when the debonding strain governs.
        /// </summary>
        public void Step4()
        {
            // For example, yc = 1.5, fck = 30, fctm = 2.9, tf = 1.2 and Ef = 165000 give 0.5715 ×
            // sqrt(9.327/198000) ≈ 0.0039.
            double eP1 = 0.7 / Math.Sqrt(yc) * Math.Sqrt(Math.Sqrt(fck * fctm) / (tf * Ef));
            double eta = 0.85;
            // Math.Min returns one of its two arguments exactly, which is why the equality test
            // below can detect that debonding governs.
            // efu is already divided by γ_f in Step1.
            efd = Math.Min(eP1, (eta * efu));
            strbStep.AppendFormat("\nSTEP 4: DETERMINE THE DESIGN STRAIN OF THE FRP SYSTEM.\n");
            strbStep.AppendFormat("The design strain of FRP accounting for debonding failure mode ε_fd  is calculated using ");
            strbStep.AppendFormat("(Eq.4 from “EBR FRP STRENGTHENING OF RC STRUCTURES – PROPOSAL OF DESIGN APPROACH TAILORED FOR POLISH REALITY” ");
            strbStep.AppendFormat("- Marcin GÓRSKI &  Rafał KRZYWOŃ - The Silesian University of Technology).\n");
            strbStep.AppendFormat("\tε_fdd\t= 0.7 / sqrt( γ_c ) x  sqrt[sqrt( f_ck x f_ctm ) / ( t_f x E_f )]\n");
            strbStep.AppendFormat("\t     \t= 0.7 / sqrt( {0} ) x  sqrt[sqrt( {1} x {2} ) / ( {3} x {4} )]\n", yc, fck, fctm, tf, Ef);
            strbStep.AppendFormat("\t     \t= {0} (mm/mm)\n", eP1.ToString("f4"));
            strbStep.AppendFormat("\tη x ε_fu = {0} x {1} = {2}\n", eta, efu.ToString("f4"), (eta * efu).ToString("f4"));
            strbStep.AppendFormat("\tWith: η = {0} - coefficient depending on conditions of exposure.\n", eta);
            strbStep.AppendFormat("\tε_fd \t= min[ε_fdd, η x ε_fu]\n");
            strbStep.AppendFormat("\t     \t= {0} (mm/mm)\n", efd.ToString("f4"));
            if (efd == eP1)
            {
                strbStep.AppendFormat("The design strain is smaller than the rupture strain, debonding controls the design of the FRP systems.\n");
            }

        }
        public void Step5()
        {
            ef = efd;
            ec = ecu;
            // Solves ec/x = (ef + eo)/(h − x) for x; for example, 0.0035 × 200 / (0.0035 + 0.0039
            // + 0.0003) ≈ 90.9 mm. Step6 tests this depth.
            x = ec * h / (ec + ef + eo);
            strbStep.AppendFormat("\nSTEP 5: DETERMINATION OF NEUTRAL AXIS.\n");
            strbStep.AppendFormat("Location of neutral axis is obtained from force equilibrium and strain compatibility:\n");
            strbStep.AppendFormat("\tε_f  \t= ε_c x ( h - x ) / x - ε_o\n");
            strbStep.AppendFormat("With:\tε_f\t= ε_fd\t= {0} (mm/mm)\n", ef.ToString("f4"));
            strbStep.AppendFormat("     \tε_c\t= ε_cu\t= {0} (mm/mm)\n", ec.ToString("f4"));
            strbStep.AppendFormat("Neutral axis:\n");
            strbStep.AppendFormat("\tx\t= ( ε_c x h ) / ( ε_c + ε_f + ε_o )\n");
            strbStep.AppendFormat("\t \t= ( {0} x {1} ) / ( {0} + {1} + {2} )\n", ec.ToString("f4"), ef.ToString("f4"), eo.ToString("f4"));
            strbStep.AppendFormat("\t \t= {0} (mm)\n", x.ToString("f2"));
        }
        /// <summary>
        /// With ψ fixed at 0.8, compares the concrete compression at Step5's x with steel at yield
        /// plus FRP at design strain. A true result sends Output to Step9, and a false one to
        /// Step11.
        /// </summary>
        public bool Step6()
        {
            psi = 0.8;
            double Equ1 = 0.85 * psi * b * x * fcd;
            double Equ2 = As * fyd + TotalAreaFRP * Ef * ef;
            bool Check = false;
            if (Equ1 >= Equ2)
            {
                Check = true;
            }
            else
            {
                Check = false;
            }

            strbStep.AppendFormat("\nSTEP 6: DETERMINATION OF FAILURE MODEL.\n");
            strbStep.AppendFormat("\tEqu.1\t= 0.85 x ψ x b x x x f_cd\n");
            strbStep.AppendFormat("\t     \t= 0.85 x {0} x {1} x {2} x {3}\n", psi, b, x.ToString("f0"), fcd.ToString("f0"));
            strbStep.AppendFormat("\t     \t= {0} (N) = {1} (kN)\n", Equ1.ToString("f0"), (Equ1 / 1000).ToString("f0"));
            strbStep.AppendFormat("\tEqu.2\t= A_s1 x f_yd + A_f x E_f x ε_f\n");
            strbStep.AppendFormat("\t     \t= {0} x {1} + {2} x {3} x {4}\n", As.ToString("f0"), fyd.ToString("f0"), TotalAreaFRP.ToString("f0"), Ef, ef.ToString("f4"));
            strbStep.AppendFormat("\t     \t= {0} (N) = {1} (kN)\n", Equ2.ToString("f0"), (Equ2 / 1000).ToString("f0"));
            // The report text splits into three cases, but both the > and == cases match Check =
            // true.
            if (Equ1 > Equ2)
            {
                strbStep.AppendFormat("Because Equa.1 = {0} (N) > Equa.2 = {1} (N)\nSteel yielding followed by concrete crushing, refer to step 7,8 & 9\n", (Equ1 / 1000).ToString("f0"), (Equ2 / 1000).ToString("f0"));
            }
            else if (Equ1 == Equ2)
            {
                strbStep.AppendFormat("Because Equa.1 = Equa.2 = {0} (N)\nSteel yielding followed by concrete crushing, refer to step 7,8 & 9\n", (Equ1 / 1000).ToString("f0"));
            }
            else
            {
                strbStep.AppendFormat("Because Equa.1 = {0} (N) < Equa.2 = {1} (N)\nSteel yielding followed by FRP fracture, refer to step 10\n", (Equ1 / 1000).ToString("f0"), (Equ2 / 1000).ToString("f0"));
            }
            return Check;
        }
        /// <summary>
        /// Overwrites Step5's x. Step8 and Step10 print their detailed working only when passed
        /// exactly this value.
        /// </summary>
        public void Step7()
        {
            // For example, d = 169 gives 33.8 mm.
            x = 0.2 * d;
            strbStep.AppendFormat("\nSTEP 7: ESTIMATE C, THE DEPTH TO THE NEUTRAL AXIS.\n");
            strbStep.AppendFormat("A reasonable initial estimate of x is 0.20d. The value if the x is adjusted after checking equilibrium.\n");
            strbStep.AppendFormat("\tx\t= 0.20 x d\n");
            strbStep.AppendFormat("\t \t= 0.20 x {0}\n", d);
            strbStep.AppendFormat("\t \t= {0} ( mm )\n", x);
        }
        /// <summary>
        /// Holds the FRP strain at efd, gets ec from the trial depth, picks ψ and δ_G from ec and
        /// returns the positive root of the force balance as the next trial depth. It leaves ec, ψ,
        /// δ_G and A, B and C in fields for Step9's table and for Step12.
        /// </summary>
        public double Step8(double x1)
        {
            var xj = x1;
            ef = efd;
            // Linear strain through the neutral axis; for example, ef + eo = 0.0042, x = 33.8 and
            // h = 200 give ec ≈ 0.00085.
            ec = (ef + eo) * (xj / (h - xj));
            // For example, ec = 0.001 gives ψ = 1 × (0.5 − 0.083) = 0.417 and δ_G = 7/20 = 0.35.
            // At ec = 0.002 both branches give ψ ≈ 0.667.
            if (ec <= 0.002)
            {
                psi = 1000 * ec * (0.5 - 83 * ec);
                deltaG = (8 - 1000 * ec) / (4 * (6 - 1000 * ec));
            }
            else
            {
                // For example, ec = 0.0035 gives ψ = 1 − 2/10.5 ≈ 0.81 and δ_G = 24.75/59.5 ≈
                // 0.42.
                psi = 1 - 2 / (3000 * ec);
                deltaG = ((1000 * ec * (3000 * ec - 4) + 2) / (2000 * ec * (3000 * ec - 2)));
            }
            // Writing the concrete stress as Ec·ec/yc with ec = (ef + eo)·x/(h − x) and
            // multiplying the balance by (h − x) gives A·x² + T·x − T·h = 0, where T is the
            // tension total in B.
            A = 0.85 * psi * b * Ec / yc * (ef + eo);
            B = As * fyd + TotalAreaFRP * Ef * ef;
            C = -(As * fyd + TotalAreaFRP * Ef * ef) * h;
            // When B is positive, C is negative, so −4·A·C is positive, the discriminant exceeds
            // B², and the + root is the positive depth.
            xj = (-B + Math.Sqrt(Math.Pow(B, 2) - 4 * A * C)) / (2 * A);

            // Exact equality holds on Step9's first call because x came from the same 0.2 * d
            // expression in Step7.
            if (x1 == 0.2 * d)
            {
                strbStep.AppendFormat("\nSTEP 8: FAILURE – FRP RUPTURE\n");
                strbStep.AppendFormat("\tε_f \t= ε_fd \t= {0}\n", ef.ToString("f4"));
                strbStep.AppendFormat("\tε_c \t= ( ε_f + ε_o ) x [ x / ( h - x )]\n");
                strbStep.AppendFormat("\t    \t= ( {0} + {1} ) x [ {2} / ( {3} - {2} )]\n", ef.ToString("f4"), eo.ToString("f4"), xj.ToString("f0"), h);
                strbStep.AppendFormat("\t    \t= {0}\n", ec.ToString("f4"));
                strbStep.AppendFormat("Stress block coefficients: ");
                if (ec <= 0.0002)
                {
                    if (ec < 0.002)
                    {
                        strbStep.AppendFormat("ε_c = {0} < 0.0002\n", ec.ToString("f4"));
                    }
                    else
                    {
                        strbStep.AppendFormat("ε_c = {0}\n", ec.ToString("f4"));
                    }

                    strbStep.AppendFormat("\tψ\t= 1000 x ε_c x ( 0.5 - 1000 / 12 x ε_c )\n");
                    strbStep.AppendFormat("\t \t= 1000 x {0} x ( 0.5 - 1000 / 12 x {0} )\n", ec.ToString("f4"));
                    strbStep.AppendFormat("\t \t= {0}\n", psi.ToString("f2"));
                    strbStep.AppendFormat("\tδ_G\t= ( 8 - 1000 x ε_c ) / 4 x ( 6 - 1000 x ε_c )\n");
                    strbStep.AppendFormat("\t   \t= ( 8 - 1000 x {0} ) / 4 x ( 6 - 1000 x {0} )\n", ec.ToString("f4"));
                    strbStep.AppendFormat("\t   \t= {0}\n", deltaG.ToString("f2"));
                }
                else
                {
                    strbStep.AppendFormat("ε_c = {0} > 0.0002\n", ec.ToString("f4"));
                    strbStep.AppendFormat("\tψ\t= 1 - 2 / ( 3000 x ε_c )\n");
                    strbStep.AppendFormat("\t \t= 1 - 2 / ( 3000 x {0} )\n", ec.ToString("f4"));
                    strbStep.AppendFormat("\t \t= {0}\n", psi.ToString("f2"));
                    strbStep.AppendFormat("\tδ_G\t= ( 1000 x ε_c x ( 3000 x ε_c - 4 ) + 2 ) / [ 2000 x ε_c x ( 3000 x ε_c - 2) ]\n");
                    strbStep.AppendFormat("\t   \t= ( 1000 x {0} x ( 3000 x {0} - 4 ) + 2 ) / [ 2000 x {0} x ( 3000 x {0} - 2) ]\n", ec.ToString("f4"));
                    strbStep.AppendFormat("\t   \t= {0}\n", deltaG.ToString("f2"));
                }
                strbStep.AppendFormat("The neutral axis depth:\n");
                strbStep.AppendFormat("   \t0.85 x ψ x b x x x f_cd = A_s1 x f_yd + A_f x E_f x ε_f\n");
                strbStep.AppendFormat("⟹\t0.85 x ψ x b x x x ( E_c x ε_c ) / γ_c = A_s1 x f_yd + A_f x E_f x ε_f\n");
                strbStep.AppendFormat("⟹\t0.85 x ψ x b x x x E_c / γ_c x ( ε_f + ε_o ) x [ x / ( h - x )] = A_s1 x f_yd + A_f x E_f x ε_f\n");
                strbStep.AppendFormat("⟹\t0.85 x ψ x b x E_c / γ_c x ( ε_f + ε_o ) x x^2 + ( A_s1 x f_yd + A_f x E_f x ε_f ) x x - ( A_s1 x f_yd + A_f x E_f x ε_f ) x h = 0\n");
                strbStep.AppendFormat("⟹\tAx^2 + Bx + C = 0\n");
                strbStep.AppendFormat("With:\tA\t= 0.85 x ψ x b x E_c / γ_c x ( ε_f + ε_o )\n");
                strbStep.AppendFormat("     \t \t= 0.85 x {0} x {1} x {2} / {3} x ( {4} + {5} )\n", psi.ToString("f2"), b, Ec, yc, ef.ToString("f4"), eo.ToString("f4"));
                strbStep.AppendFormat("     \t \t= {0}\n", A.ToString("f0"));
                strbStep.AppendFormat("     \tB\t= A_s1 x f_yd + A_f x E_f x ε_f\n");
                strbStep.AppendFormat("     \t \t= {0} x {1} + {2} x {3} x {4}\n", As.ToString("f0"), fyd.ToString("f0"), TotalAreaFRP.ToString("f0"), Ef, ef.ToString("f4"));
                strbStep.AppendFormat("     \t \t= {0}\n", B.ToString("f0"));
                strbStep.AppendFormat("     \tC\t= -( A_s1 x f_yd + A_f x E_f x ε_f ) x h\n");
                strbStep.AppendFormat("     \t \t= -( {0} x {1} + {2} x {3} x {4} ) x {5}\n", As.ToString("f0"), fyd.ToString("f0"), TotalAreaFRP.ToString("f0"), Ef, ef.ToString("f4"), h);
                strbStep.AppendFormat("     \t \t= {0}\n", C.ToString("f0"));
                strbStep.AppendFormat("⟹  \tx\t= [ -B + sqrt( B^2 - 4 x A x C )] / ( 2 x A )\n");
                strbStep.AppendFormat("⟹  \t \t= [ -{0} + sqrt( {0}^2 - 4 x {1} x {2} )] / ( 2 x {1} )\n", B.ToString("f0"), A.ToString("f0"), C.ToString("f0"));
                strbStep.AppendFormat("⟹  \t \t= {0} (mm)\n", xj.ToString("f2"));
            }
            return xj;
        }

        /// <summary>
        /// Fixed-point iteration starting from Step7's guess: each Step8 result becomes the next
        /// trial depth, and each trial adds one row to the table.
        /// </summary>
        public void Step9()
        {
            double x0 = x;
            double x2 = 0;
            int i = 1;
            while (true)
            {
                double x1 = x0;
                x2 = Step8(x1);
                if (i == 1)
                {
                    strbStep.AppendFormat("\nSTEP 9: ADJUST C UNTIL FORCE EQUILIBRIUM IS SATISFIED.\n");
                    strbStep.AppendFormat("Step 8 was repeated several times with different values of x until equilibrium was achieved.\n");
                    strbStep.AppendFormat(" {0,13}  {1,10}  {2,15}  {3,15}  {4,14}  {5,13}  {6,12}  {7,16}  {8,15}  {9,20}\n", "No.", "x_1", "ε_f", "ε_c", "ψ", "δ_G", "A", "B", "C", "x_2");
                }
                strbStep.AppendFormat(" {0,12}  {1,12:0.0000}  {2,12:0.0000}  {3,12:0.0000}  {4,12:0.00}  {5,12:0.00}  {6,12:0}  {7,12:0}  {8,12:0}  {9,12:0.0000}\n", i, x1, ef, ec, psi, deltaG, A, B, C, x2);
                // The loop's only exit is this 0.005 mm tolerance on the change in depth.
                if (Math.Abs(x2 - x1) < 0.005)
                {
                    x = x2;
                    break;
                }
                else
                {
                    // Rows 1 to 19 feed the new root straight back. From row 20 on, the next trial
                    // is the midpoint of the old and new depths, which damps swinging between two
                    // values.
                    if (i < 20)
                    {
                        x0 = x2;
                    }
                    else
                    {
                        x0 = (x1 + x2) / 2;
                    }
                }
                i = i + 1;
            }
            // Rows start at 1 and i grows only after a row that has not converged, so i equals the
            // number of Step8 calls.
            strbStep.AppendFormat("Times of repeating: {0}\n", i);
            strbStep.AppendFormat("\tx   \t= {0} \t( mm )\t; ε_c \t= {1} ( mm/mm )\n", x.ToString("f2"), ec.ToString("f4"));
            strbStep.AppendFormat("\tψ   \t= {0} \t      \t; δ_G \t= {1}\n", psi.ToString("f2"), deltaG.ToString("f2"));
        }
        /// <summary>
        /// Fixes the concrete strain at ecu and takes ψ = 0.8 and δ_G = 0.4. A, B and C do not
        /// depend on x1, so every call returns the same root; only ef follows the trial depth.
        /// </summary>
        public double Step10(double x1)
        {
            double xj = x1;
            ec = ecu;
            // For example, ec = 0.0035, h = 200, x = 60 and eo = 0.0003 give ef ≈ 0.00787.
            ef = ec * (h - xj) / xj - eo;
            psi = 0.8;
            deltaG = 0.4;

            A = 0.85 * psi * b * Ec * ec / yc;
            B = TotalAreaFRP * Ef * ec + TotalAreaFRP * Ef * eo - As * fyd;
            C = -TotalAreaFRP * Ef * ec * h;
            // Multiplying the force balance by x gives A·x² + (Af·Ef·ec + Af·Ef·eo − As·fyd)·x −
            // Af·Ef·ec·h = 0. With C negative and A positive, the + root is the positive one.
            xj = (-B + Math.Sqrt(Math.Pow(B, 2) - 4 * A * C)) / (2 * A);
            if (x1 == 0.2 * d)
            {
                strbStep.AppendFormat("\nSTEP 10: FAILURE – CONCRETE CRUSHING\n");
                strbStep.AppendFormat("\tε_c \t= ε_cu\n");
                strbStep.AppendFormat("\tε_f \t= ε_c x ( h - x ) / x - ε_o\n");
                strbStep.AppendFormat("\t    \t= {0} x ( {1} - {2} ) / {2} - {3}\n", ec.ToString("f4"), h, xj.ToString("f0"), eo.ToString("f4"));
                strbStep.AppendFormat("\t    \t= {0}\n", ef.ToString("f4"));
                strbStep.AppendFormat("Stress block coefficients:\n");
                strbStep.AppendFormat("\tψ  \t= {0}\n", psi.ToString("f2"));
                strbStep.AppendFormat("\tδ_G\t= {0}\n", deltaG.ToString("f2"));
                strbStep.AppendFormat("The neutral axis depth:\n");
                strbStep.AppendFormat("   \t0.85 x ψ x b x x x f_cd = A_s1 x f_y x d + A_f x E_f x ε_f\n");
                strbStep.AppendFormat("⟹\t0.85 x ψ x b x x x ( E_c x ε_c ) / γ_c = A_s1 x f_y x d + A_f x E_f x [ ε_c x ( h - x ) / x - ε_o ]\n");
                strbStep.AppendFormat("⟹\t0.85 x ψ x b x ( E_c x ε_c ) / γ_c x x^2 + ( A_f x E_f x ε_c + A_f x E_f x ε_o - A_s1 x f_yd ) x x - A_f x E_f x ε_c x h = 0\n");
                strbStep.AppendFormat("⟹\tAx^2 + Bx + C = 0\n");
                strbStep.AppendFormat("With:\tA\t= 0.85 x ψ x b x ( E_c x ε_c ) / γ_c\n");
                strbStep.AppendFormat("     \t \t= 0.85 x {0} x {1} x ( {2} x {3} ) / {4}\n", psi.ToString("f2"), b, Ec, ec.ToString("f4"), yc);
                strbStep.AppendFormat("     \t \t= {0}\n", A.ToString("f0"));
                strbStep.AppendFormat("     \tB\t= A_f x E_f x ε_c + A_f x E_f x ε_o - A_s1 x f_yd\n");
                strbStep.AppendFormat("     \t \t= {0} x {1} x {2} + {0} x {1} x {3} - {4} x {5}\n", TotalAreaFRP.ToString("f0"), Ef, ec.ToString("f4"), eo.ToString("f4"), As.ToString("f0"), fyd.ToString("f0"));
                strbStep.AppendFormat("     \t \t= {0}\n", B.ToString("f0"));
                strbStep.AppendFormat("     \tC\t= - A_f x E_f x ε_c x h\n");
                strbStep.AppendFormat("     \t \t= - {0} x {1} x {2} x {3}\n", TotalAreaFRP.ToString("f0"), Ef.ToString("f0"), ec.ToString("f0"), h);
                strbStep.AppendFormat("     \t \t= {0}\n", C.ToString("f0"));
                strbStep.AppendFormat("⟹  \tx\t= [ -B + sqrt( B^2 - 4 x A x C )] / ( 2 x A )\n");
                strbStep.AppendFormat("⟹  \t \t= [ -{0} + sqrt( {0}^2 - 4 x {1} x {2} )] / ( 2 x {1} )\n", B.ToString("f0"), A.ToString("f0"), C.ToString("f0"));
                strbStep.AppendFormat("⟹  \t \t= {0} (mm)\n", xj.ToString("f2"));
            }
            return xj;
        }
        /// <summary>
        /// Because Step10 returns the same root each time, the second call starts at that root and
        /// gives a difference of zero. The loop therefore ends by its second row, and ef is then
        /// recomputed from the converged depth.
        /// </summary>
        public void Step11()
        {
            double x0 = x;
            double x2 = 0;
            int i = 0;
            while (true)
            {
                double x1 = x0;
                x2 = Step10(x1);
                if (i == 0)
                {
                    strbStep.AppendFormat("\nSTEP 11: ADJUST C UNTIL FORCE EQUILIBRIUM IS SATISFIED.\n");
                    strbStep.AppendFormat("Step 10 was repeated several times with different values of x until equilibrium was achieved.\n");
                    strbStep.AppendFormat(" {0,13}  {1,10}  {2,15}  {3,15}  {4,14}  {5,13}  {6,12}  {7,16}  {8,15}  {9,20}\n", "No.", "x_1", "ε_c", "ε_f", "ψ", "δ_G", "A", "B", "C", "x_2");

                }
                strbStep.AppendFormat(" {0,12}  {1,12:0.0000}  {2,12:0.0000}  {3,12:0.0000}  {4,12:0.00}  {5,12:0.00}  {6,12:0}  {7,12:0}  {8,12:0}  {9,12:0.0000}\n", i, x1, ec, ef, psi, deltaG, A, B, C, x2);
                if (Math.Abs(x2 - x1) < 0.005)
                {
                    x = x2;
                    break;
                }
                else
                {
                    // Below row 20 the root is fed back directly; from row 20 on, the midpoint of
                    // the old and new depths is used.
                    if (i < 20)
                    {
                        x0 = x2;
                    }
                    else
                    {
                        x0 = (x1 + x2) / 2;
                    }
                }
                i = i + 1;
            }
            // Rows are numbered from 0, so the printed count is one less than the number of Step10
            // calls.
            strbStep.AppendFormat("Times of repeating: {0}\n", i);
            strbStep.AppendFormat("\tx   \t= {0} \t( mm )\t; ε_c \t= {1} ( mm/mm )\n", x.ToString("f2"), ec.ToString("f4"));
            strbStep.AppendFormat("\tψ   \t= {0} \t      \t; δ_G \t= {1}\n", psi.ToString("f2"), deltaG.ToString("f2"));
        }
        /// <summary>
        /// Takes moments about the concrete resultant at depth δ_G·x, with steel at lever arm d −
        /// δ_G·x and FRP at h − δ_G·x. It uses ef, δ_G and x as left by the last Step8 or Step10
        /// call.
        /// </summary>
        public void Step12()
        {
            // For example, As = 500, fyd = 435, d = 169, δ_G = 0.4, x = 40, TotalAreaFRP = 180, Ef
            // = 165000, ef = 0.0039 and h = 200 give 33.28e6 + 21.31e6 ≈ 54.6e6 N·mm.
            MRd = As * fyd * (d - deltaG * x) + TotalAreaFRP * Ef * ef * (h - deltaG * x);
            strbStep.AppendFormat("\nSTEP 12: FLEXURAL CAPACITY AFTER STRENGTHENING.\n");
            strbStep.AppendFormat("Design bending moment capacity:\n");
            strbStep.AppendFormat("\tM_Rd\t= A_s1 x f_yd x ( d - δ_G x x ) + A_f x E_f x ε_f x ( h - δ_G x x )\n");
            strbStep.AppendFormat("\t    \t= {0} x {1} x ( {2} - {3} x {4} ) + {5} x {6} x {7} x ( {8} - {3} x {4} )\n", As.ToString("f0"), fyd.ToString("f0"), d, deltaG.ToString("f2"), x.ToString("f2"), TotalAreaFRP.ToString("f0"), Ef, ef.ToString("f4"), h);
            strbStep.AppendFormat("\t    \t= {0} (N.mm) = {1} (kN.m)\n", MRd.ToString("f0"), (MRd / Math.Pow(10, 6)).ToString("f0"));

            // Green when Mu ≤ MRd and red otherwise. NumberOfFRPStrip depends on the failing case
            // assigning exactly the Brushes.Red instance.
            if (Mu < MRd)
            {
                lblResult.Foreground = Brushes.Green;
                strbResult.AppendFormat("Because: M_Rd = {1:0.00} (kNm) > M_u = {0:0.00} (kNm).\nThe strengthened section is capable of sustaining the new required moment strength.", Mu / Math.Pow(10, 6), MRd / Math.Pow(10, 6));
            }
            else if (Mu == MRd)
            {
                lblResult.Foreground = Brushes.Green;
                strbResult.AppendFormat("Because: M_Rd = M_u = {0:0.00} (kNm).\nThe strengthened section is capable of sustaining the new required moment strength.", Mu / Math.Pow(10, 6));
            }
            else
            {
                strbResult.AppendFormat("Because: M_Rd = {1:0.00} (kNm) < M_u = {0:0.00} (kNm).\nThe strengthened section is not capable of sustaining the new required moment strength.", Mu / Math.Pow(10, 6), MRd / Math.Pow(10, 6));
                lblResult.Foreground = Brushes.Red;

            }
            // Puts the verdict at the end of the full report.
            strbStep.AppendFormat(strbResult.ToString());
        }
        #endregion
        #region run programe
        /// <summary>
        /// InputPreliminary runs before the report is cleared, and TotalAreaFRP must already be set
        /// by InputNumberStripFRP. Both branches run Step7 first, because Step9 and Step11 start
        /// from its 0.2·d guess.
        /// </summary>
        public void Output()
        {
            InputPreliminary();
            strbStep.Clear();
            strbResult.Clear();
            Step1();
            Step2();
            Step3();
            Step4();
            Step5();
            // The Step6 boolean chooses between the Step8 iteration and the Step10 iteration.
            if (Step6())
            {
                Step7();
                Step9();
            }
            else
            {
                Step7();
                Step11();
            }
            Step12();
        }


        /// <summary>
        /// Tries 1, 2, 3… strips while j &lt;= b/bf, running a full calculation each time, and stops
        /// at the first count that is not marked red. For example, b = 1000 and bf = 100 allow j =
        /// 1 to 10.
        /// </summary>
        public int NumberOfFRPStrip()
        {
            int j = 1;
            // b/bf is compared as a double; for example, b = 1000 and bf = 300 give 3.33, so j
            // runs from 1 to 3. If b/bf is below 1 the body never runs, so j stays 1 and Output is
            // not called.
            for (j = 1; j <= (b / bf); j++)
            {
                InputNumberStripFRP(j);
                Output();
                // Compares against the shared Brushes.Red instance that Step12 assigns. The last
                // count that fits stops the search too.
                if (lblResult.Foreground != Brushes.Red || j + 1 > b / bf) break;
            }

            // If no count passes, j is the last count that fits, which was run and failed; the
            // fields and report hold it.
            NumberStripFRP = j;
            // j holds a whole number, so Convert.ToInt16 returns it exactly, and the short is
            // widened to the int return type.
            return Convert.ToInt16(NumberStripFRP);
        }
        #endregion
    }
}
