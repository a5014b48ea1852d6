/*
 * Lets the user check and change the number of FRP strips for the FIB 14 design. The constructor
 * runs InputPreliminary on the shared solver, then shows its moments and strip properties and
 * fills in a strip count. Editing that count feeds InputNumberStripFRP and Output, then refreshes
 * the resistance and result. Next stays disabled while the result text is red. Pressing Next saves
 * the count in VariableOfResult before opening the results form.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using FRP_Slab.Variables;
using System.Threading;

namespace FRP_Slab.Solutions.StandardFIB14
{
    /// <summary>
    /// Interaction logic for frmStandardFIB14.xaml
    /// </summary>
    public partial class frmStandardFIB14 : Window
    {
        #region thuộc tính ban đầu
        SolutionStandardFIB14 StanFIB14 = SolutionStandardFIB14.StanFIB14;

        /// <summary>
        /// Khởi tạo
        /// </summary>
        public frmStandardFIB14()
        {
            InitializeComponent();
            // InputPreliminary runs before any solver field is read, so the moments and strip
            // properties below come from it.
            StanFIB14.InputPreliminary();

            txtMo.Text = (StanFIB14.Mo / Math.Pow(10, 6)).ToString("f2");
            txtMdl.Text = (StanFIB14.Mdl / Math.Pow(10, 6)).ToString("f2");
            txtMll.Text = (StanFIB14.Mll / Math.Pow(10, 6)).ToString("f2");
            txtMs.Text = (StanFIB14.Ms / Math.Pow(10, 6)).ToString("f2");
            txtMun.Text = (StanFIB14.Mus / Math.Pow(10, 6)).ToString("f2");
            txtMu.Text = (StanFIB14.Mu / Math.Pow(10, 6)).ToString("f2");
            txtTypeFRP.Text = StanFIB14.typeOfFRP;
            txtThicknessFRP.Text = StanFIB14.tf.ToString();
            txtWidthFRP.Text = StanFIB14.bf.ToString();
            txtAreaFRP.Text = StanFIB14.Af.ToString();
            // A non-zero saved count means the user already went through Next once, for example
            // after Back from the results form, so it is reused; zero means no count is stored yet
            // and NumberOfFRPStrip supplies one.
            if (VariableOfResult.NumberOfStrips != 0)
            {
                txtNumberOfFRP.Text = VariableOfResult.NumberOfStrips.ToString();
            }
            else
            {
                txtNumberOfFRP.Text = StanFIB14.NumberOfFRPStrip().ToString();
            }
            txtTotalAreaFRP.Text = StanFIB14.TotalAreaFRP.ToString("f0");
            CheckResultNumberOfFRPStrips();
        }

        private void CheckResultNumberOfFRPStrips()
        {
            txtMRd.Text = (StanFIB14.MRd / Math.Pow(10, 6)).ToString("f2");
            txtResult.Text = StanFIB14.strbResult.ToString();
            txtResult.Foreground = StanFIB14.lblResult.Foreground;
            // The brush object is compared with Brushes.Red, which returns a shared instance; any
            // other colour enables Next.
            if (txtResult.Foreground != Brushes.Red)
            {
                btnNext.IsEnabled = true;
            }
            else
            {
                btnNext.IsEnabled = false;
            }
        }
        /// <summary>
        /// khi người dùng nhập số nếp phần tử FRP
        /// </summary>
        private void txtNumberOfFRP_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The decimal separator follows the current culture, so with a comma culture "2,5" is
            // accepted while "2.5" is not.
            string decimalPoint = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            char cdecimalPoint = Convert.ToChar(decimalPoint);
            // The last typed character is checked; if it is not a digit, it is only let through
            // when it is the separator and the box has none yet. With "2" in the box, the first
            // separator is accepted, a second one is blocked, and a letter is always blocked.
            if (!char.IsDigit(e.Text,e.Text.Length-1))
            {
                if (e.Text != decimalPoint || txtNumberOfFRP.Text.IndexOf(decimalPoint) != -1)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// khi người dùng nhập gõ enter
        /// </summary>
        private void txtNumberOfFRP_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            double numberOfStrips;
            // Text that does not parse leaves the solver and the displayed values unchanged.
            if (!double.TryParse(txtNumberOfFRP.Text, out numberOfStrips))
            {
                return;
            }
            // Order matters: the new count goes into the solver first, then Output runs, and only
            // then does the check read MRd and the result.
            StanFIB14.InputNumberStripFRP(numberOfStrips);
            txtTotalAreaFRP.Text = StanFIB14.TotalAreaFRP.ToString("f0");
            StanFIB14.Output();
            CheckResultNumberOfFRPStrips();
        }

        /// <summary>
        /// khi người dùng nhập gõ enter
        /// </summary>
        private void txtNumberOfFRP_KeyDown(object sender, KeyEventArgs e)
        {
            // Moving focus to btnDetail makes the text box lose keyboard focus, which runs the
            // recalculation in txtNumberOfFRP_LostKeyboardFocus.
            if (e.Key == Key.Return)
            {
                btnDetail.Focus();
            }
        }
        /// <summary>
        /// hiện thị kết quả tính toán bằng tiếng anh
        /// </summary>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            // Khai báo form StandardFIB14_Results
            frmDetailStandardFIB14 objfrmDetailStandardFIB14 = new frmDetailStandardFIB14();
            // The detail form is non-modal, and its constructor calls Output again before showing
            // the steps.
            objfrmDetailStandardFIB14.Show();
        }
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // The count is saved to VariableOfResult so that the results form and a later
            // reopening of this form both read the solver's current NumberStripFRP.
            DialogResult = true;
            VariableOfResult.NumberOfStrips = StanFIB14.NumberStripFRP;
            frmResultsOfStandardFIB14 objfrmResultsOfStandardFIB14 = new frmResultsOfStandardFIB14();
            objfrmResultsOfStandardFIB14.ShowDialog();
        }
        #endregion
    }
}
