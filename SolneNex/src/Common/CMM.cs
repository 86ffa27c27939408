/*
 * Static helpers for the WinForms screens. They update labels across threads, check whether rows
 * exist, convert images and bytes, manage photo files under the folder from the INI key IMGPATH,
 * show message boxes, clear input controls and drive a type-ahead lookup grid. Database helpers go
 * through the shared CMD.dr3 reader and close it with Conreaderclose before returning, so calls
 * must not overlap on it. Parameterised queries also refill the shared CMD._para list.
 * SetDatGridList wires a text box to a grid: each keystroke reruns a LIKE query into the grid, and
 * picking a row writes its display text and id back.
 */
using MC = SolneNex.MC;
using SQLdr;
using SQLexecute;
using FillGrid;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Odbc;
using SolneNex.Sys;

namespace SolneNex.Common
{
    class CMM
    {
        /// <summary>
        /// Can be called from a worker thread. When the label belongs to another thread, the method
        /// calls itself again through Control.Invoke on the label's thread, where the else branch
        /// sets the text.
        /// </summary>
        public static void SetLabel(System.Windows.Forms.Label label, string text)
        {
            if (label.InvokeRequired)
            {
                SetLabelCallback d = new SetLabelCallback(SetLabel);
                label.Invoke(d, new object[] { label, text });
            }
            else
            {
                label.Text = text;
                // Refresh repaints at once, so the new text shows even while the UI thread is
                // still busy with the caller's work.
                label.Refresh();
            }
        }



        /// <summary>
        /// Returns true when any row of tbl has feild matching value under SQL LIKE. Because value
        /// is bound as a parameter, any % or _ in it still act as wildcards. A c of 0 uses
        /// Readerdata's two-argument form; any other c is passed on as a third argument.
        /// </summary>
        public static bool IsExist(string tbl, string feild, string value, byte c)
        {
            CMD._para.Clear();
            CMD._para.Add(new OdbcParameter("?", value));
            if (c == 0)
                CMD.dr3.Readerdata("SELECT " + feild + " FROM " + tbl + " WHERE " + feild + " LIKE ?", CMD._para);
            else
                CMD.dr3.Readerdata("SELECT " + feild + " FROM " + tbl + " WHERE " + feild + " LIKE ?", CMD._para, c);
            // The body runs at most once: the first row closes the reader and returns true. With
            // no rows, control falls through to close the reader and return false.
            while (CMD.dr3.Rread().Read())
            {
                CMD.dr3.Conreaderclose();
                return true;
            }
            CMD.dr3.Conreaderclose();
            return false;
        }
        /// <summary>
        /// Shorthand for running a complete query through the overload below with c set to 1.
        /// </summary>
        public static bool IsExist(string sql)
        {
            return IsExist(sql, 1);
        }
        /// <summary>
        /// Looks only at the first public property that reflection returns for obj's type. Returns
        /// true when obj is null, or when that property is null, an empty string or prints as "0";
        /// for example, an int ID of 0 counts as empty. A type with no public properties throws
        /// IndexOutOfRangeException at the index.
        /// </summary>
        public static bool IsObjNullEmpty(object obj)
        {
            bool val = false;
            if (obj == null)
                val = true;
            else if (obj.GetType().GetProperties()[0].GetValue(obj, null) == null)
                val = true;
            else if (obj.GetType().GetProperties()[0].GetValue(obj, null).ToString() == "")
                val = true;
            else if (obj.GetType().GetProperties()[0].GetValue(obj, null).ToString() == "0")
                val = true;
            return val;

        }
        /// <summary>
        /// Runs sql exactly as given, with no parameters bound, and returns true if it yields at
        /// least one row. Unlike the overload above, this one reads every row before closing the
        /// reader.
        /// </summary>
        public static bool IsExist(string sql, byte c)
        {
            bool result = false;
            if (c == 0)
                CMD.dr3.Readerdata(sql, null);
            else
                CMD.dr3.Readerdata(sql, c);
            while (CMD.dr3.Rread().Read())
            {
                result = true;
            }
            CMD.dr3.Conreaderclose();
            return result;
        }
        /// <summary>
        /// Selects the first item whose ToString equals text exactly, including case. If no item
        /// matches, the selection is cleared to -1 instead of keeping the old one.
        /// </summary>
        public static void SetComboText(string text,ComboBox cbo)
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
        /// Encodes the image in its own RawFormat and returns null if Save throws. The bytes are
        /// copied out with ToArray before the using block disposes the stream.
        /// </summary>
        public static byte[] ImageToByteArray(System.Drawing.Image imageIn)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    imageIn.Save(ms, imageIn.RawFormat);
                }
                catch
                {
                    return null;
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// An empty path returns null, but a missing file or other IO error still throws. The Int32
        /// cast on the stream length limits this to files under 2 GB.
        /// </summary>
        public static byte[] FileToByteArray(string path)
        {
            byte[] content = null;
            if (path != "")
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {

                    using (BinaryReader binaryReader = new BinaryReader(fs))
                    {
                        content = binaryReader.ReadBytes((Int32)fs.Length);

                    }
                }
            }
            return content;
        }

