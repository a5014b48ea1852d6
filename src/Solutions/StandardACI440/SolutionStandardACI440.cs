/*
 * Runs a flexural strengthening check of a reinforced concrete slab with bonded FRP strips,
 * following the ACI 440.2R step sequence its report text cites, and writes each step's working
 * into one shared StringBuilder. InputPreliminary copies geometry, material and moment inputs from
 * the static Variables classes into properties, scaling moduli and moments. InputNumberStripFRP
 * sets the strip count and total FRP area. Output then runs the steps in a fixed order because
 * each one reads fields written by earlier ones, and Step10 repeats Steps 6 to 9 until the
 * neutral-axis depth settles. Three pass/fail verdicts go to their own builders and are flagged by
 * the Foreground brush of three TextBlocks, which NumberOfFRPStrip reads while it searches upward
 * for the smallest passing strip count.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Media;

namespace FRP_Slab.Solutions.StandardACI440
{
    /// <summary>
    /// Intermediate results live in instance properties rather than being passed between methods,
    /// so the steps depend on call order. StanACI440 holds one shared instance. Output reloads
    /// inputs and clears the builders on every run, but the strip count and TotalAreaFRP persist
    /// from the last InputNumberStripFRP call.
    /// </summary>
    internal class SolutionStandardACI440
    {
        //Properties
        public static SolutionStandardACI440 StanACI440 = new SolutionStandardACI440();
        /// <summary>
        /// Accumulates the full step-by-step report. Output clears it at the start of each run, so
        /// after NumberOfFRPStrip it holds only the last strip count tried.
        /// </summary>
        public StringBuilder strbStep = new StringBuilder();
        /// <summary>
        /// Holds the moment-capacity verdict written by Step12. The TextBlock below carries its
        /// pass or fail colour.
        /// </summary>
        public StringBuilder strbResultMn = new StringBuilder();
        /// <summary>
        /// Step12 sets this Foreground to Green when phi*Mn is at least Mu and to Red otherwise.
        /// NumberOfFRPStrip treats Red as a failed check.
        /// </summary>
        public TextBlock lblResultMn = new TextBlock();
        /// <summary>
        /// Holds the steel service-stress verdict written by Step13.
        /// </summary>
        public StringBuilder strbResultfss = new StringBuilder();
        /// <summary>
        /// Green when fss is at most 0.8*fy, Red otherwise; set in every branch of Step13.
        /// </summary>
        public TextBlock lblResultfss = new TextBlock();
        /// <summary>
        /// Holds the FRP service-stress verdict written by Step14.
        /// </summary>
        public StringBuilder strbResultffs = new StringBuilder();
        /// <summary>
        /// Green when ffs is at most 0.55*ffu, Red otherwise; set in every branch of Step14.
        /// </summary>
        public TextBlock lblResultffs = new TextBlock();
        //CROSS SECTION GEOMETRY
        private double _df, _b;
        /// <summary>
        /// The FRP force acts at this depth in Steps 6, 7, 11, 13 and 14, and InputPreliminary
        /// derives d from it.
        /// </summary>
        public double df
        {
            get
            { return _df; }
            set
            { _df = value; }
        }
        /// <summary>
        /// Enters every concrete compression and reinforcement-ratio term, and NumberOfFRPStrip
        /// uses b / bf as the largest strip count it will try.
        /// </summary>
        public double b
        {
            get
            { return _b; }
            set
            { _b = value; }
        }
        //FRP SYSTEM DESIGN MATERIAL
        public string typeOfFRP;
        /// <summary>
        /// ffu1 and efu1 are the values before the environmental factor; Step1 turns them into ffu
        /// and efu.
        /// </summary>
        private double _tf, _bf, _NumberStripFRP, _Af, _TotalAreaFRP, _ffu1, _Ef, _efu1;
        public double tf
        {
            get
            { return _tf; }
            set
            { _tf = value; }
        }
        public double bf
        {
            get
            { return _bf; }
            set
            { _bf = value; }
        }
        /// <summary>
        /// Kept as a double although it is always set from a whole strip count; NumberOfFRPStrip
        /// casts it back to int.
        /// </summary>
        public double NumberStripFRP
        {
            get
            { return _NumberStripFRP; }
            set
            { _NumberStripFRP = value; }
        }
        public double Af
        {
            get
            { return _Af; }
            set
            { _Af = value; }
        }
        /// <summary>
        /// Only InputNumberStripFRP sets this, as count times Af. If that was never called, it
        /// stays 0 and Steps 9, 11, 13 and 14 run with no FRP area.
        /// </summary>
        public double TotalAreaFRP
        {
            get
            { return _TotalAreaFRP; }
            set
            { _TotalAreaFRP = value; }
        }
        public double ffu1
        {
            get
            { return _ffu1; }
            set
            { _ffu1 = value; }
        }
        /// <summary>
        /// Stored after InputPreliminary multiplies the input by 1000, the same scaling Es gets, so
        /// the Ef/Es ratio in Step14 is consistent.
        /// </summary>
        public double Ef
        {
            get
            { return _Ef; }
            set
            { _Ef = value; }
        }
        /// <summary>
        /// Stored as the input divided by 1000; Step1 multiplies it by Ce to get efu.
        /// </summary>
        public double efu1
        {
            get
            { return _efu1; }
            set
            { _efu1 = value; }
        }
        //MATERIAL PROPERTIES
        private double _fc, _ec, _fy, _Es, _As, _fiB, _d1, _d;
        /// <summary>
        /// Step2 compares it to 28 and takes its square root, so a negative value turns Ec, and
        /// everything after it, into NaN.
        /// </summary>
        public double fc
        {
            get
            { return _fc;}
            set
            { _fc = value; }
        }
        /// <summary>
        /// Starts each run at 0.003, but Step6 overwrites it with the similar-triangles concrete
        /// strain on every pass, and Step9 reads that updated value.
        /// </summary>
        public double ec
        {
            get
            { return _ec; }
            set
            { _ec = value; }
        }
        public double fy
        {
            get
            { return _fy; }
            set
            { _fy = value; }
        }
        public double Es
        {
            get
            { return _Es; }
            set
            { _Es = value; }
        }
        public double As
        {
            get
            { return _As; }
            set
            { _As = value; }
        }
        public double fiB
        {
            get
            { return _fiB; }
            set
            { _fiB = value; }
        }
        public double d1
        {
            get
            { return _d1; }
            set
            { _d1 = value; }
        }
        /// <summary>
        /// Computed once in InputPreliminary as df - d1 - fiB/2. Assigning df, d1 or fiB later does
        /// not update it.
        /// </summary>
        public double d
        {
            get
            { return _d; }
            set
            { _d = value; }
        }
        //LOADING CONDITIONS Mo, Mdl, Mll, Ms, Mus, Mu
        //where Ms, Mus, Mu are computed from Mdl and Mll
        private double _Mo, _Mdl, _Mll, _Ms, _Mus, _Mu;
        public double Mo
        {
            get
            { return _Mo; }
            set
            { _Mo = value; }
        }
        public double Mdl
        {
            get
            { return _Mdl; }
            set
            { _Mdl = value; }
        }
        public double Mll
        {
            get
            { return _Mll; }
            set
            { _Mll = value; }
        }
        public double Ms
        {
            get
            { return _Ms; }
            // The setter discards the assigned value and stores Mdl + Mll as they stand at that
            // moment, so it must run after both are set. With Mdl = 50e6 and Mll = 30e6, any
            // assignment stores 80e6.
            set
            { _Ms = Mdl + Mll; }
        }
        public double Mus
        {
            get
            { return _Mus; }
            // Also ignores the assigned value: it stores 1.1*Mdl + 0.75*Mll, e.g. 55e6 + 22.5e6 =
            // 77.5e6 for the moments above.
            set
            { _Mus = 1.1 * Mdl + 0.75 * Mll; }
        }
        public double Mu
        {
            get
            { return _Mu; }
            // Ignores the assigned value and stores 1.2*Mdl + 1.6*Mll, e.g. 60e6 + 48e6 = 108e6.
            // Step12 compares phi*Mn against this.
            set
            { _Mu = 1.2 * Mdl + 1.6 * Mll; }
        }
        //Cross-Section Geometry, FRP, Material Properties  are the output preliminary 
        public void InputPreliminary()
        {
            //INPUT GEOMETRY
            df = Variables.VariableOfCrossSectionGeometry.SlabHeight;
            b = Variables.VariableOfCrossSectionGeometry.SlabWidth;
            //INPUT FRP MATERIAL PROERTIES
            typeOfFRP = Variables.VariableOfFRP.Type;
            // Thickness tf later sits in the denominator of Step4's debonding strain, so a zero
            // thickness makes that strain infinite.
            tf = Variables.VariableOfFRP.Thickness;
            bf = Variables.VariableOfFRP.Width;
            Af = Variables.VariableOfFRP.CrossSectionalA;
            ffu1 = Variables.VariableOfFRP.TensileStrength;
            // Scaled by 1000 like Es below, so an input of 230 becomes 230000.
            Ef = Variables.VariableOfFRP.TensileModulus * 1000;
            // Divided by 1000 to give a strain: an input of 17 becomes 0.017.
            efu1 = Variables.VariableOfFRP.ElongationAtBreak / 1000;
            //INPUT MATERIAL PROERTIES
            fc = Variables.VariableOfConc.fck;
            // Reset here on each run because Step6 overwrites ec on every equilibrium pass.
            ec = 0.003;
            fy = Variables.VariableOfSteel.fyk;
            Es = Variables.VariableOfSteel.Es * 1000;
            As = Variables.VariableOfSteel.Asb;
            fiB = Variables.VariableOfSteel.fiBottom;
            d1 = Variables.VariableOfSteel.d1;
            // For example, df = 200, d1 = 25 and fiB = 12 give d = 200 - 25 - 6 = 169.
            d = df - d1 - fiB / 2;
            //INPUT LOADING CONDITION
            Mo = Variables.VariableOfBendingMoment.MomentO * Math.Pow(10, 6);
            Mdl = Variables.VariableOfBendingMoment.MomentDeadLoad * Math.Pow(10, 6);
            Mll = Variables.VariableOfBendingMoment.MomentLiveLoad * Math.Pow(10, 6);
            // The three assignments below go through setters that ignore the right-hand side: Ms,
            // Mus and Mu are built from Mdl and Mll, which is why those two are assigned first.
            Ms = Variables.VariableOfBendingMoment.MomentService * Math.Pow(10, 6);
            Mus = Variables.VariableOfBendingMoment.MomentUnstrengthenedLimit * Math.Pow(10, 6);
            Mu = Variables.VariableOfBendingMoment.MomentRD * Math.Pow(10, 6);
        }
        //Input number of FRP strip to calculate
        public void InputNumberStripFRP(double NumberStripFRP)
        {
            // The parameter shadows the property, so the this qualifier is needed to store it.
            this.NumberStripFRP = NumberStripFRP;
            // Total bonded area grows linearly with the count; for example, 3 strips of Af = 60
            // give 180.
            TotalAreaFRP = NumberStripFRP * Af;
        }
        //PROPERTIES
        private double _ffu, _ffe, _ffs, _efu, _efd, _ef, _efe, _Ec, _beta1, _alpha1, _ec1, _ebi, _c, _es, _fs, _fss, _Mn, _Mns, _Mnf, _phi;
        /// <summary>
        /// Design rupture strength after Step1 applies Ce; Step14's creep limit is 0.55 times this.
        /// </summary>
        public double ffu
        {
            get
            { return _ffu; }
            set
            { _ffu = value; }
        }
        /// <summary>
        /// Effective FRP stress Ef*efe, recomputed on every Step8 pass and used in Step9's
        /// equilibrium and Step11's Mnf.
        /// </summary>
        public double ffe
        {
            get
            { return _ffe; }
            set
            { _ffe = value; }
        }
        public double ffs
        {
            get
            { return _ffs; }
            set
            { _ffs = value; }
        }
        /// <summary>
        /// Design rupture strain after Ce; Step4 caps ef at 0.9 times this.
        /// </summary>
        public double efu
        {
            get
            { return _efu; }
            set
            { _efu = value; }
        }
        /// <summary>
        /// Debonding strain from Step4, kept for the report even when the 0.9*efu cap governs.
        /// </summary>
        public double efd
        {
            get
            { return _efd; }
            set
            { _efd = value; }
        }
        /// <summary>
        /// Step4 sets this to the smaller of efd and 0.9*efu, and Step6 limits efe to it.
        /// </summary>
        public double ef
        {
            get
            { return _ef; }
            set
            { _ef = value; }
        }
        public double efe
        {
            get
            { return _efe; }
            set
            { _efe = value; }
        }
        /// <summary>
        /// Set once in Step2 and reused for the modular ratios in Steps 3 and 13 and for ec1 in
        /// Step9.
        /// </summary>
        public double Ec
        {
            get
            { return _Ec; }
            set
            { _Ec = value; }
        }
        /// <summary>
        /// Written twice: Step2 sets the code value, then every Step9 pass overwrites it with the
        /// parabolic-block value. Step11 uses that later value.
        /// </summary>
        public double beta1
        {
            get
            { return _beta1; }
            set
            { _beta1 = value; }
        }
        /// <summary>
        /// Only Step9 sets this, from ec and ec1; it scales the concrete force in the equilibrium
        /// depth.
        /// </summary>
        public double alpha1
        {
            get
            { return _alpha1; }
            set
            { _alpha1 = value; }
        }
        /// <summary>
        /// Strain at peak concrete stress, 1.7*fc/Ec, recomputed in each Step9 pass.
        /// </summary>
        public double ec1
        {
            get
            { return _ec1; }
            set
            { _ec1 = value; }
        }
        /// <summary>
        /// Soffit strain already present under dead load, from Step3. It is subtracted in Step6,
        /// added back in Steps 7 and 14, and adds FRP prestress in Step13.
        /// </summary>
        public double ebi
        {
            get
            { return _ebi; }
            set
            { _ebi = value; }
        }
        /// <summary>
        /// Holds the 0.2d estimate from Step5 until Step10 replaces it with the converged depth
        /// that Step11 uses.
        /// </summary>
        public double c
        {
            get
            { return _c; }
            set
            { _c = value; }
        }
        /// <summary>
        /// Steel strain from Step7; Step12 also takes it as the net tensile strain that sets phi.
        /// </summary>
        public double es
        {
            get
            { return _es; }
            set
            { _es = value; }
        }
        /// <summary>
        /// Steel stress capped at fy in Step8.
        /// </summary>
        public double fs
        {
            get
            { return _fs; }
            set
            { _fs = value; }
        }
        /// <summary>
        /// Steel service stress from Step13, which Step14 carries over to the FRP depth.
        /// </summary>
        public double fss
        {
            get
            { return _fss; }
            set
            { _fss = value; }
        }
        /// <summary>
        /// Nominal moment Mns + 0.85*Mnf in N.mm, set by Step11 and compared in Step12.
        /// </summary>
        public double Mn
        {
            get
            { return _Mn; }
            set
            { _Mn = value; }
        }
        public double Mns
        {
            get
            { return _Mns; }
            set
            { _Mns = value; }
        }
        public double Mnf
        {
            get
            { return _Mnf; }
            set
            { _Mnf = value; }
        }
        /// <summary>
        /// Set by Step12 from es, between 0.65 and 0.9.
        /// </summary>
        public double phi
        {
            get
            { return _phi; }
            set
            { _phi = value; }
        }
        //INPUT STEPS
        //STEP1: CALCULATE THE FRP SYSTEM DESIGN MATERIAL PROPERTIES
        public void Step1(double Ce)
        {
            // Strength and rupture strain are scaled by the same factor; with Ce = 0.95 and ffu1 =
            // 3790, ffu = 3600.5.
            ffu = Ce * ffu1;
            efu = Ce * efu1;
            strbStep.AppendFormat("\nSTEP 1: CALCULATE THE FRP SYSTEM DESIGN MATERIAL PROPERTIES:\n");
            strbStep.AppendFormat("The beam is located in an interior space and a CFRP material will be used. ");
            // The explanatory sentence names 0.95 whatever Ce is; only the formula lines print the
            // Ce actually passed.
            strbStep.AppendFormat("Therefore, per Table 9.1 (ACI 440.2R-44), an environmental reduction factor of 0.95 (C_E=0.95) is suggested (Interior exposure).\n");
            strbStep.AppendFormat("\tf_fu\t= C_E x f_fu*\n");
            strbStep.AppendFormat("\t    \t= {0} x {1}\n", Ce.ToString("f2"), ffu1.ToString());
            strbStep.AppendFormat("\t    \t= {0} (N/mm^2)\n", ffu.ToString("f2"));
            strbStep.AppendFormat("\te_fu\t= C_E x e_fu*\n");
            strbStep.AppendFormat("\t    \t= {0} x {1}\n", Ce.ToString("f2"), efu1.ToString());
            strbStep.AppendFormat("\t    \t= {0} (mm/mm)\n", efu.ToString("f4"));
        }
        //STEP2: PRELIMINARY CALCULATIONS
        public void Step2()
        {
            //BETA1
            if (fc <= 28)
            {
                // Up to fc = 28 the factor is fixed at 0.85, e.g. for fc = 25.
                beta1 = 0.85;
            }
            else
            {
                // The linear drop for stronger concrete is clamped below at 0.65.
                beta1 = 1.05 - 0.05 * fc / 6.9;
                // For example, fc = 35 gives 1.05 - 0.2536 = 0.796, and fc = 60 gives 0.615, which
                // is raised to 0.65.
                if (beta1 <= 0.65)
                {
                    beta1 = 0.65;
                }
            }
            //EC
            Ec = 4700 * Math.Sqrt(fc);
            //OUTPUT
            strbStep.AppendFormat("\nSTEP 2: PRELIMINARY CALCULATIONS.\n");
            // The report repeats the fc and clamp tests so its text follows the branch taken
            // above. Ec = 4700*sqrt(fc), so fc = 25 gives 23500.
            strbStep.AppendFormat("β_1 from ACI 318-05, section 10.2.7.3: ");
            if (fc <= 28)
            {
                strbStep.AppendFormat("f_c' ≤ 28 Mpa\n");
                strbStep.AppendFormat("\tβ_1\t= 0.85\n");
            }
            else
            {
                strbStep.AppendFormat("f_c' > 28 Mpa\n");
                strbStep.AppendFormat("\tβ_1\t= 1.05 - 0.05 x f_c' / 6.9 ( > 0.65 )\n");
                if (beta1 <= 0.65)
                {
                    strbStep.AppendFormat("\t   \t= {0} <= 0.65 , So β_1 = 0.65\n", beta1.ToString("f2"));
                }
                else
                {
                    strbStep.AppendFormat("\t   \t= {0} > 0.65 , So β_1 = {0}\n", beta1.ToString("f2"));
                }
            }
            strbStep.AppendFormat("E_c from ACI 318 - 05, section 8.5.1:\n");
            strbStep.AppendFormat("\tE_c\t= 4700 x sqrt(f_c')\n");
            strbStep.AppendFormat("\t   \t= 4700 x sqrt({0})\n", fc);
            strbStep.AppendFormat("\t   \t= {0} ( N/mm^2 ) = {1} ( kN/mm^2)\n",Ec.ToString("f0"),(Ec/1000).ToString("f2"));
        }
        //STEP3: DETERMINE THE EXISTING STATE OF STRAIN ON THE SOFFIT
        public void Step3()
        {
            //N
            double n = Es / Ec;
            //B
            double B = b / (n * As);
            //KD
            double kd = (Math.Sqrt(2 * B * d + 1) - 1) / B;
            //ICR
            double Icr = b * Math.Pow(kd, 3) / 3 + n * As * Math.Pow((d - kd), 2);
            //EBI
            ebi = Mdl * (df - kd) / (Icr * Ec);
            // The values above come from a cracked transformed section. Balancing b*kd^2/2 against
            // n*As*(d - kd) and dividing by n*As gives B*kd^2/2 + kd - d = 0, whose positive root
            // is the kd formula. Icr adds the compression block and the transformed steel, and ebi
            // is the elastic strain at depth df under Mdl alone.
            strbStep.AppendFormat("\nSTEP 3: DETERMINE THE EXISTING STATE OF STRAIN ON THE SOFFIT.\n");
            strbStep.AppendFormat("ε_bi from ACI 318-05, section 10.2.7.3:\n");
            strbStep.AppendFormat("The existing state of strain is calculated assuming the beam is cracked ");
            strbStep.AppendFormat("and the only loads acting on the beam at the time of the FRP installation are dead loads.\n");
            strbStep.AppendFormat("\tε_bi\t= [ M_DL x ( d_f - kd ) ] / ( I_cr x E_c )\n");
            strbStep.AppendFormat("\t    \t= [ {0} x ( {1} - {2} ) ] / ( {3} x {4} )\n", Mdl, df, kd.ToString("f2"), Icr.ToString("E3"), Ec.ToString("f0"));
            strbStep.AppendFormat("\t    \t= {0} ( mm/mm )\n", ebi.ToString("f4"));
            strbStep.AppendFormat("Taking moment of areas about the neutral axis:\n");
            strbStep.AppendFormat("\tb × kd × kd / 2 = nA_s x ( d - kd )\n");
            strbStep.AppendFormat("Use:\tn\t= Es / Ec\n");
            strbStep.AppendFormat("    \t \t= {0} / {1}\n", Es, Ec.ToString("f0"));
            strbStep.AppendFormat("    \t \t= {0}\n", n.ToString("f2"));
            strbStep.AppendFormat("    \tB\t= b / ( n x A_s )\n");
            strbStep.AppendFormat("    \t \t= {0} / ( {1} x {2} )\n", b, n.ToString("f2"), As.ToString("f0"));
            strbStep.AppendFormat("    \t \t= {0}\n", B.ToString("f3"));
            strbStep.AppendFormat("\tkd\t= [ sqrt( 2 x B x d + 1 ) - 1 ] / B\n");
            strbStep.AppendFormat("\t  \t= [ sqrt( 2 x {0} x {1} + 1 ) - 1 ] / {0}\n",B.ToString("f3"), d);
            strbStep.AppendFormat("\t  \t= {0}\n", kd.ToString("f2"));
            strbStep.AppendFormat("Moment of inertia of cracked section about neutral axis,\n");
            strbStep.AppendFormat("\tI_cr\t=[ b x ( kd )^3 ] / 3 + n x A_s x ( d - kd )^2\n");
            strbStep.AppendFormat("\t    \t=[ {0} x ( {1} )^3 ] / 3 + {2} x {3} x ( {4} - {1} )^2\n",b,kd.ToString("f2"),n.ToString("f2"),As.ToString("f0"),d);
            strbStep.AppendFormat("\t    \t= {0} ( mm^4 )\n", Icr.ToString("E3"));

        }
        //STEP4: DETERMINE THE DESIGN STRAIN OF THE FRP SYSTEM
        public void Step4()
        {
            // A local factor fixed at 1.0 sits in the debonding formula's denominator; it is
            // separate from the Ce passed to Step1.
            double Ce = 1.0;
            //efd
            efd = 0.41 * Math.Sqrt(fc / (Ce * Ef * tf));
            //ef
            ef = 0.9 * efu;
            // ef is the smaller of the debonding strain and 0.9*efu. With fc = 30, Ef = 230000 and
            // tf = 1, efd = 0.41*sqrt(30/230000) ≈ 0.0047, below 0.9*0.01615 ≈ 0.0145, so ef =
            // 0.0047.
            if (efd <= ef)
            {
                ef = efd;
            }
            strbStep.AppendFormat("\nSTEP 4: DETERMINE THE DESIGN STRAIN OF THE FRP SYSTEM.\n");
            strbStep.AppendFormat("The design strain of FRP accounting for debonding failure mode ε_fd  is calculated using (Eq.10-2 from 440.2R-08).\n");
            strbStep.AppendFormat("\tε_fd\t= 0.41 x sqrt[ f_c / ( n x E_f x t_f )]\n");
            strbStep.AppendFormat("\t    \t= 0.41 x sqrt[ {0} / ( {1} x {2} x {3} )]\n", fc, Ce, Ef, tf);
            strbStep.AppendFormat("\t    \t= {0}\n", efd.ToString("f4"));
            strbStep.AppendFormat("\t0.9 ε_fu\t= 0.9 x {0} = {1}\n", efu.ToString("f4"), (0.9 * efu).ToString("f4"));
            // Equality falls in the middle branch, which reports debonding as controlling,
            // consistent with the <= test above.
            if (efd < 0.9 * efu)
            {
                strbStep.AppendFormat("\tε_fd\t= {0} < 0.9 x ε_fu = {1}.\nDebonding controls the design of the FRP systems, ε_f = ε_fd = {2}\n", efd.ToString("f4"), (0.9 * efu).ToString("f4"), ef.ToString("f4"));
            }
            else if (efd == 0.9 * efu)
            {
                strbStep.AppendFormat("\tε_fd = 0.9 x ε_fu = {0}.\nDebonding controls the design of the FRP systems, ε_f = ε_fd = {1}\n", efd.ToString("f4"), ef.ToString("f4"));
            }
            else
            {
                strbStep.AppendFormat("ε_fd = {0} > 0.9 x ε_fu = {1}.\nDebonding does not control the design of the FRP systems, ε_f = 0.9 x ε_fu = {2}\n", efd.ToString("f4"), (0.9 * efu).ToString("f4"), ef.ToString("f4"));
            }
        }
        //STEP5: ESTIMATE c, THE DEPTH TO THE NEUTRAL AXIS
        public void Step5()
        {
            //c0
            c = 0.2 * d;
            // Only this starting guess is stored in c. Step10 begins from it, and Steps 6 to 9
            // compare their argument with 0.2*d to decide whether to print detail.
            strbStep.AppendFormat("\nSTEP 5: ESTIMATE c, THE DEPTH TO THE NEUTRAL AXIS.\n");
            strbStep.AppendFormat("A reasonable initial estimate of c is 0.20d. The value if the c is adjusted after checking equilibrium.\n");
            strbStep.AppendFormat("\tc\t= 0.20 x d\n");
            strbStep.AppendFormat("\t \t= 0.20 x {0}\n", d);
            strbStep.AppendFormat("\t \t= {0} ( mm )\n", c);
        }
        //STEP6: DETERMINE THE EFFECTIVE LEVEL OF STRAIN IN THE FRP REINFORCEMENT
        public void Step6(double c)
        {
            //efe
            double efe0 = 0.003 * (df - c) / c - ebi;
            // efe0 assumes crushing at the literal strain 0.003, since ec itself is overwritten
            // below, minus the existing ebi; the smaller of efe0 and ef is kept. With df = 200, c
            // = 34 and ebi = 0.0005, efe0 = 0.003*166/34 - 0.0005 ≈ 0.0141, so with ef = 0.0047,
            // efe = 0.0047.
            if (efe0 > ef)
            {
                efe = ef;
            }
            else efe = efe0;
            //ec
            ec = (efe + ebi) * (c / (df - c));
            // The concrete strain above comes from the FRP strain by similar triangles; with those
            // numbers, (0.0047 + 0.0005)*34/166 ≈ 0.00107, below 0.003 when FRP governs. Detail is
            // printed only on the first pass, when c equals the 0.2d estimate.
            if (c==0.2*d)
            {
                strbStep.AppendFormat("\nSTEP 6: DETERMINE THE EFFECTIVE LEVEL OF STRAIN IN THE FRP REINFORCEMENT.\n");
                strbStep.AppendFormat("The effective strain level in the FRP may be found from Eq.10-3 (440.2R-08).\n");
                strbStep.AppendFormat("\tε_fe\t= ε_c x [( d_f - c ) / c ] - ε_bi\n");
                strbStep.AppendFormat("\t    \t= {0} x [( {1} - {2} ) / {2} ] - {3}\n", 0.003.ToString("f4"), df, c, ebi.ToString("f4"));
                strbStep.AppendFormat("\t    \t= {0} ( mm/mm)\n", efe0.ToString("f4"));
                if (efe0 > ef)
                {
                    strbStep.AppendFormat("\tε_fe = {0} > ε_f = {1}\nSo,\tε_fe = ε_f = {1}\n", efe0.ToString("f4"), ef.ToString("f4"));
                }else if (efe0 == ef)
                {
                    strbStep.AppendFormat("\tε_fe = {0} = ε_f\nSo,\tε_fe = ε_f = {0}\n", efe0.ToString("f4"));
                }
                else
                {
                    strbStep.AppendFormat("\tε_fe = {0} < ε_f = {1}\nSo,\tε_fe = {0}\n", efe0.ToString("f4"), ef.ToString("f4"));
                }
                strbStep.AppendFormat("Note that for the neutral axis depth selected, FRP debonding would be in the failure ");
                strbStep.AppendFormat("mode because the second expression in this equation controls. If the first expression ");
                strbStep.AppendFormat("governed, then concrete crushing would be in the failure mode.\n");
                strbStep.AppendFormat("Because FRP controls the failure of the section, the concrete strain at failure ε_c ");
                strbStep.AppendFormat("may be less than 0.003 and can be calculated using similar triangles:\n");
                strbStep.AppendFormat("\tε_c\t= ( ε_fe + ε_bi ) x [ c / ( d_f - c )]\n");
                strbStep.AppendFormat("\t   \t= ( {0} + {1} ) x [ {2} / ( {3} - {2} )]\n", efe.ToString("f4"), ebi.ToString("f4"), c, df);
                strbStep.AppendFormat("\t   \t= {0} ( mm/mm )\n", ec.ToString("f4"));
            }
        }
        //STEP7: CALCULATE THE STRAIN IN THE EXISTING REINFORCING STEEL
        public void Step7(double c)
        {
            // Scales the soffit strain efe + ebi at depth df to depth d along the same linear
            // profile, e.g. 0.0052*(169 - 34)/(200 - 34) ≈ 0.00423.
            es = (efe + ebi) * (d - c) / (df - c);
            if (c == 0.2 * d)
            {
                strbStep.AppendFormat("\nSTEP 7: CALCULATE THE STRAIN IN THE EXISTING REINFORCING STEEL.\n");
                strbStep.AppendFormat("The effective strain level in the FRP may be found from Eq.10-3 (440.2R-08).\n");
                strbStep.AppendFormat("\tε_s\t= ( ε_fe + ε_bi ) x [( d - c) / ( d_f - c )]\n");
                strbStep.AppendFormat("\t   \t= ( {0} + {1} ) x [( {2} - {3}) / ( {4} - {3} )]\n", efe.ToString("f4"), ebi.ToString("f4"), d, c, df);
                strbStep.AppendFormat("\t   \t= {0} ( mm/mm )\n", es.ToString("f4"));
            }
        }
        //STEP8: CALCULATE THE STRESS LEVEL IN THE REINFORCING STEEL AND FRP
        public void Step8(double c)
        {
            //fs
            fs = Es * es;
            // The steel stress Es*es is capped at fy: 200000*0.00423 = 846 is cut to fy = 400. The
            // FRP stress has no cap here beyond the strain limit Step6 applies.
            if (fs > fy)
            {
                fs = fy;
            }
            //ffe
            ffe = Ef * efe;
            if (c == 0.2 * d)
            {
                strbStep.AppendFormat("\nSTEP 8: CALCULATE THE STRESS LEVEL IN THE REINFORCING STEEL AND FRP.\n");
                strbStep.AppendFormat("The stresses are calculated using Eq.10-11 and 10-19 (from 440.2R-08).\n");
                strbStep.AppendFormat("\tf_s\t= E_s x ε_s\n");
                strbStep.AppendFormat("\t   \t= {0} x {1}\n", Es, es.ToString("f4"));
                // The comparisons use the uncapped Es*es so the text shows whether the cap
                // applied.
                if (Es * es < fy)
                {
                    strbStep.AppendFormat("\t   \t= {0} ( N/mm^2 ) < fy = {1} ( N/mm^2 )\n", (Es * es).ToString("f0"), fy);
                }else if (Es*es==fy)
                {
                    strbStep.AppendFormat("\t   \t= {0} ( N/mm^2 ) = fy\n", (Es * es).ToString("f0"), fy);
                }
                else
                {
                    strbStep.AppendFormat("\t   \t= {0} ( N/mm^2 ) > fy = {1} ( N/mm^2 )\n", (Es * es).ToString("f0"), fy);
                }
                strbStep.AppendFormat("\tHence, fs = {0} ( N/mm^2 )\n", fs.ToString("f0"));
                strbStep.AppendFormat("\tf_fe\t= E_f x ε_fe\n");
                strbStep.AppendFormat("\t    \t= {0} x {1}\n", Ef, efe.ToString("f4"));
                strbStep.AppendFormat("\t    \t= {0} ( N/mm^2 )\n", ffe.ToString("f0"));
            }
        }
        //STEP9: CALCULATE THE INTERNAL FORCE RESULTANTS AND CHECK EQUILIBRIUM
        public double Step9(double c1)
        {
            //Ec
            ec1 = 1.7 * fc / Ec;
            //beta1
            beta1 = (4 * ec1 - ec) / (6 * ec1 - 2 * ec);
            //alpha1
            alpha1 = (3 * ec1 * ec - Math.Pow(ec, 2)) / (3 * beta1 * Math.Pow(ec1, 2));
            //c
            double c2 = (As * fs + TotalAreaFRP * ffe) / (alpha1 * fc * beta1 * b);
            // The lines above refit the stress-block factors to the current ec instead of keeping
            // Step2's beta1, then solve force equilibrium for the depth c2 that balances steel
            // plus FRP tension. For fc = 25 and Ec = 23500, ec1 ≈ 0.00181; with ec = 0.00107,
            // beta1 = (0.00724 - 0.00107)/(0.01086 - 0.00214) ≈ 0.708. c1 only controls printing.
            if (c1 == 0.2 * d)
            {
                strbStep.AppendFormat("\nSTEP 9: CALCULATE THE INTERNAL FORCE RESULTANTS AND CHECK EQUILIBRIUM.\n");
                strbStep.AppendFormat("Concrete stress block factors may be calculated using ACI 318-05.Approximate stress block factors ");
                strbStep.AppendFormat("may also be calculated based on the parabolic stress-strain relationship for concrete as follows:\n");
                strbStep.AppendFormat("\tβ_1\t= ( 4 x ε_c' - ε_c ) / ( 6 x ε_c' - 2 x ε_c )\n");
                strbStep.AppendFormat("\t   \t= ( 4 x {0} - {1} ) / ( 6 x {0} - 2 x {1} )\n", ec1.ToString("f4"), ec.ToString("f4"));
                strbStep.AppendFormat("\t   \t= {0}\n", beta1.ToString("f3"));
                strbStep.AppendFormat("\tα_1\t= [ 3 x ε_c' x ε_c - (ε_c)^2 ] / [ 3 x β_1 x (ε_c')^2 ]\n");
                strbStep.AppendFormat("\t   \t= [ 3 x {0} x {1} - {1}^2 ] / [ 3 x {2} x {0}^2 ]\n", ec1.ToString("f4"), ec.ToString("f4"),beta1.ToString("f3"));
                strbStep.AppendFormat("\t   \t= {0}\n", alpha1.ToString("f3"));
                strbStep.AppendFormat("Where ε_c' is strain corresponding to f_c' calculated as\n");
                strbStep.AppendFormat("\tε_c'\t= ( 1.7 x f_c' ) / E_c\n");
                strbStep.AppendFormat("\t    \t= ( 1.7 x {0} ) / {1}\n", fc,Ec.ToString("f0"));
                strbStep.AppendFormat("\t    \t= {0}\n", ec1.ToString("f4"));
                strbStep.AppendFormat("Force equilibrium is verified by checking the initial estimate of c with Eq.10-12 (from 440.2R-08)\n");
                strbStep.AppendFormat("\tc\t= ( A_s x f_s + A_f x f_fe ) / ( α_1 x f_c' x β_1 x b )\n");
                strbStep.AppendFormat("\t \t= ( {0} x {1} + {2} x {3} ) / ( {4} x {5} x {6} x {7} )\n", As.ToString("f0"), fs,TotalAreaFRP.ToString("f0"),ffe.ToString("f0"),alpha1.ToString("f3"),fc,beta1.ToString("f3"),b);
                strbStep.AppendFormat("\t \t= {0} ( mm )\n", c2.ToString("f3"));
            }
            // The equilibrium depth is returned, not stored in c; Step10 compares it with the
            // trial depth.
            return c2;
        }
        //STEP10: ADJUST C UNTIL FORCE EQUILIBRIUM IS SATISFIED
        public void Step10()
        {
            // c0 is the trial depth, starting from Step5's 0.2d. t counts passes and serves both
            // as the table row number and as the first-pass test for the header.
            double c0 = c;
            double c2 = 0;
            int t = 1;
            // Each pass reruns Steps 6 to 9 at c0, which refreshes efe, ec, es, fs, ffe, beta1 and
            // alpha1 as side effects, and appends one table row. The loop exits only through the
            // convergence test below.
            while (true)
            {
                double c1 = c0;
                Step6(c1);
                Step7(c1);
                Step8(c1);
                c2 = Step9(c1);
                if (t == 1)
                {
                    strbStep.AppendFormat("\nSTEP 10: ADJUST C UNTIL FORCE EQUILIBRIUM IS SATISFIED.\n");
                    strbStep.AppendFormat("Steps 6 through 9 were repeated several times with different values of c until equilibrium was achieved.\n");
                    strbStep.AppendFormat(" {0,12}  {1,11}  {2,16}  {3,13}  {4,13}  {5,16}  {6,14}  {7,11}\n", "No.","c_1", "β_1", "α_1", "ε_s", "f_s","f_fd","c_2");
                }
                strbStep.AppendFormat(" {0,12:00}  {1,12:0.0000}  {2,12:0.000}  {3,12:0.000}  {4,12:0.0000}  {5,12:0}  {6,12:0}  {7,12:0.0000}\n",t,c0, beta1, alpha1, es, fs, ffe, c2);
                   
                // Converged when the equilibrium depth differs from the trial depth by less than
                // 0.005. Step9 is then called again at the same c1 with unchanged state, so c
                // takes the same c2, and every other field keeps this final pass's values.
                if (Math.Abs(c2 - c0) < 0.005)
                {
                    c = Step9(c1);
                    break;
                }
                else
                {
                    // The first update jumps straight to c2; later ones take the midpoint of trial
                    // and result. For example, c0 = 34 gives c2 = 50, so the next c0 is 50; if
                    // that gives c2 = 44, the next c0 is 47.
                    if (t < 2)
                    {
                        c0 = c2;
                    }
                    else
                    {
                        c0 = (c0 + c2) / 2;
                    }
                }
                t = t + 1;
            }
            // t equals the number of passes run, because the break skips the final increment.
            strbStep.AppendFormat("Times of repeating: {0}\n",t);
            strbStep.AppendFormat("\tc   \t= {0} \t( mm )\t; ε_s \t= {1}   \t; f_s  \t= {2} ( N/mm^2 )\n", c.ToString("f0"),es.ToString("f4"),fs.ToString("f0"));
            strbStep.AppendFormat("\tβ_1 \t= {0} \t      \t; α_1 \t= {1} \t\t; f_fd \t= {2} ( N/mm^2 )\n", beta1.ToString("f3"),alpha1.ToString("f3"),ffe.ToString("f0"));
            strbStep.AppendFormat("Force equilibrium is verified by checking the initial estimate of c with Eq.10-12 (from 440.2R-08)\n");
            strbStep.AppendFormat("\tc\t= ( A_s x f_s + A_f x f_fe ) / ( α_1 x f_c' x β_1 x b )\n");
            strbStep.AppendFormat("\t \t= ( {0} x {1} + {2} x {3} ) / ( {4} x {5} x {6} x {7} )\n", As, fs, TotalAreaFRP, ffe.ToString("f0"), alpha1.ToString("f3"), fc, beta1.ToString("f3"), b);
            strbStep.AppendFormat("\t \t= {0} ( mm )\n", c.ToString("f3"));
        }
        //STEP11: CALCULATE FLEXURAL STRENGTH COMPONENTS
        public void Step11()
        {
            //Mns
            Mns = As * fs * (d - beta1 * c / 2);
            //Mnf
            Mnf = TotalAreaFRP * ffe * (df - beta1 * c / 2);
            //Mn
            Mn = Mns + 0.85 * Mnf;
            // Moments use Step9's final beta1 and the converged c: steel acts at lever arm d -
            // beta1*c/2, FRP at df - beta1*c/2, and only the FRP share is multiplied by 0.85. With
            // As = 1000, fs = 400, d = 169 and beta1*c/2 = 15, Mns = 1000*400*154 = 61.6e6 N.mm.
            strbStep.AppendFormat("\nSTEP 11: CALCULATE FLEXURAL STRENGTH COMPONENTS.\n");
            strbStep.AppendFormat("The design flexural strength is calculated using Eq.10-13(from 440.2R-08). An additional reduction factor, ");
            strbStep.AppendFormat("ψ_f =0.85, is applied to the contribution of the FRP system.\n");
            strbStep.AppendFormat("\tM_n\t= A_s x f_s x [ d - ( β_1 x c ) / 2 ] + ψ_f x A_f x f_fe x [ d_f - ( β_1 x c ) / 2 ]\n");
            strbStep.AppendFormat("Steel contribution to bending:\n");
            strbStep.AppendFormat("\tM_ns\t= A_s x f_s x [ d - ( β_1 x c ) / 2 ]\n");
            strbStep.AppendFormat("\t    \t= {0} x {1} x [ {2} - ( {3} x {4} ) / 2 ]\n",As.ToString("f0"), fs.ToString("f0"), d, beta1.ToString("f3"), c.ToString("f0"));
            strbStep.AppendFormat("\t    \t= {0} ( N.mm ) = {1} ( kN.m )\n", Mns.ToString("f0"), (Mns/Math.Pow(10,6)).ToString("f0"));
            strbStep.AppendFormat("FRP contribution to bending:\n");
            strbStep.AppendFormat("\tM_nf\t= A_f x f_fe x [ d_f - ( β_1 x c ) / 2 ]\n");
            strbStep.AppendFormat("\t    \t= {0} x {1} x [ {2} - ( {3} x {4} ) / 2 ]\n", TotalAreaFRP.ToString("f0"), ffe.ToString("f0"), df, beta1.ToString("f3"), c.ToString("f0"));
            strbStep.AppendFormat("\t    \t= {0} ( N.mm ) = {1} ( kN.m )\n", Mnf.ToString("f0"), (Mnf / Math.Pow(10, 6)).ToString("f0"));
            strbStep.AppendFormat("The design flexural strength:\n");
            strbStep.AppendFormat("\tM_n \t= M_ns + ψ_f x M_nf\n");
            strbStep.AppendFormat("\t    \t= {0} + 0.85 x {1}\n", (Mns / Math.Pow(10, 6)).ToString("f0"), (Mnf / Math.Pow(10, 6)).ToString("f0"));
            strbStep.AppendFormat("\t    \t= {0} ( kN.m )\n", (Mn / Math.Pow(10, 6)).ToString("f0"));
        }
        //STEP12: CALCULATE DESIGN FLEXURAL STRENGTH OF THE SECTION
        public void Step12()
        {
            //phi
            double et = es;
            // The net tensile strain is the steel strain es from the last equilibrium pass, and ey
            // is the yield strain fy/Es.
            double ey = fy / Es;
            if (et >= 0.005)
            {
                phi = 0.9;
            }
            else
            {
                // Between ey and 0.005, phi rises linearly from 0.65 to 0.9. With fy = 400 and Es
                // = 200000 (ey = 0.002) and et = 0.0035, phi = 0.65 + 0.25*0.0015/0.003 = 0.775.
                // Strains at or below ey fall through to 0.65.
                if (et > ey && et < 0.005)
                {
                    phi = 0.65 + 0.25 * (et - ey) / (0.005 - ey);
                }
                else
                {
                    phi = 0.65;
                }
            }
            strbStep.AppendFormat("\nSTEP 12: CALCULATE DESIGN FLEXURAL STRENGTH OF THE SECTION.\n");
            strbStep.AppendFormat("A strength reduction factor of ϕ is appropriate per Eq.10-5 (from 440.2R-08).\n");
            strbStep.AppendFormat("For   \tε_t ≥ 0.005       \t: ϕ = 0.90\n");
            strbStep.AppendFormat("      \tε_sy < ε_t < 0.005\t: ϕ = 0.65 + 0.25 x ( ε_t - ε_sy ) / ( 0.005 - ε_sy )\n");
            strbStep.AppendFormat("      \tε_t ≤ ε_sy        \t: ϕ = 0.65\n");
            strbStep.AppendFormat("Where:\t+ ε_t = ε_s = {0} is the net tensile strain in extreme tension steel at nominal strength, as defined in ACI 318-05.\n", es.ToString("f4"));
            strbStep.AppendFormat("      \t+ ε_sy is the net tensile strain in extreme tension steel at nominal strength, as defined in ACI 318-05.\n", es.ToString("f4"));
            strbStep.AppendFormat("      \t\tε_sy = f_sy / E_s  = {0} / {1} = {2}\n", fy.ToString("f0"), Es.ToString("f0"), ey.ToString("f4"));
            // The same comparisons as the calculation above, so the text states the phi used.
            if (et >= 0.005)
            {
                strbStep.AppendFormat("So,   \tε_t = {0} ≥ 0.005 ⇒ ϕ = 0.90\n", et.ToString("f4"));
            }
            else
            {
                if (et > ey && et < 0.005)
                {
                    strbStep.AppendFormat("So,   \tε_sy = {0} < ε_t = {1} < 0.005 ⇒ ϕ = 0.65 + 0.25 x ( {1} - {0} ) / ( 0.005 - {0} ) = {2}\n", ey.ToString("f4"), et.ToString("f4"), phi.ToString("f2"));
                }
                else
                {
                   strbStep.AppendFormat("So,   \tε_t = {0} ≤ ε_sy = {1} ⇒ ϕ = 0.65\n", et.ToString("f4"), ey.ToString("f4"));
                }
            }
            strbStep.AppendFormat("The design flexural strength is calculated using Eq.10-1 and 10-13 (from 440.2R-08).\n");
            strbStep.AppendFormat("\tϕM_n\t= ϕ x ( M_ns + ψ_f x M_nf )\n");
            strbStep.AppendFormat("\t    \t= {0} x {1}\n",phi.ToString("f2"), (Mn / Math.Pow(10, 6)).ToString("f0"));
            strbStep.AppendFormat("\t    \t= {0} ( kN.m )\n", (phi * Mn / Math.Pow(10, 6)).ToString("f0"));
            // phi*Mn and Mu are both in N.mm, so they compare directly, and equality counts as a
            // pass. The verdict goes into both the report and strbResultMn, and the label colour
            // records it for NumberOfFRPStrip.
            if (phi * Mn > Mu)
            {
                strbStep.AppendFormat("Because: ϕM_n = {0} ( kN.m ) > M_u = {1} ( kN.m )\nThe strengthened section is capable of sustaining the new required moment strength.\n",(phi * Mn / Math.Pow(10, 6)).ToString("f2"),(Mu / Math.Pow(10, 6)).ToString("f2"));
                strbResultMn.AppendFormat("Because: ϕM_n = {0} ( kN.m ) > M_u = {1} ( kN.m )\nThe strengthened section is capable of sustaining the new required moment strength.", (phi * Mn / Math.Pow(10, 6)).ToString("f2"), (Mu / Math.Pow(10, 6)).ToString("f2"));
                lblResultMn.Foreground = Brushes.Green;

            }else if(phi* Mn == Mu)
                {
                strbStep.AppendFormat("Because: ϕM_n = M_u = {0} ( kN.m )\nThe strengthened section is capable of sustaining the new required moment strength.\n",  (phi * Mn / Math.Pow(10, 6)).ToString("f2"));
                strbResultMn.AppendFormat("Because: ϕM_n = M_u = {0} ( kN.m )\nThe strengthened section is capable of sustaining the new required moment strength.", (phi * Mn / Math.Pow(10, 6)).ToString("f2"));
                lblResultMn.Foreground = Brushes.Green;
            }
            else
            {
                strbStep.AppendFormat("Because: ϕM_n = {0} ( kN.m ) < M_u = {1} ( kN.m )\nThe strengthened section is not capable of sustaining the new required moment strength.\n", (phi * Mn / Math.Pow(10, 6)).ToString("f2"), (Mu / Math.Pow(10, 6)).ToString("f2"));
                strbResultMn.AppendFormat("Because: ϕM_n = {0} ( kN.m ) < M_u = {1} ( kN.m )\nThe strengthened section is not capable of sustaining the new required moment strength.", (phi * Mn / Math.Pow(10, 6)).ToString("f2"), (Mu / Math.Pow(10, 6)).ToString("f2"));
                lblResultMn.Foreground = Brushes.Red;
            }
        }
        //STEP13: CHECK SERVICE STRESSES IN THE REINFORCING STEEL AND THE FRP
        public double Step13()
        {
            //p_s
            double ps = As / (b * d);
            //p_f
            double pf = TotalAreaFRP / (b * d);
            //kd
            double kd = Math.Sqrt(Math.Pow(ps * Es / Ec + pf * Ef / Ec, 2) + 2 * (ps * Es / Ec + pf * Ef / Ec * (df / d))) - (ps * Es / Ec + pf * Ef / Ec);
            //kd
            double kd0 = kd * d;
            //fss
            fss = (Ms + ebi * TotalAreaFRP * Ef * (df - kd0 / 3)) * (d - kd0) * Es / (As * Es * (d - kd0 / 3) * (d - kd0) + TotalAreaFRP * Ef * (df - kd0 / 3) * (df - kd0));
            // The values above treat an elastic cracked section carrying steel and FRP. ps and pf
            // are reinforcement ratios over b*d, kd is first a dimensionless depth ratio and kd0 =
            // kd*d is the depth itself. fss adds the moment of the FRP pre-strain ebi to the
            // service moment Ms before solving for the steel stress.
            strbStep.AppendFormat("\nSTEP 13: CHECK SERVICE STRESSES IN THE REINFORCING STEEL AND THE FRP.\n");
            strbStep.AppendFormat("Calculate the elastic depth to the cracked neutral axis. This can be simplified ");
            strbStep.AppendFormat("for a rectangular beam without compression reinforcement as follows:\n");
            strbStep.AppendFormat("\tk \t= sqrt[(ρ_s x E_s / E_c + ρ_f x E_f / E_c )^2\n");
            strbStep.AppendFormat("\t  \t+ 2 x [ ρ_s x E_s / E_c + ρ_f x E_f / E_c x ( d_f / d )] ]\n");
            strbStep.AppendFormat("\t  \t- (ρ_s x E_s / E_c + ρ_f x E_f / E_c )\n");
            strbStep.AppendFormat("\t  \t= sqrt[({0} x {1} / {2} + {3} x {4} / {2} )^2\n",ps.ToString("f4"),Es,Ec.ToString("f0"),pf.ToString("f4"),Ef);
            strbStep.AppendFormat("\t  \t+ 2 x [ {0} x {1} / {2} + {3} x {4} / {2} x ( {5} / {6} )] ]\n", ps.ToString("f4"), Es, Ec.ToString("f0"), pf.ToString("f4"), Ef,df,d);
            strbStep.AppendFormat("\t  \t- ({0} x {1} / {2} + {3} x {4} / {2} )\n", ps.ToString("f4"), Es, Ec.ToString("f0"), pf.ToString("f4"), Ef);
            strbStep.AppendFormat("\t  \t= {0}\n", kd.ToString("f3"));
            strbStep.AppendFormat("\tkd\t= {0} x {1}\n", kd.ToString("f3"), d);
            strbStep.AppendFormat("\t  \t= {0} ( cm )\n",kd0.ToString("f0"));
            strbStep.AppendFormat("Calculate the stress level in the reinforcing steel using Eq.10-14 (from 440.2R-08) ");
            strbStep.AppendFormat("and verify that it is less than the recommended limit per Eq.10-6 (from 440.2R-08):\n");
            strbStep.AppendFormat("\tf_s,s\t= ([ M_s + ε_bi x A_f x E_f x ( d_f - kd / 3 )] x ( d - kd ) x E_s )\n");
            strbStep.AppendFormat("\t     \t/ ( A_s x E_s x ( d - kd / 3) x ( d - kd ) + A_f x E_f x ( d_f - kd / 3) x ( d_f - kd ) )\n");
            strbStep.AppendFormat("\tf_s,s\t= ([ {0} + {1} x {2} x {3} x ( {4} - {5} / 3 )] x ( {6} - {5} ) x {7} )\n",Ms.ToString("E3"),ebi.ToString("f4"),TotalAreaFRP.ToString("f0"),Ef,df,kd0.ToString("f0"),d,Es);
            strbStep.AppendFormat("\t     \t/ ( {0} x {1} x ( {2} - {3} / 3) x ( {2} - {3} ) + {4} x {5} x ( {6} - {3} / 3) x ( {6} - {3} ) )\n", As.ToString("f0"),Es,d,kd0.ToString("f0"),TotalAreaFRP.ToString("f0") ,Ef,df);
            strbStep.AppendFormat("\t     \t= {0} ( N/mm^2 )\n", fss.ToString("f0"));
            // Passes when fss is at most 0.8*fy, e.g. a limit of 320 for fy = 400. The colour of
            // lblResultfss records the outcome.
            if (fss < 0.8*fy)
            {
                strbStep.AppendFormat("Because: f_s,s = {0} ( N/mm^2 ) < 0.8 x f_y = {1} ( N/mm^2 )\nThe stress level in the reinforcing steel is within the recommended limit.\n", fss.ToString("f0"), (0.8*fy).ToString("f0"));
                strbResultfss.AppendFormat("Because: f_s,s = {0} ( N/mm^2 ) < 0.8 x f_y = {1} ( N/mm^2 )\nThe stress level in the reinforcing steel is within the recommended limit.", fss.ToString("f0"), (0.8 * fy).ToString("f0"));
                lblResultfss.Foreground = Brushes.Green;
            }
            else if(fss==0.8*fy)
            {
                strbStep.AppendFormat("Because: f_s,s = 0.8 x f_y = {0} ( N/mm^2 )\nThe stress level in the reinforcing steel is within the recommended limit.\n", fss.ToString("f0"));
                strbResultfss.AppendFormat("Because: f_s,s = 0.8 x f_y = {0} ( N/mm^2 )\nThe stress level in the reinforcing steel is within the recommended limit.", fss.ToString("f0"));
                lblResultfss.Foreground = Brushes.Green;
            }
            else
            {
                strbStep.AppendFormat("Because: f_s,s = {0} ( N/mm^2 ) > 0.8 x f_y = {1} ( N/mm^2 )\nThe stress level in the reinforcing steel is not within the recommended limit.\n", fss.ToString("f0"), (0.8*fy).ToString("f0"));
                strbResultfss.AppendFormat("Because: f_s,s = {0} ( N/mm^2 ) > 0.8 x f_y = {1} ( N/mm^2 )\nThe stress level in the reinforcing steel is not within the recommended limit.", fss.ToString("f0"), (0.8 * fy).ToString("f0"));
                lblResultfss.Foreground = Brushes.Red;
            }
            // Returns the depth kd0, not the ratio, for Step14's stress transfer.
            return kd0;
        }
        //STEP14: CHECK CREEP RUPTURE LIMIT AT SERVICE OF THE FRP
        public void Step14()
        {
            // Step13 is run from here rather than from Output, so its check and text come out just
            // before Step14's, and the depth it returns is the one used below.
            double kd = Step13();
            //ffs
            ffs = fss * (Ef / Es) * (df - kd) / (d - kd) - ebi * Ef;
            // The FRP service stress above carries the steel service stress to the FRP depth by
            // the strain ratio (df - kd)/(d - kd) and the modular ratio Ef/Es, then removes
            // ebi*Ef, the strain present before bonding.
            strbStep.AppendFormat("\nSTEP 14: Check creep rupture limit at service of the FRP.\n");
            strbStep.AppendFormat("Calculate the stress level in the FRP using Eq. 10-15 (from 440.2R-08) and verify that it is less than creep-rupture ");
            strbStep.AppendFormat("stress limit given in Table 10.1 (from 440.2R-08). Assume that the full service load is sustained.\n");
            strbStep.AppendFormat("\tf_f,s\t= f_s,s x ( E_f / E_s ) x [( d_f - kd ) / ( d - kd )] - ε_bi x E_f\n");
            strbStep.AppendFormat("\t     \t= {0} x ( {1} / {2} ) x [( {3} - {4} ) / ( {5} - {4} )] - {6} x {1}\n", fss.ToString("f0"),Ef.ToString("f0") , Es.ToString("f0"), df, kd.ToString("f0"),d, ebi.ToString("f4"));
            strbStep.AppendFormat("\t     \t= {0} ( N/mm^2 )\n", ffs.ToString("f0"));
            strbStep.AppendFormat("For a carbon FRP system, the sustained plus cyclic stress limit is obtained from Table 10.1 (from 440.2R-08):\n");
            strbStep.AppendFormat("\tSustained plus cyclic stress limit = 0.55 x f_f,u\n");
            strbStep.AppendFormat("\t0.55 x f_f,u = 0.55 x {0} = {1} ( N/mm^2 )\n",ffu.ToString("f0"),(0.55*ffu).ToString("f0"));
            // The limit is 0.55*ffu, e.g. about 1980 for ffu = 3600.5, and equality passes.
            if (ffs < 0.55*ffu)
            {
                strbStep.AppendFormat("Because: f_f,s = {0} ( N/mm^2 ) < 0.55 x f_f,u = {1} ( N/mm^2 )\nThe stress level in the FRP is within the recommended sustained plus cyclic stress limit.\n", ffs.ToString("f0"), (0.55 * ffu).ToString("f0"));
                strbResultffs.AppendFormat("Because: f_f,s = {0} ( N/mm^2 ) < 0.55 x f_f,u = {1} ( N/mm^2 )\nThe stress level in the FRP is within the recommended sustained plus cyclic stress limit.", ffs.ToString("f0"), (0.55 * ffu).ToString("f0"));
                lblResultffs.Foreground = Brushes.Green;
            }else if (ffs == 0.55*ffu)
            {
                strbStep.AppendFormat("Because: f_f,s = 0.55 x f_f,u = {0} ( N/mm^2 )\nThe stress level in the FRP is within the recommended sustained plus cyclic stress limit.\n", ffs.ToString("f0"));
                strbResultffs.AppendFormat("Because: f_f,s = 0.55 x f_f,u = {0} ( N/mm^2 )\nThe stress level in the FRP is within the recommended sustained plus cyclic stress limit.", ffs.ToString("f0"));
                lblResultffs.Foreground = Brushes.Green;
            }
            else
            {
                strbStep.AppendFormat("Because: f_f,s = {0} ( N/mm^2 ) > 0.55 x f_f,u = {1} ( N/mm^2 )\nThe stress level in the FRP is not within the recommended sustained plus cyclic stress limit.\n", ffs.ToString("f0"), (0.55 * ffu).ToString("f0"));
                strbResultffs.AppendFormat("Because: f_f,s = {0} ( N/mm^2 ) > 0.55 x f_f,u = {1} ( N/mm^2 )\nThe stress level in the FRP is not within the recommended sustained plus cyclic stress limit.", ffs.ToString("f0"), (0.55 * ffu).ToString("f0"));
                lblResultffs.Foreground = Brushes.Red;
            }
        }
        //OUTPUT
        public void Output()
        {
            // Inputs are reloaded first so Ms, Mu and d follow the current Variables values. The
            // strip count and TotalAreaFRP are not touched and must be set by InputNumberStripFRP
            // beforehand.
            InputPreliminary();
            // The builders are cleared so each run's report and verdicts start empty. The label
            // colours are not reset, but Steps 12 to 14 assign each of them in every branch.
            strbStep.Clear();
            strbResultMn.Clear();
            strbResultfss.Clear();
            strbResultffs.Clear();
            // 0.95 is the environmental factor Ce that Step1 applies to strength and rupture
            // strain.
            Step1(0.95);
            Step2();
            Step3();
            Step4();
            Step5();
            // Steps 6 to 9 are not called here directly; Step10 drives them and leaves c and the
            // stress fields at their converged values for Step11.
            Step10();
            Step11();
            Step12();
            // Step14 runs Step13 internally, so Step13 does not appear in this sequence.
            Step14();
        }
        //GET THE NUMBER OF FRP STRIP
        public int NumberOfFRPStrip()
        {
            // Strip counts are tried from one upward until all three checks pass. The search stops
            // at the last count that fits across the width, b/bf strips.
            int Nb = 1;
            // b / bf is compared as a double; for example, b = 1000 and bf = 150 allow counts up
            // to 6.
            while (Nb <= b / bf)
            {
                InputNumberStripFRP(Nb);
                Output();
                // A count is rejected if any of the three label colours is Red, and the count
                // rises only while the next one still fits. Otherwise the loop breaks, leaving
                // every field and builder with the results of the count just run. If bf exceeds b,
                // the loop never runs and Nb stays 1 with no calculation.
                if ((lblResultMn.Foreground == Brushes.Red || lblResultffs.Foreground==Brushes.Red || lblResultfss.Foreground==Brushes.Red) && Nb + 1 <= b / bf)
                {
                    Nb = Nb + 1;
                }
                else
                {
                    break;
                }
            }
            // If no count that fits passes, Nb is the last count that fits, checked and failing.
            NumberStripFRP = Nb;
            // NumberStripFRP holds a whole count here, so the cast to int is exact.
            return (int)NumberStripFRP;
        }
    }
}
