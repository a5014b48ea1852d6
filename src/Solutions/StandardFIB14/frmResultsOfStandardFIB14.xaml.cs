/*
 * Read-only summary window for the FIB 14 design, opened from frmStandardFIB14 after it has stored
 * the chosen strip count. The constructor copies project information, section, material and moment
 * values from the static Variable classes and the shared SolutionStandardFIB14 instance into text
 * boxes. The buttons then accept the result, move on to the drawing or project-information forms,
 * or go back to the strip-count form. The constructor changes nothing; only the OK button writes
 * state, to MainWindow flags.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FRP_Slab.Variables;
using FRP_Slab;
using FRP_Slab.Export_Word;

namespace FRP_Slab.Solutions.StandardFIB14
{
    /// <summary>
    /// Interaction logic for frmResultsOfStandardFIB14.xaml
    /// </summary>
    public partial class frmResultsOfStandardFIB14 : Window
    {
        #region thuộc tính ban đầu
        /// <summary>
        /// This is the same shared solver instance the other forms use, so the values shown are
        /// whatever state those forms left in it.
        /// </summary>
        SolutionStandardFIB14 StanFIB14 = SolutionStandardFIB14.StanFIB14;

        /// <summary>
        /// Khởi tạo
        /// </summary>
        public frmResultsOfStandardFIB14()
        {
            InitializeComponent();
            txtProject.Text = VariableOfInformation.Project;
            txtCompany.Text = VariableOfInformation.Company;
            txtName.Text = VariableOfInformation.Name;
            txtMember.Text = VariableOfInformation.Member;
            txtDate.Text = VariableOfInformation.Date;
            txtWidth.Text = VariableOfCrossSectionGeometry.SlabWidth.ToString("f0");
            txtHeight.Text = VariableOfCrossSectionGeometry.SlabHeight.ToString("f0");

            txtFRPType.Text = VariableOfFRP.Type;
            txtFRPPartialCoef.Text = VariableOfFRP.PartialCoef.ToString("f2");
            txtConcClass.Text = VariableOfConc.Class;
            txtConcElasticModule.Text = VariableOfConc.Ecm.ToString("f0");
            txtConcCharCompressive.Text = VariableOfConc.fck.ToString("f0");
            txtConcPartialCoef.Text = VariableOfConc.PartialCoef.ToString("f2");
            txtConcCreepCoef.Text = VariableOfConc.CreepCoef.ToString("f2");
            txtSteelElasticModule.Text = VariableOfSteel.Es.ToString("f0");
            txtSteelCharYield.Text = VariableOfSteel.fyk.ToString("f0");
            txtSteelPartialCoef.Text = VariableOfSteel.PartialCoef.ToString("f2");
            txtAsb.Text = VariableOfSteel.Asb.ToString("f0");
            txtd1.Text = VariableOfSteel.d1.ToString("f0");
            txtAst.Text = VariableOfSteel.Ast.ToString("f0");
            txtd2.Text = VariableOfSteel.d2.ToString("f0");

            // Moments are held unscaled in the solver and divided by 10^6 for display; for
            // example, 125000000 is shown as 125.00.
            txtMo.Text = (StanFIB14.Mo / Math.Pow(10, 6)).ToString("f2");
            txtMdl.Text = (StanFIB14.Mdl / Math.Pow(10, 6)).ToString("f2");
            txtMll.Text = (StanFIB14.Mll / Math.Pow(10, 6)).ToString("f2");
            txtMs.Text = (StanFIB14.Ms / Math.Pow(10, 6)).ToString("f2");
            txtMun.Text = (StanFIB14.Mus / Math.Pow(10, 6)).ToString("f2");
            txtMu.Text = (StanFIB14.Mu / Math.Pow(10, 6)).ToString("f2");
            txtMRd.Text = (StanFIB14.MRd / Math.Pow(10, 6)).ToString("f2");

            // Both the result text and its colour come from the solver, so the red colour that
            // disables Next on frmStandardFIB14 shows here too.
            lblResult.Text = StanFIB14.strbResult.ToString();
            lblResult.Foreground = StanFIB14.lblResult.Foreground;

            // NumberOfStrips was copied from the solver's NumberStripFRP when Next was pressed on
            // frmStandardFIB14.
            txtNumberOfStrips.Text = VariableOfResult.NumberOfStrips.ToString("f0");
            txtFRPTypeResult.Text = VariableOfFRP.Type;
            txtWidthResult.Text = VariableOfCrossSectionGeometry.SlabWidth.ToString("f0");
            txtAfResult.Text = StanFIB14.TotalAreaFRP.ToString("f0");
            // The moment resistance of the applied strips, the counterpart of TR 55's Map.
            txtMapResult.Text = (StanFIB14.MRd / Math.Pow(10, 6)).ToString("f2");
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The MainWindow flags record that a result and a drawing are available; setting
            // DialogResult then closes this window with true.
            MainWindow.ResultStatus = true;
            MainWindow.DrawingStatus = true;
            DialogResult = true;
        }

        private void btnDrawing_Click(object sender, RoutedEventArgs e)
        {
            // This window is given its dialog result before the drawing form is shown modally.
            this.DialogResult = true;
            frmDrawing objfrmDrawing = new frmDrawing();
            objfrmDrawing.ShowDialog();
        }
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            // The project-information form opens modally, and this window stays open beneath it.
            frmInfProject objfrmInfProject = new frmInfProject();
            objfrmInfProject.ShowDialog();
        }
        private void btnBack_Click(object sender, RoutedEventArgs e)
         {
            // Closes with false and reopens the input form; because NumberOfStrips was saved
            // non-zero by Next, that form's constructor shows the saved count instead of
            // recomputing it.
            DialogResult = false;
            frmStandardFIB14 objfrmStandardFIB14 = new frmStandardFIB14();
            objfrmStandardFIB14.ShowDialog();
        }
        #endregion
    }
}
