// Stand-in for the report viewer control (Microsoft.Reporting.WinForms), which no package registry
// serves. It holds only the members SolneNex calls and lays out no report design: RefreshReport
// shows the report's name and parameters as text and each data source it was handed as a table,
// one tab per data source.
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class LocalReport
    {
        private readonly List<ReportDataSource> dataSources = new List<ReportDataSource>();
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportEmbeddedResource { get; set; }

        public List<ReportDataSource> DataSources
        {
            get { return this.dataSources; }
        }

        /// <summary>Sets each parameter by name; a later value for the same name replaces the earlier.</summary>
        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (ReportParameter p in values)
            {
                this.parameters.RemoveAll(x => x.Name == p.Name);
                this.parameters.Add(p);
            }
        }

        public IList<ReportParameter> GetParameters()
        {
            return this.parameters.AsReadOnly();
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly Label lblReport = new Label();
        private readonly TabControl tabData = new TabControl();

        public ReportViewer()
        {
            this.lblReport.Dock = DockStyle.Top;
            this.lblReport.AutoSize = true;
            this.lblReport.Name = "lblReport";
            this.tabData.Dock = DockStyle.Fill;
            this.tabData.Name = "tabData";
            this.Controls.Add(this.tabData);
            this.Controls.Add(this.lblReport);
        }

        public LocalReport LocalReport
        {
            get { return this.localReport; }
        }

        /// <summary>Shows the local report as it now stands: name and parameters, then its data.</summary>
        public void RefreshReport()
        {
            StringBuilder text = new StringBuilder(this.localReport.ReportEmbeddedResource);
            foreach (ReportParameter p in this.localReport.GetParameters())
                text.AppendLine().Append(p.Name).Append(": ").Append(p.Value);
            this.lblReport.Text = text.ToString();

            this.tabData.TabPages.Clear();
            foreach (ReportDataSource ds in this.localReport.DataSources)
            {
                TabPage page = new TabPage(ds.Name);
                page.Name = ds.Name;
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.DataSource = ds.Value;
                page.Controls.Add(grid);
                this.tabData.TabPages.Add(page);
            }
        }
    }
}