        /// <summary>
        /// Returns null for a null array and for bytes Image.FromStream cannot decode, because the
        /// exception is swallowed.
        /// </summary>
        public static Image ByteArrayToImage(byte[] arr)
        {
            Image result = null;
            try
            {
                if (arr != null)
                {
                    // The stream is left open: GDI+ reads from it for the image's lifetime.
                    result = Image.FromStream(new MemoryStream(arr));
                }
            }
            catch
            {

            }
            return result;
        }


        /// <summary>
        /// Information-icon shortcut for the overload below.
        /// </summary>
        public static void UMessageBox(string msg)
        {
            UMessageBox(msg, 1);
        }

        /// <summary>
        /// cmd picks the icon: 1 is information, 2 exclamation and 3 error. Any other value shows
        /// no box at all.
        /// </summary>
        public static void UMessageBox(string msg, byte cmd)
        {
            if (cmd == 1)
                MessageBox.Show(msg, "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else if (cmd == 2)
                MessageBox.Show(msg, "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (cmd == 3)
                MessageBox.Show(msg, "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Error);
            
        }

        /// <summary>
        /// Returns true only for Yes; No or closing the box gives false.
        /// </summary>
        public static bool UMessageBoxC(string msg)
        {

            if (MessageBox.Show(msg, "Mivetec", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return true;
            else return false;

        }
        /// <summary>
        /// Same Yes/No prompt, with a permanent-deletion warning line appended to msg.
        /// </summary>
        public static bool UMessageBoxC(string msg, byte c)
        {
            if (MessageBox.Show(msg + "\nWarning : [Data will be Deleted Permanently]", "Mivetec", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return true;
            else return false;

        }


        /// <summary>
        /// Matches the first MC._Sys entry whose Module and SettingName equal the arguments after
        /// the stored values are lower-cased, so callers must pass both in lower case. Returns true
        /// only when SettingValue is exactly "ON", in upper case.
        /// </summary>
        public static bool GetSetting(string module,string settings)
        {

            return MC._Sys.Find(x => x.Module.ToLower() == module && x.SettingName.ToLower() == settings).SettingValue == "ON" ? true : false;
        }

        /// <summary>
        /// Resets each child of grb by its type and recurses into nested GroupBoxes, but not into
        /// Panels or other containers. TextBoxes get a placeholder chosen by their Tag, for example
        /// "2dp" gives "0.00" and "2x-4x" gives "xx-xxxx"; any other Tag empties the box. Labels
        /// are cleared only when their Name contains "lbl", so caption labels keep their text.
        /// </summary>
        public static void ClearControls(Control grb)
        {
            foreach (Control msControl in grb.Controls)
            {
                if (msControl is TextBox)
                {
                    if (((TextBox)msControl).Tag == "1dp")
                        ((TextBox)msControl).Text = "0.0";
                    else if (((TextBox)msControl).Tag == "2dp")
                        ((TextBox)msControl).Text = "0.00";
                    else if (((TextBox)msControl).Tag == "3dp")
                        ((TextBox)msControl).Text = "0.000";
                    else if (((TextBox)msControl).Tag == "n")
                        ((TextBox)msControl).Text = "0";
                    else if (((TextBox)msControl).Tag == "6x")
                        ((TextBox)msControl).Text = "xxxxxx";
                    else if (((TextBox)msControl).Tag == "4x")
                        ((TextBox)msControl).Text = "xxxx";
                    else if (((TextBox)msControl).Tag == "2x")
                        ((TextBox)msControl).Text = "xx";
                    else if (((TextBox)msControl).Tag == "2x-4x")
                        ((TextBox)msControl).Text = "xx-xxxx";
                    else
                        ((TextBox)msControl).Clear();
                }
                // Editable combos lose their typed text and DropDownList combos lose their
                // selection. Simple-style combos are left unchanged.
                if (msControl is ComboBox)
                {
                    if (((ComboBox)msControl).DropDownStyle == ComboBoxStyle.DropDown)
                        ((ComboBox)msControl).Text = string.Empty;
                    else if (((ComboBox)msControl).DropDownStyle == ComboBoxStyle.DropDownList)
                        ((ComboBox)msControl).SelectedIndex = -1;
                }
                // Date pickers go back to the current date and time, since they cannot be empty.
                if (msControl is DateTimePicker)
                    ((DateTimePicker)msControl).Value = DateTime.Now;

                if (msControl is ListBox)
                    ((ListBox)msControl).Items.Clear();


                if (msControl is PictureBox)
                    ((PictureBox)msControl).Image = null;

                if (msControl is Label)
                {
                    if (msControl.Name.Contains("lbl"))
                        ((Label)msControl).Text = string.Empty;
                }

                // Grids are unbound from their data source rather than having their rows cleared.
                if (msControl is DataGridView)
                    ((DataGridView)msControl).DataSource = null;

                if (msControl is GroupBox)
                    ClearControls((GroupBox)msControl);

            }
        }

        /// <summary>
        /// Kills every running process with this name; as GetProcessesByName expects, the name is
        /// given without ".exe".
        /// </summary>
        public static void KillProcess(string proname)
        {
            Process[] proc = Process.GetProcessesByName(proname);
            foreach (var pro in proc)
            {
                pro.Kill();
            }
        }

        /// <summary>
        /// Turns dgv into a drop-down list under txt. Each key released in txt runs SELECT DISTINCT
        /// fld FROM tbl WHERE _where LIKE ? extrawhere with %text% bound. fld must hold two column
        /// names separated by a comma with no space, id first, as in "ID,Name"; picking a row puts
        /// Name in txt and ID in idtxt. Each call adds a further set of handlers to the same
        /// controls.
        /// </summary>
        public static void SetDatGridList(TextBox txt, TextBox idtxt, string fld, string tbl, string _where, string extrawhere, DataGridView dgv, byte c)
        {
            // Places the grid flush under the text box at the same width and 150 pixels high,
            // hidden until a search finds rows.
            dgv.Location = new Point(txt.Location.X, txt.Location.Y + txt.Height + 1);
            dgv.Width = txt.Width;
            dgv.Height = 150;
            // The lambdas capture fld and the two text boxes, so the shared static handlers know
            // which controls to fill.
            dgv.CellClick += (e, ev) => dgv_CellClick(e, ev, fld, txt, idtxt);
            dgv.KeyDown += (e, ev) => dgv_KeyDown(e, ev, fld, txt, idtxt);
            txt.KeyDown += (e, ev) => txt_KeyDown(e, ev, idtxt, dgv);

            txt.KeyUp += (e, ev) => txt_KeyUp(e, ev, "SELECT DISTINCT " + fld + " FROM " + tbl + " WHERE " + _where + " LIKE ? " + extrawhere + "", dgv, c);
            dgv.Hide();
        }
        /// <summary>
        /// Enter on the grid commits the selected row the same way a click does; other keys return
        /// at once. SuppressKeyPress stops the grid from also moving down a row.
        /// </summary>
        private static void dgv_KeyDown(object sender, KeyEventArgs e, string fld, TextBox txt, TextBox idtxt)
        {
            if (e.KeyCode != Keys.Return) return;
            foreach (DataGridViewRow dr in (sender as DataGridView).SelectedRows)
            {
                // The text after the first comma in fld names the display column and the text
                // before it names the id column. For "ID,Name", IndexOf gives 2, so Substring(3, 7
                // - 3) is "Name" and Substring(0, 2) is "ID".
                txt.Text = dr.Cells[fld.Substring(fld.IndexOf(',') + 1, fld.Length - (fld.IndexOf(',') + 1))].Value.ToString();
                idtxt.Text = dr.Cells[fld.Substring(0, fld.IndexOf(','))].Value.ToString();
                (sender as DataGridView).Hide();
            }
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Enter moves focus into the grid; any other key reruns the search.
        /// </summary>
        private static void txt_KeyUp(object sender, KeyEventArgs e, string sql, DataGridView dgv, byte c)
        {
            if (e.KeyCode == Keys.Return)
            {
                dgv.Select();
            }
            else
            {
                // An empty box hides the grid. The query below still runs, but nothing after this
                // point shows the grid again.
                if ((sender as TextBox).Text.Trim().Equals(""))
                    dgv.Hide();
                else
                    dgv.Show();
                CMD._para.Clear();
                // Wrapping the typed text in % matches it anywhere in the _where column, so "ann"
                // matches "Joanne".
                CMD._para.Add(new OdbcParameter("?", "%" + (sender as TextBox).Text + "%"));
                if (c == 0)
                    CMD.dr3.Readerdata(sql, CMD._para);
                else
                    CMD.dr3.Readerdata(sql, CMD._para, c);
                DataTable table = new DataTable();
                // The rows are loaded into a DataTable before the shared reader is closed, because
                // the grid binds to the table and not to the reader.
                table.Load(CMD.dr3.Rread());
                CMD.dr3.Conreaderclose();
                dgv.DataSource = table;

                // The id column is set to 50 pixels and the second column fills the rest. When the
                // query returns a single column, Columns[1] throws, and that one column fills the
                // grid instead.
                try
                {
                    dgv.Columns[0].Width = 50;
                    dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                catch {
                    dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; 
                }
                // With no matches the list is hidden, even though the box has text.
                if (dgv.Rows.Count == 0)
                    dgv.Hide();

            }
        }
        /// <summary>
        /// Any key pressed in the text box resets the id box to "0", so an id only stands if a row
        /// is picked after the last keystroke; a null id box is skipped here. Escape closes the
        /// list, and Enter or the arrow keys move focus into it.
        /// </summary>
        private static void txt_KeyDown(object sender, KeyEventArgs e, TextBox idf, DataGridView dgv)
        {
            if (idf != null) idf.Text = "0";
            if (e.KeyCode == Keys.Escape) dgv.Hide();
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) dgv.Select();
        }

        /// <summary>
        /// Commits whichever rows are selected when a cell is clicked. If the grid selects single
        /// cells rather than whole rows, SelectedRows is empty and nothing is copied.
        /// </summary>
        private static void dgv_CellClick(object sender, DataGridViewCellEventArgs e, string fld, TextBox txt, TextBox idtxt)
        {
            foreach (DataGridViewRow dr in (sender as DataGridView).SelectedRows)
            {
                txt.Text = dr.Cells[fld.Substring(fld.IndexOf(',') + 1, fld.Length - (fld.IndexOf(',') + 1))].Value.ToString();
                idtxt.Text = dr.Cells[fld.Substring(0, fld.IndexOf(','))].Value.ToString();
                (sender as DataGridView).Hide();
            }
        }

        /// <summary>
        /// Copies the file at path to IMGPATH/folder/name.jpg, creating the folder if needed and
        /// overwriting any existing file. The target is named .jpg whatever the source format is.
        /// </summary>
        public static void CopyPhoto(string path, string folder, string name)
        {
            if (!Directory.Exists(MC.INI.Read("IMGPATH", "value") + "/" + folder)) Directory.CreateDirectory(MC.INI.Read("IMGPATH", "value") + "/" + folder);
            File.Copy(path, MC.INI.Read("IMGPATH", "value") + "/" + folder + "/" + name + ".jpg", true);
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be read as an image. Image.FromFile
        /// keeps the file locked while the returned image lives, so CopyPhoto to the same name
        /// fails until that image is disposed.
        /// </summary>
        public static Image GetPhoto(string folder , string name )
        {
            Image photo = null;
            try
            {
                photo = Image.FromFile(MC.INI.Read("IMGPATH", "value") + "/" + folder + "/" + name + ".jpg");
            }
            catch
            { 
            }
            return photo;
        }

        /// <summary>
        /// Signature SetLabel uses to re-invoke itself on the label's owning thread.
        /// </summary>
        private delegate void SetLabelCallback(Label label, string text);
    }
}
