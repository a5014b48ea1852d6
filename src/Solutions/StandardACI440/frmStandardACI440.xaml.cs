using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using FRP_Slab.Variables;


namespace FRP_Slab.Solutions.StandardACI440
{
    /// <summary>
    /// Interaction logic for frmStandardACI440.xaml
    /// </summary>
    public partial class frmStandardACI440 : Window
    {
        // Thể hiện dùng chung của lớp SolutionStandardACI440
        private SolutionStandardACI440 StanACI440 = SolutionStandardACI440.StanACI440;

        public frmStandardACI440()
        {
            InitializeComponent();

            // Must run before any moment or FRP field is read, because those values are filled in
            // by this call.
            StanACI440.InputPreliminary();

            #region Nhập dữ liệu sơ bộ
            txtMo.Text = (StanACI440.Mo / Math.Pow(10, 6)).ToString("f2");
            txtMdl.Text = (StanACI440.Mdl / Math.Pow(10, 6)).ToString("f2");
            txtMll.Text = (StanACI440.Mll / Math.Pow(10, 6)).ToString("f2");
            txtMs.Text = (StanACI440.Ms / Math.Pow(10, 6)).ToString("f2");
            txtMun.Text = (StanACI440.Mus / Math.Pow(10, 6)).ToString("f2");
            txtMu.Text = (StanACI440.Mu / Math.Pow(10, 6)).ToString("f2");

            txtTypeFRP.Text = StanACI440.typeOfFRP;
            txtThicknessFRP.Text = StanACI440.tf.ToString();
            txtWidthFRP.Text = StanACI440.bf.ToString();
            txtAreaFRP.Text = StanACI440.Af.ToString();
            // A nonzero saved count, from an earlier Next, is kept; zero means none yet, so a
            // count is proposed.
            if (VariableOfResult.NumberOfStrips != 0)
            {
                txtNumberOfFRP.Text = VariableOfResult.NumberOfStrips.ToString();
            }
            else
            {
                txtNumberOfFRP.Text = StanACI440.NumberOfFRPStrip().ToString();
            }

            // Refreshes the checks and the state of Next for the count shown.
            CheckResultNumberOfFRPStrips(StanACI440);

            txtTotalAreaFRP.Text = StanACI440.TotalAreaFRP.ToString("f0");
            #endregion
        }

        /// <summary>
        /// Kiểm tra kết quả số lượng FRP xem có thỏa mãn không
        /// </summary>
        /// <param name="StanACI440">Thể hiện của lớp SolutionStandardACI440</param>
        private void CheckResultNumberOfFRPStrips(SolutionStandardACI440 StanACI440)
        {
            #region Kết quả kiểm tra độ bền

            // Shows the design capacity phi·Mn in kNm, rounded to a whole number.
            txtMnRe.Text = (StanACI440.phi * StanACI440.Mn / Math.Pow(10, 6)).ToString("f0");
            txtResultsMn.Text = StanACI440.strbResultMn.ToString();
            txtResultsMn.Foreground = StanACI440.lblResultMn.Foreground;

            txtfssRe.Text = StanACI440.fss.ToString("f0");
            txtResultsfss.Text = StanACI440.strbResultfss.ToString();
            txtResultsfss.Foreground = StanACI440.lblResultfss.Foreground;

            txtffsRe.Text = StanACI440.ffs.ToString("f0");
            txtResultsffs.Text = StanACI440.strbResultffs.ToString();
            txtResultsffs.Foreground = StanACI440.lblResultffs.Foreground;
            #endregion

            // Nếu tất cả các kiểm tra thỏa mãn thì cho phép đến bước tiếp theo
            if (txtResultsMn.Foreground != Brushes.Red &&
                txtResultsfss.Foreground != Brushes.Red &&
                txtResultsffs.Foreground != Brushes.Red)
            {
                btnNext.IsEnabled = true;
            }
            else
            {
                btnNext.IsEnabled = false;
            }
        }

        #region Xử lí các sự kiện trên form

        /// <summary>
        /// Chỉ cho phép nhập số vào ô số lượng thanh FRP
        /// </summary>
        private void txtNumberOfFRP_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Uses the currency decimal separator, not the number separator, as the single allowed
            // non-digit.
            string strSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            char separator = Convert.ToChar(strSeparator);

            // Only the last character of the input is tested; a non-digit passes only if it is the
            // separator and the box has none yet.
            if (Char.IsDigit(e.Text, e.Text.Length - 1) == false)
            {
                if (e.Text == strSeparator && txtNumberOfFRP.Text.IndexOf(strSeparator) == -1)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Tính lại số FRP nếu như người dùng thay đổi số lượng thanh FRP
        /// </summary>
        private void txtNumberOfFRP_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            double numberOfStrips;
            // Text that does not parse, such as an empty box, leaves the previous count and
            // results unchanged.
            if (!Double.TryParse(txtNumberOfFRP.Text, out numberOfStrips))
            {
                return;
            }

            // Order matters: the count is set first, then the total area is shown, then Output
            // recomputes the checks read below.
            StanACI440.InputNumberStripFRP(numberOfStrips);
            txtTotalAreaFRP.Text = StanACI440.TotalAreaFRP.ToString("f0");
            StanACI440.Output();

            CheckResultNumberOfFRPStrips(StanACI440);
        }

        private void txtNumberOfFRP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter moves focus away, which raises LostKeyboardFocus and so recalculates with
                // the typed count.
                btnDetail1.Focus();
            }
        }

        /// <summary>
        /// Xử lí sự kiện nhấp chuột vào nút để chuyển đến form 1 thông tin công thức tính thông thường
        /// </summary>
        private void btnDetail1_Click(object sender, RoutedEventArgs e)
        {

            frmDetailStandardACI440 frmDetailStandardACI440 = new frmDetailStandardACI440();
            frmDetailStandardACI440.Show();
        }

        /// <summary>
        /// Chuyển đến cửa sổ frmResultOfStandardACI440 và lưu số liệu được tính toán
        /// </summary>
        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            // Stores the count so that a return to this form shows it instead of a new proposal.
            VariableOfResult.NumberOfStrips = StanACI440.NumberStripFRP;
            frmResultsOfStandardACI440 frmResultOfStandardACI440 = new frmResultsOfStandardACI440();
            frmResultOfStandardACI440.ShowDialog();
        }

        #endregion
    }
}
