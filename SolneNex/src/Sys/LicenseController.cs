/*
 * Checks and records the program's licence using a key manager, a licence file in the startup
 * folder's data directory, a registry value and the tblLicense table. LIC_GetLicenseKey reads the
 * saved key and fills LicenseStatusInfo. RegisterLicense decides whether a typed key may be used
 * and hands it to ValidateKey, which writes the licence file and the registry. GetProductID
 * reconciles the product ID in the table with the one in the registry. The key objects live in
 * shared MC fields, so each method works on whatever the last call left there, and table writes
 * are queued on CMD.datalist.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using FoxLearn.License;
using System.Windows.Forms;
using SolneNex.Common;
using SolneNex.Model;

namespace SolneNex.Sys
{
    public class LicenseController
    {
        /// <summary>
        /// Row model for the table writes. LicenseStatus replaces it with a new object, so anything
        /// set through SetModel is lost once LicenseStatus runs.
        /// </summary>
        private License _License = License.Instance;
        private ILicense _view;

        private static readonly Object padlock = new Object();
        private static LicenseController _controller = null;

        public LicenseController() { }

        /// <summary>
        /// Creates one controller lazily, under the lock.
        /// </summary>
        public static LicenseController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new LicenseController();
                    return _controller;
                }
            }
        }

        /// <summary>
        /// Rebuilds all three MC key objects and loads the saved licence file. If its key is valid
        /// and decodes, the method publishes the product ID, key, type and remaining days to
        /// LicenseStatusInfo. When either check fails, LicenseStatusInfo is left unchanged.
        /// </summary>
        public void LIC_GetLicenseKey()
        {
                // GetProductID returns an empty string when the table and the registry disagree,
                // and the KeyManager is then built with that value.
                MC.KeyM = new KeyManager(GetProductID());
                MC.KeyV = new KeyValuesClass();
                MC.Keylic = new LicenseInfo();

                MC.KeyM.LoadSuretyFile(string.Format("{0}\\data\\Key.lic", System.Windows.Forms.Application.StartupPath), ref MC.Keylic);

                string _serie = MC.Keylic.ProductKey;

                if (MC.KeyM.ValidKey(ref _serie))
                {
                    if (MC.KeyM.DisassembleKey(_serie, ref MC.KeyV))
                    {
                        LicenseStatusInfo.ProductID = GetProductID();
                        LicenseStatusInfo.LicenseKey = _serie;
                        if (MC.KeyV.Type == LicenseType.TRIAL)
                        {
                            LicenseStatusInfo.ProductType = "Trial";
                            LicenseStatusInfo.ExpireDay = MC.KeyV.Expiration;
                            // The expiry day itself is counted: an expiry on the 10th checked on
                            // the 8th gives 10 + 1 − 8 = 3 days.
                            LicenseStatusInfo.RemDays = ((MC.KeyV.Expiration.AddDays((double)1) - DateTime.Now.Date).Days).ToString();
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
        /// Whether a key may be used depends on its type and on whether it is already in
        /// tblLicense. A Client registration needs a key already on record; any other type needs
        /// one not yet recorded. Only those two cases reach ValidateKey, and the others return
        /// false. MC.KeyM is replaced first so that ValidateKey checks against this product ID.
        /// </summary>
        public bool RegisterLicense(String ProductKey, String ProductID, String type)
        {
            MC.KeyM = new KeyManager(ProductID);
            string _serie = ProductKey;
            if (!IsKeyExist(_serie))
            {
                if (type != "Client")
                    return (ValidateKey(_serie, ProductID));
                else
                    return false;
            }
            else
            {
                if (type == "Client")
                {
                    return (ValidateKey(_serie, ProductID));
                }
                else
                {
                    // A recorded key with a non-Client type is reported to the user before the
                    // method returns false.
                    MessageBox.Show("Product Key Already Used", "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses the KeyManager already in MC.KeyM, so it must be set up for the product first, as
        /// RegisterLicense does. On success it overwrites the licence file and the registry product
        /// ID and fills LicenseStatusInfo. An invalid key shows a message, while a key that
        /// validates but does not decode returns false without one.
        /// </summary>
        public bool ValidateKey(String key, String ProductID)
        {
            if (MC.KeyM.ValidKey(ref key))
            {
                MC.KeyV = new KeyValuesClass();
                if (MC.KeyM.DisassembleKey(key, ref MC.KeyV))
                {
                    MC.Keylic = new LicenseInfo();
                    MC.Keylic.ProductKey = key;
                    MC.Keylic.FullName = "Mivetec";
                    if (MC.KeyV.Type == LicenseType.TRIAL)
                    {
                        // The expiry date is stored in the licence file as a separate day, month
                        // and year.
                        MC.Keylic.Day = MC.KeyV.Expiration.Day;
                        MC.Keylic.Month = MC.KeyV.Expiration.Month;
                        MC.Keylic.Year = MC.KeyV.Expiration.Year;

                        LicenseStatusInfo.ExpireDay = MC.KeyV.Expiration;
                        // Unlike in LIC_GetLicenseKey, the expiry day is not counted here: an
                        // expiry on the 10th checked on the 8th gives 2.
                        LicenseStatusInfo.RemDays = ((MC.KeyV.Expiration - DateTime.Now.Date).Days).ToString();
                    }
                    else
                    {
                        // A full licence gets an expiry date ten years in the past, alongside a
                        // RemDays of Unlimited.
                        LicenseStatusInfo.ExpireDay = DateTime.Now.AddYears(-10);
                        LicenseStatusInfo.RemDays = "Unlimited";
                    }
                    MC.KeyM.SaveSuretyFile(string.Format("{0}\\data\\Key.lic", System.Windows.Forms.Application.StartupPath), MC.Keylic);


                    MC.Reg.Write("ProductID", ProductID);
                    LicenseStatusInfo.ProductID = ProductID;
                    LicenseStatusInfo.LicenseKey = key;
                    return true;
                }
                else
                    return false;
            }
            else
            {
                MessageBox.Show("Product Key is Invalid", "Mivetec", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //Model----------------------------

        public string LicenseStatus()
        {
            // Looks only at the newest Active row. A LastOpen later than the current clock returns
            // dtlow. If the row has not expired, LastOpen and Remain are written back at once and
            // the result stays empty. Otherwise the result is Expired only when ExpireDate was
            // yesterday; earlier dates and an empty table give an empty string.
            _License = new License((byte)1);
            string Result = "";
            CMD.dr.Readerdata("SELECT TOP 1 * FROM tblLicense WHERE Status LIKE 'Active' ORDER BY ID DESC", null);
            while (CMD.dr.Rread().Read())
            {
                if (DateTime.Parse(CMD.dr.Rread()["LastOpen"].ToString()) > DateTime.Now)
                    Result = "dtlow";
                else if (DateTime.Parse(CMD.dr.Rread()["ExpireDate"].ToString()) >= DateTime.Now)
                {
                    _License.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                    _License.LastOpen = DateTime.Now.ToString("MM/dd/yyyy");
                    // Copies whatever LicenseStatusInfo.RemDays holds at this point, as set by
                    // LIC_GetLicenseKey or ValidateKey.
                    _License.Remain = LicenseStatusInfo.RemDays;
                    // Clears the shared queue before adding the update, so this statement is the
                    // only one in CMD.datalist when CMD.Execute is called; anything queued earlier
                    // is dropped.
                    CMD.Cleardatalist();
                    Update();
                    CMD.Execute();
                }
                else if (DateTime.Parse(CMD.dr.Rread()["ExpireDate"].ToString()).AddDays(1).Date == DateTime.Now.Date)
                    Result = "Expired";
            }
            CMD.dr.Conreaderclose();
            return Result;
        }

        /// <summary>
        /// An empty value from the table means an empty result overall. If the registry has no
        /// value, the table's ID is copied into it and returned; if both agree, that ID is
        /// returned; any mismatch gives an empty string. The table is queried again for each
        /// comparison, and its Expired marker is compared like any other ID.
        /// </summary>
        public string GetProductID()
        {
            if (DB_GetProductID() == "")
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
        /// Only the newest row by ID counts. A Status of Expired returns the word Expired;
        /// otherwise the row's ProductID and Serial are also stored in LicenseStatusInfo. No rows
        /// gives an empty string.
        /// </summary>
        public string DB_GetProductID()
        {
            string _data = "";
            CMD.dr.Readerdata("SELECT TOP 1 * FROM tblLicense ORDER BY ID DESC", null);
            while (CMD.dr.Rread().Read())
            {
                if (CMD.dr.Rread()["Status"].ToString() == "Expired")
                {
                    _data = "Expired";
                }
                else
                {
                    LicenseStatusInfo.ProductID = CMD.dr.Rread()["ProductID"].ToString();
                    LicenseStatusInfo.LicenseKey = CMD.dr.Rread()["Serial"].ToString();
                    return CMD.dr.Rread()["ProductID"].ToString();
                }
            }
            CMD.dr.Conreaderclose();
            return _data;
        }
        public string REG_GetProductID()
        {
            return MC.Reg.Read("ProductID");
        }

        /// <summary>
        /// An empty argument leaves that registry value alone; a non-empty one deletes the old
        /// value before writing the new one.
        /// </summary>
        public void Set_REG(string ProductID, string InstallDate)
        {
            if (ProductID != "")
            {
                MC.Reg.DeleteKey("ProductID");
                MC.Reg.Write("ProductID", ProductID);
            }
            if (InstallDate != "")
            {
                MC.Reg.DeleteKey("InstallDate");
                MC.Reg.Write("InstallDate", InstallDate);
            }
        }

        /// <summary>
        /// Returns true when any row's Serial matches the key under LIKE.
        /// </summary>
        public bool IsKeyExist(String key)
        {
            bool _result = false;
            CMD.dr.Readerdata("SELECT Serial FROM tblLicense WHERE Serial LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", key) });
            while (CMD.dr.Rread().Read())
            {
                _result = true;
            }
            CMD.dr.Conreaderclose();
            return _result;
        }

        /// <summary>
        /// Sets the row that Save, Update and Delete use.
        /// </summary>
        public void SetModel(License lic)
        {
            _License = lic;
        }

        public void Save()
        {
            tblLicenseInsert(_License);
        }

        public void Update()
        {
            tblLicenseUpdate(_License);
        }

        public void Delete()
        {
            tblLicenseDelete(_License);
        }

        /// <summary>
        /// Queues the INSERT; the seven values bind positionally in the listed column order.
        /// </summary>
        private void tblLicenseInsert(License obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ProductID));
            paral.Add(new OdbcParameter("?", obj.Serial));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.InstallDate));
            paral.Add(new OdbcParameter("?", obj.ExpireDate));
            paral.Add(new OdbcParameter("?", obj.Remain));
            paral.Add(new OdbcParameter("?", obj.LastOpen));

            CMD.datalist.Add(new SQLexecute.datalist { sql = "INSERT INTO tblLicense(ProductID,Serial,Status,InstallDate,ExpireDate,Remain,LastOpen) VALUES(?,?,?,?,?,?,?)", para = paral });
        }

        /// <summary>
        /// Writes only Remain and LastOpen, with ID bound last for the WHERE clause.
        /// </summary>
        private void tblLicenseUpdate(License obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Remain));
            paral.Add(new OdbcParameter("?", obj.LastOpen));
            paral.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(new SQLexecute.datalist { sql = "UPDATE tblLicense SET Remain=?, LastOpen=? WHERE ID LIKE ? ", para = paral });
        }

        /// <summary>
        /// Binds only the ID and queues the DELETE.
        /// </summary>
        private void tblLicenseDelete(License obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "DELETE FROM tblLicense WHERE ID LIKE ? ", para = paral });
        }
    }
}
