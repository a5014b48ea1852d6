/*
 * Collects the project header for a Word report. The dialog starts from the shared information
 * globals and the current time. On OK it pushes six labelled values into the report for the chosen
 * design code, then asks that report to write its content.
 */
using System;
using System.Globalization;
using System.Windows;
using FRP_Slab.Variables;
using FRP_Slab.Solutions.StandardTR55;
using FRP_Slab.Solutions.StandardACI440;
using FRP_Slab.Solutions.StandardFIB14;

namespace FRP_Slab.Export_Word
{
    public partial class frmInfProject : Window
    {
        public frmInfProject()
        {
            InitializeComponent();
            this.txtProject.Text = VariableOfInformation.Project;
            this.txtCompany.Text = VariableOfInformation.Company;
            this.txtName.Text = VariableOfInformation.Name;
            this.txtMember.Text = VariableOfInformation.Member;
            this.txtRemark.Text = VariableOfInformation.NameSection;
            DateTime d = DateTime.Now;
            // The date box shows the time the dialog opened, not the stored
            // VariableOfInformation.Date, in a 12-hour format with the es-US AM/PM designator.
            this.txtDate.Text = d.ToString("dd/MM/yy hh:mm tt", CultureInfo.CreateSpecificCulture("es-us"));
        }
        private void ExportWord()
        {
            // Each row pairs a template bookmark name in column 0 with its text in column 1; rows
            // 0 to 5 follow the order of the form boxes.
            String[,] dictionarys = new String[6, 6];
            dictionarys[0, 0] = "bmProject";
            dictionarys[0, 1] = txtProject.Text;
            dictionarys[1, 0] = "bmCompany";
            dictionarys[1, 1] = txtCompany.Text;
            dictionarys[2, 0] = "bmName";
            dictionarys[2, 1] = txtName.Text;
            dictionarys[3, 0] = "bmMember";
            dictionarys[3, 1] = txtMember.Text;
            dictionarys[4, 0] = "bmRemark";
            dictionarys[4, 1] = txtRemark.Text;
            dictionarys[5, 0] = "bmDate";
            dictionarys[5, 1] = txtDate.Text;

            if (VariableOfDesignCode.Standard == "TR 55")
            {
                ExportReportTR55 printReport = new ExportReportTR55();
                for (int i = 0; i < 6; ++i)
                {
                    printReport.printWord.WriteBookmark(dictionarys[i, 0], dictionarys[i, 1]);
                    // Each value also goes to column 2 of the document's second table, in rows 2
                    // to 7; for i = 0 the "bmProject" text lands in cell (2, 2).
                    printReport.printWord.WriteTableValue(dictionarys[i, 1], 2, i + 2, 2);
                }
                printReport.ExportContent();
            }
            else if (VariableOfDesignCode.Standard == "ACI 440")
            {
                ExportReportACI440 printReport = new ExportReportACI440();
                for (int i = 0; i < 6; ++i)
                {
                    printReport.printWord.WriteBookmark(dictionarys[i, 0], dictionarys[i, 1]);
                    printReport.printWord.WriteTableValue(dictionarys[i, 1], 2, i + 2, 2);
                }
                printReport.ExportContent();
            }  
            else
            {
                // Any Standard other than the exact strings "TR 55" and "ACI 440", null included,
                // ends up in the FIB14 report.
                ExportReportFIB14 printReport = new ExportReportFIB14();
                for (int i = 0; i < 6; ++i)
                {
                    printReport.printWord.WriteBookmark(dictionarys[i, 0], dictionarys[i, 1]);
                    printReport.printWord.WriteTableValue(dictionarys[i, 1], 2, i + 2, 2);
                }
                printReport.ExportContent();
            }             
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            ExportWord();
            // If ExportWord throws, DialogResult is never set and the dialog stays open; setting
            // it to true closes a window shown with ShowDialog.
            this.DialogResult = true;
        }
    }
}
