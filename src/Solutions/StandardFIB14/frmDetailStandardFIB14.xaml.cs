/*
 * Shows the step-by-step calculation text: the constructor runs Output on the shared solver
 * instance and appends its strbStep text to the rich text box.
 */
using System.Windows;
using System.Windows.Controls;

namespace FRP_Slab.Solutions.StandardFIB14
{
    /// <summary>
    /// Interaction logic for frmDetailStandardFIB14.xaml
    /// </summary>
    public partial class frmDetailStandardFIB14 : Window
    {
        public frmDetailStandardFIB14()
        {
            InitializeComponent();
            StanFIB14.Output();
            rtxtDetailStandardFIB14.AppendText(StanFIB14.strbStep.ToString());
        }
        SolutionStandardFIB14 StanFIB14 = SolutionStandardFIB14.StanFIB14;
    }
}
