using System;
using FRP_Slab.Solutions.StandardTR55;
using FRP_Slab.Variables;
using Xunit;

namespace FRP_Slab.Tests
{
    public class StandardTR55Tests
    {
        /// <summary>
        /// Runs the calculation the way frmStandardTR55 does; returns Mrb (kNm) and A_f (mm²).
        /// </summary>
        static double[] Design(out BalancedMomentMrb balanced, out AreaOfFRP area)
        {
            balanced = new BalancedMomentMrb();
            area = new AreaOfFRP();
            double Mrb = balanced.BalancedMoment(VariableOfSteel.Asb, VariableOfSteel.d1, VariableOfSteel.Ast, VariableOfSteel.d2);
            double Af = area.AfAreaOfFRP(Mrb, VariableOfBendingMoment.MomentRD, VariableOfBendingMoment.MomentO,
                VariableOfSteel.Asb, VariableOfSteel.d1, VariableOfSteel.Ast, VariableOfSteel.d2);
            return new[] { Mrb, Af };
        }

        [Fact]
        public void BelowBalancedMomentTheAreaCarriesTheAddedMoment()
        {
            Inputs.SetTR55Slab(40);

            double[] result = Design(out _, out _);

            // ε_fu = min(0.017 / 1.54, 0.008) = 0.008; c = 150 / (0.008 / 0.0035 + 1) = 45.65;
            // z = 125 - 0.45 c = 104.46; Mrb = 0.67 x 20 x 1000 x 0.9c x (z + 25)
            // - 434.78 x 753.98 x 25 = 63.08 kNm.
            Assert.Equal(63.08, result[0], 2);
            // A_f = (40 - 20) kNm / (0.008 x 150000 x 104.46) = 159.56 mm².
            Assert.Equal(159.56, result[1], 2);
        }

        [Fact]
        public void AboveBalancedMomentTheAreaComesFromTheFRPForceAndStress()
        {
            Inputs.SetTR55Slab(70);

            double[] result = Design(out _, out AreaOfFRP area);

            // c from the moment about the bottom face is 51.35 mm, F_f = 288423 N and, with
            // E_cm = 33 GPa for C 30/37, f_f = 150000 x (0.0035 x 98.65 / 51.35 - ε_cit)
            // = 936.5 MPa: A_f = 307.98 mm².
            Assert.Equal(307.98, result[1], 2);
            Assert.Contains("> M_rb", area.strbAreaOfFRP.ToString());
        }

        [Fact]
        public void MomentOfTheRequiredAreaIsTheRequiredMoment()
        {
            Inputs.SetTR55Slab(70);

            double[] result = Design(out _, out AreaOfFRP area);
            double Mr = area.MrAreaOfFRP(result[0], 70, 20, result[1], VariableOfSteel.Asb, VariableOfSteel.d1);

            // The same 0.67 fck / γc block as the neutral axis it was sized with; its 0.27 and
            // 0.6 coefficients round 0.67 x 0.9 x 0.45 and 0.67 x 0.9.
            Assert.Equal(70, Mr / 1e6, 0.1);
        }

        [Fact]
        public void TopBarsTakeTheCompressionSteelBranches()
        {
            Inputs.SetTR55Slab(110);
            double[] without = Design(out _, out _);
            // MainWindow.AreaOfTopSteel: (int)(1000 / 150) + 1 = 7 bars of 12 mm, 791.68 mm².
            VariableOfSteel.Ast = Math.Pow(6, 2) * Math.PI * 7;
            VariableOfSteel.d2 = 25;

            double[] with = Design(out BalancedMomentMrb balanced, out AreaOfFRP area);

            // Mrb gains (500 / 1.15) x 791.68 x (150 - 25) = 43.03 kNm.
            Assert.Equal(106.10, with[0], 2);
            // Still above Mrb: c = 48.95 mm from the moment with the top bars; about the concrete
            // force the top bars act with the bottom bars, F_f = 603774 N, A_f = F_f / f_f.
            Assert.Equal(596.57, with[1], 2);
            Assert.NotEqual(without[0], with[0]);
            Assert.NotEqual(without[1], with[1]);
            Assert.Contains("A_st", balanced.strbBalancedMomentMrb.ToString());
            Assert.Contains("A_st", area.strbAreaOfFRP.ToString());
            // The moment of that area, with the top bars adding to it, is the required moment.
            double Mr = area.MrAreaOfFRP(with[0], 110, 20, with[1], VariableOfSteel.Asb, VariableOfSteel.d1,
                VariableOfSteel.Ast, VariableOfSteel.d2);
            Assert.Equal(110, Mr / 1e6, 0.1);

            // Top bars with no depth to them are not compression steel, as the report says.
            VariableOfSteel.d2 = 0;
            double[] noDepth = Design(out balanced, out _);
            Assert.Equal(without[0], noDepth[0], 6);
            Assert.Equal(without[1], noDepth[1], 6);
            Assert.DoesNotContain("A_st", balanced.strbBalancedMomentMrb.ToString());
        }
    }
}
