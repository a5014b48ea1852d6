/*
 * Displays project information, inputs and computed results read from the shared static variables,
 * and routes the user to the next window. Values are copied into text boxes once in the
 * constructor, so later changes to the variables do not show while the window is open. The buttons
 * close the window by setting DialogResult, open the drawing, project-information or TR55 input
 * window as a modal dialog, or do both.
 */
using FRP_Slab.Export_Word;
using FRP_Slab.Variables;
using System;
using System.Windows;
using System.Windows.Controls;

namespace FRP_Slab.Solutions.StandardTR55
{
    /// <summary>
    /// Interaction logic for frmResultsOfStandardTR55.xaml
    /// </summary>
    public partial class frmResultsOfStandardTR55 : Window
    {
        #region コンストラクタ
        public frmResultsOfStandardTR55()
        {
            // This must precede the assignments below, because the named text boxes exist only
            // after the XAML is loaded.
            InitializeComponent();
            //プロジェクト情報
            txtProject.Text = VariableOfInformation.Project;
            txtCompany.Text = VariableOfInformation.Company;
            txtName.Text = VariableOfInformation.Name;
            txtMember.Text = VariableOfInformation.Member;
            txtDate.Text = VariableOfInformation.Date;

            //幾何寸法
            txtWidth.Text = VariableOfCrossSectionGeometry.SlabWidth.ToString("f0");
            txtHeight.Text = VariableOfCrossSectionGeometry.SlabHeight.ToString("f0");

            //FRPの特性値
            txtFRPType.Text = VariableOfFRP.Type;
            txtFRPPartialCoef.Text = VariableOfFRP.PartialCoef.ToString("f2");

            //コンクリートの特性値
            txtConcClass.Text = VariableOfConc.Class;
            txtConcElasticModule.Text = VariableOfConc.Ecm.ToString("f0");
            txtConcCharCompressive.Text = VariableOfConc.fck.ToString("f0");
            txtConcPartialCoef.Text = VariableOfConc.PartialCoef.ToString("f2");
            txtConcCreepCoef.Text = VariableOfConc.CreepCoef.ToString("f2");

            //鉄筋の性状
            txtSteelElasticModule.Text = VariableOfSteel.Es.ToString("f0");
            txtSteelCharYield.Text = VariableOfSteel.fyk.ToString("f0");
            txtSteelPartialCoef.Text = VariableOfSteel.PartialCoef.ToString("f2");

            //鉄筋量
            txtAsb.Text = VariableOfSteel.Asb.ToString("f0");
            txtd1.Text = VariableOfSteel.d1.ToString("f0");
            txtAst.Text = VariableOfSteel.Ast.ToString("f0");
            txtd2.Text = VariableOfSteel.d2.ToString("f0");

            //荷重モーメント値
            txtMo.Text = VariableOfBendingMoment.MomentO.ToString("f0");
            txtMrd.Text = VariableOfBendingMoment.MomentRD.ToString("f0");
            txtMrb.Text = VariableOfResult.Mrb.ToString("f0");
            txtAfreq.Text = VariableOfResult.Afrq.ToString("f0");
            txtNumberOfStrips.Text = VariableOfResult.NumberOfStrips.ToString("f0");
            txtFRPTypeResult.Text = VariableOfFRP.Type;
            txtWidthResult.Text = VariableOfCrossSectionGeometry.SlabWidth.ToString("f0");
            txtAfResult.Text = VariableOfResult.Aftotal.ToString("f0");
            // Map is shown with "f0" here but written with "f2" in the Word report, so 3.456
            // appears as "3" on screen and "3.46" in the document.
            txtMapResult.Text = VariableOfResult.Map.ToString("f0");
        }
        #endregion

        #region メソッド
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and hands true back to
            // the caller.
            this.DialogResult = true;
        }

        private void btnDrawing_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is set to true before the drawing window is shown modally, so this
            // window closes and the drawing window follows.
            this.DialogResult = true;
            frmDrawing FormDrawing = new frmDrawing();
            FormDrawing.ShowDialog();
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            // Opens the project-information window modally without setting DialogResult, so this
            // window stays open underneath it.
            frmInfProject FormInformation = new frmInfProject();
            FormInformation.ShowDialog();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Closes this window with false and opens a new frmStandardTR55 instance, not one that
            // already exists.
            this.DialogResult = false;
            frmStandardTR55 FormStandardTR55 = new frmStandardTR55();
            FormStandardTR55.ShowDialog();
        }
        #endregion
    }
}
