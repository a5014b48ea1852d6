/*
 * Lets the user edit the existing, dead load and live load bending moments, and shows the service,
 * unstrengthened limit and factored moments derived from them. The constructor copies the three
 * inputs from the shared bending moment variables into private fields. Each input box's LostFocus
 * handler parses its text into a field and reruns CalculateMoment, which refreshes the derived
 * boxes and the existing-versus-limit check. Only the OK handler writes the fields back to the
 * shared variables.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using FRP_Slab.Variables;

namespace FRP_Slab
{
    /// <summary>
    /// Interaction logic for frmDeclareMoment.xaml
    /// </summary>
    public partial class frmDeclareMoment : Window
    {
        /// <summary>
        /// These are working copies of the three inputs, and the shared variables keep their old
        /// values until OK is clicked.
        /// </summary>
        private double MomentExisting;
        private double MomentDeadLoad;
        private double MomentLiveLoad;

        /// <summary>
        /// These derived values are recomputed together by CalculateMoment whenever an input
        /// changes.
        /// </summary>
        private double MomentService;
        private double MomentUnstrengthenedLimit;
        private double MomentFactored;

        public frmDeclareMoment()
        {
            InitializeComponent();

            MomentExisting = VariableOfBendingMoment.MomentO;
            MomentDeadLoad = VariableOfBendingMoment.MomentDeadLoad;
            MomentLiveLoad = VariableOfBendingMoment.MomentLiveLoad;

            CalculateMoment();
            // The input boxes are filled after CalculateMoment, which writes only the derived
            // boxes and the comparison labels.
            txtExistingMoment.Text = MomentExisting.ToString("f2");
            txtDeadLoadMoment.Text = MomentDeadLoad.ToString("f2");
            txtLiveLoadMoment.Text = MomentLiveLoad.ToString("f2");
        }


        /// <summary>
        /// Derives all three moments from the dead and live load fields. For example, dead 10 and
        /// live 5 give service 15 and limit 1.1·10 + 0.75·5 = 14.75. The factored moment is 21
        /// under TR 55 or FIB (factors 1.35 and 1.50), or 20 otherwise (factors 1.20 and 1.60).
        /// </summary>
        private void CalculateMoment()
        {
            MomentService = MomentDeadLoad + MomentLiveLoad;
            MomentUnstrengthenedLimit = 1.1 * MomentDeadLoad + 0.75 * MomentLiveLoad;

            // Only the exact strings TR 55 and FIB select the 1.35/1.50 factors; any other
            // standard falls to 1.20/1.60.
            if (VariableOfDesignCode.Standard == "TR 55" || VariableOfDesignCode.Standard == "FIB")
            {
                txtMuFactorDL.Text = "1.35";
                txtMuFactorLL.Text = "1.50";
                MomentFactored = 1.35 * MomentDeadLoad + 1.50 * MomentLiveLoad;
            }
            else
            {
                txtMuFactorDL.Text = "1.20";
                txtMuFactorLL.Text = "1.60";
                MomentFactored = 1.20 * MomentDeadLoad + 1.60 * MomentLiveLoad;
            }

            txtServiceLoadMoment.Text = MomentService.ToString("f2");
            txtUnstrengthenedMoment.Text = MomentUnstrengthenedLimit.ToString("f2");
            txtFactoredMoment.Text = MomentFactored.ToString("f2");

            //Check the Unstrengthened Moment
            lblExistingMoment.Text = MomentExisting.ToString("f2");
            lblUnstrengthenedMoment.Text = MomentUnstrengthenedLimit.ToString("f2");
            // The warning shows only when the existing moment is below the limit, and the > and =
            // branches clear it.
            if(MomentExisting > MomentUnstrengthenedLimit)
            {
                lblCompare.Text = ">";
                txtWarning.Text = "";
            }
            else if(MomentExisting == MomentUnstrengthenedLimit)
            {
                lblCompare.Text = "=";
                txtWarning.Text = "";
            }
            else
            {
                lblCompare.Text = "<";
                // Appending only into an empty box keeps repeated recalculations from adding the
                // message twice.
                if(txtWarning.Text == "")
                {
                    txtWarning.AppendText("The unstrengthened structural member, without FRP reinforcement, should not have sufficient strength to resist a certain level of load. ");
                    txtWarning.AppendText("In the event that the FRP system is damaged, the structure will not be capable of resisting a reasonable level of load without collapse.");
                }
            }
        }


        /// <summary>
        /// Checks the last typed character. A non-digit is rejected unless it is exactly the
        /// culture's currency decimal separator and the box has none yet. With a period separator,
        /// typing it after 12 is accepted, but typing it in 12.5 is blocked.
        /// </summary>
        private void txtExistingMoment_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string CurrentCultureSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char SeparatorChar = Convert.ToChar(CurrentCultureSeparator);
            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != CurrentCultureSeparator || txtExistingMoment.Text.IndexOf(CurrentCultureSeparator) != -1)
                    e.Handled = true;
            }
        }

        private void txtExistingMoment_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Return moves focus from existing to dead load to live load, then to the
            // service box.
            if (e.Key == Key.Return) txtDeadLoadMoment.Focus();
        }

        private void txtExistingMoment_LostFocus(object sender, RoutedEventArgs e)
        {
            double value;
            // A failed parse keeps the previous field value, but the moments are still
            // recalculated and redisplayed.
            if (double.TryParse(txtExistingMoment.Text, out value)) MomentExisting = value;
            this.CalculateMoment();
        }



        /// <summary>
        /// Same filter as the existing moment box, checked against this box's own text.
        /// </summary>
        private void txtDeadLoadMoment_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string CurrentCultureSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char SeparatorChar = Convert.ToChar(CurrentCultureSeparator);
            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != CurrentCultureSeparator || txtDeadLoadMoment.Text.IndexOf(CurrentCultureSeparator) != -1)
                    e.Handled = true;
            }
        }

        private void txtDeadLoadMoment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) txtLiveLoadMoment.Focus();
        }

        private void txtDeadLoadMoment_LostFocus(object sender, RoutedEventArgs e)
        {
            double value;
            if (double.TryParse(txtDeadLoadMoment.Text, out value)) MomentDeadLoad = value;
            this.CalculateMoment();
        }

        private void txtLiveLoadMoment_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string CurrentCultureSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char SeparatorChar = Convert.ToChar(CurrentCultureSeparator);
            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != CurrentCultureSeparator || txtLiveLoadMoment.Text.IndexOf(CurrentCultureSeparator) != -1)
                    e.Handled = true;
            }
        }

        private void txtLiveLoadMoment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) txtServiceLoadMoment.Focus();
        }

        private void txtLiveLoadMoment_LostFocus(object sender, RoutedEventArgs e)
        {
            double value;
            if (double.TryParse(txtLiveLoadMoment.Text, out value)) MomentLiveLoad = value;
            this.CalculateMoment();
        }

        /// <summary>
        /// Copies the inputs and the three derived values back to the shared variables, storing the
        /// factored moment as MomentRD, then sets DialogResult to close a modally shown dialog.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            VariableOfBendingMoment.MomentO = MomentExisting;
            VariableOfBendingMoment.MomentDeadLoad = MomentDeadLoad;
            VariableOfBendingMoment.MomentLiveLoad = MomentLiveLoad;
            VariableOfBendingMoment.MomentService = MomentService;
            VariableOfBendingMoment.MomentUnstrengthenedLimit = MomentUnstrengthenedLimit;
            VariableOfBendingMoment.MomentRD = MomentFactored;

            this.DialogResult = true;
        }
    }
}
