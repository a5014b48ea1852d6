/*
 * Shows a step-by-step calculation text in a rich text box. The constructor reads moments and
 * steel data from the shared variables and computes Mrb, then passes it on to compute the FRP
 * area. Finally it appends the text held by each calculation object, the Mrb text first.
 */
using System.Windows;
using System.Windows.Controls;

namespace FRP_Slab.Solutions.StandardTR55
{
    /// <summary>
    /// Interaction logic for frmDetailStandardTR55.xaml
    /// </summary>
    public partial class frmDetailStandardTR55 : Window
    {
        #region コンストラクタ
        public frmDetailStandardTR55()
        {
            // InitializeComponent must run first, because rtxtDetailStandardTR55 exists only after
            // the XAML is loaded.
            InitializeComponent();

            BalancedMomentMrb tr55MomentMrb = new BalancedMomentMrb();
            AreaOfFRP tr55AreaOfFRP = new AreaOfFRP();

            double MrFRP = Variables.VariableOfBendingMoment.MomentRD;
            double M0 = Variables.VariableOfBendingMoment.MomentO;
            double Asb = Variables.VariableOfSteel.Asb;
            double d1 = Variables.VariableOfSteel.d1;
            double Ast = Variables.VariableOfSteel.Ast;
            double d2 = Variables.VariableOfSteel.d2;
            // Mrb is recomputed here from the current steel values rather than read from
            // VariableOfResult.Mrb. It must exist before AfAreaOfFRP runs, since that call takes
            // it as its first argument.
            double Mrb = tr55MomentMrb.BalancedMoment(Asb, d1, Ast, d2);

            tr55AreaOfFRP.AfAreaOfFRP(Mrb, MrFRP, M0, Asb, d1, Ast, d2);
            rtxtDetailStandardTR55.AppendText(tr55MomentMrb.strbBalancedMomentMrb.ToString());

            rtxtDetailStandardTR55.AppendText(tr55AreaOfFRP.strbAreaOfFRP.ToString());
        }
        #endregion
    }
}
