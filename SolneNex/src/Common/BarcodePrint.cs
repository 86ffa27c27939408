/*
 * Prints price labels for a single item using static fields that callers set before calling Print,
 * with count as the number of labels. Print configures a PrintDocument and either shows a preview
 * or sends it straight to the printer. Each PrintPage event draws at most two labels side by side,
 * counting down the working copy ccount. When ccount runs out, it is reset to count, ready for the
 * next print run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace SolneNex.Common
{
    public class BarcodePrint
    {

        public static string ItemCode;
        public static string SysCode;
        public static string Brand;
        public static string CostCode;
        public static string ItemName;
        public static string ItemPrice;
        public static int count;
        
        
        // Setting Up Report Object.
        static PrintDocument printdoc = new PrintDocument();
        static PrintPreviewDialog printd = new PrintPreviewDialog();

        // Fonts Defenition

        static Font InvSubTitleFont = new Font("Calibri", 12, FontStyle.Regular);
        static Font InvSubTitleFont2 = new Font("Calibri", 12, FontStyle.Bold);
        static SolidBrush BlueBrush = new SolidBrush(System.Drawing.Color.Black);
        static SolidBrush BlackBrush = new SolidBrush(System.Drawing.Color.Black);
        static Pen BlackPen = new Pen(Color.Black);
        static Font InvoiceHeadFont = new Font("Calibri", 9, FontStyle.Bold);
        static Font InvoiceFont = new Font("Calibri", 9, FontStyle.Regular);

        static Font f1 = new Font("Calibri", 9, FontStyle.Regular);
        static Font f2 = new Font("Calibri", 7, FontStyle.Regular);
        static Font f3 = new Font("Times New Roman", 9, FontStyle.Bold);
        static Font f4 = new Font("Calibri", 8, FontStyle.Bold);


        static StringFormat sf = new StringFormat();

        // Main Print Barcode Fucntion
        public static void Print(byte p)
        {
            // The paper size comes from the BCPage section of the INI file, in hundredths of an
            // inch; a non-numeric entry makes Convert.ToInt16 throw.
            printdoc.DefaultPageSettings.PaperSize = new PaperSize("custom", Convert.ToInt16(MC.INI.Read("BCPage", "width")), Convert.ToInt16(MC.INI.Read("BCPage", "height")));
            // The handler is attached here and detached after printing, so repeated calls never
            // leave several handlers drawing the same page.
            printdoc.PrintPage += new PrintPageEventHandler(print_PrintPage);
            printd.PrintPreviewControl.AutoZoom = false;
            printd.WindowState = FormWindowState.Maximized;
            printd.PrintPreviewControl.Zoom = 1;
            printd.Document = printdoc;
            // ccount is the number of labels still to draw, and the page handler lowers it as
            // pages are produced.
            ccount = count;
            // Any value of p other than 1 or 2 prints nothing.
            if (p == 1) printd.ShowDialog();
            else if (p == 2) printdoc.Print();
            printdoc.PrintPage -= new PrintPageEventHandler(print_PrintPage);
        }
        private static int barwidth = 0;
        private static int barheight = 0;
        private static int barmargin = 0;
        private static int ccount = 0;
        // And its printdoc method which draws each and every page and bills
        public static void print_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Label width, the vertical step and the gap between the two columns are read again
            // for every page.
            barwidth = Convert.ToInt16(MC.INI.Read("BC", "width"));
            barheight = Convert.ToInt16(MC.INI.Read("BC", "height"));
            barmargin = Convert.ToInt16(MC.INI.Read("BC", "margin"));

            // Each page restarts the label numbering at 1, so c is 1 for the left label and 2 for
            // the right one.
            i = 1;
            DrawBill(e.Graphics,e);
        }

        // call Draw Bill Method 
        private static void DrawBill(Graphics g, PrintPageEventArgs e)
        {
            SetInvoiceData(e.Graphics, e);
        }
        /*      GRAPHICS CODE BELOW THIS             */
        private static int CurrentY;
        private static int CurrentX;

        private static int i = 1;
        // Draw Inner Data of the Invoice by using For loop
        private static void SetInvoiceData(Graphics g, PrintPageEventArgs e)
        {
            // Every page starts at the same top-left position, slightly left of the page edge.
            CurrentX = -10;
            CurrentY = 5;
            // Printing Top Company Header
            string header = "LORNEFEN MORTORS";

            for (int c = i; c <= ccount; c++)
            {
                // The header, item code and brand are centred within one label width by
                // subtracting their measured width from barwidth and halving.
                g.DrawString(header, f2, BlueBrush, CurrentX + ((barwidth - (int)g.MeasureString(header, f2).Width) / 2), CurrentY);
                // The image path is resolved against the working directory, and a missing file
                // throws. The image is released once drawn.
                using (Image barcode = Image.FromFile("../Barcode/" + SysCode + ".jpeg"))
                    g.DrawImage(barcode, CurrentX, CurrentY + (int)g.MeasureString(header, f4).Height, barwidth, 30);
                g.DrawString(ItemCode, f2, BlueBrush, CurrentX + ((barwidth - (int)g.MeasureString(ItemCode, f2).Width) / 2), CurrentY + (int)g.MeasureString(header, f1).Height + 30);
                g.DrawString("(" + Brand + ")", f2, BlueBrush, CurrentX + ((barwidth - (int)g.MeasureString("(" + Brand + ")", f2).Width) / 2), CurrentY + (int)g.MeasureString(header, f1).Height + 40);
                g.DrawString(CostCode + " - OK", f3, BlueBrush, CurrentX + 20, CurrentY + (int)g.MeasureString(CostCode + " - OK", f1).Height + 50);

                // The price is right-aligned 20 units inside the label's right edge; an even c
                // uses the right-hand column, whose edge is two label widths plus the margin.
                if (c % 2 == 0) g.DrawString("Rs. " + ItemPrice, f3, BlueBrush, (barwidth * 2) + barmargin - 20 - (int)g.MeasureString("Rs. " + ItemPrice, f3).Width, CurrentY + (int)g.MeasureString(header, f1).Height + 50);
                else g.DrawString("Rs. " + ItemPrice, f3, BlueBrush, barwidth - 20 - (int)g.MeasureString("Rs. " + ItemPrice, f3).Width, CurrentY + (int)g.MeasureString(header, f1).Height + 50);
                
                CurrentX = CurrentX + (barwidth + barmargin);
                
                // When one label is left, it is drawn alone and the count is restored, so this
                // page ends the run.
                if (ccount==1)
                {
                    ccount = count;
                    break;
                }

                // A page is full after two labels. For example, count 5 gives ccount 3, then 1,
                // then a single label, making three pages; count 4 ends after two pages with
                // ccount 0.
                if (c % 2 == 0 && c!=1)
                {
                    CurrentX = 0;
                    CurrentY = CurrentY + barheight;
                    i = 1;
                    ccount = ccount - 2;
                    if (ccount > 0)
                    {
                        e.HasMorePages = true;
                        break;
                    }
                    else
                        break;
                  
                }

            }

            // This covers runs that end on a full page and a count of zero, where the loop never
            // runs.
            if (ccount <= 0)
            {
                ccount = count;
            }
            i = 1;
        }

    }

}
