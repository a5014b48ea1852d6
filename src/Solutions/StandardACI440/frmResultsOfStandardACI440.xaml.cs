/*
 * Shows a read-only summary of one ACI 440 strengthening run, taken from the static input classes
 * and the shared SolutionStandardACI440 instance. The constructor copies project data, geometry,
 * material values, moments, check results and the final strip count into the window's controls.
 * The buttons then either close this dialog and open the drawing or input form, or open the
 * project-information form on top of it.
 */
using System;
using System.Windows;
using FRP_Slab.Variables;
using FRP_Slab.Export_Word;
namespace FRP_Slab.Solutions.StandardACI440
{
    /// <summary>
    /// Interaction logic for frmResultsOfStandardACI440.xaml
    /// </summary>
    public partial class frmResultsOfStandardACI440 : Window
    {
        // Thể hiện dùng chung của lớp SolutionStandardACI440
        private SolutionStandardACI440 StanACI440 = SolutionStandardACI440.StanACI440;

        public frmResultsOfStandardACI440()
        {
            InitializeComponent();
            #region Kết quả người dùng nhập
            // Nhập thông tin dự án
            txtProject.Text = VariableOfInformation.Project;
            txtCompany.Text = VariableOfInformation.Company;
            txtName.Text = VariableOfInformation.Name;
            txtMember.Text = VariableOfInformation.Member;
            txtDate.Text = VariableOfInformation.Date;

            txtWidth.Text = VariableOfCrossSectionGeometry.SlabWidth.ToString("f0");
            txtHeight.Text = VariableOfCrossSectionGeometry.SlabHeight.ToString("f0");

            txtFRPType.Text = VariableOfFRP.Type;

            txtConcClass.Text = VariableOfConc.Class;
            txtConcElasticModule.Text = VariableOfConc.Ecm.ToString("f0");
            txtConcCharCompressive.Text = VariableOfConc.fck.ToString("f0");

            txtSteelElasticModule.Text = VariableOfSteel.Es.ToString("f0");
            txtSteelCharYield.Text = VariableOfSteel.fyk.ToString("f0");
            txtAsb.Text = VariableOfSteel.Asb.ToString("f0");
            txtd1.Text = VariableOfSteel.d1.ToString("f0");
            txtAst.Text = VariableOfSteel.Ast.ToString("f0");
            txtd2.Text = VariableOfSteel.d2.ToString("f0");


            // Moments are divided by 10^6 before "f2" formatting, so a stored 25,000,000 is shown
            // as "25.00".
            txtMo.Text = (StanACI440.Mo / Math.Pow(10, 6)).ToString("f2");
            txtMdl.Text = (StanACI440.Mdl / Math.Pow(10, 6)).ToString("f2");
            txtMll.Text = (StanACI440.Mll / Math.Pow(10, 6)).ToString("f2");
            txtMs.Text = (StanACI440.Ms / Math.Pow(10, 6)).ToString("f2");
            txtMun.Text = (StanACI440.Mus / Math.Pow(10, 6)).ToString("f2");
            txtMu.Text = (StanACI440.Mu / Math.Pow(10, 6)).ToString("f2");
            #endregion

            #region Kết quả kiểm tra độ bền
            lblResultMn.Text = StanACI440.strbResultMn.ToString();
            // The brush is copied along with the text, so the colour set by the calculation, which
            // frmStandardACI440 compares with Brushes.Red, also shows here.
            lblResultMn.Foreground = StanACI440.lblResultMn.Foreground;

            lblResultfss.Text = StanACI440.strbResultfss.ToString();
            lblResultfss.Foreground = StanACI440.lblResultfss.Foreground;
            lblResultffs.Text = StanACI440.strbResultffs.ToString();
            lblResultffs.Foreground = StanACI440.lblResultffs.Foreground;
            #endregion

            #region Kết quả cuối cùng
            // NumberOfStrips is stored by frmStandardACI440's Next button just before it opens
            // this form; "f0" shows a value such as 3.6 as "4".
            txtNumberOfStrips.Text = VariableOfResult.NumberOfStrips.ToString("f0");
            txtFRPTypeResult.Text = VariableOfFRP.Type;
            txtWidthResult.Text = VariableOfCrossSectionGeometry.SlabWidth.ToString("f0");
            txtAfResult.Text = StanACI440.TotalAreaFRP.ToString("f0");
            #endregion
        }

        #region Xử lí các sự kiện

        /// <summary>
        /// Thoát khỏi form
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Both MainWindow flags are set before DialogResult closes this modal dialog.
            MainWindow.ResultStatus = true;
            MainWindow.DrawingStatus = true;
            DialogResult = true;
        }

        /// <summary>
        /// Đến form vẽ đồ thị
        /// </summary>
        private void btnDrawing_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes this dialog first, so the drawing form opens without
            // this window underneath it.
            DialogResult = true;
            frmDrawing frmDrawing = new frmDrawing();
            frmDrawing.ShowDialog();
        }

        /// <summary>
        /// Mở form thông tin dự án để xuất report
        /// </summary>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            // This window stays open while the project-information form runs modally.
            frmInfProject frmInfProject = new frmInfProject();
            frmInfProject.ShowDialog();
        }

        /// <summary>
        /// Về form kết quả trước đó
        /// </summary>
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // The reopened input form's constructor runs InputPreliminary again. Because
            // NumberOfStrips is non-zero, it shows the saved strip count instead of recomputing
            // it.
            DialogResult = false;
            frmStandardACI440 frmStandardACI440 = new frmStandardACI440();
            frmStandardACI440.ShowDialog();
        }
        #endregion
    }
}
