/*
 * Collects the inputs for strengthening a slab with strips: section size, moments, concrete, steel
 * bars, strip type and design-code coefficients. It checks them and opens the calculation, result
 * and drawing windows for the chosen standard, and it also opens and saves project files. Each
 * input is kept twice: in a private field of this window and in a static Variable class, which the
 * other windows and the file code read. Almost every edit calls CheckValueChanged, which clears
 * the results and disables the result and drawing buttons; Window_Activated turns those buttons
 * back on from the static flags. The constructor has to fill every list before DefaultPrograme
 * runs, because DefaultPrograme restores the combo boxes by setting their text, and that text can
 * only select an item already in the list.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Documents;

using FRP_Slab.Specifications.DesignCode;
using FRP_Slab.Specifications.BuidSealStrip;
using FRP_Slab.Specifications.ConcreteClass;
using FRP_Slab.Specifications.SteelClass;

using FRP_Slab.Variables;
using FRP_Slab.Solutions.StandardTR55;
using FRP_Slab.Solutions.StandardACI440;
using FRP_Slab.Solutions.StandardFIB14;
using FRP_Slab.Load_and_Save_File;

namespace FRP_Slab
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// width and height follow the geometry boxes and are copied to
        /// VariableOfCrossSectionGeometry when a box loses focus. width also sets both bar counts,
        /// so changing it recomputes both steel areas.
        /// </summary>
        double width, height;
        /// <summary>
        /// Mo and Mrd follow the two moment boxes. btnSolution_Click also writes them through
        /// TryParse, so a moment box that cannot be parsed leaves its field at 0.
        /// </summary>
        double Mo, Mrd;
        
        /// <summary>
        /// Es and fyk come from the selected list items, never from typed text that matches no
        /// item. A zero in either one stops btnSolution_Click.
        /// </summary>
        double Es, fyk;
        double yms;

        /// <summary>
        /// Follows chkTopSteelArea through its Checked handler. btnSolution_Click reads the check
        /// box itself, not this field.
        /// </summary>
        bool checkAreaTop = false;
        double fiT, fiTdist;
        /// <summary>
        /// The top bar count is an integer. The bottom count nFiB is a double, so the two layers
        /// count bars in different ways.
        /// </summary>
        int nFiT;
        /// <summary>
        /// AsT is either computed by AreaOfTopSteel or typed into the top-area box, and whichever
        /// wrote last wins.
        /// </summary>
        double AsT;
        /// <summary>
        /// d2 is the top cover distance. It is checked only when the top layer is switched on and
        /// its area is non-zero.
        /// </summary>
        double d2;

        bool checkAreaBottom = false;
        double fiB, fiBdist;
        /// <summary>
        /// Stays fractional: a width that is not a whole multiple of the spacing gives part of a
        /// bar.
        /// </summary>
        double nFiB;
        /// <summary>
        /// In this window AsB is set only by AreaOfBottomSteel, so it stays 0 until the width,
        /// diameter and spacing are all non-zero.
        /// </summary>
        double AsB;
        /// <summary>
        /// d1 is the bottom cover distance, taken from the selected cover item.
        /// </summary>
        double d1;

        /// <summary>
        /// The creep coefficient, like the partial coefficients below, is reset by
        /// cboDesignCode_SelectionChanged whenever the code changes.
        /// </summary>
        double fieConc;

        /// <summary>
        /// A zero in ymf or ymc stops btnSolution_Click, so the focus handlers that store 0 for bad
        /// text force a fresh entry.
        /// </summary>
        double ymf, ymc;
        


        /// <summary>
        /// Both flags are public static, so code outside this window can read or set them.
        /// CheckValueChanged clears them, and Window_Activated copies them onto the result and
        /// drawing buttons.
        /// </summary>
        public static bool ResultStatus = false;
        public static bool DrawingStatus = false;

        #region FUNCTION

        /*Calculate area of top steel bars*/
        private void AreaOfTopSteel()
        {
            // Returns before touching AsT or the box when the width, diameter or spacing is zero,
            // so the last area shown stays. The count is the whole number of spacings in the width
            // plus one: width 1000 and spacing 200 give 6 bars, and diameter 12 then gives 6 × π ×
            // 6² ≈ 678.6, shown as "679".
            if (width == 0 || fiT == 0 || fiTdist == 0) return;

            nFiT = (int)(width / fiTdist) + 1;
            AsT = Math.Pow(fiT / 2, 2) * Math.PI * nFiT;
            // Writing the text raises txtAreaSteelTop_TextChanged, which copies AsT into
            // VariableOfSteel.Ast and clears the results.
            txtAreaSteelTop.Text = AsT.ToString("f0");            
        }

        /*Calculate area of bottom steel bars*/
        private void AreaOfBottomSteel()
        {
            // Same zero guard as the top area, but the count is the plain quotient and keeps its
            // fraction. Width 1000 and spacing 200 give 5, so diameter 12 gives 5 × π × 36 ≈
            // 565.5, shown as "565". Width 1100 gives 5.5 bars.
            if (width == 0 || fiB == 0 || fiBdist == 0) return;

            nFiB = width / fiBdist;
            AsB = Math.Pow(fiB / 2, 2) * Math.PI * nFiB;
            // Raises txtAreaSteelBottom_TextChanged, which stores AsB in VariableOfSteel.Asb and
            // clears the results.
            txtAreaSteelBottom.Text = AsB.ToString("f0");
         }


        #endregion


        /*Default programe*/
        private void DefaultPrograme()
        {
            // A project opened or saved from a file shows its path as the window title. With no
            // file, the title is left as it is.
            if (VariableOfFile.nameFile != null)
            {
                this.Title = VariableOfFile.nameFile;
            }

            // The header boxes are plain copies. Window_Activated refreshes them again after the
            // information dialog closes.
            this.txtProject.Text = VariableOfInformation.Project;
            this.txtCompany.Text = VariableOfInformation.Company;
            this.txtName.Text = VariableOfInformation.Name;
            this.txtMember.Text = VariableOfInformation.Member;
            this.txtDate.Text = VariableOfInformation.Date;


            // Setting Text selects the matching list item, and that raises SelectionChanged, which
            // resets results and writes the code's default coefficients and required moment into
            // the boxes and the Variable classes, so the stored values are read before it and
            // written back after it.
            double storedMrd = VariableOfBendingMoment.MomentRD;
            double storedYmf = VariableOfFRP.PartialCoef;
            double storedFieConc = VariableOfConc.CreepCoef;
            double storedYmc = VariableOfConc.PartialCoef;
            double storedYms = VariableOfSteel.PartialCoef;
            cboDesignCode.Text = VariableOfDesignCode.Standard;

            /*Input frp*/
            cboTypeSealStrip.Text = VariableOfFRP.Type;
            // Set after the combo boxes, so the stored coefficient replaces whatever the
            // design-code handler wrote into ymf.
            ymf = VariableOfFRP.PartialCoef = storedYmf;

            /*Input Geometry*/
            width = VariableOfCrossSectionGeometry.SlabWidth;
            height = VariableOfCrossSectionGeometry.SlabHeight;

            /*Input Bending Moment*/
            Mo = VariableOfBendingMoment.MomentO;
            Mrd = VariableOfBendingMoment.MomentRD = storedMrd;

            /*Input Concrete*/
            cboClassConc.Text = VariableOfConc.Class;
            fieConc = VariableOfConc.CreepCoef = storedFieConc;
            ymc = VariableOfConc.PartialCoef = storedYmc;

            /*Input Steel Bars*/
            Es = VariableOfSteel.Es;
            fyk = VariableOfSteel.fyk;
            yms = VariableOfSteel.PartialCoef = storedYms;

            // Setting IsChecked raises Checked or Unchecked, which store the flag back and enable
            // or disable the three bottom boxes to match.
            chkBottomSteelArea.IsChecked = VariableOfSteel.checkAreaBottomSteel;

            // The restored texts select matching list items. Their SelectionChanged handlers store
            // the diameter, spacing and cover, and they recompute the bottom area once the
            // diameter and spacing are both non-zero. When bottom bars are off, "0" is shown
            // instead.
            if (chkBottomSteelArea.IsChecked == true)
            {
                txtFiBottom.Text = VariableOfSteel.fiBottom.ToString();
                txtFiBottomDist.Text = VariableOfSteel.fiDistBottom.ToString();
                txtDistSteelBottom.Text = VariableOfSteel.d1.ToString();
            }
            else
            {
                txtFiBottom.Text = "0";
                txtFiBottomDist.Text = "0";
                txtDistSteelBottom.Text = "0";
            }

            // Setting IsChecked raises Checked or Unchecked, which write the flag back to
            // VariableOfSteel. The top area is not saved: it is cleared, then recomputed from the
            // restored diameter and spacing.
            chkTopSteelArea.IsChecked = VariableOfSteel.checkAreaTopSteel;
            fiT = VariableOfSteel.fiTop;
            fiTdist = VariableOfSteel.fiDistTop;
            d2 = VariableOfSteel.d2;
            txtFiTop.Text = fiT.ToString();
            txtFiTopDist.Text = fiTdist.ToString();
            txtDistSteelTop.Text = d2.ToString();
            // If the width, diameter or spacing is zero, AreaOfTopSteel returns early and the area
            // stays 0. With the top layer on, btnSolution_Click then asks for a top area.
            AsT = 0;
            txtAreaSteelTop.Text = AsT.ToString("f0");
            AreaOfTopSteel();


            // Each assignment raises that box's TextChanged, so loading leaves the results
            // cleared. The coefficient boxes also push the fields just restored into their
            // Variable classes.
            txtPartialCoefFRP.Text = ymf.ToString("f2");
            txtWidth.Text = width.ToString("f0");
            txtHeight.Text = height.ToString("f0");
            txtMoment0.Text = Mo.ToString("f2");
            txtMomentRequ.Text = Mrd.ToString("f2");
            txtCreepCoef.Text = fieConc.ToString("f2");
            txtPartialCoefConcrete.Text = ymc.ToString("f2");
            // The two steel boxes are combo boxes. The text selects a matching item, and its
            // SelectionChanged sets Es or fyk from that item.
            txtSteelElasticModule.Text = Es.ToString();
            txtSteelCharYieldStress.Text = fyk.ToString();
            txtPartialCoefSteel.Text = yms.ToString();
        }

        /*Statement before the program command is strated*/
        public MainWindow()
        {
            // Must run first: the lists, tooltips and DefaultPrograme below all use controls that
            // it creates.
            InitializeComponent();

            /*Load list Design Code*/
            InputInformationOfDesignCode inputInformationDesignCode = new InputInformationOfDesignCode();
            // Every ItemsSource is set before DefaultPrograme is called at the end of the
            // constructor. A value with no matching item leaves that selection empty.
            inputInformationDesignCode.InputSpecificationOfDC();
            cboDesignCode.ItemsSource = inputInformationDesignCode.listSpecificationOfDC;
            
            /*Load list Build Seal Strip*/
            InputInformationOfBS inputInformationBS = new InputInformationOfBS();
            inputInformationBS.InputSpecificationOfBS();
            cboTypeSealStrip.ItemsSource = inputInformationBS.listSpecificationOfBS;

            /*Load list Concrete*/
            InputInformationOfConcrete inputInformationConcrete = new InputInformationOfConcrete();
            inputInformationConcrete.InputSpecificationOfConcrete();
            cboClassConc.ItemsSource = inputInformationConcrete.listSpecificationOfConcrete;

            //==========STEEL==============

            /*List elastic module*/
            InputInformationOfSteelElasticModule inputInformationSteelElasticModule = new InputInformationOfSteelElasticModule();
            inputInformationSteelElasticModule.InputSpecification();
            txtSteelElasticModule.ItemsSource = inputInformationSteelElasticModule.listSpecOfSteelElasticModule;

            /*List yield stress*/
            InputInformationOfSteelYieldStress inputInformationSteelYieldStress = new InputInformationOfSteelYieldStress();
            inputInformationSteelYieldStress.InputSpecification();
            txtSteelCharYieldStress.ItemsSource = inputInformationSteelYieldStress.listSpecOfSteelYieldStress;
      
            //==========================

            /*List steel diameter*/
            InputInformationOfSteelDiameter inputInformationSteelDiameter = new InputInformationOfSteelDiameter();
            inputInformationSteelDiameter.InputSpecification();
            txtFiBottom.ItemsSource = inputInformationSteelDiameter.listSpecOfSteelDiameter;

            /*List steel spacing*/
            InputInformationOfSteelSpacing inputInformationSteelSpacing = new InputInformationOfSteelSpacing();
            inputInformationSteelSpacing.InputSpecification();
            txtFiBottomDist.ItemsSource = inputInformationSteelSpacing.listSpecOfSteelSpacing;

            /*List steel cover distance*/
            InputInformationOfSteelCoverDist inputInformationSteelCoverDist = new InputInformationOfSteelCoverDist();
            inputInformationSteelCoverDist.InputSpecification();
            txtDistSteelBottom.ItemsSource = inputInformationSteelCoverDist.listSpecOfSteelCoverDist;


            //===================Tooltip section=======================
            StringBuilder strToolTipPartialCoefFRP = new StringBuilder();
            // The tooltip lists the recommended FRP coefficient for each code. These are the same
            // numbers cboDesignCode_SelectionChanged writes into the box.
            strToolTipPartialCoefFRP.Append("Partial safety factor of FRP:\n");
            strToolTipPartialCoefFRP.Append("- Standard ACI440:\n\tValue is recommended: 1\n");
            strToolTipPartialCoefFRP.Append("- Standard TR55:\n");
            strToolTipPartialCoefFRP.Append("\t+ γ_mF = γ_mf x γ_mm = 1.4 x 1.1 = 1.54\n");
            strToolTipPartialCoefFRP.Append("\t+ γ_mf = 1.4 partial safety factor for strength of carbon FRP.\n");
            strToolTipPartialCoefFRP.Append("\t+ γ_mm = 1.1 partial safety factor for manufacture of carbon FRP.\n");
            strToolTipPartialCoefFRP.Append("- Standard FIB:\n\tValue is recommended: 1.15");
            txtToolTipPartialCoefFRP.Text = strToolTipPartialCoefFRP.ToString();

            // Tooltip values match the creep coefficient the design-code handler sets: 1 for ACI
            // 440, 2.5 for the others.
            StringBuilder strToolTipCreepCoefConcrete = new StringBuilder();
            strToolTipCreepCoefConcrete.Append("Creep coefficient of concrete:\n");
            strToolTipCreepCoefConcrete.Append("- Standard ACI440:\n\tValue is recommended: 1\n");
            strToolTipCreepCoefConcrete.Append("- Standard TR55 & FIB:\n\tValue is recommended: 2.5");
            txtToolTipCreepCoefConcrete.Text = strToolTipCreepCoefConcrete.ToString();

            // Tooltip values match the concrete coefficient the design-code handler sets: 1 or
            // 1.5.
            StringBuilder strToolTipPartialCoefConcrete = new StringBuilder();
            strToolTipPartialCoefConcrete.Append("Partial coefficient of concrete:\n");
            strToolTipPartialCoefConcrete.Append("- Standard ACI440:\n\tValue is recommended: 1\n");
            strToolTipPartialCoefConcrete.Append("- Standard TR55 & FIB:\n\tValue is recommended: 1.5");
            txtToolTipPartialCoefConcrete.Text = strToolTipPartialCoefConcrete.ToString();

            // Tooltip values match the steel coefficient the design-code handler sets: 1 or 1.15.
            StringBuilder strToolTipPartialCoefSteel = new StringBuilder();
            strToolTipPartialCoefSteel.Append("Partial coefficient of steel reinforcement:\n");
            strToolTipPartialCoefSteel.Append("- Standard ACI440:\n\tValue is recommended: 1\n");
            strToolTipPartialCoefSteel.Append("- Standard TR55 & FIB:\n\tValue is recommended: 1.15");
            txtToolTipPartialCoefSteel.Text = strToolTipPartialCoefSteel.ToString();
            //==========================================

            DefaultPrograme();
        }

        #region DESIGN CODE

        /// <summary>
        /// Results are cleared first, so even a cleared selection disables the result buttons. A
        /// real selection stores the standard, recomputes the load moments, and then writes the
        /// default coefficients. TR 55 and FIB get creep 2.5, concrete 1.5 and steel 1.15. Any
        /// other standard gets 1.0 for all four, with every box locked.
        /// </summary>
        private void cboDesignCode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckValueChanged();
            // A text that matches no item, such as a project saved before a code was chosen,
            // clears the selection; nothing is read then.
            if (cboDesignCode.SelectedValue == null) return;
            // calculateMoment, below, reads this string, so it must be stored before that call.
            VariableOfDesignCode.Standard = (cboDesignCode.SelectedValue as SpecificationOfDesignCode).strStandard;
            calculateMoment();
            if (VariableOfDesignCode.Standard == "TR 55" || VariableOfDesignCode.Standard == "FIB")
            {
                if (VariableOfDesignCode.Standard == "TR 55")
                {
                    // Each field is set before its text, so the TextChanged handler copies the new
                    // value into its Variable class. TR 55 fixes 1.54, the 1.4 × 1.1 product given
                    // in the tooltip, and locks the box.
                    ymf = 1.54;
                    txtPartialCoefFRP.Text = ymf.ToString("f2");
                    txtPartialCoefFRP.IsReadOnly = true;
                }
                else
                {
                    // FIB starts at 1.15 but leaves the box editable; an edit is stored when the
                    // box loses focus.
                    ymf = 1.15;
                    txtPartialCoefFRP.Text = ymf.ToString("f2");
                    txtPartialCoefFRP.IsReadOnly = false;
                }
            
                // TR 55 and FIB share these three editable defaults.
                fieConc = 2.5;
                txtCreepCoef.Text = fieConc.ToString("f2");
                txtCreepCoef.IsReadOnly = false;

                ymc = 1.5;
                txtPartialCoefConcrete.Text = ymc.ToString("f2");
                txtPartialCoefConcrete.IsReadOnly = false;

                yms = 1.15;
                txtPartialCoefSteel.Text = yms.ToString("f2");
                txtPartialCoefSteel.IsReadOnly = false;
            }
            else
            {
                // ACI 440, and any other standard not named above, ends up here with every
                // coefficient at 1.0 and read-only.
                ymf= 1.0;
                txtPartialCoefFRP.Text = ymf.ToString("f2");
                txtPartialCoefFRP.IsReadOnly = true;

                fieConc = 1.0;
                txtCreepCoef.Text = fieConc.ToString("f2");
                txtCreepCoef.IsReadOnly = true;

                ymc = 1.0;
                txtPartialCoefConcrete.Text = ymc.ToString("f2");
                txtPartialCoefConcrete.IsReadOnly = true;

                yms = 1.0;
                txtPartialCoefSteel.Text = yms.ToString("f2");
                txtPartialCoefSteel.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Return moves focus to the next input. The other KeyDown handlers continue the same
        /// chain, which ends at btnSolution.
        /// </summary>
        private void cboDesignCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                cboTypeSealStrip.Focus();
            }
        }

        #endregion

        #region BS

        /// <summary>
        /// Copies every property of the chosen strip into VariableOfFRP; a cleared selection copies
        /// nothing.
        /// </summary>
        private void cboTypeSealStrip_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckValueChanged();
            if (cboTypeSealStrip.SelectedValue == null) return;
            // Type is the text DefaultPrograme later writes back into the combo box to select this
            // strip again.
            VariableOfFRP.Type = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).strTypeBS;
            VariableOfFRP.TensileModulus = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).douTensileModulus;
            VariableOfFRP.TensileStrength = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).douTensileStrength;
            VariableOfFRP.Density = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).douDensity;
            VariableOfFRP.ElongationAtBreak = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).douElongationAtBreak;
            VariableOfFRP.Thickness = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).douThickness;
            VariableOfFRP.Width = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).douWidth;
            VariableOfFRP.RollLength = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).strRollLength;
            VariableOfFRP.CrossSectionalA = (cboTypeSealStrip.SelectedValue as SpecificationOfBS).douCrossSectionalA;
        }

        private void cboTypeSealStrip_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtPartialCoefFRP.Focus();
            }
        }

        /// <summary>
        /// The dialog is modal. When it closes, Window_Activated refreshes the header and moments
        /// and reapplies the result flags.
        /// </summary>
        private void btnPropBS_Click(object sender, RoutedEventArgs e)
        {
            frmBuildSealStrip frm = new frmBuildSealStrip();
            frm.ShowDialog();
        }

        /// <summary>
        /// Lets through only a digit, or the current culture's currency decimal separator when the
        /// box has none yet. Anything else is marked handled and never reaches the box. With a
        /// comma separator, "12,5" can be typed, but a second comma or a "." is dropped. The same
        /// filter guards every numeric text box below.
        /// </summary>
        private void txtPartialCoefFRP_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtPartialCoefFRP.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Copies ymf as it stands. The field is updated only by
        /// txtPartialCoefFRP_LostKeyboardFocus, so during typing the stored coefficient keeps the
        /// last parsed value.
        /// </summary>
        private void txtPartialCoefFRP_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
            VariableOfFRP.PartialCoef = ymf;
        }

        private void txtPartialCoefFRP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtWidth.Focus();
            }
        }

        /// <summary>
        /// Parses with the current culture. Text that fails becomes 0, and writing "0" back raises
        /// TextChanged again. btnSolution_Click later refuses the zero.
        /// </summary>
        private void txtPartialCoefFRP_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtPartialCoefFRP.Text, out ymf)) ymf = double.Parse(txtPartialCoefFRP.Text);
            else
            {
                ymf = 0;
                txtPartialCoefFRP.Text = ymf.ToString();
            }
            VariableOfFRP.PartialCoef = ymf;
        }
        #endregion

        #region GEOMETRY

        /// <summary>
        /// Same digit and single-separator filter as the coefficient boxes.
        /// </summary>
        private void txtWidth_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtWidth.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Any width edit clears the results. The number itself is read only when the box loses
        /// focus.
        /// </summary>
        private void txtWidth_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
        }

        private void txtWidth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtHeight.Focus();
            }
        }

        /// <summary>
        /// A new width changes both bar counts, so both areas are recomputed before the width is
        /// stored. Empty text fails to parse and gives width 0; both area methods then return early
        /// and keep the old areas.
        /// </summary>
        private void txtWidth_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtWidth.Text, out width)) width = double.Parse(txtWidth.Text);
            else
            {
                width = 0;
                txtWidth.Text = width.ToString();
            }

            /*Area of steel bar*/
            AreaOfTopSteel();
            AreaOfBottomSteel();
                       
            VariableOfCrossSectionGeometry.SlabWidth = width;
        }

        private void txtHeight_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);
            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtHeight.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        private void txtHeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
        }

        private void txtHeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtMoment0.Focus();
            }
        }

        private void txtHeight_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtHeight.Text, out height)) height = Convert.ToDouble(txtHeight.Text);
            else
            {
                height = 0;
                txtHeight.Text = height.ToString();
            }

            // Height is only stored. No value derived in this window depends on it.
            VariableOfCrossSectionGeometry.SlabHeight = height;
        }

        #endregion

        #region MOMENT

        /// <summary>
        /// After the moment dialog closes, Window_Activated writes any changed static moment back
        /// into both boxes.
        /// </summary>
        private void btnAssignMoment_Click(object sender, RoutedEventArgs e)
        {
            frmDeclareMoment frm = new frmDeclareMoment();
            frm.ShowDialog();
        }

        private void txtMoment0_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtMoment0.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the results on every keystroke; Mo is parsed on focus loss.
        /// </summary>
        private void txtMoment0_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
        }

        private void txtMoment0_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtMomentRequ.Focus();
            }
        }

        /// <summary>
        /// Bad text becomes 0 on screen and in VariableOfBendingMoment.MomentO.
        /// </summary>
        private void txtMoment0_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtMoment0.Text, out Mo)) Mo = double.Parse(txtMoment0.Text);
            else
            {
                Mo = 0;
                txtMoment0.Text = Mo.ToString();
            }
            VariableOfBendingMoment.MomentO = Mo;
        }

        private void txtMomentRequ_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtMomentRequ.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Same reset as the other moment box; Mrd is parsed on focus loss.
        /// </summary>
        private void txtMomentRequ_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
        }

        private void txtMomentRequ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                cboClassConc.Focus();
            }
        }

        /// <summary>
        /// Bad text becomes 0 on screen and in VariableOfBendingMoment.MomentRD. calculateMoment
        /// overwrites this value whenever the code changes.
        /// </summary>
        private void txtMomentRequ_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtMomentRequ.Text, out Mrd)) Mrd = double.Parse(txtMomentRequ.Text);
            else
            {
                Mrd = 0;
                txtMomentRequ.Text = Mrd.ToString();
            }
            VariableOfBendingMoment.MomentRD = Mrd;
        }

        /// <summary>
        /// Recomputes the load combinations from the stored dead-load and live-load moments.
        /// Service is DL + LL and the unstrengthened limit is 1.1 DL + 0.75 LL in every code. The
        /// required moment is 1.35 DL + 1.5 LL for TR 55 and FIB, and 1.2 DL + 1.6 LL otherwise.
        /// With DL 10 and LL 5: service 15, limit 14.75, required 21 under TR 55 and 20 under ACI
        /// 440.
        /// </summary>
        private void calculateMoment()
        {
            double before = VariableOfBendingMoment.MomentO;
            double DL = VariableOfBendingMoment.MomentDeadLoad;
            double LL = VariableOfBendingMoment.MomentLiveLoad;
            double service = VariableOfBendingMoment.MomentService;
            double Munl = VariableOfBendingMoment.MomentUnstrengthenedLimit;
            // This local Mrd hides the field of the same name, so the method updates only
            // VariableOfBendingMoment.MomentRD and the box. The field changes when the box loses
            // focus or when DefaultPrograme restores it.
            double Mrd = VariableOfBendingMoment.MomentRD;

            // The three values read above are replaced here; only DL and LL feed the results.
            service = DL + LL;
            Munl = 1.1 * DL + 0.75 * LL;
            if (VariableOfDesignCode.Standard == "TR 55" || VariableOfDesignCode.Standard == "FIB") Mrd = 1.35 * DL + 1.5 * LL;
            else Mrd = 1.2 * DL + 1.6 * LL;

            // MomentO, DL and LL are written back with the values just read, unchanged.
            VariableOfBendingMoment.MomentO = before;
            VariableOfBendingMoment.MomentDeadLoad = DL;
            VariableOfBendingMoment.MomentLiveLoad = LL;
            VariableOfBendingMoment.MomentService = service;
            VariableOfBendingMoment.MomentUnstrengthenedLimit = Munl;
            VariableOfBendingMoment.MomentRD = Mrd;
            // Writing both boxes raises their TextChanged handlers, which clear the results again.
            txtMoment0.Text = VariableOfBendingMoment.MomentO.ToString("f2");
            txtMomentRequ.Text = VariableOfBendingMoment.MomentRD.ToString("f2");
        }

        #endregion

        #region CONCRETE

        private void cboClassConc_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckValueChanged();
            // Copies the full property set of the chosen concrete class; a cleared selection
            // copies nothing.
            if (cboClassConc.SelectedValue == null) return;
            // Class is the text DefaultPrograme writes back into the combo box to select this
            // concrete item when a project is loaded.
            VariableOfConc.Class  = (cboClassConc.SelectedValue as SpecificationOfConcrete).strClassConcrete;
            VariableOfConc.fck = (cboClassConc.SelectedValue as SpecificationOfConcrete).doufck;
            VariableOfConc.fckcube = (cboClassConc.SelectedValue as SpecificationOfConcrete).doufckcube;
            VariableOfConc.fcm = (cboClassConc.SelectedValue as SpecificationOfConcrete).doufcm;
            VariableOfConc.fctm = (cboClassConc.SelectedValue as SpecificationOfConcrete).doufctm;
            VariableOfConc.fctk005 = (cboClassConc.SelectedValue as SpecificationOfConcrete).doufctk005;
            VariableOfConc.fctk095 = (cboClassConc.SelectedValue as SpecificationOfConcrete).doufctk095;
            VariableOfConc.Ecm = (cboClassConc.SelectedValue as SpecificationOfConcrete).douEcm;
            VariableOfConc.ec1 = (cboClassConc.SelectedValue as SpecificationOfConcrete).douec1;
            VariableOfConc.ecu1 = (cboClassConc.SelectedValue as SpecificationOfConcrete).douecu1;
            VariableOfConc.ec2 = (cboClassConc.SelectedValue as SpecificationOfConcrete).douec2;
            VariableOfConc.ecu2 = (cboClassConc.SelectedValue as SpecificationOfConcrete).douecu2;
            VariableOfConc.n = (cboClassConc.SelectedValue as SpecificationOfConcrete).doun;
            VariableOfConc.ec3 = (cboClassConc.SelectedValue as SpecificationOfConcrete).douec3;
            VariableOfConc.ecu3 = (cboClassConc.SelectedValue as SpecificationOfConcrete).douecu3;
        }

        private void cboClassConc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtCreepCoef.Focus();
            }
        }

        /// <summary>
        /// Modal property dialog; nothing is read back from it here.
        /// </summary>
        private void btnPropConc_Click(object sender, RoutedEventArgs e)
        {
            frmConcrete frm = new frmConcrete();
            frm.ShowDialog();
        }

        private void txtCreepCoef_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtCreepCoef.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Copies fieConc as it stands; the typed value reaches the field only in the lost-focus
        /// handler.
        /// </summary>
        private void txtCreepCoef_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
            VariableOfConc.CreepCoef = fieConc;
        }

        private void txtCreepCoef_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtPartialCoefConcrete.Focus();
            }
        }

        /// <summary>
        /// Text that fails to parse becomes 0, and btnSolution_Click then stops at the creep
        /// coefficient check.
        /// </summary>
        private void txtCreepCoef_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtCreepCoef.Text, out fieConc)) fieConc = double.Parse(txtCreepCoef.Text);
            else
            {
                fieConc = 0;
                txtCreepCoef.Text = fieConc.ToString();
            }
            VariableOfConc.CreepCoef = fieConc;
        }

        private void txtPartialCoefConcrete_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtPartialCoefConcrete.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Copies ymc as it stands; the typed value reaches the field only on focus loss.
        /// </summary>
        private void txtPartialCoefConcrete_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
            VariableOfConc.PartialCoef = ymc;
        }

        private void txtPartialCoefConcrete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtSteelElasticModule.Focus();
            }
        }

        /// <summary>
        /// Text that fails to parse becomes 0, which btnSolution_Click refuses.
        /// </summary>
        private void txtPartialCoefConcrete_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtPartialCoefConcrete.Text, out ymc)) ymc = double.Parse(txtPartialCoefConcrete.Text);
            else
            {
                ymc = 0;
                txtPartialCoefConcrete.Text = ymc.ToString();
            }
            VariableOfConc.PartialCoef = ymc;
        }

        #endregion

        #region STEEL ELASTIC MODULE

        private void txtSteelElasticModule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, from a value that matches no item, keeps the stored modulus.
            if (txtSteelElasticModule.SelectedValue == null) return;
            // Results are cleared only after a real selection, so a cleared selection leaves both
            // the modulus and the results as they were.
            Es = (txtSteelElasticModule.SelectedValue as SpecificationOfSteelElasticModule).Es;
            VariableOfSteel.Es = Es;
            CheckValueChanged();
        }

        private void txtSteelElasticModule_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtSteelCharYieldStress.Focus();
            }
        }

        #endregion

        #region STEEL YIELD STRESS

        /// <summary>
        /// A cleared selection returns before CheckValueChanged, keeping the stored yield stress
        /// and the current results.
        /// </summary>
        private void txtSteelCharYieldStress_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (txtSteelCharYieldStress.SelectedValue == null) return;
            fyk = (txtSteelCharYieldStress.SelectedValue as SpecificationOfSteelYieldStress).fyk;
            VariableOfSteel.fyk = fyk;
            CheckValueChanged();
        }

        private void txtSteelCharYieldStress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtPartialCoefSteel.Focus();
            }
        }

        private void txtPartialCoefSteel_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtPartialCoefSteel.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Copies yms as it stands; the typed value reaches the field only on focus loss.
        /// </summary>
        private void txtPartialCoefSteel_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
            VariableOfSteel.PartialCoef = yms;
        }

        private void txtPartialCoefSteel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtFiBottom.Focus();
            }
        }

        /// <summary>
        /// Text that fails to parse becomes 0, which btnSolution_Click refuses.
        /// </summary>
        private void txtPartialCoefSteel_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (double.TryParse(txtPartialCoefSteel.Text, out yms)) yms = double.Parse(txtPartialCoefSteel.Text);
            else
            {
                yms = 0;
                txtPartialCoefSteel.Text = yms.ToString();
            }
            VariableOfSteel.PartialCoef = yms;
        }
        #endregion

        #region STEEL TOP/BOTTOM

        #region STEEL TOP

        /// <summary>
        /// Wired to Checked and Unchecked: writes the flag to VariableOfSteel and enables or
        /// disables the top-area and cover boxes.
        /// </summary>
        private void chkTopSteelArea_Checked(object sender, RoutedEventArgs e)
        {
            // Reading IsChecked lets one body serve both events. AsT and d2 keep their values
            // while the boxes are disabled, and btnSolution_Click checks them only when the box is
            // checked.
            checkAreaTop = chkTopSteelArea.IsChecked == true;
            VariableOfSteel.checkAreaTopSteel = checkAreaTop;
            if (chkTopSteelArea.IsChecked == true)
            {
                txtAreaSteelTop.IsEnabled = true;
                txtDistSteelTop.IsEnabled =true;
            }
            else
            {
                txtAreaSteelTop.IsEnabled = false;
                txtDistSteelTop.IsEnabled = false;
            }
        }

        /// <summary>
        /// Enabling the diameter boxes recomputes the top area from the current fields. Once the
        /// width, diameter and spacing are all non-zero, this replaces any area that was typed.
        /// </summary>
        private void chkTopSteelFi_Checked(object sender, RoutedEventArgs e)
        {
            txtFiTop.IsEnabled =true;
            txtFiTopDist.IsEnabled =true;
            AreaOfTopSteel();
        }

        /// <summary>
        /// Disabling leaves fiT, fiTdist and the area unchanged.
        /// </summary>
        private void chkTopSteelFi_Unchecked(object sender, RoutedEventArgs e)
        {
            txtFiTop.IsEnabled = false;
            txtFiTopDist.IsEnabled = false;
        }

        private void txtFiTop_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtFiTop.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// Unlike the moment and coefficient boxes, text that fails to parse is not replaced on
        /// screen; only fiT becomes 0. AreaOfTopSteel then returns early and the previous area
        /// stays.
        /// </summary>
        private void txtFiTop_LostFocus(object sender, RoutedEventArgs e)
        {
            if (double.TryParse(txtFiTop.Text, out fiT)) fiT = double.Parse(txtFiTop.Text);
            else fiT = 0;
            VariableOfSteel.fiTop = fiT;
            AreaOfTopSteel();
        }

        private void txtFiTopDist_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtFiTopDist.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// A zero or unparsable spacing makes AreaOfTopSteel return early, so the division by
        /// spacing never runs with zero.
        /// </summary>
        private void txtFiTopDist_LostFocus(object sender, RoutedEventArgs e)
        {
            if (double.TryParse(txtFiTopDist.Text, out fiTdist)) fiTdist = double.Parse(txtFiTopDist.Text);
            else fiTdist = 0;
            VariableOfSteel.fiDistTop = fiTdist;
            AreaOfTopSteel();
        }

        private void txtAreaSteelTop_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtAreaSteelTop.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        /// <summary>
        /// A cover edit only clears the results; d2 is parsed when the box loses focus.
        /// </summary>
        private void txtDistSteelTop_TextChanged(object sender, TextChangedEventArgs e)
        {
            CheckValueChanged();
        }

        /// <summary>
        /// A typed area replaces the computed one until the next change to width, diameter or
        /// spacing runs AreaOfTopSteel again.
        /// </summary>
        private void txtAreaSteelTop_LostFocus(object sender, RoutedEventArgs e)
        {
            if (double.TryParse(txtAreaSteelTop.Text, out AsT)) AsT = double.Parse(txtAreaSteelTop.Text);
            else AsT = 0;
            VariableOfSteel.Ast = AsT;
        }

        private void txtDistSteelTop_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string sepa = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Convert.ToChar(sepa);

            if (Char.IsDigit(e.Text, e.Text.Length - 1)) { }
            else
            {
                if (e.Text == sepa && txtDistSteelTop.Text.IndexOf(sepa) == -1) { }
                else e.Handled = true;
            }
        }

        private void txtAreaSteelTop_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Pushes AsT into VariableOfSteel whenever AreaOfTopSteel rewrites the shown area.
            VariableOfSteel.Ast = AsT;
            CheckValueChanged();
        }

        /// <summary>
        /// A zero cover stops btnSolution_Click when the top layer is on and has an area.
        /// </summary>
        private void txtDistSteelTop_LostFocus(object sender, RoutedEventArgs e)
        {
            if (double.TryParse(txtDistSteelTop.Text, out d2)) d2 = double.Parse(txtDistSteelTop.Text);
            else d2 = 0;
            VariableOfSteel.d2 = d2;
        }
        #endregion

        #region STEEL BOTTOM

        /// <summary>
        /// Checked and Unchecked each have their own handler here. Both store the flag and set all
        /// three bottom boxes to match.
        /// </summary>
        private void chkBottomSteelArea_Checked(object sender, RoutedEventArgs e)
        {
            checkAreaBottom = true;
            VariableOfSteel.checkAreaBottomSteel = checkAreaBottom;

            txtFiBottom.IsEnabled = true;
            txtFiBottomDist.IsEnabled = true;
            txtDistSteelBottom.IsEnabled = true;
        }

        private void chkBottomSteelArea_Unchecked(object sender, RoutedEventArgs e)
        {
            checkAreaBottom = false;
            VariableOfSteel.checkAreaBottomSteel = checkAreaBottom;

            txtFiBottom.IsEnabled = false;
            txtFiBottomDist.IsEnabled = false;
            txtDistSteelBottom.IsEnabled = false;
        }

        private void txtFiBottom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtFiBottomDist.Focus();
            }
        }

        private void txtFiBottom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // intDiameter is an integer widened to double; changing the diameter recomputes the
            // bottom area at once. A text that matches no item (the "0" shown when bottom bars are
            // off) clears the selection and keeps the stored diameter.
            if (txtFiBottom.SelectedValue == null) return;
            fiB = (txtFiBottom.SelectedValue as SpecificationOfSteelDiameter).intDiameter;
            VariableOfSteel.fiBottom = fiB;
            AreaOfBottomSteel();
        }

        private void txtFiBottomDist_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtDistSteelBottom.Focus();
            }
        }

        /// <summary>
        /// Same rule as the diameter: a cleared selection keeps the stored spacing, and a new
        /// spacing recomputes the bottom area once the width and diameter are non-zero.
        /// </summary>
        private void txtFiBottomDist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (txtFiBottomDist.SelectedValue == null) return;
            fiBdist = (txtFiBottomDist.SelectedValue as SpecificationOfSteelSpacing).intSpacing;
            VariableOfSteel.fiDistBottom = fiBdist;
            AreaOfBottomSteel();
        }

        /// <summary>
        /// Copies AsB whenever AreaOfBottomSteel rewrites the shown area.
        /// </summary>
        private void txtAreaSteelBottom_TextChanged(object sender, TextChangedEventArgs e)
        {
            VariableOfSteel.Asb = AsB;
            CheckValueChanged();
        }

        /// <summary>
        /// Results are cleared before the null check, unlike the diameter and spacing lists, so a
        /// cleared cover selection also disables the results. This handler reads SelectedItem
        /// instead of SelectedValue.
        /// </summary>
        private void txtDistSteelBottom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CheckValueChanged();
            if (txtDistSteelBottom.SelectedItem == null) return;
            d1 = (txtDistSteelBottom.SelectedItem as SpecificationOfSteelCoverDist).intCoverDist;
            VariableOfSteel.d1 = d1;
        }

        /// <summary>
        /// End of the Return focus chain: Return on the last bottom input moves focus to the
        /// solution button.
        /// </summary>
        private void txtDistSteelBottom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnSolution.Focus();
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Called from nearly every edit handler. It resets the strip count to 0 and sets both
        /// flags to false, which disables the result and drawing buttons until something sets the
        /// flags again.
        /// </summary>
        private void CheckValueChanged()
        {
            VariableOfResult.NumberOfStrips = 0;
            ResultStatus = false;
            btnResult.IsEnabled = ResultStatus;
            DrawingStatus = false;
            btnDrawing.IsEnabled = DrawingStatus;
        }

        #region EXECUTE COMMAND

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first problem, showing a warning and
        /// focusing the control to fix. Only when every check passes does it open the calculation
        /// window chosen by the combo text: "TR 55", "ACI 440", or the FIB 14 window for any other
        /// text.
        /// </summary>
        private void btnSolution_Click(object sender, RoutedEventArgs e)
        {
            // Checks the selection, not the stored standard, so text that matches no item stops
            // here.
            if (cboDesignCode.SelectedItem == null)
            {
                MessageBox.Show("Please assigning standard of design code", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                cboDesignCode.Focus();
                return;
            }
            if (cboTypeSealStrip.SelectedItem == null)
            {
                MessageBox.Show("Please assigning type of build seal strip", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                cboTypeSealStrip.Focus();
                return;
            }
            if (ymf == 0)
            {
                MessageBox.Show("Please assigning partial coefficient of build seal strip", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtPartialCoefFRP.Focus();
                return;
            }
            // Width and height are read from the box text, not the fields, so the number on screen
            // counts even before its focus handler has run.
            if (double.Parse(txtWidth.Text) == 0)
            {
                MessageBox.Show("Please assigning value of width in cross section geometry", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtWidth.Focus();
                return;
            }
            if (double.Parse(txtHeight.Text) == 0)
            {
                MessageBox.Show("Please assigning value of height in cross section geometry", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtHeight.Focus();
                return;
            }
            // TryParse writes straight into Mo and Mrd. A box that fails leaves its field at 0 and
            // sends focus to the moment dialog button.
            if (double.TryParse(txtMoment0.Text, out Mo) == false || (double.TryParse(txtMomentRequ.Text, out Mrd) == false))
            {
                MessageBox.Show("Please assigning value of bending moment before strengthening and after strengthening", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                btnAssignMoment.Focus();
                return;
            }
            if (cboClassConc.SelectedItem == null)
            {
                MessageBox.Show("Please assigning concrete strength class", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                cboClassConc.Focus();
                return;
            }
            // A zero creep coefficient counts as missing, and focus moves to the creep box.
            if (fieConc == 0)
            {
                MessageBox.Show("Please assigning creep coefficient of concrete strength", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtCreepCoef.Focus();
                return;
            }
            if (ymc == 0)
            {
                MessageBox.Show("Please assigning partial coefficient of concrete strength", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtPartialCoefConcrete.Focus();
                return;
            }
            if (Es == 0)
            {
                MessageBox.Show("Please assigning value of steel elastic module", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtSteelElasticModule.Focus();
                return;
            }
            if (fyk == 0)
            {
                MessageBox.Show("Please assigning value of characteristic yield stress", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtSteelCharYieldStress.Focus();
                return;
            }
            if (yms == 0)
            {
                MessageBox.Show("Please assigning partial coefficient of steel reinforement strength", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtPartialCoefSteel.Focus();
                return;
            }
            // At least one steel layer must be on; with both off, focus goes to the bottom check
            // box.
            if (chkTopSteelArea.IsChecked == false && chkBottomSteelArea.IsChecked == false)
            {
                MessageBox.Show("Please assigning value of steel on slab", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                chkBottomSteelArea.Focus();
                return;
            }
            // For the top layer the area is checked first, and the cover only when the area is
            // non-zero.
            if (chkTopSteelArea.IsChecked == true && AsT == 0)
            {
                MessageBox.Show("Please assigning value of area of total steel bars on slab top", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtAreaSteelTop.Focus();
                return;
            }
            else
            {
                if (chkTopSteelArea.IsChecked == true && d2 == 0)
                {
                    MessageBox.Show("Please declaring value of distance between center of steel bars and top slab surface", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                    txtDistSteelTop.Focus();
                    return;
                }
            }
            // AsB is 0 until a diameter and a spacing have both been selected with a non-zero
            // width.
            if (chkBottomSteelArea.IsChecked == true && AsB == 0)
            {
                MessageBox.Show("Please assigning value of area of total steel bars on slab bottom", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtAreaSteelBottom.Focus();
                return;
            }
            else {
                if (chkBottomSteelArea.IsChecked == true && d1 == 0)
                {
                    MessageBox.Show("Please declaring value of distance between center of steel bars and bottom slab surface", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                    txtDistSteelBottom.Focus();
                    return;
                }
            }            
            // Modal. When it closes, Window_Activated reapplies whatever result and drawing flags
            // the calculation left.
            if (cboDesignCode.Text == "TR 55")
            {
                frmStandardTR55 frm = new frmStandardTR55();
                frm.ShowDialog();
            }
            else if (cboDesignCode.Text == "ACI 440")
            {
                frmStandardACI440 frm = new frmStandardACI440();
                frm.ShowDialog();
            }
            else
            {
                frmStandardFIB14 frm = new frmStandardFIB14();
                frm.ShowDialog();
            }
        }
        #endregion

        #region INFORMATION

        private void btnInputInformation_Click(object sender, RoutedEventArgs e)
        {
            frmInformation frm = new frmInformation();
            frm.ShowDialog();
        }

        /// <summary>
        /// Runs each time this window regains activation, including after every modal dialog. This
        /// is how the header, moments and result flags set elsewhere reach this form.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            this.txtProject.Text = VariableOfInformation.Project;            
            this.txtCompany.Text = VariableOfInformation.Company;
            this.txtName.Text = VariableOfInformation.Name;
            this.txtMember.Text = VariableOfInformation.Member;
            this.txtDate.Text = VariableOfInformation.Date;

            // Only a moment whose value changed is written back: rewriting the same value as "f2"
            // text would raise TextChanged and clear the results the closing window has just set.
            double shown;
            if (!double.TryParse(txtMoment0.Text, out shown) || shown != VariableOfBendingMoment.MomentO)
                txtMoment0.Text = VariableOfBendingMoment.MomentO.ToString("f2");
            if (!double.TryParse(txtMomentRequ.Text, out shown) || shown != VariableOfBendingMoment.MomentRD)
                txtMomentRequ.Text = VariableOfBendingMoment.MomentRD.ToString("f2");
            // Applied after the moment boxes, so if a moment rewrite above cleared the flags, both
            // buttons stay disabled.
            btnResult.IsEnabled = ResultStatus;
            btnDrawing.IsEnabled = DrawingStatus;
        }

        /// <summary>
        /// Same three-way choice as btnSolution_Click, based on the combo text: any text other than
        /// TR 55 or ACI 440 opens the FIB 14 results.
        /// </summary>
        private void btnResult_Click(object sender, RoutedEventArgs e)
        {
            if (cboDesignCode.Text == "TR 55")
            {
                frmResultsOfStandardTR55 frm = new frmResultsOfStandardTR55();
                frm.ShowDialog();
            }
            else if (cboDesignCode.Text == "ACI 440")
            {
                frmResultsOfStandardACI440 frm = new frmResultsOfStandardACI440();
                frm.ShowDialog();
            }
            else
            {
                frmResultsOfStandardFIB14 frm = new frmResultsOfStandardFIB14();
                frm.ShowDialog();
            }
        }

        private void btnDrawing_Click(object sender, RoutedEventArgs e)
        {
            // Modal drawing window; the button is enabled only while DrawingStatus is true.
            frmDrawing frm = new frmDrawing();
            frm.ShowDialog();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The toolbar button takes the same path as the menu, including falling back to Save
            // As for a new project.
            menuSave_Click(sender, e);
        }

        private void btnDefault_Click(object sender, RoutedEventArgs e)
        {
            // Reloads the saved file first, if there is one, so DefaultPrograme refills the form
            // with the file's values instead of the current edits. A failed load shows a message,
            // and the form is refilled from the current state.
            if (VariableOfFile.nameFile != null)
            {
                OpenFile(VariableOfFile.nameFile);
            }           
            DefaultPrograme();
        }

        #endregion

        #region MENU

        //path where the file will be saved
        string nameSaveFile;

        /*Open and save a project file; one that cannot be read or written is reported*/
        private bool OpenFile(string path)
        {
            // LoadData reports success as a bool. A failure is shown with its path, and false
            // tells the caller to stop.
            LoadDataBin data = new LoadDataBin();
            if (data.LoadData(path)) return true;
            MessageBox.Show("The project could not be opened from " + path, "FRP Slab", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        private bool SaveFile(string path)
        {
            // Same pattern for saving, so callers can cancel an open or a close when the save
            // fails.
            SaveDataBin data = new SaveDataBin();
            if (data.SaveData(path)) return true;
            MessageBox.Show("The project could not be saved to " + path, "FRP Slab", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        /*New programe*/
        private void menuNew_Click(object sender, RoutedEventArgs e)
        {
            // Starts a second copy of the same executable; this window stays open with its data.
            Process.Start(Assembly.GetExecutingAssembly().Location);
        }

        /*Open file frp*/
        private void menuOpen_Click(object sender, RoutedEventArgs e)
        {
            // Asks before replacing the project. Yes saves to the known path or through a save
            // dialog, and a failed save or cancelled dialog abandons the open. No goes straight to
            // the open dialog, and Cancel stops.
            MessageBoxResult result = MessageBox.Show("Do you want to save your changes?", "FRP Slab", MessageBoxButton.YesNoCancel,
                                                        MessageBoxImage.Question, MessageBoxResult.Yes);

            if (result == MessageBoxResult.Yes)
            {
                if (VariableOfFile.nameFile != null)
                {
                    if (!SaveFile(VariableOfFile.nameFile)) return;
                }
                else
                {
                    Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                    dlg.Filter = "File|*.frp";
                    dlg.Title = "Save file...";
                    bool? resultSave = dlg.ShowDialog();

                    if (resultSave == true && dlg.FileName != null)
                    {
                        // The chosen path is kept only in nameSaveFile; VariableOfFile.nameFile
                        // changes only after the open below succeeds.
                        nameSaveFile = dlg.FileName;
                        if (!SaveFile(nameSaveFile)) return;
                    }
                    else
                        return;
                }                
            }
            else if (result == MessageBoxResult.No)
            {
                /*Nothing...*/
            }
            else if (result == MessageBoxResult.Cancel)
                return;


            Microsoft.Win32.OpenFileDialog openfile = new Microsoft.Win32.OpenFileDialog();
            openfile.Filter = "File|*.frp";
            openfile.Title = "Open file...";
            bool? resultOpen = openfile.ShowDialog();

            // When the open dialog is cancelled, or the file cannot be read, the form is still
            // refilled from the current state.
            if (resultOpen == true && openfile.FileName != null)
            {                
                // The project path is recorded only after LoadData succeeds, so a failed load
                // keeps the previous title.
                if (OpenFile(openfile.FileName)) VariableOfFile.nameFile = openfile.FileName;
            }

            DefaultPrograme();
        }

        /*Save file*/
        private void menuSave_Click(object sender, RoutedEventArgs e)
        {
            // A project with a path saves in place and then confirms. A new project goes through
            // Save As, which asks for a path.
            if (VariableOfFile.nameFile != null)
            {
                if (SaveFile(VariableOfFile.nameFile))
                    MessageBox.Show("Your changes were saved into the program", "FRP Slab", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                menuSaveAs_Click(sender, e);                
            }
            
        }

        /*Save as file*/
        private void menuSaveAs_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "File|*.frp";
            dlg.Title = "Save file...";
            bool? result = dlg.ShowDialog();

            // The path and title change only after the save succeeds; a cancelled dialog changes
            // nothing.
            if (result == true && dlg.FileName != null)
            {
                nameSaveFile = dlg.FileName;
                if (!SaveFile(nameSaveFile)) return;
                VariableOfFile.nameFile = nameSaveFile;

                Title = VariableOfFile.nameFile;
            }
        }

        /*Exit programe*/
        private void menuExit_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Window_Closing, which asks whether to save first.
            this.Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Yes saves and cancels the close if the save fails or the dialog is cancelled. No
            // closes without saving. Cancel, or closing the message box, keeps the window open.
            MessageBoxResult result = MessageBox.Show("Do you want to save your changes?", "FRP Slab", MessageBoxButton.YesNoCancel,
                                                        MessageBoxImage.Question, MessageBoxResult.Yes);

            if (result == MessageBoxResult.Yes)
            {
                if (VariableOfFile.nameFile != null)
                {
                    if (!SaveFile(VariableOfFile.nameFile)) e.Cancel = true;
                }
                else
                {
                    Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                    dlg.Filter = "File|*.frp";
                    dlg.Title = "Save file...";
                    bool? result1 = dlg.ShowDialog();

                    if (result1 == true && dlg.FileName != null)
                    {
                        nameSaveFile = dlg.FileName;
                        // Saves without recording the path, which is harmless here because the
                        // window is closing; a save that fails keeps it open.
                        if (!SaveFile(nameSaveFile)) e.Cancel = true;
                    }
                    else { e.Cancel = true; }
                }
            }
            else
            {
                if (result == MessageBoxResult.No) { }
                else { e.Cancel = true; }
            }
        }

        #endregion        
    }
}
