/*
 * A window that runs the strengthening design and lets the user choose how many FRP strips to
 * apply. On construction it snapshots the bending moments and steel data from the static variable
 * classes. It then chains M_rb, the required FRP area and the resulting moment, and chooses the
 * design-case labels by comparing M_Rd with M_rb. The strip-count box and its TextChanged handler
 * recompute the applied area and moment. The Next button is enabled only when the applied area
 * reaches the required area. Next copies the results into VariableOfResult and opens the results
 * window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


using FRP_Slab.Variables;

namespace FRP_Slab.Solutions.StandardTR55
{
    /// <summary>
    /// Interaction logic for frmStandardTR55.xaml
    /// </summary>
    public partial class frmStandardTR55 : Window
    {
        BalancedMomentMrb MomentMrb = new BalancedMomentMrb();
        AreaOfFRP AfOfFRP = new AreaOfFRP();
        /// <summary>
        /// Field initialisers read the static inputs once, when the window is created; later
        /// changes to those variables are not seen by this instance.
        /// </summary>
        double M = VariableOfBendingMoment.MomentRD;
        double Mo = VariableOfBendingMoment.MomentO;
        double Asb = VariableOfSteel.Asb;
        double d1 = VariableOfSteel.d1;
        double Ast = VariableOfSteel.Ast;
        double d2 = VariableOfSteel.d2;
        /// <summary>
        /// Strip count in use, set by the constructor and then by each TextChanged call.
        /// </summary>
        private double n;
        private double Aftotal;
        private double Map;

        double Mrb, Afd;
        double Mrq;

        public frmStandardTR55()
        {
            InitializeComponent();

            // The order matters: the required area needs M_rb, and the resulting moment needs that
            // area.
            Mrb = MomentMrb.BalancedMoment(Asb, d1, Ast, d2);
            Afd = AfOfFRP.AfAreaOfFRP(Mrb, M, Mo, Asb, d1, Ast, d2);
            Mrq = AfOfFRP.MrAreaOfFRP(Mrb, M, Mo, Afd, Asb, d1, Ast, d2);

            txtMo.Text = Mo.ToString("f2");
            txtMrd.Text = M.ToString("f2");
            txtMrb.Text = Mrb.ToString("f2");
            txtAf.Text = Afd.ToString("f0");
            // Mrq is scaled by 10^6 for display, while Mrb is shown as returned.
            txtMr.Text = (Mrq/Math.Pow(10,6)).ToString("f2");

            if (M > Mrb)
            {
                lblCompare.Text = ">";
                lblCaseDesign.Text = ": Design according to the stress and the tensile force in the FRP";
                lblNameMomentDesign.Text = "Design moment after strenthening with required FRP cross section:";
            }
            else
            {
                if (M == Mrb)
                {
                    lblCompare.Text = "=";
                }
                else
                {
                    lblCompare.Text = "<";
                }
                lblCaseDesign.Text = ": Design according to the additional moment capacity of the beam";
                lblNameMomentDesign.Text = "The additional moment capcity of the beam:";
            }

            txtTypeFRP.Text = VariableOfFRP.Type;
            txtWidthFRP.Text = VariableOfFRP.Width.ToString();
            txtThicknessFRP.Text = VariableOfFRP.Thickness.ToString();
            txtAreaFRP.Text = VariableOfFRP.CrossSectionalA.ToString("f0");

            // Strips are always one more than the whole part of A_f/A_strip. For example, A_f =
            // 250 and A_strip = 120 give 2 + 1 = 3 strips (360 mm²), and an exact 240 also gives
            // 3.
            txtNumberOfFRP.Text = ((int)(Afd / VariableOfFRP.CrossSectionalA) + 1).ToString();
            txtTotalAreaFRP.Text = (((int)(Afd / VariableOfFRP.CrossSectionalA) + 1) * VariableOfFRP.CrossSectionalA).ToString();

            // A nonzero saved strip count is shown and used instead of the computed one.
            if (VariableOfResult.NumberOfStrips != 0)
            {
                txtNumberOfAreaApplied.Text = VariableOfResult.NumberOfStrips.ToString("f0");
                n = int.Parse(txtNumberOfAreaApplied.Text);
            }
            else
            {
                txtNumberOfAreaApplied.Text = txtNumberOfFRP.Text;
                n = int.Parse(txtNumberOfAreaApplied.Text);
            }
            Aftotal = n * VariableOfFRP.CrossSectionalA;
            Map = AfOfFRP.MrAreaOfFRP(Mrb, M, Mo, Aftotal, Asb, d1, Ast,d2) / Math.Pow(10, 6);

            txtNumberOfAreaApplied.IsEnabled = false;

            btnNext.IsEnabled = false;

            // The whole AreaOfFRP report is compared with two exact failure messages. Only an
            // exact match counts as failure.
            string strCheck = AfOfFRP.strbAreaOfFRPResult.ToString();
            string strWarning1 = "Overload on member and size of member or strength class of concrete is not reasonable.";
            string strWarning2 = "The steel is not yielding before crushing of the concrete.\nStrength class of concrete or steel is not reasonable.";
            if (strCheck == strWarning1 || strCheck == strWarning2)
            {
                txtFailResults.Text = strCheck;
                // On failure the strip box and Next stay disabled, and the applied totals are not
                // filled in.
                return;
            }
            else
            {
                txtNumberOfAreaApplied.IsEnabled = true;

                // Enough strips are the normal case here. Fewer occur only when a smaller saved
                // strip count was reused, and then the global result and drawing flags are
                // cleared.
                if (Aftotal < Afd)
                {
                    string str = "Area of FRP is applied is less than area of FRP is required.\nPlease declare number of FRP strips again!";
                    txtFailResults.Text = str;
                    MainWindow.ResultStatus = false;
                    MainWindow.DrawingStatus = false;
                }
                else
                {
                    btnNext.IsEnabled = true;
                    txtFailResults.Text = "";
                }
            }

            txtTotalAfApplied.Text = Aftotal.ToString("f0");
            txtMapplied.Text = Map.ToString("f0");

        }
        
        /// <summary>
        /// Lets digits through. A non-digit is accepted only if it is the culture's currency
        /// decimal separator and the box does not already hold one.
        /// </summary>
        private void txtNumberOfAreaApplied_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string str = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            System.Convert.ToChar(str);
            if (!Char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != str || txtNumberOfAreaApplied.Text.IndexOf(str) != -1)
                { e.Handled = true; }
            }
        }

        private void txtNumberOfAreaApplied_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Fractional input is truncated, so "3.7" counts as 3 strips. Unparsable or empty text
            // gives 0 strips, which keeps Next disabled unless A_f is zero.
            if (double.TryParse(txtNumberOfAreaApplied.Text, out n))
            {
                n = Math.Truncate(n);
            }
            else
            {
                n = 0;
            }
            
            Aftotal = n * VariableOfFRP.CrossSectionalA;
            Map = AfOfFRP.MrAreaOfFRP(Mrb, M, Mo, Aftotal, Asb, d1, Ast, d2) /Math.Pow(10,6);

            // As in the constructor, an applied area equal to A_f is enough.
            if (Aftotal >= Afd)
            {
                btnNext.IsEnabled = true;
                txtFailResults.Text = "";
            }
            else
            {
                btnNext.IsEnabled = false;
                txtFailResults.Text = "Area of FRP is applied is less than area of FRP is required.\nPlease declare number of FRP strips again!";
            }
            
            txtTotalAfApplied.Text = Aftotal.ToString("f0");
            txtMapplied.Text = Map.ToString("f0");
        }

        private void btnDetail1_Click(object sender, RoutedEventArgs e)
        {
            frmDetailStandardTR55 frm = new frmDetailStandardTR55();
            frm.ShowDialog();
        }

        /// <summary>
        /// Marks the dialog as accepted and publishes this window's results to VariableOfResult
        /// before the results window reads them.
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;

            VariableOfResult.Mrb = Mrb;
            VariableOfResult.Mrq = Mrq / Math.Pow(10, 6);
            // Builds the case sentence from the labels the constructor chose, for example "When
            // Mrd > Mrb : Design according to…".
            VariableOfResult.CaseDesign = "When Mrd " + lblCompare.Text + " Mrb " + lblCaseDesign.Text;
            VariableOfResult.MomentDesign = lblNameMomentDesign.Text;
            VariableOfResult.Afrq = Afd;
            VariableOfResult.NumberOfStrips = n;
            VariableOfResult.Aftotal = Aftotal;
            VariableOfResult.Map = Map;

            MainWindow.ResultStatus = true;
            MainWindow.DrawingStatus = true;

            frmResultsOfStandardTR55 frm = new frmResultsOfStandardTR55();
            frm.ShowDialog();

        }
    }
}
