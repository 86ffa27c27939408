/*
 * Draws a point-of-sale receipt for the invoice number held in BillNo onto a print or preview
 * page. PrintPOSInvoice hooks print_PrintPage to a shared PrintDocument; the handler records the
 * printable area and calls DrawBill, which draws the company head, invoice head, item lines and
 * footer in that order. These sections share one vertical cursor, CurrentY, so each section starts
 * where the one before it stopped. SetInvoiceHead fills _data and _data2, and the footer reads
 * them, so the head has to be drawn before the footer. Callers set BillNo, invType, CurrentSection
 * and, for returns, _data3 before printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FillGrid;

namespace SolneNex.Common
{
    /// <summary>
    /// Holds all layout and query state in static fields, so one bill is drawn at a time and every
    /// value carries over between prints until it is overwritten.
    /// </summary>
    public static class POSInvoiceGeneration
    {
        /// <summary>
        /// Used as the key in every invoice query and as the barcode file name.
        /// </summary>
        public static string BillNo = "";//tblInvoice.InvNo
        /// <summary>
        /// RETURN adds the return section to the footer; any other value prints a plain sale.
        /// </summary>
        public static InvoiceType invType = InvoiceType.INVOICE;
        /// <summary>
        /// Cast to byte and passed as the second argument of each invoice query.
        /// </summary>
        public static MainSections CurrentSection = MainSections.NULL;

        #region Common Drawing Variables
        /// <summary>
        /// A single shared document; PrintPOSInvoice attaches the page handler before each print
        /// and detaches it afterwards.
        /// </summary>
        private static PrintDocument printdoc = new PrintDocument();
        private static PrintPreviewDialog printd = new PrintPreviewDialog();

        #region Variables & Fonts
        /// <summary>
        /// Customer title and name from SetInvoiceHead, used in the thanks line; it stays empty
        /// when the invoice has no customer.
        /// </summary>
        static string _data = "";
        /// <summary>
        /// Payment description built in SetInvoiceHead; the footer prints it and picks the footer
        /// text by whether it starts with "DIRECT".
        /// </summary>
        static string _data2 = "";
        /// <summary>
        /// Return number that the RETURN section queries by; the caller has to set it before
        /// printing a return.
        /// </summary>
        public static string _data3 = "";

        static Font ComHeadfont = new Font("Calibri", 24, FontStyle.Bold);
        static Font InvTitleFont = new Font("Calibri", 14, FontStyle.Bold);
        static Font InvSubTitleFont = new Font("Calibri", 12, FontStyle.Regular);
        static Font InvSubTitleFont2 = new Font("Calibri", 12, FontStyle.Bold);
        
        /// <summary>
        /// Both brushes paint black, so text drawn with either looks the same.
        /// </summary>
        static SolidBrush BlueBrush = new SolidBrush(Color.Black);
        static SolidBrush BlackBrush = new SolidBrush(Color.Black);
        static Pen BlackPen = new Pen(Color.Black);
        #endregion
        #region COD_Fonts
        static Font InvoiceHeadFont = new Font("Calibri", 9, FontStyle.Bold);
        static Font InvoiceFont = new Font("Calibri", 9, FontStyle.Regular);
        static Font UnivofooterFont = new Font("Calibri", 8, FontStyle.Bold);
        /// <summary>
        /// Alternating dash and gap lengths, in pen-width units, applied to BlackPen so every
        /// separator line is dashed.
        /// </summary>
        static float[] dash = new float[] { 5, 2, 5, 4};
        #endregion
        #endregion

        #region Other Variables used.
        /// <summary>
        /// Serial-number counter, reset to zero before each item list so numbering starts at 1.
        /// </summary>
        static int i = 0;
        #endregion
       

        #region This printing in POS sized papaer.
        /// <summary>
        /// p == 1 opens a maximized preview at 100% zoom, p == 2 sends the page straight to the
        /// default printer, and any other value does nothing visible.
        /// </summary>
        public static void PrintPOSInvoice(byte p)
        {
            // The handler is attached for this call only, so the preview or print job renders the
            // bill through print_PrintPage.
            printdoc.PrintPage += new PrintPageEventHandler(print_PrintPage);
            printd.PrintPreviewControl.AutoZoom = false;
            printd.WindowState = FormWindowState.Maximized;
            printd.PrintPreviewControl.Zoom = 1;
            printd.Document = printdoc;
            if (p == 1)
                printd.ShowDialog();
            else if (p == 2)
            {
                printdoc.Print();
            }
            
            // Removing the handler stops handlers from piling up on the shared document; without
            // it each later call would run the drawing once for every earlier call.
            printdoc.PrintPage -= new PrintPageEventHandler(print_PrintPage);
        }
        #endregion
        
        #region Common print method
        static int leftMargin = 0;
        static int rightMargin = 0;
        static int topMargin = 0;
        static int bottomMargin = 0;
        static int InvoiceWidth = 0;
        static int InvoiceHeight = 0;
        /// <summary>
        /// Takes the page bounds from PrintableArea (hundredths of an inch) and draws the whole
        /// bill; HasMorePages is never set, so the bill is laid out as one page.
        /// </summary>
        public static void print_PrintPage(object sender, PrintPageEventArgs e)
        {
            leftMargin = (int)e.PageSettings.PrintableArea.Left;
            // The right edge is pulled in by 20, so a printable area that ends at 280 gives lines
            // and right-aligned text that stop at 260.
            rightMargin = (int)e.PageSettings.PrintableArea.Right-20;
            topMargin = (int)e.PageSettings.PrintableArea.Top+5;
            bottomMargin = (int)e.PageSettings.PrintableArea.Bottom-5;

            // Centred items use CurrentX + (InvoiceWidth − textWidth) / 2; with width 280 and text
            // 120 wide that puts the text at 80.
            InvoiceWidth = (int)e.PageSettings.PrintableArea.Width;
            InvoiceHeight = (int)e.PageSettings.PrintableArea.Height;

            DrawBill(e.Graphics,e);
        }
        #endregion
        #region Main Drawing Method
        /// <summary>
        /// The four calls must stay in this order: each continues from CurrentY, and the footer
        /// depends on values that SetInvoiceHead sets.
        /// </summary>
        private static void DrawBill(Graphics g,PrintPageEventArgs e)
        {
                SetCompanyHead(g);
                SetInvoiceHead(e.Graphics);
                SetInvoiceData(e.Graphics,e);
                SetInvoiceFooter(e.Graphics);
        }
        #endregion

        /// <summary>
        /// The shared layout cursor; CurrentX stays at leftMargin and CurrentY only increases while
        /// the bill is drawn.
        /// </summary>
        private static int CurrentY = 0;
        private static int CurrentX = 0;

        /// <summary>
        /// Doubles each single quote so the value stays inside the quoted string in the queries;
        /// null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Resets the cursor to the top-left margin, then draws the logo and centred company
        /// details from the rows of tblCompany.
        /// </summary>
        private static void SetCompanyHead(Graphics g)
        {
            CurrentY = topMargin;
            CurrentX = leftMargin;

            // The dash pattern set here carries over to every later line drawn with BlackPen.
            BlackPen.DashPattern = dash;
            CMD.dr.Readerdata("SELECT * FROM tblCompany");
            // Loops while Read() reports another row; the fields of each row are read back through
            // Rread().
            while (CMD.dr.Rread().Read())
            {
                try
                {
                    // A null or non-image Logo value throws here, and the catch below handles it.
                    System.IO.MemoryStream a = new System.IO.MemoryStream((byte[])CMD.dr.Rread()["Logo"]);
                    a.Position = 0;
                    Bitmap image = (Bitmap)Bitmap.FromStream(a);
                    // The logo is a 100×100 square centred on the page, so a width of 280 places
                    // it at x = 90, 5 units below the cursor.
                    g.DrawImage(image, CurrentX+((InvoiceWidth-100)/2), CurrentY+5, 100, 100);
                    CurrentY += 100;
                }
                catch (Exception ey) { 
                    // After a failure the exception text is shown, CurrentY does not move down
                    // 100, and the company name starts at the top instead.
                    MessageBox.Show(ey.ToString());
                }
                // This alignment also applies to the centred footer text drawn later, so with no
                // company row the footer keeps StringFormat's default alignment.
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Center;
                // Each detail line is drawn only when its column is non-empty, so empty fields
                // leave no blank gap.
                if (CMD.dr.Rread()["CompanyName"].ToString() != "")
                {
                    g.DrawString(CMD.dr.Rread()["CompanyName"].ToString(), ComHeadfont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString(CMD.dr.Rread()["CompanyName"].ToString(), ComHeadfont).Width) / 2, CurrentY);
                    CurrentY += (int)ComHeadfont.GetHeight(g);
                }
                // This line is drawn without moving CurrentY; the step before the address, or
                // before the phone line, moves past it.
                if (INI.Read("PRO", "value") == "SolneNex")
                {
                    g.DrawString("EXCLUSIVE OUTLET", InvSubTitleFont2, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString("EXCLUSIVE OUTLET", InvSubTitleFont2).Width) / 2, CurrentY);
                }
                if (CMD.dr.Rread()["Address"].ToString() != "")
                {
                    // The address goes 8 units below the line above it, while the phone line
                    // further down gets only 2.
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 8);
                    g.DrawString(CMD.dr.Rread()["Address"].ToString(), InvoiceFont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString(CMD.dr.Rread()["Address"].ToString(), InvoiceFont).Width) / 2, CurrentY);
                }
                if(CMD.dr.Rread()["Tel"].ToString()!= "")
                {
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                    g.DrawString(CMD.dr.Rread()["Tel"].ToString(), InvoiceFont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString(CMD.dr.Rread()["Tel"].ToString(), InvoiceFont).Width) / 2, CurrentY);
                }
            }
            CMD.dr.Conreaderclose();
            // Leaves a gap of one subtitle-font height plus 5 before the dashed rule that closes
            // the company block.
            CurrentY += (int)InvSubTitleFont.GetHeight(g) + 5;
            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
        }

        /// <summary>
        /// Draws the title, bill number, date and time, then the customer block when there is one,
        /// and stores the payment text and customer name for the footer.
        /// </summary>
        private static void SetInvoiceHead(Graphics g)
        {
            g.DrawString("INVOICE", InvTitleFont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString("INVOICE", InvTitleFont).Width) / 2, CurrentY);
            // The title's measured height moves the cursor, and 4 more units separate it from the
            // bill-number row.
            CurrentY += (int)g.MeasureString("INVOICE", InvTitleFont).Height;
            CurrentY += 4;
            g.DrawString("BILL NO : #" + BillNo, InvoiceFont, BlueBrush, leftMargin, CurrentY);
            _data2 = "";
            // The LEFT OUTER JOIN keeps an invoice that has no matching customer; its customer
            // fields then come back as DBNull, whose ToString is empty.
            CMD.dr.Readerdata("SELECT tblInvoice.Date, tblInvoice.BillTime, tblInvoice.Type, tblInvoice.Mode, tblInvoice.CusID, tblCustomer.Title, tblCustomer.Name, tblCustomer.Address, tblCustomer.TP FROM tblInvoice LEFT OUTER JOIN tblCustomer ON tblInvoice.CusID = tblCustomer.CusID WHERE (tblInvoice.InvNo LIKE '" + EscapeSql(BillNo) + "')",(byte)CurrentSection);
            while (CMD.dr.Rread().Read())
            {
                // With Mode "CASH", NORMAL gives "DIRECT CASH PAYMENT" and COD gives "CASH ON
                // DELIVERY CASH"; any other Type leaves _data2 empty, so the footer prints no
                // payment line.
                if (CMD.dr.Rread()["Type"].ToString() == "NORMAL")
                    _data2 = "DIRECT " + CMD.dr.Rread()["Mode"].ToString() + " PAYMENT";
                else if (CMD.dr.Rread()["Type"].ToString() == "COD")
                    _data2 = "CASH ON DELIVERY " + CMD.dr.Rread()["Mode"].ToString();
                // The date is right-aligned on the same row as the bill number, with the month
                // abbreviated. DateTime.Parse uses the current culture and throws on text it
                // cannot parse.
                g.DrawString(DateTime.Parse(CMD.dr.Rread()["Date"].ToString()).ToString("yyyy-MMM-dd"), InvoiceFont, BlueBrush, rightMargin - (int)g.MeasureString(DateTime.Parse(CMD.dr.Rread()["Date"].ToString()).ToString("yyyy-MMM-dd"), InvoiceFont).Width, CurrentY );
                CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                g.DrawString(DateTime.Parse(CMD.dr.Rread()["BillTime"].ToString()).ToString("h:mm:ss tt"), InvoiceFont, BlueBrush, rightMargin - (int)g.MeasureString(DateTime.Parse(CMD.dr.Rread()["BillTime"].ToString()).ToString("h:mm:ss tt"), InvoiceFont).Width, CurrentY );
                
                _data = "";
                // A CusID that is blank or "0" means a walk-in sale: no customer block is drawn
                // and _data stays empty.
                if (CMD.dr.Rread()["CusID"].ToString().Trim() != "" && CMD.dr.Rread()["CusID"].ToString().Trim() != "0")
                {
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 4);
                    g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                    g.DrawString("CUSTOMER : " + CMD.dr.Rread()["Title"].ToString() + " " + CMD.dr.Rread()["Name"].ToString(), InvoiceFont, BlueBrush, leftMargin, CurrentY);
                    // For COD the name and, if it is non-empty and not "0", the TP value are drawn
                    // on extra lines, indented to line up after "CUSTOMER : ".
                    if (CMD.dr.Rread()["Type"].ToString() == "COD")
                    {
                        CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                        g.DrawString(CMD.dr.Rread()["Name"].ToString(), InvoiceFont, BlueBrush, leftMargin +(int) g.MeasureString("CUSTOMER : ",InvoiceFont).Width, CurrentY);
                        if (CMD.dr.Rread()["TP"].ToString() != "0" && CMD.dr.Rread()["TP"].ToString().Trim() != "")
                        {
                            CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                            g.DrawString(CMD.dr.Rread()["TP"].ToString(), InvoiceFont, BlueBrush, leftMargin +(int) g.MeasureString("CUSTOMER : ",InvoiceFont).Width, CurrentY);
                        }
                    }
                    // Saved for the thanks line in the footer.
                    _data =CMD.dr.Rread()["Title"].ToString() + " " + CMD.dr.Rread()["Name"].ToString();
                    CurrentY += (int)InvoiceFont.GetHeight(g);
                }
            }
            CMD.dr.Conreaderclose();
            // The gap below the head grows by one font height, with or without a customer block.
            CurrentY += (int)InvoiceFont.GetHeight(g);
            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
        }

        /// <summary>
        /// Its alignment is set in SetCompanyHead; SetInvoiceFooter uses it for the footer text
        /// box.
        /// </summary>
        private static StringFormat sf = new StringFormat();
        private static int InvoiceFontHeight = 0;
        /// <summary>
        /// Draws the column header, then two lines for each invoice body row, numbered from 1.
        /// </summary>
        private static void SetInvoiceData(Graphics g, PrintPageEventArgs e)
        {
            InvoiceFontHeight = (int)InvoiceFont.GetHeight(g);
            CurrentY += 8;
            g.DrawString("SN", InvoiceHeadFont, BlackBrush, leftMargin, CurrentY);
            g.DrawString("DESCRIPTION", InvoiceHeadFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceHeadFont).Width + 5, CurrentY);
            // DISCOUNT is placed 20 units after the end of DESCRIPTION, and AMOUNT is
            // right-aligned to rightMargin.
            g.DrawString("DISCOUNT", InvoiceHeadFont, BlackBrush, leftMargin + 20 + (int)g.MeasureString("SN", InvoiceHeadFont).Width + 5 + (int)g.MeasureString("DESCRIPTION", InvoiceHeadFont).Width, CurrentY); ;
            g.DrawString("AMOUNT", InvoiceHeadFont, BlackBrush, rightMargin - (int)g.MeasureString("AMOUNT", InvoiceHeadFont).Width, CurrentY);
            CurrentY += (int)InvoiceHeadFont.GetHeight(g) + 8;

            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
            CurrentY += 8;

            // Starts numbering from 1 again, because i keeps its value from the previous print.
            i = 0;
            CMD.dr.Readerdata("SELECT * FROM tblInvoicebody WHERE InvNo LIKE '" + EscapeSql(BillNo) + "'",(byte)CurrentSection);
            while (CMD.dr.Rread().Read())
            {
                i++;
                g.DrawString(i.ToString(), InvoiceFont, BlackBrush, leftMargin, CurrentY);
                // The first line of each item shows code and name; the cursor then moves down for
                // the price line.
                g.DrawString(CMD.dr.Rread()["Code"].ToString() + " " + CMD.dr.Rread()["Name"].ToString(), InvoiceFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceFont).Width + 5, CurrentY);
                CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                // The price line has the unit price, then "X qty" at a fixed 80 from the margin,
                // then the discount at 120.
                g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["UnitPrice"])), InvoiceFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceFont).Width + 5, CurrentY);
                g.DrawString("X  " + CMD.dr.Rread()["Qty"].ToString(), InvoiceFont, BlackBrush, leftMargin + 80, CurrentY);
                if (Convert.ToDouble(CMD.dr.Rread()["Discount"]) > 0)
                    g.DrawString("-  " + string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Discount"])), InvoiceFont, BlackBrush, leftMargin + 120, CurrentY);
                // Each line total is measured so that its right edge meets rightMargin.
                g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceFont, BlackBrush, rightMargin - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceFont).Width, CurrentY);

                CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
            }
            CMD.dr.Conreaderclose();
            CurrentY += 8;
            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
        }

        /// <summary>
        /// Prints the totals from the tblInvoice row, the payment line, the return section when
        /// needed, the barcode, the footer text, and the fixed closing lines.
        /// </summary>
        private static void SetInvoiceFooter(Graphics g)
        {
            CMD.dr.Readerdata("SELECT * FROM tblInvoice WHERE InvNo LIKE '" + EscapeSql(BillNo) + "'",(byte)CurrentSection);
            while (CMD.dr.Rread().Read())
            {
                CurrentY += 8;
                // Labels end 70 units short of rightMargin, and values end at rightMargin − 1.
                // With rightMargin 260, a 100-wide label starts at 90 and a 40-wide value starts
                // at 219.
                g.DrawString("TOTAL AMOUNT: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("TOTAL AMOUNT: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 3);
                g.DrawString("BILL DISCOUNT: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("BILL DISCOUNT: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["DiscountVal"])), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["DiscountVal"])), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 3);
                g.DrawString("NET TOTAL: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("NET TOTAL: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["NetTotal"])), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["NetTotal"])), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 3);
                g.DrawString("PAID: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("PAID: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Payed"])), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Payed"])), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 3);
                // The cashier is printed at the left on the same row as the CHANGE figure.
                g.DrawString("Cashier:" + CMD.dr.Rread()["Teller"].ToString(), InvoiceFont, BlueBrush, leftMargin , CurrentY);
                g.DrawString("CHANGE: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("CHANGE: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Change"])), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Change"])), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceFont.GetHeight(g) + 8);
            }
            CMD.dr.Conreaderclose();
            // Shows the payment text from SetInvoiceHead, centred, only when the invoice type was
            // NORMAL or COD.
            if (_data2.Trim() != "")
            {
                g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY); CurrentY += 5;
                g.DrawString(_data2, InvoiceHeadFont, BlackBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString( _data2, InvoiceHeadFont).Width) / 2, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 2);
                
            }

            #region Return Mode
            // Shows the returned items and the items taken in exchange, both tied to the return
            // number in _data3, then settles the two totals.
            if (invType == InvoiceType.RETURN)
            {
                g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY); CurrentY += 8;
                g.DrawString("RETURN NO : #" + _data3, InvoiceFont, BlueBrush, leftMargin, CurrentY);
                CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);


                g.DrawString("SN", InvoiceHeadFont, BlackBrush, leftMargin, CurrentY);
                g.DrawString("DESCRIPTION", InvoiceHeadFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceHeadFont).Width + 5, CurrentY);
                g.DrawString("AMOUNT", InvoiceHeadFont, BlackBrush, rightMargin - (int)g.MeasureString("AMOUNT", InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)InvoiceHeadFont.GetHeight(g) + 2;

                g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY); CurrentY += 5;        

                // Sums the Total column of the returned rows, because the return body has no
                // stored total.
                double totreturn = 0;
                i = 0;
                // The return body rows use Price and DisV where the invoice body uses UnitPrice
                // and Discount, but they are laid out the same way.
                CMD.dr.Readerdata("SELECT * FROM tblInvoiceReturnBody WHERE RTNNo LIKE '" + EscapeSql(_data3) + "'",(byte)CurrentSection);
                while (CMD.dr.Rread().Read())
                {
                    i++;
                    g.DrawString(i.ToString(), InvoiceFont, BlackBrush, leftMargin, CurrentY);
                    g.DrawString(CMD.dr.Rread()["Code"].ToString() + " " + CMD.dr.Rread()["Name"].ToString(), InvoiceFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceFont).Width + 5, CurrentY);
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                    g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Price"])), InvoiceFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceFont).Width + 5, CurrentY);
                    g.DrawString("X  " + CMD.dr.Rread()["Qty"].ToString(), InvoiceFont, BlackBrush, leftMargin + 80, CurrentY);
                    if (Convert.ToDouble(CMD.dr.Rread()["DisV"]) > 0)
                        g.DrawString("-  " + string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["DisV"])), InvoiceFont, BlackBrush, leftMargin + 120, CurrentY);
                    g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceFont, BlackBrush, rightMargin - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceFont).Width, CurrentY);
                    totreturn += Convert.ToDouble(CMD.dr.Rread()["Total"]);
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                }
                CMD.dr.Conreaderclose();

                g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY); CurrentY += 5;

                double totnew = 0;
                i = 0;
                // New items are the tblInvoiceBody rows whose RTNNo equals this return number.
                CMD.dr.Readerdata("SELECT * FROM tblInvoiceBody WHERE RTNNo LIKE '" + EscapeSql(_data3) + "'",(byte)CurrentSection);
                while (CMD.dr.Rread().Read())
                {
                    i++;
                    g.DrawString(i.ToString(), InvoiceFont, BlackBrush, leftMargin, CurrentY);
                    g.DrawString(CMD.dr.Rread()["Code"].ToString() + " " + CMD.dr.Rread()["Name"].ToString(), InvoiceFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceFont).Width + 5, CurrentY);
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                    g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["UnitPrice"])), InvoiceFont, BlackBrush, leftMargin + (int)g.MeasureString("SN", InvoiceFont).Width + 5, CurrentY);
                    g.DrawString("X  " + CMD.dr.Rread()["Qty"].ToString(), InvoiceFont, BlackBrush, leftMargin + 80, CurrentY);
                    if (Convert.ToDouble(CMD.dr.Rread()["Discount"]) > 0)
                        g.DrawString("-  " + string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Discount"])), InvoiceFont, BlackBrush, leftMargin + 120, CurrentY);
                    g.DrawString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceFont, BlackBrush, rightMargin - (int)g.MeasureString(string.Format("{0:0.00}", Convert.ToDouble(CMD.dr.Rread()["Total"])), InvoiceFont).Width, CurrentY);
                    totnew += Convert.ToDouble(CMD.dr.Rread()["Total"]);
                    CurrentY += (int)(InvoiceFont.GetHeight(g) + 2);
                }
                CMD.dr.Conreaderclose();

                g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY); CurrentY += 2;

                g.DrawString("TOTAL RETURN: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("TOTAL RETURN: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                g.DrawString(string.Format("{0:0.00}", totreturn), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", totreturn), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 2);
                g.DrawString("NEW ITEMS TOTAL AMOUNT: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("NEW ITEMS TOTAL AMOUNT: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                g.DrawString(string.Format("{0:0.00}", totnew), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", totnew), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 2);
                g.DrawString("SETTELMENT AMOUNT: Rs. ", InvoiceHeadFont, BlackBrush, rightMargin - ((int)g.MeasureString("SETTELMENT AMOUNT: Rs. ", InvoiceHeadFont).Width + 70), CurrentY);
                // Settlement is new minus returned: 500 − 300 prints 200. The result is negative
                // when the returned value is larger.
                g.DrawString(string.Format("{0:0.00}", (totnew - totreturn)), InvoiceHeadFont, BlackBrush, rightMargin - 1 - (int)g.MeasureString(string.Format("{0:0.00}", (totnew - totreturn)), InvoiceHeadFont).Width, CurrentY);
                CurrentY += (int)(InvoiceHeadFont.GetHeight(g) + 2);
            }
            #endregion

            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY); CurrentY += 5;

            // The barcode is loaded from a JPEG named after BillNo, relative to the working
            // directory, and released once drawn. Image.FromFile throws if the file is missing,
            // which stops the footer.
            using (Image barcode = Image.FromFile("../Barcode/" + BillNo + ".jpeg"))
                g.DrawImage(barcode, CurrentX, CurrentY, InvoiceWidth-20, 40);
            // Skips the 40-unit barcode image plus a 5-unit gap.
            CurrentY += 45;
            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
            // The PRO setting picks which footer layout is printed: one value adds a thanks line
            // and a COD footer, and any other value takes the else branch.
            if (INI.Read("PRO", "value") == "SolneNex2")
            {
                CurrentY += 8;
                // When there is no customer, _data is empty and the message has two spaces where
                // the name would go.
                g.DrawString("THANKS " + _data + " FOR SHOPPING WITH SAMPLE STORE !", InvoiceHeadFont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString("THANKS " + _data + " FOR SHOPPING WITH SAMPLE STORE !", InvoiceHeadFont).Width) / 2, CurrentY);
                CurrentY += 15;

                // DIRECT payments use BILLFOOTER and every other payment text uses BILLFOOTERCOD.
                String Footer = "";
                if (_data2.StartsWith("DIRECT"))
                    Footer = INI.Read("BILLFOOTER", "value");
                else
                    Footer = INI.Read("BILLFOOTERCOD", "value");
                SizeF measure = new SizeF();
                measure = g.MeasureString(Footer, InvoiceFont);

                // The box height estimates the number of wrapped lines as width ratio + 1. A
                // footer 560 wide and 14 high on a 280-wide page gives (2 + 1) × 14 = 42.
                RectangleF rect = new RectangleF(CurrentX, CurrentY, InvoiceWidth, (measure.Width / InvoiceWidth + 1) * measure.Height);
                g.DrawString(Footer, InvoiceFont, Brushes.Black, rect, sf);
                CurrentY += (int)((measure.Width / InvoiceWidth + 1) * measure.Height);
            
            }

            else
            {
                // In this branch only DIRECT payments get a footer; for other payments the text
                // stays empty.
                String Footer = "";
                if (_data2.StartsWith("DIRECT"))
                    Footer = INI.Read("BILLFOOTER", "value");
                SizeF measure = new SizeF();
                measure = g.MeasureString(Footer, InvoiceFont);

                RectangleF rect = new RectangleF(CurrentX, CurrentY, InvoiceWidth, (measure.Width / InvoiceWidth + 1) * measure.Height);
                g.DrawString(Footer, InvoiceFont, Brushes.Black, rect, sf);
                CurrentY += (int)((measure.Width / InvoiceWidth + 1) * measure.Height);
            
            }
            // Closes the footer text area before the three centred fixed lines.
            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
            CurrentY += 8;
            // These three lines are drawn in the small bold footer font, each centred on its own
            // row.
            g.DrawString("POS System By Mivetec Solutions", UnivofooterFont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString("POS System By Mivetec Solutions", UnivofooterFont).Width)/2, CurrentY);
            CurrentY += (int)UnivofooterFont.GetHeight(g);
            g.DrawString("www.mivetec.com", UnivofooterFont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString("www.mivetec.com", UnivofooterFont).Width)/2, CurrentY);
            CurrentY += (int)UnivofooterFont.GetHeight(g);
            g.DrawString("011 5550100", UnivofooterFont, BlueBrush, CurrentX + (InvoiceWidth - (int)g.MeasureString("011 5550100", UnivofooterFont).Width) / 2, CurrentY);
            // The last step uses the head font's height plus 8, which leaves space before the
            // final dashed rule.
            CurrentY += (int)InvoiceHeadFont.GetHeight(g)+8;
            g.DrawLine(BlackPen, CurrentX, CurrentY, rightMargin, CurrentY);
        }


    }
}
