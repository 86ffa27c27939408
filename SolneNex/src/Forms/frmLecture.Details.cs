/*
 * Gathers a lecturer's profile from this form into the shared data set MC.ds for reporting, and
 * keeps each detail section's grid in step with its database table. Each section follows one
 * cycle: its Add handler checks the required fields, inserts through CMD with today's date and
 * MC._un, reloads its grid through the matching LG method and clears its group box. Its Delete
 * handler asks for confirmation, deletes by the selected grid row and reloads. The lecturer ID in
 * txtLecID keys every insert and reload. A custom tab painter and disposal of designer components
 * complete the partial class.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Microsoft.Reporting.WinForms;
using Obnodex;
using ErrorDialog;
using Tnum;
using rewrini;


namespace SolneNex.Forms
{
    public partial class frmLecture : Form
    {
        #region ==========Create Report==========


        /// <summary>
        /// Rebuilds every report table in MC.ds from the form's text boxes, pickers and check boxes
        /// and from the nine grids passed in. Each table is cleared before it is filled, so calling
        /// this again replaces the previous data instead of appending to it. The lecturer,
        /// office-use, bank and checklist tables get exactly one row each. Each grid table gets one
        /// row per grid row, in grid order, and an empty grid leaves its table empty. Every table
        /// and column name used here must exist in MC.ds, or the indexers fail at run time.
        /// </summary>
        public void ReportData(DataGridView dgvAcd, DataGridView dgvPro, DataGridView dgvCar, DataGridView dgvEmp, DataGridView dgvExp, DataGridView dgvRes, DataGridView dgvCon, DataGridView dgvPub, DataGridView dgvAbs)
        {

            #region ========== Lecture Details ==========

            // Clearing first keeps the lecturer table to the single row added below.
            MC.ds.Tables["rptLecturer"].Clear();

            DataRow drLec = MC.ds.Tables["rptLecturer"].NewRow();


            // Values are copied as displayed text with no checks here, so an empty box yields an
            // empty string in the report row.
            drLec["LecID"] = txtLecID.Text;
            drLec["Surame"] = txtSurName.Text;
            drLec["Name"] = txtName.Text;
            drLec["Address"] = txtAddress.Text;
            drLec["Email"] = txtEmail.Text;
            drLec["Fax"] = txtFax.Text;
            drLec["Designation"] = cboADesignation.Text;
            drLec["Tel"] = txtMobileTp.Text;
            drLec["LandNo"] = txtResidanceNo.Text;
            drLec["NIC"] = txtNIC.Text;
            drLec["Department"] = cboDepartment.Text;
            drLec["Type"] = cboType.Text;
            drLec["Nationality"] = cboNationality.Text;
            // The date is stored as text in year-month-day form, so 5 March 1980 becomes
            // "1980-03-05".
            drLec["DOB"] = dateTime_DOB.Value.ToString("yyyy-MM-dd");
            drLec["Title"] = cboTitle.Text;
            drLec["Web"] = txtWeb.Text;
            drLec["Religion"] = cboReligion.Text;
            drLec["CivilStatus"] = cboCivil.Text;
            drLec["Congregation"] = txtCongregation.Text;
            drLec["Province"] = txtProvince.Text;
            drLec["Clergy"] = txtDiocese.Text;


                 

            // Builds a file URL to a photo named after the lecturer ID under the application's
            // base folder; for ID L001 the path ends in img\LecturePhoto\L001.jpg. Whether that
            // file exists is not checked here.
            drLec["img"] = "file:///" + AppDomain.CurrentDomain.BaseDirectory + @"\img\LecturePhoto\" + txtLecID.Text + ".jpg";

            // A row from NewRow belongs to no table until Rows.Add, so skipping this call would
            // leave the lecturer table empty.
            MC.ds.Tables["rptLecturer"].Rows.Add(drLec);

            #endregion ============================================================

            #region ========== Academic ==========

            // Cleared before the loop so rows from an earlier call do not pile up.
            MC.ds.Tables["rptAcademic"].Clear();


            // One report row is made per grid row. Each named cell must hold a non-null value,
            // since ToString is called on it directly; a null value throws and leaves the later
            // tables unfilled.
            for (int i = 0; i < dgvAcd.Rows.Count; i++)
            {

                DataRow drAcd = MC.ds.Tables["rptAcademic"].NewRow();

                // The grid column names (Type, Subject, Institute, Year) must match the grid
                // passed in, while the report columns carry an Acd prefix.
                drAcd["AcdType"] = dgvAcd.Rows[i].Cells["Type"].Value.ToString();
                drAcd["AcdDescription"] = dgvAcd.Rows[i].Cells["Subject"].Value.ToString();
                drAcd["AcdInstitute"] = dgvAcd.Rows[i].Cells["Institute"].Value.ToString();
                drAcd["AcdYear"] = dgvAcd.Rows[i].Cells["Year"].Value.ToString();

                MC.ds.Tables["rptAcademic"].Rows.Add(drAcd);
            }

            #endregion ============================================================

            #region ========== Professional ==========

            // Same clear-then-fill pattern, taking only Description and Year from each
            // professional grid row.
            MC.ds.Tables["rptProfessional"].Clear();

            for (int i = 0; i < dgvPro.Rows.Count; i++)
            {

                DataRow drPro = MC.ds.Tables["rptProfessional"].NewRow();

                drPro["ProDescription"] = dgvPro.Rows[i].Cells["Description"].Value.ToString();
                drPro["ProYear"] = dgvPro.Rows[i].Cells["Year"].Value.ToString();

                MC.ds.Tables["rptProfessional"].Rows.Add(drPro);
            }

            #endregion ============================================================

            #region ========== Carrier ==========

            // Career rows copy four grid columns; the table and column names spell the section as
            // Carrier and must be used exactly as written.
            MC.ds.Tables["rptCarrier"].Clear();

            for (int i = 0; i < dgvCar.Rows.Count; i++)
            {

                DataRow drCar = MC.ds.Tables["rptCarrier"].NewRow();

                drCar["CarSubject"] = dgvCar.Rows[i].Cells["Subject"].Value.ToString();
                drCar["CarInstitute"] = dgvCar.Rows[i].Cells["Institute"].Value.ToString();
                drCar["CarType"] = dgvCar.Rows[i].Cells["Type"].Value.ToString();
                drCar["CarYear"] = dgvCar.Rows[i].Cells["Year"].Value.ToString();

                MC.ds.Tables["rptCarrier"].Rows.Add(drCar);
            }

            #endregion ============================================================

            #region ========== Employement ==========

            MC.ds.Tables["rptEmployment"].Clear();

            // Employment rows also carry join and termination dates, copied as whatever text the
            // grid cells convert to.
            for (int i = 0; i < dgvEmp.Rows.Count; i++)
            {

                DataRow drEmp = MC.ds.Tables["rptEmployment"].NewRow();

                drEmp["EmpType"] = dgvEmp.Rows[i].Cells["Type"].Value.ToString();
                drEmp["EmpOrganization"] = dgvEmp.Rows[i].Cells["Organization"].Value.ToString();
                drEmp["EmpDepartment"] = dgvEmp.Rows[i].Cells["Department"].Value.ToString();
                drEmp["EmpDesignation"] = dgvEmp.Rows[i].Cells["Designation"].Value.ToString();
                drEmp["EmpJoin"] = dgvEmp.Rows[i].Cells["JoinDate"].Value.ToString();
                drEmp["EmpLeft"] = dgvEmp.Rows[i].Cells["TerminatedDate"].Value.ToString();

                MC.ds.Tables["rptEmployment"].Rows.Add(drEmp);
            }

            #endregion ============================================================

            #region ========== EXperties ==========

            // Expertise rows take Field, Description and Year, after the table is cleared like the
            // others.
            MC.ds.Tables["rptExpertise"].Clear();

            for (int i = 0; i < dgvExp.Rows.Count; i++)
            {

                DataRow drExp = MC.ds.Tables["rptExpertise"].NewRow();

                drExp["ExpField"] = dgvExp.Rows[i].Cells["Field"].Value.ToString();
                drExp["ExpDescription"] = dgvExp.Rows[i].Cells["Description"].Value.ToString();
                drExp["ExpYear"] = dgvExp.Rows[i].Cells["Year"].Value.ToString();

                MC.ds.Tables["rptExpertise"].Rows.Add(drExp);
            }

            #endregion ============================================================

            #region ========== Research ==========

            // Research rows map seven grid columns; the grid's Research cell feeds ResCurrentArea,
            // so the names differ between grid and report.
            MC.ds.Tables["rptResearch"].Clear();

            for (int i = 0; i < dgvRes.Rows.Count; i++)
            {

                DataRow drRes = MC.ds.Tables["rptResearch"].NewRow();

                drRes["ResCurrentArea"] = dgvRes.Rows[i].Cells["Research"].Value.ToString();
                drRes["ResTime"] = dgvRes.Rows[i].Cells["Time"].Value.ToString();
                drRes["ResTitle"] = dgvRes.Rows[i].Cells["Title"].Value.ToString();
                drRes["ResLocation"] = dgvRes.Rows[i].Cells["Location"].Value.ToString();
                drRes["ResInstitute"] = dgvRes.Rows[i].Cells["Institute"].Value.ToString();
                drRes["ResOrganization"] = dgvRes.Rows[i].Cells["Organization"].Value.ToString();
                drRes["ResCapacity"] = dgvRes.Rows[i].Cells["Capacity"].Value.ToString();

                MC.ds.Tables["rptResearch"].Rows.Add(drRes);
            }

            #endregion ============================================================

            #region ========== Consultancy ==========

            // Consultancy rows take area, place, country and year from each grid row.
            MC.ds.Tables["rptConsultancy"].Clear();

            for (int i = 0; i < dgvCon.Rows.Count; i++)
            {

                DataRow drCon = MC.ds.Tables["rptConsultancy"].NewRow();

                drCon["ConArea"] = dgvCon.Rows[i].Cells["Area"].Value.ToString();
                drCon["ConPlace"] = dgvCon.Rows[i].Cells["Place"].Value.ToString();
                drCon["ConCountry"] = dgvCon.Rows[i].Cells["Country"].Value.ToString();
                drCon["ConYear"] = dgvCon.Rows[i].Cells["Year"].Value.ToString();

                MC.ds.Tables["rptConsultancy"].Rows.Add(drCon);
            }

            #endregion ============================================================

            #region ========== Publication ==========

            // Publication rows copy only Description and Year.
            MC.ds.Tables["rptPublication"].Clear();

            for (int i = 0; i < dgvPub.Rows.Count; i++)
            {

                DataRow drPub = MC.ds.Tables["rptPublication"].NewRow();

                drPub["PubDescription"] = dgvPub.Rows[i].Cells["Description"].Value.ToString();
                drPub["PubYear"] = dgvPub.Rows[i].Cells["Year"].Value.ToString();

                MC.ds.Tables["rptPublication"].Rows.Add(drPub);
            }

            #endregion ============================================================

            #region ========== Research Abstraction ==========

            // The table name rptResAbstractiom must be used exactly as written, since tables are
            // looked up by name; the grid supplies Description and Year.
            MC.ds.Tables["rptResAbstractiom"].Clear();

            for (int i = 0; i < dgvAbs.Rows.Count; i++)
            {

                DataRow drAbs = MC.ds.Tables["rptResAbstractiom"].NewRow();

                drAbs["ResAbsDescription"] = dgvAbs.Rows[i].Cells["Description"].Value.ToString();
                drAbs["ResAbsYear"] = dgvAbs.Rows[i].Cells["Year"].Value.ToString();

                MC.ds.Tables["rptResAbstractiom"].Rows.Add(drAbs);
            }

            #endregion ============================================================

            #region ========== OpenFolder ==========

            // The office-use table holds one row built from the interview and commencement pickers
            // plus the panel and remuneration boxes.
            MC.ds.Tables["rptOfzUse"].Clear();

            DataRow druse = MC.ds.Tables["rptOfzUse"].NewRow();

            // Both dates use year-month-day text, matching the DOB format above.
            druse["IntwDate"] = dateTime_IntewDate.Value.ToString("yyyy-MM-dd");
            druse["InvwPnl"] = txtIntewPannel.Text;
            druse["CommencementDate"] = dateTime_CommencementDate.Value.ToString("yyyy-MM-dd");
            druse["Monthly"] = txtRemuneration.Text;

            MC.ds.Tables["rptOfzUse"].Rows.Add(druse);

            // Bank details go into their own single-row table, cleared first like the others.
            MC.ds.Tables["rptBank"].Clear();

            DataRow drbank = MC.ds.Tables["rptBank"].NewRow();

            drbank["BankName"] = txtBankName.Text;
            drbank["AccountName"] = txtAccName.Text;
            drbank["AccountNo"] = txtAccCode.Text;
            drbank["Branch"] = txtBranch.Text;


            MC.ds.Tables["rptBank"].Rows.Add(drbank);

            // The checklist table turns each check box into the text "Yes" or "No" rather than a
            // boolean; a ticked chkPhoto, for example, gives Photo = "Yes".
            MC.ds.Tables["rptOfzUse2"].Clear();

            DataRow drOzUs2 = MC.ds.Tables["rptOfzUse2"].NewRow();
            if (chkNIC.Checked) drOzUs2["ID"] = "Yes"; else drOzUs2["ID"] = "No";
            if (chkaward.Checked) drOzUs2["Award"] = "Yes"; else drOzUs2["Award"] = "No";
            if (chkPhoto.Checked) drOzUs2["Photo"] = "Yes"; else drOzUs2["Photo"] = "No";
            if (chkCertificate.Checked) drOzUs2["Certificate"] = "Yes"; else drOzUs2["Certificate"] = "No";
            if (chkTor.Checked) drOzUs2["Tor"] = "Yes"; else drOzUs2["Tor"] = "No";

            MC.ds.Tables["rptOfzUse2"].Rows.Add(drOzUs2);


            #endregion ============================================================

        }
        #endregion
        

        #region ========== TabControl Draw ==========

        /// <summary>
        /// Owner-draws each tab header, which only happens when the tab control is set to an
        /// owner-draw mode. The tab page and its header rectangle are both looked up by e.Index.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush _TextBrush;
            TabPage _TabPage = tabControl1.TabPages[e.Index];
            Rectangle _TabBounds = tabControl1.GetTabRect(e.Index);
            // The selected tab gets a dark slate blue fill and white text; other tabs keep the
            // system background and the item's own fore color.
            if (e.State == DrawItemState.Selected)
            {
                _TextBrush = new SolidBrush(Color.White);
                g.FillRectangle(Brushes.DarkSlateBlue, e.Bounds);

            }
            else
            {
                _TextBrush = new SolidBrush(e.ForeColor);
                e.DrawBackground();
            }
            // A new font and brush are made on every paint and released once the text is drawn.
            Font _TabFont = new Font("Arial", 10.0F, FontStyle.Bold);
            // Centring on both axes places the bold Arial caption in the middle of the tab
            // rectangle from GetTabRect.
            StringFormat _StringFlags = new StringFormat();

            _StringFlags.Alignment = StringAlignment.Center;
            _StringFlags.LineAlignment = StringAlignment.Center;
            g.DrawString(_TabPage.Text, _TabFont, _TextBrush, _TabBounds, _StringFlags);
            // Brushes.DarkSlateBlue is a shared brush, so only the objects created in this handler
            // are disposed.
            _StringFlags.Dispose();
            _TabFont.Dispose();
            _TextBrush.Dispose();

        }

        #endregion ========================================  End

        #region ========== Buttons ==========

        /// <summary>
        /// Clears the inputs on the first tab page through the shared helper; nothing is written to
        /// the database.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MC.CMM.ClearControls(tabPage1);
        }

        #endregion 

        #region ========== Academic Qualifications Load===========
        /// <summary>
        /// The checks run in order, and the first empty field shows its message and stops the
        /// handler; only when all four are filled is the row inserted.
        /// </summary>
        private void btnAddDegree_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (cboAcdCategory.Text == "") MC.CMM.UMessageBox("Select Category", 2);
            else if (txtAcdDes.Text == "") MC.CMM.UMessageBox("Select Academic Description", 2);
            else if (txtAcdIns.Text == "") MC.CMM.UMessageBox("Select Institute", 2);
            else
            {
                // The year picker is reduced to four digits with "yyyy", the entry date is today
                // as yyyy-MM-dd, and MC._un is passed last.
                CMD.tbllec_academicqualiInsert(txtLecID.Text, cboAcdCategory.Text, txtAcdDes.Text, txtAcdIns.Text, dateTime_AcdYear.Value.ToString("yyyy"), txtAcdComment.Text, DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Academic Qualifications Added", 1);
                // The grid is reloaded for the ID still in txtLecID before the group box inputs
                // are cleared.
                LGDegree(txtLecID.Text);
                MC.CMM.ClearControls(groupBox1);
            }
        }

        /// <summary>
        /// Deletes the record chosen in dataGrid_Academic after confirmation; declining the prompt
        /// changes nothing. Here the ID from GetDGID is passed as a string, while the other
        /// sections pass it unchanged.
        /// </summary>
        private void btnDegreeRemove_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_academicqualiDelete(MC.CMM.GetDGID(dataGrid_Academic).ToString());
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGDegree(txtLecID.Text);
            }
        }

        /// <summary>
        /// Reloads the academic grid for one lecturer. The ID is escaped for MySQL and null becomes
        /// an empty string; no wildcards are added, so LIKE compares against the ID as given.
        /// </summary>
        public void LGDegree(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_academicquali WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_Academic);
            // Hiding by name needs these columns in the query result; a missing column makes the
            // indexer return null and the Visible assignment throw.
            dataGrid_Academic.Columns["ID"].Visible = false;
            dataGrid_Academic.Columns["RegNo"].Visible = false;
            dataGrid_Academic.Columns["Teller"].Visible = false;
            dataGrid_Academic.Columns["Date"].Visible = false;
        }
        #endregion

        #region ========== Professional Qualifications Load=

        /// <summary>
        /// Professional add needs only the lecturer ID and a description; comment and year are
        /// optional.
        /// </summary>
        private void btnProAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (txtProDescrition.Text == "") MC.CMM.UMessageBox("Enter Professional Description", 2);
            else
            {
                // The argument order differs from the academic insert: here the comment comes
                // before the year.
                CMD.tbllec_professionalqualiInsert(txtLecID.Text, txtProDescrition.Text, txtProComment.Text, dateTime_Professional.Value.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Professional Qualifications Added", 1);
                LGProfessional(txtLecID.Text);
                MC.CMM.ClearControls(groupBox4);
            }
        }

        /// <summary>
        /// Deletes by the ID GetDGID returns for the professional grid, then reloads so the removed
        /// row disappears.
        /// </summary>
        private void btnProDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_professionalqualiDelete(MC.CMM.GetDGID(dataGrid_Professional));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGProfessional(txtLecID.Text);
            }
        }

        /// <summary>
        /// Same query-and-hide pattern as LGDegree, against tbllec_professionalquali.
        /// </summary>
        public void LGProfessional(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_professionalquali WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_Professional);
            dataGrid_Professional.Columns["ID"].Visible = false;
            dataGrid_Professional.Columns["RegNo"].Visible = false;
            dataGrid_Professional.Columns["Teller"].Visible = false;
            dataGrid_Professional.Columns["Date"].Visible = false;
        }

        #endregion

        #region ========== Carrier Information Load====

        /// <summary>
        /// Career add requires the ID, a type and a subject; the institute and comment may be
        /// empty.
        /// </summary>
        private void btnCarrierAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (cboCarrierType.Text == "") MC.CMM.UMessageBox("Select Career Information", 2);
            else if (txtCarrierSubject.Text == "") MC.CMM.UMessageBox("Enter Career Information Desctiption", 2);
            else
            {
                CMD.tbllec_careerinfoInsert(txtLecID.Text, cboCarrierType.Text, txtCarrierSubject.Text, txtCarrierInstitute.Text, dateTime_Carrier.Value.ToString("yyyy"), txtCarrierComment.Text, DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Career Information Added", 1);
                LGCarrier(txtLecID.Text);
                MC.CMM.ClearControls(groupBox5);
            }
        }

        /// <summary>
        /// Confirms, deletes the selected career record and reloads the career grid for the current
        /// ID.
        /// </summary>
        private void btnCarrierDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_careerinfoDelete(MC.CMM.GetDGID(dataGrid_Carrier));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGCarrier(txtLecID.Text);
            }
        }

        public void LGCarrier(string _RegNo)
        {
            // The career grid reads tbllec_careerinfo and hides the same four bookkeeping columns
            // as the other loaders.
            CMD.fg.FillGrid("SELECT * FROM tbllec_careerinfo WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_Carrier);
            dataGrid_Carrier.Columns["ID"].Visible = false;
            dataGrid_Carrier.Columns["RegNo"].Visible = false;
            dataGrid_Carrier.Columns["Teller"].Visible = false;
            dataGrid_Carrier.Columns["Date"].Visible = false;
        }
        #endregion

        #region ========== Employment==

        /// <summary>
        /// Employment add has the longest check chain: the ID, type, organization, department and
        /// designation must all be non-empty.
        /// </summary>
        private void btnEmploymentAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (cboEmploymentType.Text == "") MC.CMM.UMessageBox("Select Employment Type", 2);
            else if (txtEmploymentOrg.Text == "") MC.CMM.UMessageBox("Enter Employment Organization", 2);
            else if (txtEmployentDepartment.Text == "") MC.CMM.UMessageBox("Enter Employment Department", 2);
            else if (txtEmploymentDesignation.Text == "") MC.CMM.UMessageBox("Enter txtEmployment Designation", 2);
            else
            {
                // Join and leave dates keep full year-month-day text, unlike the year-only pickers
                // elsewhere; a DateTimePicker value is never empty, so a leave date is always
                // sent.
                CMD.tbllec_employmentInsert(txtLecID.Text, cboEmploymentType.Text, txtEmploymentOrg.Text, txtEmployentDepartment.Text, txtEmploymentDesignation.Text, dateTime_EmpJoin.Value.ToString("yyyy-MM-dd"), dateTime_EmpLeft.Value.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Employment Information Added", 1);
                LGEmployment(txtLecID.Text);
                MC.CMM.ClearControls(groupBox6);
            }
        }

        /// <summary>
        /// Confirms, deletes the selected employment record and reloads its grid.
        /// </summary>
        private void btnEmploymentDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_employmentDelete(MC.CMM.GetDGID(dataGrid_Employment));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGEmployment(txtLecID.Text);
            }
        }

        public void LGEmployment(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_employment WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_Employment);
            dataGrid_Employment.Columns["ID"].Visible = false;
            dataGrid_Employment.Columns["RegNo"].Visible = false;
            dataGrid_Employment.Columns["Teller"].Visible = false;
            dataGrid_Employment.Columns["Date"].Visible = false;
        }
        #endregion

        #region ========== Area Of Expertise Information ==========

        /// <summary>
        /// Expertise add requires the ID, a field and a description; the year comes from
        /// dateTime_Experice.
        /// </summary>
        private void btnExpAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (cboExpField.Text == "") MC.CMM.UMessageBox("Select Expertise Field", 2);
            else if (txtExpDescription.Text == "") MC.CMM.UMessageBox("Select Expertise Description", 2);
            else
            {
                CMD.tbllec_expertiseInsert(txtLecID.Text, cboExpField.Text, txtExpDescription.Text, txtExpComment.Text, dateTime_Experice.Value.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Area Of Expertise Information Added", 1);
                // LGEXPERTISE refreshes dataGrid_EXPERTISE with the row just inserted before the
                // group box is cleared.
                LGEXPERTISE(txtLecID.Text);
                MC.CMM.ClearControls(groupBox7);
            }
        }

        private void btnExpDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_expertiseDelete(MC.CMM.GetDGID(dataGrid_EXPERTISE));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGEXPERTISE(txtLecID.Text);
            }
        }

        public void LGEXPERTISE(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_expertise WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_EXPERTISE);
            dataGrid_EXPERTISE.Columns["ID"].Visible = false;
            dataGrid_EXPERTISE.Columns["RegNo"].Visible = false;
            dataGrid_EXPERTISE.Columns["Teller"].Visible = false;
            dataGrid_EXPERTISE.Columns["Date"].Visible = false;
        }
        #endregion

        #region ========== Research Activities ==========

        /// <summary>
        /// Research add checks the ID, current research and activity; title, location, institute,
        /// organization and capacity may be empty.
        /// </summary>
        private void btnResearchAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (txtCurrentResearch.Text == "") MC.CMM.UMessageBox("Enter Current Research", 2);
            else if (txtResearchActivity.Text == "") MC.CMM.UMessageBox("Enter Research Activity", 2);
            else
            {
                // The research insert takes no year; today's date and MC._un follow the eight form
                // values.
                CMD.tbllec_researchInsert(txtLecID.Text, txtCurrentResearch.Text, txtResearchActivity.Text, txtResearchTitle.Text, txtResearchLocarion.Text, txtResearchInstitute.Text, txtResearchOrg.Text, txtResearchCapasity.Text, DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Research Activities Added", 1);
                LGResearch(txtLecID.Text);
                MC.CMM.ClearControls(groupBox8);
            }
        }

        /// <summary>
        /// Confirms, deletes the selected research record and reloads its grid.
        /// </summary>
        private void btnResearchDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_researchDelete(MC.CMM.GetDGID(dataGrid_Research));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGResearch(txtLecID.Text);
            }
        }

        public void LGResearch(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_research WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_Research);
            dataGrid_Research.Columns["ID"].Visible = false;
            dataGrid_Research.Columns["RegNo"].Visible = false;
            dataGrid_Research.Columns["Teller"].Visible = false;
            dataGrid_Research.Columns["Date"].Visible = false;
        }
        #endregion

        #region ========== Consultancy Activities ==========

        /// <summary>
        /// Consultancy add requires only the ID and an area; place, country and year are optional.
        /// </summary>
        private void btnConsultancyAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (txtConsultancyArea.Text == "") MC.CMM.UMessageBox("Enter Consultancy Area", 2);
            else
            {
                CMD.tbllec_consultancyInsert(txtLecID.Text, txtConsultancyArea.Text, txtPlace.Text, txtConsultancyCountry.Text, dateTime_Year.Value.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Consultancy Added", 1);
                LGConsultancy(txtLecID.Text);
                MC.CMM.ClearControls(groupBox10);
            }
        }

        /// <summary>
        /// Confirms, deletes the selected consultancy record and reloads its grid.
        /// </summary>
        private void btnConsultancyDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_consultancyDelete(MC.CMM.GetDGID(dataGrid_Consultancy));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGConsultancy(txtLecID.Text);
            }
        }

        public void LGConsultancy(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_consultancy WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_Consultancy);
            dataGrid_Consultancy.Columns["ID"].Visible = false;
            dataGrid_Consultancy.Columns["RegNo"].Visible = false;
            dataGrid_Consultancy.Columns["Teller"].Visible = false;
            dataGrid_Consultancy.Columns["Date"].Visible = false;
        }
        #endregion

        #region ==========  Key Publications ==========

        /// <summary>
        /// Publications add requires the ID and a description; the comment box may be empty.
        /// </summary>
        private void btnPublicationsAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (txtPublicationsDescription.Text == "") MC.CMM.UMessageBox("Enter Publications Description", 2);
            else
            {
                CMD.tbllec_publicationsInsert(txtLecID.Text, txtPublicationsDescription.Text, txtPublicationsComment.Text, dateTime_Publication.Value.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Key Publications Added", 1);
                LGPublications(txtLecID.Text);
                MC.CMM.ClearControls(groupBox11);
            }
        }

        /// <summary>
        /// Confirms, deletes the selected publication and reloads its grid.
        /// </summary>
        private void btnPublicationsDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_publicationsDelete(MC.CMM.GetDGID(dataGrid_Publications));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGPublications(txtLecID.Text);
            }
        }

        public void LGPublications(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_publications WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_Publications);
            dataGrid_Publications.Columns["ID"].Visible = false;
            dataGrid_Publications.Columns["RegNo"].Visible = false;
            dataGrid_Publications.Columns["Teller"].Visible = false;
            dataGrid_Publications.Columns["Date"].Visible = false;
        }
        #endregion

        #region ========== Research Abstraction ==========

        /// <summary>
        /// Abstraction add requires the ID and a description; the optional comment comes from
        /// txtResComent.
        /// </summary>
        private void btnResAdd_Click(object sender, EventArgs e)
        {
            if (txtLecID.Text == "") MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
            else if (txtResAbstraction.Text == "") MC.CMM.UMessageBox("Enter Research Abstraction Description", 2);
            else
            {
                CMD.tbllec_resabstractionInsert(txtLecID.Text, txtResAbstraction.Text, txtResComent.Text, dateTime_ResYear.Value.ToString("yyyy"), DateTime.Now.ToString("yyyy-MM-dd"), MC._un);
                MC.CMM.UMessageBox("Research Abstraction Added", 1);
                LGdResAbstraction(txtLecID.Text);
                MC.CMM.ClearControls(groupBox12);
            }
        }

        /// <summary>
        /// Confirms, deletes the selected abstraction record and reloads its grid.
        /// </summary>
        private void btnResDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.UMessageBoxC("Are You Sure Delete Selected Data", 2))
            {
                CMD.tbllec_resabstractionDelete(MC.CMM.GetDGID(dataGrid_ResAbstraction));
                MC.CMM.UMessageBox("Data Deleted", 1);
                LGdResAbstraction(txtLecID.Text);
            }
        }

        /// <summary>
        /// Unlike the other loaders, this one hides only ID and RegNo, so any Teller and Date
        /// columns in the result stay visible.
        /// </summary>
        public void LGdResAbstraction(string _RegNo)
        {
            CMD.fg.FillGrid("SELECT * FROM tbllec_resabstraction WHERE RegNo LIKE '" + MySqlHelper.EscapeString(_RegNo ?? "") + "' ", dataGrid_ResAbstraction);
            dataGrid_ResAbstraction.Columns["ID"].Visible = false;
            dataGrid_ResAbstraction.Columns["RegNo"].Visible = false;
        }
        #endregion

        /// <summary>
        /// Designer components are disposed only on an explicit dispose with a container present;
        /// the base call always runs, so the form's own controls and handle are released as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
