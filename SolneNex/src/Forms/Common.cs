/*
 * Shared helpers for the forms: database lookups, grid totals and searches, control reset and
 * locking, message boxes, file and batch-file helpers, and license checks. Every query goes
 * through CMD.dr3 or CMD.dr in the same order: Readerdata runs the text with the parameter list in
 * CMD._para, Rread().Read() advances to a row, and Conreaderclose ends the read. Most lookups
 * return on the first row. The license methods chain together: GetProductID compares the database
 * and registry IDs, LIC_GetLicenseKey loads and checks the saved key file, and RegisterLicense and
 * ValidateKey check a new key and then save it. Results are also written to static members of MC
 * and LicenseStatusInfo, so other code can read them after the call returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FoxLearn.License;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.IO;
using System.Diagnostics;
using SolneNex.Sys;

namespace SolneNex.Forms
{
    /// <summary>
    /// Its only instance state is the _code text buffer; everything else a method leaves behind is
    /// in static members of CMD, MC and LicenseStatusInfo, which every instance shares.
    /// </summary>
    public class Common
    {
        #region Database
        /// <summary>
        /// Returns true as soon as one row matches. The value is sent as a parameter but compared
        /// with LIKE, so % or _ in it act as wildcards; the table and column names are joined
        /// straight into the query text.
        /// </summary>
        public bool IsExist(string tbl, string feild, string value)
        {
            CMD._para.Clear();
            CMD._para.Add(new MySqlParameter("@p1", value));
            // CMD._para is cleared first because the parameter list is shared, and parameters left
            // over from an earlier call would be sent with this query.
            CMD.dr3.Readerdata("SELECT " + feild + " FROM " + tbl + " WHERE " + feild + " LIKE @p1", CMD._para);
            while (CMD.dr3.Rread().Read())
            {
                CMD.dr3.Conreaderclose();
                return true;
            }
            CMD.dr3.Conreaderclose();
            return false;
        }
        public bool IsExist(string sql)
        {
            MC._getval="";
            CMD.dr3.Readerdata(sql,null);
            while (CMD.dr3.Rread().Read())
            {
                CMD.dr3.Conreaderclose();
                return true;
            }
            CMD.dr3.Conreaderclose();
            return false;
        }
        /// <summary>
        /// Returns true when the query yields at least one row, exactly like IsExist(string), so
        /// callers get true when a row exists.
        /// </summary>
        public bool IsNotExist(string sql)
        {
            CMD.dr3.Readerdata(sql,null);
            while (CMD.dr3.Rread().Read())
            {
                CMD.dr3.Conreaderclose();
                return true;
            }
            CMD.dr3.Conreaderclose();
            return false;
        }
        /// <summary>
        /// Clearing the collection first keeps repeated calls from adding the same values twice.
        /// The column is read back by name, so field must match the name of the result column.
        /// Passing null for txt only fills the collection.
        /// </summary>
        public void SetAutoCom(string tbl, string field, TextBox txt, AutoCompleteStringCollection acs)
        {
            acs.Clear();
            CMD.dr3.Readerdata("SELECT DISTINCT " + field + " FROM " + tbl, null);
            while (CMD.dr3.Rread().Read())
            {
                acs.Add(CMD.dr3.Rread()[field].ToString());
            }
            CMD.dr3.Conreaderclose();
            if (txt != null)
            {
                txt.AutoCompleteMode = AutoCompleteMode.Suggest;
                txt.AutoCompleteSource = AutoCompleteSource.CustomSource;
                txt.AutoCompleteCustomSource = acs;
            }
        }
        /// <summary>
        /// Text buffer shared by the Getvalue overloads and ReturnField; it holds the last value
        /// one of them found.
        /// </summary>
        private string _code="";
        /// <summary>
        /// Returns the rfeild value from the first row whose feild matches val with LIKE, or an
        /// empty string when nothing matches.
        /// </summary>
        public string Getvalue(string tbl, string rfeild, string feild, string val)
        {
            _code = "";
            CMD._para.Clear();
            CMD._para.Add(new MySqlParameter("@p1", val));
            CMD.dr3.Readerdata("SELECT " + rfeild + " FROM " + tbl + " WHERE " + feild + " LIKE @p1 ", CMD._para);
            while (CMD.dr3.Rread().Read())
            {
                _code = CMD.dr3.Rread()[rfeild].ToString();
                CMD.dr3.Conreaderclose();
                return _code;
            }
            CMD.dr3.Conreaderclose();
            return "";
        }

        /// <summary>
        /// Joins the two returned columns with no separator: if rfeild holds "AB" and rfeild2 holds
        /// "12", the result is "AB12". Both conditions must match, and each is a LIKE.
        /// </summary>
        public string Getvalue(string tbl, string rfeild,string rfeild2, string feild, string val,string feild2,string val2)
        {

            CMD._para.Clear();
            CMD._para.Add(new MySqlParameter("@p1", val));
            CMD._para.Add(new MySqlParameter("@p2", val2));
            CMD.dr3.Readerdata("SELECT " + rfeild + "," + rfeild2 + " FROM " + tbl + " WHERE " + feild + " LIKE @p1 AND " + feild2 + " LIKE @p2",CMD._para);
            while (CMD.dr3.Rread().Read())
            {
                _code = CMD.dr3.Rread()[rfeild].ToString() + CMD.dr3.Rread()[rfeild2].ToString();
                CMD.dr3.Conreaderclose();
                return _code;
            }
            CMD.dr3.Conreaderclose();
            return "";
        }
       /// <summary>
       /// Returns the first column of the first row as text, whatever that column is named, or an
       /// empty string when there are no rows.
       /// </summary>
       public string Getvalue(string sql)
        {
            CMD.dr3.Readerdata(sql,null);
            while (CMD.dr3.Rread().Read())
            {
                _code = CMD.dr3.Rread()[0].ToString();
                CMD.dr3.Conreaderclose();
                return _code;
            }
            CMD.dr3.Conreaderclose();
            return "";
        }
        /// <summary>
        /// Fills four controls from the tblTest row whose TestCode matches: name, specimen, tube
        /// and price. The price gets two decimals, so 12.5 becomes "12.50". Returns false and
        /// leaves the controls as they were when nothing matches.
        /// </summary>
        public bool GetTestvalues(Control v1, Control v2, Control v3, Control v4, string val)
        {
            CMD._para.Clear();
            CMD._para.Add(new MySqlParameter("@p1", val));
            CMD.dr3.Readerdata("SELECT * FROM tblTest WHERE TestCode LIKE @p1", CMD._para);
            while (CMD.dr3.Rread().Read())
            {
                v1.Text = CMD.dr3.Rread()["TestName"].ToString();
                v2.Text = CMD.dr3.Rread()["Specimen"].ToString();
                v3.Text = CMD.dr3.Rread()["Tube"].ToString();
                v4.Text = string.Format("{0:0.00}", CMD.dr3.Rread()["Price"]);
                CMD.dr3.Conreaderclose();
                return true;
            }
            CMD.dr3.Conreaderclose();
            return false;
        }

        public double GetDataGridTot(DataGridView dgv,string field)
        {
            MC._TOT = 0;
            for (int i = 0; i < dgv.Rows.Count; i++)
               MC._TOT += Convert.ToDouble(dgv.Rows[i].Cells[field].Value);
        return MC._TOT;
        }

        /// <summary>
        /// Both totals are reset before the loop, so they never carry over from an earlier grid.
        /// Example: Dr cells 100 and 50 and Cr cells 30 give "150.00", "30.00" and a balance of
        /// "120.00".
        /// </summary>
        public void GetDataGridDrCrBal(DataGridView dgv,TextBox dr, TextBox cr,TextBox b)
        {   
            MC._CR = 0;
            MC._DR = 0;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                MC._DR += Convert.ToDouble(dgv.Rows[i].Cells["Dr"].Value);
                MC._CR += Convert.ToDouble(dgv.Rows[i].Cells["Cr"].Value);
            }
            dr.Text = string.Format("{0:0.00}",MC._DR);
            cr.Text = string.Format("{0:0.00}", MC._CR);
            b.Text = string.Format("{0:0.00}", (MC._DR-MC._CR));
        }

        /// <summary>
        /// Sorting rfield in descending order means the first row read holds the greatest matching
        /// value, by the column's own sort order, and that value is returned.
        /// </summary>
        public string ReturnField(string tbl,string rfield,string field,string value)
        {
            CMD._para.Clear();
            CMD._para.Add(new MySqlParameter("@p1", value));
            CMD.dr3.Readerdata("SELECT " + rfield + " FROM " + tbl + " WHERE " + field + " LIKE @p1 ORDER BY " + rfield + " DESC ",CMD._para);
            while (CMD.dr3.Rread().Read())
            {
                _code = CMD.dr3.Rread()[rfield].ToString();
                CMD.dr3.Conreaderclose();
                return _code;
            }
            CMD.dr3.Conreaderclose();
            return "";
        }
    
        /// <summary>
        /// Returns null when the grid has no rows, and otherwise the text of the ID cell in the
        /// current cell's row. MC._av ends up holding the same text.
        /// </summary>
        public string GetDGID(DataGridView dgv)
        {
            MC._av = "";
            if (dgv.Rows.Count > 0)
            {
                MC._av = dgv.Rows[dgv.CurrentCell.RowIndex].Cells["ID"].Value.ToString();
                return MC._av;
            }
            return null;
        }
        /// <summary>
        /// The match is exact and case-sensitive against the cell text, and only the first match
        /// counts. That row is scrolled into view, coloured red on white and made current. The
        /// colour stays until ResetDGVColor or other code changes it.
        /// </summary>
        public bool DGSearch(DataGridView dgv, TextBox txt, string field)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (dgv.Rows[i].Cells[field].Value?.ToString() == txt.Text)
                {
                    dgv.FirstDisplayedScrollingRowIndex = i;
                    dgv.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    dgv.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    dgv.CurrentCell = dgv.Rows[i].Cells[0];
                    return true;
                }
            }
            MessageBox.Show("Not Found", "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>
        /// The signature fits a DataBindingComplete handler, but the grid and button must be passed
        /// in. The button ends up enabled only when the bound grid has at least one row.
        /// </summary>
        public void DataBindingBtnUpdate(object sender, DataGridViewBindingCompleteEventArgs e, DataGridView dgv, Button btn)
        {
            btn.Enabled = false;
                if (dgv.Rows.Count == 0)
                    btn.Enabled = false;
                else
                    btn.Enabled = true;
            
        }




        #endregion

        #region Interface

        public void UMessageBox(string msg)
        {
            UMessageBox(msg, 1);
        }
        /// <summary>
        /// cmd picks the icon: 1 is information, 2 warning and 3 error. Any other value shows no
        /// message at all.
        /// </summary>
        public void UMessageBox(string msg, byte cmd)
        {
            if (cmd == 1)
                MessageBox.Show(msg, "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (cmd == 2)
                MessageBox.Show(msg, "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (cmd == 3)
                MessageBox.Show(msg, "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Returns true only when the user clicks Yes; closing the box some other way counts as No.
        /// </summary>
        public bool UMessageBoxC(string msg)
        {
            if (MessageBox.Show(msg, "Mivetec", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return true;
            return false;
        }

        /// <summary>
        /// Adds a warning about permanent deletion below the message text; otherwise it works like
        /// the one-argument overload.
        /// </summary>
        public bool UMessageBoxC(string msg, byte c)
        {
            if (MessageBox.Show(msg + "\nWarning : [Data will be Deleted Permanently]", "Mivetec", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return true;
            return false;
        }

        /// <summary>
        /// Resets each child control by type and recurses into group boxes, tab controls and tab
        /// pages. Containers of other types, such as panels, are not entered.
        /// </summary>
        public void ClearControls(Control grb)
        {
            foreach (Control ctrl in grb.Controls)
            {

                if (ctrl is TextBox)
                {
                    // The Tag chooses a placeholder: "2dp" gives "0.00", "n" gives "0" and "2x-4x"
                    // gives "xx-xxxx". A text box with any other Tag, or none, is emptied.
                    if (((TextBox)ctrl).Tag == "1dp")
                        ((TextBox)ctrl).Text = "0.0";
                    else if (((TextBox)ctrl).Tag == "2dp")
                        ((TextBox)ctrl).Text = "0.00";
                    else if (((TextBox)ctrl).Tag == "3dp")
                        ((TextBox)ctrl).Text = "0.000";
                    else if (((TextBox)ctrl).Tag == "n")
                        ((TextBox)ctrl).Text = "0";
                    else if (((TextBox)ctrl).Tag == "6x")
                        ((TextBox)ctrl).Text = "xxxxxx";
                    else if (((TextBox)ctrl).Tag == "4x")
                        ((TextBox)ctrl).Text = "xxxx";
                    else if (((TextBox)ctrl).Tag == "2x")
                        ((TextBox)ctrl).Text = "xx";
                    else if (((TextBox)ctrl).Tag == "2x-4x")
                        ((TextBox)ctrl).Text = "xx-xxxx";
                    else 
                        ((TextBox)ctrl).Clear();
                }
                else if (ctrl is ComboBox)
                {
                    // An editable combo box has its typed text cleared. A DropDownList combo box
                    // can't take free text, so its selection is removed instead.
                    if (((ComboBox)ctrl).DropDownStyle == ComboBoxStyle.DropDown)
                        ((ComboBox)ctrl).Text = string.Empty;
                    else if (((ComboBox)ctrl).DropDownStyle == ComboBoxStyle.DropDownList)
                        ((ComboBox)ctrl).SelectedIndex = -1;
                }
                else if (ctrl is DateTimePicker)
                    ((DateTimePicker)ctrl).Value = DateTime.Now;
                else if (ctrl is ListBox)
                    ((ListBox)ctrl).Items.Clear();
                else if (ctrl is PictureBox)
                    ((PictureBox)ctrl).Image = null;
                else if (ctrl is Label && ctrl.Name.Contains("lbl"))
                    ((Label)ctrl).Text = string.Empty;
                else if (ctrl is DataGridView)
                    ((DataGridView)ctrl).DataSource = null;
                else if (ctrl is GroupBox)
                    ClearControls(ctrl);
                else if (ctrl is TabPage)
                    ClearControls(ctrl);
                else if (ctrl is TabControl)
                    ClearControls(ctrl);
            }
        }

        /// <summary>
        /// A val of true locks the inputs and false unlocks them. Text boxes become read-only
        /// rather than disabled, so their text can still be selected. A control with no children
        /// just has Enabled set to the opposite of val.
        /// </summary>
        public void DisableEnable(Control ctrl, bool val)
        {
            if (!ctrl.HasChildren)
                ctrl.Enabled = !val;
            else
                foreach (Control c in ctrl.Controls)
                {
                    // Child controls of other types that contain children are handled by recursing
                    // into them; other leaf types are left as they are.
                    if (c is TextBox)
                        ((TextBox)c).ReadOnly = val;
                    else if (c is ComboBox || c is ListBox || c is Button || c is DateTimePicker || c is Label)
                        c.Enabled = !val;
                    else if (c.HasChildren)
                        DisableEnable(c, val);
                }
        }

        /// <summary>
        /// Selects the first item whose ToString equals text exactly. If no item matches, the
        /// selection is cleared instead of being left on the previous item.
        /// </summary>
        public void SetComboText(string text, ComboBox cbo)
        {
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                if (cbo.Items[i].ToString() == text)
                {
                    cbo.SelectedIndex = i;
                    return;
                }
            }
            cbo.SelectedIndex = -1;
        }

        /// <summary>
        /// Collapses each run of two or more spaces into one space: "a   b" becomes "a b". Tabs and
        /// single spaces are left alone.
        /// </summary>
        public string RedubStr(string str)
        {
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[ ]{2,}", System.Text.RegularExpressions.RegexOptions.None);
            return reg.Replace(str, " ");
        }

        /// <summary>
        /// The path is relative, so it resolves against the current working directory. Append mode
        /// creates the file if it is missing, but the data folder must already exist. Each call
        /// opens and closes the file and adds one line.
        /// </summary>
        public void writetxt(string txt)
        {
            using (FileStream fs = new FileStream("data/log.txt", FileMode.Append, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    sw.WriteLine(txt);
                }
            }
        }

        public void ReadBat()
        {
            // ChangeExtension turns "data\odbc" into "data\odbc.bat". The call blocks until that
            // process exits.
            using (Process proc = Process.Start(System.IO.Path.ChangeExtension("data\\odbc",".bat")))
            {
                proc.WaitForExit();
            }
        }
        #endregion

        #region License

        /// <summary>
        /// Returns the product ID only when the database and the registry both hold a non-empty
        /// value and the two are equal; otherwise it returns an empty string. Each call to
        /// DB_GetProductID runs its query again.
        /// </summary>
        public string GetProductID()
        {
            if(DB_GetProductID() == "" || REG_GetProductID() == "")
            {
                return "";
            }
            else if (REG_GetProductID() == "")
            {
                Set_REG(DB_GetProductID(), "");
                return DB_GetProductID();
            }
            else if (DB_GetProductID() == REG_GetProductID())
            {
               return DB_GetProductID();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Reads only the newest tblLicense row, chosen by highest ID. A Status of "Expired"
        /// returns "Expired" in place of an ID. Otherwise the row's ProductID and Serial are also
        /// copied into LicenseStatusInfo before the ID is returned.
        /// </summary>
        public string DB_GetProductID()
        {
            CMD.dr.Readerdata("SELECT * FROM tblLicense ORDER BY ID DESC LIMIT 1",null);
            while (CMD.dr.Rread().Read())
            {
                if (CMD.dr.Rread()["Status"].ToString() == "Expired")
                {
                    return "Expired";
                }
                LicenseStatusInfo.ProductID = CMD.dr.Rread()["ProductID"].ToString();
                LicenseStatusInfo.LicenseKey = CMD.dr.Rread()["Serial"].ToString();
                return CMD.dr.Rread()["ProductID"].ToString();
            }
            CMD.dr.Conreaderclose();
            return "";
        }

        public string REG_GetProductID()
        {
            #region Settings
            return MC.Reg.Read("ProductID");
            #endregion
        }

        /// <summary>
        /// An empty argument means that value is left as it is; only non-empty values are written.
        /// </summary>
        public void Set_REG(string ProductID, string InstallDate)
        {
            #region Settings
            if (ProductID!= "")
            {
                MC.Reg.DeleteKey("ProdeuctID");
                MC.Reg.Write("ProdeuctID", ProductID);
            }
            if (InstallDate != "")
            {
                MC.Reg.DeleteKey("ProdeuctID");
                MC.Reg.Write("InstallDate", InstallDate);
            }
            #endregion
        }

        /// <summary>
        /// If the key file doesn't pass ValidKey and DisassembleKey, LicenseStatusInfo stays as it
        /// was. The KeyManager is built from GetProductID, which may be an empty string when the
        /// IDs don't match.
        /// </summary>
        public void LIC_GetLicenseKey()
        {
            MC.KeyM = new KeyManager(GetProductID());
            MC.KeyV = new KeyValuesClass();
            MC.Keylic = new LicenseInfo();
            MC.KeyM.LoadSuretyFile(string.Format(@"{0}\data\Key.lic", Application.StartupPath), ref MC.Keylic);
            string s = MC.Keylic.ProductKey;
            if (MC.KeyM.ValidKey(ref s))
            {
                if (MC.KeyM.DisassembleKey(s, ref MC.KeyV))
                {
                    LicenseStatusInfo.ProductID = GetProductID();
                    LicenseStatusInfo.LicenseKey = s;
                    if (MC.KeyV.Type == LicenseType.TRIAL)
                    {
                        LicenseStatusInfo.ProductType = "Trial";
                        LicenseStatusInfo.ExpireDay = MC.KeyV.Expiration;
                        DateTime dt = MC.KeyV.Expiration;
                        // Counts calendar days including the expiry day: an expiration at midnight
                        // ten days after today gives "11".
                        LicenseStatusInfo.RemDays = dt.AddDays(1).Subtract(DateTime.Now.Date).Days.ToString();
                    }
                    else
                    {
                        LicenseStatusInfo.ProductType = "Full";
                        LicenseStatusInfo.RemDays = "Unlimited";
                    }
                }
            }
        }

        /// <summary>
        /// Two things decide the outcome. A key not yet in tblLicense is validated only when type
        /// isn't "Client". A key already in tblLicense is validated only for "Client", and for any
        /// other type a "Product Key Already Used" error is shown. A new key with type "Client"
        /// returns false and shows no message.
        /// </summary>
        public bool RegisterLicense(string ProductKey,string ProductID,string type)
        {
            MC.KeyM = new KeyManager(ProductID);
            string s = ProductKey;
            if (!IsKeyExist(s))
            {
                if(type != "Client")
                    return ValidateKey(s, ProductID);
            }
            else
            {
                if (type == "Client")
                {
                    return ValidateKey(s, ProductID);
                }
                else
                {
                    MessageBox.Show("Product Key Already Used", "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The key is passed by ref to ValidKey, and the value it holds after that call is the one
        /// stored. For a trial key, the expiry date goes into the saved license. Then the key file
        /// under the startup path, the registry ProductID and LicenseStatusInfo are all updated.
        /// </summary>
        public bool ValidateKey(string key, string ProductID)
        {
            if (MC.KeyM.ValidKey(ref key))
            {
                MC.KeyV = new KeyValuesClass();
                if (MC.KeyM.DisassembleKey(key, ref MC.KeyV))
                {
                    MC.Keylic = new LicenseInfo();
                    MC.Keylic.ProductKey = key;
                    MC.Keylic.FullName = "Mivetec Point of Sale";
                    if (MC.KeyV.Type == LicenseType.TRIAL) // Expiration Day
                    {
                        MC.Keylic.Day = MC.KeyV.Expiration.Day;
                        MC.Keylic.Month = MC.KeyV.Expiration.Month;
                        MC.Keylic.Year = MC.KeyV.Expiration.Year;
                        LicenseStatusInfo.ExpireDay = MC.KeyV.Expiration;
                        // There is no extra day here, so an expiration at midnight ten days after
                        // today gives "10", one less than LIC_GetLicenseKey reports.
                        LicenseStatusInfo.RemDays = MC.KeyV.Expiration.Subtract(DateTime.Now.Date).Days.ToString();
                    }
                    else // Lifetime
                    {
                        // A lifetime key has no expiry date, so ExpireDay is set ten years in the
                        // past.
                        LicenseStatusInfo.ExpireDay = DateTime.Now.AddYears(-10);
                        LicenseStatusInfo.RemDays = "Unlimited";
                    }
                    MC.KeyM.SaveSuretyFile(string.Format(@"{0}\data\Key.lic", Application.StartupPath), MC.Keylic);
                    MC.Reg.Write("ProductID", ProductID);
                    LicenseStatusInfo.ProductID = ProductID;
                    LicenseStatusInfo.LicenseKey = key;
                    return true;
                }
                return false;
            }
            else
            {
                MessageBox.Show("Product Key is Invalid", "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Looks only at the newest Active row. A stored LastOpen later than now returns "dtlow".
        /// While ExpireDate is not yet past, LastOpen is moved to today. "Expired" comes back only
        /// when today is the day after ExpireDate. Example: an ExpireDate of yesterday gives
        /// "Expired"; one of two days ago gives an empty string.
        /// </summary>
        public string LicenseStatus()
        {
            CMD.dr.Readerdata("SELECT * FROM tblLicense WHERE Status LIKE 'Active' ORDER BY ID DESC LIMIT 1", null);
            while (CMD.dr.Rread().Read())
            {
                if (DateTime.Parse(CMD.dr.Rread()["LastOpen"].ToString()) > DateTime.Now)
                    return "dtlow";
                if (DateTime.Parse(CMD.dr.Rread()["ExpireDate"].ToString()) >= DateTime.Now)
                {
                    DateTime dt = DateTime.Now;
                    CMD.tblLicenseUpdateLastOpen(dt.ToString("yyyy-MM-dd"), CMD.dr.Rread()["ID"].ToString());
                }
                if (DateTime.Parse(CMD.dr.Rread()["ExpireDate"].ToString()).AddDays(1).Date == DateTime.Now.Date)
                    return "Expired";
            }
            CMD.dr.Conreaderclose();
            return "";
        }

        /// <summary>
        /// Checks with LIKE against the Serial column, so % or _ in the key act as wildcards.
        /// </summary>
        public bool IsKeyExist(string key)
        {
            CMD._para.Clear();
            CMD._para.Add(new MySqlParameter("@p1", key));
            CMD.dr.Readerdata("SELECT Serial FROM tblLicense WHERE Serial LIKE @p1", CMD._para);
            while (CMD.dr.Rread().Read())
            {
                return true;
            }
            CMD.dr.Conreaderclose();
            return false;
        }
        #endregion

        #region DataGridView
        /// <summary>
        /// Colours every row whose cell text equals w exactly and skips rows where that cell is
        /// null. Rows coloured by an earlier call keep their colour.
        /// </summary>
        public void FindDGVRow(DataGridView dgv, String col, String w)
        {
            for (int i = 0; i < dgv.Rows.Count; ++i)
            {
                if (dgv.Rows[i].Cells[col].Value == null)
                { }
                else if (dgv.Rows[i].Cells[col].Value.ToString() == w)
                {
                    dgv.Rows[i].DefaultCellStyle.BackColor = Color.SpringGreen;
                }
            }
        }


        /// <summary>
        /// Sets every row back to white and sets the alternating-row colour to lavender. This
        /// undoes the colours set by DGSearch and FindDGVRow.
        /// </summary>
        public void ResetDGVColor(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.Lavender;
        }
        #endregion

        /// <summary>
        /// Image.FromFile keeps the file locked for as long as the image exists. Copying it into a
        /// new Bitmap and then disposing the original releases the file while the picture box keeps
        /// the copy.
        /// </summary>
        public void GetCopyImage(PictureBox pb, string path)
        {
            using (Image original = Image.FromFile(path))
            {
                pb.Image = new Bitmap(original);
            }
        }

        private int _last = 0;
        /// <summary>
        /// Uses the current culture, so "1,5" counts as a number only where the comma is the
        /// decimal separator. Null or empty input returns false.
        /// </summary>
        public bool Isnum(string str)
        {
            double da;
            if (double.TryParse(str, out da))
                return true;
            return false;
        }


    }
}
