/*
 * Dialog that edits the shared project information. It fills the boxes from VariableOfInformation,
 * stamps a fresh date, and lets Return move focus from project to company, name, member and the OK
 * button. On OK it writes every box back and closes with a true result.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FRP_Slab.Variables;

namespace FRP_Slab
{
    /// <summary>
    /// Interaction logic for frmInformation.xaml
    /// </summary>
    public partial class frmInformation : Window
    {
        public frmInformation()
        {
            InitializeComponent();
            txtProject.Text = VariableOfInformation.Project;
            txtCompany.Text = VariableOfInformation.Company;
            txtName.Text = VariableOfInformation.Name;
            txtMember.Text = VariableOfInformation.Member;
            // The date is always regenerated from the current time and never read from the stored
            // value. It is formatted day first with a two-digit year and a 12-hour clock using the
            // es-US culture, so the output does not depend on the machine's culture.
            DateTime t = DateTime.Now;
            txtDate.Text = t.ToString("dd/MM/yy hh:mm tt", CultureInfo.CreateSpecificCulture("es-us"));
        }

        private void txtProject_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtCompany.Focus();
            }
        }

        private void txtCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtName.Focus();
            }
        }

        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtMember.Focus();
            }
        }

        private void txtMember_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnOk.Focus();
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Only this handler writes to VariableOfInformation, so closing the dialog any other
            // way leaves the stored values as they were.
            VariableOfInformation.Project = txtProject.Text;
            VariableOfInformation.Company = txtCompany.Text;
            VariableOfInformation.Name = txtName.Text;
            VariableOfInformation.Member = txtMember.Text;
            VariableOfInformation.Date = txtDate.Text;
            this.DialogResult = true;
        }
    }
}
