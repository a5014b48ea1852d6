/*
 * Fills the seal strip type combo box from a freshly loaded specification list and preselects the
 * type held in the shared FRP variables.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using FRP_Slab.Specifications.BuidSealStrip;
using FRP_Slab.Variables;

namespace FRP_Slab
{
    /// <summary>
    /// Interaction logic for frmBuildSealStrip.xaml
    /// </summary>
    public partial class frmBuildSealStrip : Window
    {
        public frmBuildSealStrip()
        {
            InitializeComponent();

            InputInformationOfBS infmBS = new InputInformationOfBS();
            infmBS.InputSpecificationOfBS();
            cboTypeSealStrip.ItemsSource = infmBS.listSpecificationOfBS;
            // This runs after ItemsSource is set, so the stored type can match a loaded item.
            cboTypeSealStrip.Text = VariableOfFRP.Type;
        }
    }
}
