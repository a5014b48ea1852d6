/*
 * Fills the concrete class combo box from a freshly loaded specification list and preselects the
 * class held in the shared concrete variables.
 */
using System.Windows;
using System.Windows.Controls;

using FRP_Slab.Variables;
using FRP_Slab.Specifications.ConcreteClass;

namespace FRP_Slab
{
    /// <summary>
    /// Interaction logic for frmConcrete.xaml
    /// </summary>
    public partial class frmConcrete : Window
    {
        public frmConcrete()
        {
            InitializeComponent();

            InputInformationOfConcrete infm = new InputInformationOfConcrete();
            infm.InputSpecificationOfConcrete();
            cboClassConc.ItemsSource = infm.listSpecificationOfConcrete;
            cboClassConc.Text = VariableOfConc.Class;
        }
    }
}
