using System.Windows;

namespace FRP_Slab.Solutions.StandardACI440
{
    /// <summary>
    /// Interaction logic for frmDetailStandardACI440.xaml
    /// </summary>
    public partial class frmDetailStandardACI440 : Window
    {
        // Thể hiện dùng chung của lớp SolutionStandardACI440
        private SolutionStandardACI440 StanACI440 = SolutionStandardACI440.StanACI440;

        public frmDetailStandardACI440()
        {
            InitializeComponent();
            // Shows the step-by-step calculation text kept by the shared solution, as it stands
            // when the window opens.
            rtxtDetailStandardACI440.AppendText(StanACI440.strbStep.ToString());
        }
    }
}
