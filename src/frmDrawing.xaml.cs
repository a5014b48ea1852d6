/*
 * Shows a dialog that loads project details, slab and beam dimensions and FRP results from the
 * shared static Variables classes, lets the user edit the dimensions, and then either exports a
 * drawing or writes the edited values back. The dimension fields are the working copy: each text
 * box's LostFocus handler parses its text into its field, and the export and OK handlers read only
 * those fields, never the boxes. Changing the beam spacing or either beam width reruns
 * FRPTotalNumber, so the strip count and its label follow the edits. Pressing Return in each box
 * moves focus along a fixed chain that ends at the export button.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using FRP_Slab.Properties;

namespace FRP_Slab
{
    /// <summary>
    /// Interaction logic for frmDrawing.xaml
    /// </summary>
    public partial class frmDrawing : Window
    {   
        /// <summary>
        /// Working copies of the geometry. Text that fails to parse leaves 0 here, and the export
        /// checks treat 0 as a value not yet entered.
        /// </summary>
        double douDistBetBeam, douLengthSlab, douSlabDepth,douBeamAWidth, douBeamAHeight, douBeamBWidth, douBeamBHeight;
        string strFRPResult, strFRPType;
        /// <summary>
        /// douFRPDist is the strip spacing, slab width over strip count. douFRPTotalNumber is set
        /// only by FRPTotalNumber and is stored as the total strip count on export.
        /// </summary>
        double douFRPWidth, douFRPThickness, douFRPDist, douFRPNumberStrip, douFRPTotalNumber;

        /// <summary>
        /// Counts the strips across the clear span, which is the beam spacing less half the sum of
        /// both beam widths, filling each half at douFRPDist. Example: a spacing of 3000 and beam
        /// widths of 300 and 300 give 3000 - 300 = 2700.
        /// </summary>
        void FRPTotalNumber()
        {
            double douRemain = douDistBetBeam - (douBeamAWidth + douBeamBWidth) / 2;
            // The parity test reads the strip count from the results, not the computed total, so
            // the branch does not change while the dimensions are edited.
            if (douFRPNumberStrip % 2 == 0)
            {
                // An even count reserves one spacing and then pairs the rest. Example: with
                // spacing 250, (2700 - 250) / 2 / 250 = 4.9, which the int cast truncates to 4,
                // giving 4 * 2 + 2 = 10 strips.
                douFRPTotalNumber = ((int)((douRemain - douFRPDist) / 2 / douFRPDist)*2+2);
            }
            else
            {
                // An odd count adds one single strip to the pairs. Example: with spacing 200, 2700
                // / 2 / 200 = 6.75, truncated to 6, giving 6 * 2 + 1 = 13 strips.
                douFRPTotalNumber = ((int)(douRemain / 2 / douFRPDist)* 2 + 1);
            }
            // The count box and the drawing label are both refreshed on every call, so callers do
            // not have to update them.
            txtNumberFRP.Text = douFRPTotalNumber.ToString();
            lblFRPNumber.Text = "NUMBER OF FRP STRIPS : " + douFRPTotalNumber;
        }
        public frmDrawing()
        {
            InitializeComponent();

            txtProject.Text = Variables.VariableOfInformation.Project;
            txtCompany.Text = Variables.VariableOfInformation.Company;
            txtName.Text = Variables.VariableOfInformation.Name;
            txtMember.Text = Variables.VariableOfInformation.Member;
            txtDate.Text = Variables.VariableOfInformation.Date;

            txtNameSection.Text = Variables.VariableOfDrawing.SectionOfMember;

            // Each field is set from the shared values first and then copied into its box, so
            // fields and boxes start out in agreement.
            douSlabDepth = Variables.VariableOfCrossSectionGeometry.SlabHeight;
            douDistBetBeam = Variables.VariableOfDrawing.DistBetBeam;
            douLengthSlab = Variables.VariableOfDrawing.LengthSlab;
            douBeamAWidth = Variables.VariableOfDrawing.WidthBeamA;
            douBeamAHeight = Variables.VariableOfDrawing.DepthBeamA;
            douBeamBWidth = Variables.VariableOfDrawing.WidthBeamB;
            douBeamBHeight = Variables.VariableOfDrawing.DepthBeamB;
                        
            txtDistBeam.Text = douDistBetBeam.ToString();
            txtLengthSlab.Text = douLengthSlab.ToString();
            txtDepthSlab.Text = douSlabDepth.ToString();
            txtWidthBeamA.Text = douBeamAWidth.ToString();
            txtHeightBeamA.Text = douBeamAHeight.ToString();
            txtWidthBeamB.Text = douBeamBWidth.ToString();
            txtHeightBeamB.Text = douBeamBHeight.ToString();

            StringBuilder sb = new StringBuilder();
            // Joins strip count, FRP type and slab width into one result line. For example, 4
            // strips and a width of 1000 read "4 x <type> per 1000 (mm)".
            strFRPResult = sb.AppendFormat("{0} x {1} per {2} (mm)", Variables.VariableOfResult.NumberOfStrips.ToString(), Variables.VariableOfFRP.Type, Variables.VariableOfCrossSectionGeometry.SlabWidth.ToString()).ToString();
            txtResultFRP.Text = strFRPResult;

            strFRPType = Variables.VariableOfFRP.Type;
            txtTypeFRP.Text = strFRPType;
            douFRPWidth = Variables.VariableOfFRP.Width;
            txtWidthFRP.Text = douFRPWidth.ToString();
            douFRPThickness = Variables.VariableOfFRP.Thickness;
            txtThicknessFRP.Text = douFRPThickness.ToString();
            txtAreaFRP.Text = Variables.VariableOfFRP.CrossSectionalA.ToString();
            
            douFRPNumberStrip = Variables.VariableOfResult.NumberOfStrips;
            // Spacing is the slab width divided by the strip count, for example 1000 / 4 = 250.
            // The "f0" format shows it rounded to a whole number, while the field keeps the full
            // value: 1000 / 3 displays 333 but stays 333.33… in calculations.
            douFRPDist = Variables.VariableOfCrossSectionGeometry.SlabWidth / Variables.VariableOfResult.NumberOfStrips;
            txtDistFRP.Text = douFRPDist.ToString("f0");
            // This must run only after douFRPNumberStrip, douFRPDist and the geometry fields are
            // set, because FRPTotalNumber reads all of them.
            FRPTotalNumber();

            lblLength.Text = "d = " + douDistBetBeam + " (mm)";
            lblSlabThick.Text = "SLAB THICKNESS = " + douSlabDepth + " (mm)";
            lblFRPResult.Text = strFRPResult;
            lblFRPNumber.Text = "NUMBER OF FRP STRIPS : " + douFRPTotalNumber;
            lblSection.Text = txtNameSection.Text;
        }
        /// <summary>
        /// Return advances focus along the chain section name, beam spacing, slab length, slab
        /// depth, beam A width, beam A height, beam B width, beam B height and then the export
        /// button. Each KeyDown handler below is one link of that chain.
        /// </summary>
        private void txtNameSection_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtDistBeam.Focus();
            }
        }

        /// <summary>
        /// The drawing label takes the section name only when the box loses focus, not on every
        /// keystroke.
        /// </summary>
        private void txtNameSection_LostFocus(object sender, RoutedEventArgs e)
        {
            lblSection.Text = txtNameSection.Text;
        }

        /// <summary>
        /// Filters each typed chunk. A chunk whose last character is a digit passes. Any other
        /// chunk passes only if it is exactly the current culture's currency decimal separator and
        /// the box has no separator yet. With "." as the separator, typing "." after "12" is
        /// accepted, after "12.5" it is rejected, and "-" or a letter is rejected, so negative
        /// values cannot be typed.
        /// </summary>
        private void txtDistBeam_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string decimalseparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char decimalsep = Convert.ToChar(decimalseparator);

            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != decimalseparator || !(txtDistBeam.Text.IndexOf(decimalseparator) == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtDistBeam_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtLengthSlab.Focus();
            }
        }        

        /// <summary>
        /// Parses the text when the box loses focus. Text that does not parse, including an empty
        /// box, becomes 0. The strip count and the "d =" label are then refreshed from the new
        /// value.
        /// </summary>
        private void txtDistBeam_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Double.TryParse(txtDistBeam.Text, out douDistBetBeam))
            {
                douDistBetBeam = Double.Parse(txtDistBeam.Text);
            }
            else
            {
                douDistBetBeam = 0;
            }
            FRPTotalNumber();
            lblLength.Text = "d = " + douDistBetBeam + " (mm)";
        }

        /// <summary>
        /// Same filter as the beam spacing box, checked against this box's own text.
        /// </summary>
        private void txtLengthSlab_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string decimalseparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char decimalsep = Convert.ToChar(decimalseparator);

            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != decimalseparator || !(txtLengthSlab.Text.IndexOf(decimalseparator) == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtLengthSlab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtDepthSlab.Focus();
            }
        }

        /// <summary>
        /// Slab length is only stored here. No label or count depends on it; it is used only by
        /// export and OK.
        /// </summary>
        private void txtLengthSlab_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Double.TryParse(txtLengthSlab.Text, out douLengthSlab))
            {
                douLengthSlab = Double.Parse(txtLengthSlab.Text);
            }
            else
            {
                douLengthSlab = 0;
            }
        }

        private void txtDepthSlab_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string decimalseparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char decimalsep = Convert.ToChar(decimalseparator);

            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != decimalseparator || !(txtDepthSlab.Text.IndexOf(decimalseparator) == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtDepthSlab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtWidthBeamA.Focus();
            }
        }

        /// <summary>
        /// Parse failure gives 0, and the slab thickness label is refreshed either way.
        /// </summary>
        private void txtDepthSlab_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Double.TryParse(txtDepthSlab.Text, out douSlabDepth))
            {
                douSlabDepth = Double.Parse(txtDepthSlab.Text);
            }
            else
            {
                douSlabDepth = 0;
            }
            lblSlabThick.Text = "SLAB THICKNESS = " + douSlabDepth + " (mm)";
        }

        private void txtWidthBeamA_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string decimalseparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char decimalsep = Convert.ToChar(decimalseparator);

            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != decimalseparator || !(txtWidthBeamA.Text.IndexOf(decimalseparator) == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtWidthBeamA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtHeightBeamA.Focus();
            }
        }

        /// <summary>
        /// Beam widths enter the clear span in FRPTotalNumber, so the count is recomputed after
        /// each change.
        /// </summary>
        private void txtWidthBeamA_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Double.TryParse(txtWidthBeamA.Text, out douBeamAWidth))
            {
                douBeamAWidth = Double.Parse(txtWidthBeamA.Text);
            }
            else
            {
                douBeamAWidth = 0;
            }
            FRPTotalNumber();
        }

        private void txtHeightBeamA_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string decimalseparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char decimalsep = Convert.ToChar(decimalseparator);

            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != decimalseparator || !(txtHeightBeamA.Text.IndexOf(decimalseparator) == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtHeightBeamA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtWidthBeamB.Focus();
            }
        }

        /// <summary>
        /// Beam heights do not enter the strip count, so they are only stored.
        /// </summary>
        private void txtHeightBeamA_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Double.TryParse(txtHeightBeamA.Text, out douBeamAHeight))
            {
                douBeamAHeight = Double.Parse(txtHeightBeamA.Text);
            }
            else
            {
                douBeamAHeight = 0;
            }            
        }

        private void txtWidthBeamB_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string decimalseparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char decimalsep = Convert.ToChar(decimalseparator);

            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != decimalseparator || !(txtWidthBeamB.Text.IndexOf(decimalseparator) == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtWidthBeamB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtHeightBeamB.Focus();
            }
        }

        private void txtWidthBeamB_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Double.TryParse(txtWidthBeamB.Text, out douBeamBWidth))
            {
                douBeamBWidth = Double.Parse(txtWidthBeamB.Text);
            }
            else
            {
                douBeamBWidth = 0;
            }
            FRPTotalNumber();
        }

        private void txtHeightBeamB_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string decimalseparator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            Char decimalsep = Convert.ToChar(decimalseparator);

            if (!char.IsDigit(e.Text, e.Text.Length - 1))
            {
                if (e.Text != decimalseparator || !(txtHeightBeamB.Text.IndexOf(decimalseparator) == -1))
                {
                    e.Handled = true;
                }
            }
        }

        private void txtHeightBeamB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnExportDrawing.Focus();
            }
        }

        private void txtHeightBeamB_LostFocus(object sender, RoutedEventArgs e)
        {
            if (Double.TryParse(txtHeightBeamB.Text, out douBeamBHeight))
            {
                douBeamBHeight = Double.Parse(txtHeightBeamB.Text);
            }
            else
            {
                douBeamBHeight = 0;
            }
        }

        /// <summary>
        /// Opens a modal dialog; this window waits until it closes and reads nothing back from it.
        /// </summary>
        private void btnPropBS_Click(object sender, RoutedEventArgs e)
        {
            frmBuildSealStrip frmFRPBuild = new frmBuildSealStrip();
            frmFRPBuild.ShowDialog();
        }

        /// <summary>
        /// Checks the section name and then each dimension in a fixed order. It stops at the first
        /// missing value with a warning and moves focus to that box, so the user fixes one field
        /// per attempt.
        /// </summary>
        private void btnExportDrawing_Click(object sender, RoutedEventArgs e)
        {
            if (txtNameSection.Text == "")
            {
                MessageBox.Show("Please assigning name of section in drawing", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtNameSection.Focus();
                return;
            }
            else
            {
                // The section name is saved to the shared information even when a later check
                // stops the export.
                Variables.VariableOfInformation.NameSection=txtNameSection.Text;
            
            }
            if (douDistBetBeam == 0)
            {
                MessageBox.Show("Please assigning value of distance between beam A & B", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtDistBeam.Focus();
                return;
            }
            if (douSlabDepth == 0)
            {
                MessageBox.Show("Please assigning value of slab depth", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtDepthSlab.Focus();
                return;
            }
            if (douBeamAWidth == 0)
            {
                MessageBox.Show("Please assigning value of beam A's width", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtWidthBeamA.Focus();
                return;
            }
            if (douBeamAHeight == 0)
            {
                MessageBox.Show("Please assigning value of beam A's height", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtHeightBeamA.Focus();
                return;
            }
            if (douBeamBWidth == 0)
            {
                MessageBox.Show("Please assigning value of beam B's width", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtWidthBeamB.Focus();
                return;
            }
            if (douBeamBHeight == 0)
            {
                MessageBox.Show("Please assigning value of beam B's height", "WARNING", MessageBoxButton.OK, MessageBoxImage.Warning);
                txtHeightBeamB.Focus();
                return;
            }
            // The computed total and spacing go into the shared results, while the geometry is
            // passed to the export as arguments.
            Variables.VariableOfResult.TotalNumberOfStrips = douFRPTotalNumber;
            Variables.VariableOfResult.DistOfStrips = douFRPDist;
            Drawing drawing = new Drawing();
            drawing.Exporting(douDistBetBeam, douLengthSlab, douSlabDepth, douBeamAWidth, douBeamAHeight, douBeamBWidth, douBeamBHeight);
        }

        /// <summary>
        /// Copies the working fields back to the shared drawing values without any checks, so zeros
        /// from unparsed boxes are kept. It then raises the main window's static flags and sets the
        /// dialog result, which closes the window when it was opened with ShowDialog.
        /// </summary>
        private void btnOkDrawing_Click(object sender, RoutedEventArgs e)
        {
            Variables.VariableOfDrawing.SectionOfMember = txtNameSection.Text;
            Variables.VariableOfDrawing.DistBetBeam = douDistBetBeam;
            Variables.VariableOfDrawing.LengthSlab = douLengthSlab;
            Variables.VariableOfDrawing.WidthBeamA = douBeamAWidth;
            Variables.VariableOfDrawing.DepthBeamA = douBeamAHeight;
            Variables.VariableOfDrawing.WidthBeamB = douBeamBWidth;
            Variables.VariableOfDrawing.DepthBeamB = douBeamBHeight;

            MainWindow.ResultStatus = true;
            MainWindow.DrawingStatus = true;
            this.DialogResult = true;
        }
        
    }
}
