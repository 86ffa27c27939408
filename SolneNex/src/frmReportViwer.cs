/*
 * Displays one local report. Both ShowReport overloads pass their tables, in argument order, to
 * LoadReport. LoadReport points the viewer at the embedded .rdlc the caller names, replaces the
 * data sources, applies the parameters held in MC.rpp and redraws.
 */
namespace SolneNex
{
    using Microsoft.Reporting.WinForms;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows one report: the report named by the caller, with each table handed to the viewer as a
    /// data source named after the table, and MC.rpp as its parameters. The caller shows the form.
    /// </summary>
    public class frmReportViwer : Form
    {
        private IContainer components = null;
        private ReportViewer reportViewer1;

        public frmReportViwer()
        {
            this.InitializeComponent();
        }

        public void ShowReport(DataTable dt, string rpt, DataTable dt2, DataTable dt3)
        {
            this.LoadReport(rpt, dt, dt2, dt3);
        }

        public void ShowReport4(DataTable dt, string rpt, DataTable dt2, DataTable dt3, DataTable dt4, DataTable dt5, DataTable dt6, DataTable dt7, DataTable dt8, DataTable dt9, DataTable dt10, DataTable dt11, DataTable dt12, DataTable dt13)
        {
            this.LoadReport(rpt, dt, dt2, dt3, dt4, dt5, dt6, dt7, dt8, dt9, dt10, dt11, dt12, dt13);
        }

        private void LoadReport(string rpt, params DataTable[] tables)
        {
            // With rpt "Transcript" the resource looked up is "SolneNex.Transcript.rdlc", so rpt
            // names the report without namespace or extension.
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "SolneNex." + rpt + ".rdlc";
            // Cleared first so that a second call on the same form does not keep the previous
            // report's sources.
            this.reportViewer1.LocalReport.DataSources.Clear();
            foreach (DataTable t in tables)
            {
                // The report binds by source name, so each table's TableName must match a dataset
                // name the report expects.
                this.reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(t.TableName, t));
            }
            // MC.rpp is read at this moment, so it must already hold this report's parameters when
            // ShowReport is called; setting them before RefreshReport makes the redraw use them.
            this.reportViewer1.LocalReport.SetParameters(MC.rpp);
            this.reportViewer1.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.reportViewer1 = new ReportViewer();
            base.SuspendLayout();
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new Size(928, 600);
            this.reportViewer1.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(928, 600);
            base.Controls.Add(this.reportViewer1);
            base.Name = "frmReportViwer";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Report Viewer";
            base.ResumeLayout(false);
        }
    }
}
