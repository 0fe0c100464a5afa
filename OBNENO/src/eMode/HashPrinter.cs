/*
 * Prints a short text slip using System.Drawing printing. print builds the slip from tck and
 * hashCode, sets a Verdana 12 font and calls Print, which raises OnBeginPrint and then
 * OnPrintPage. OnBeginPrint supplies a Times New Roman 10 default only when no font has been set.
 * OnPrintPage fits the text into the area inside the margins and records its position in curChar,
 * which is static.
 */
using System.Drawing;
using System.Drawing.Printing;


namespace OBNENO.eMode
   
{
   public class HashPrinter : PrintDocument
    {

        

       #region Variables

       Font _font;
       string _text;


       #endregion
       #region method



       public void print(string hashCode,string tck)
       {
           // This is set before Print so that the null check in OnBeginPrint keeps this font
           // instead of the default.
           PrinterFont = new Font("Verdana", 12);

           string myStr = "                 2011 Genel Seçim                  ";
           myStr += "\n\n";
           myStr += "//////////////////////////////////////////////  ";
           myStr += "\n";
           myStr += "\n";
           myStr += "\n  T.C. Kimlik Numara :  " + tck;
           myStr += "\n";
           myStr += "\n  Güvenlik Şifre :          " + hashCode;
           myStr += "\n";
           myStr += "\n";
           myStr += "\n//////////////////////////////////////////////  ";
           myStr += "\n\n";
           myStr += "\n    Copyright 2011 © OBNENO";

           TextToPrint = myStr;
           this.Print();
           // The font made for this call is released once the job is printed.
           PrinterFont.Dispose();
           // Left null afterwards, so a later Print that does not go through print falls back to
           // the default font from OnBeginPrint.
           PrinterFont = null;
       }




     #endregion

       #region Constructor

       public HashPrinter()
       {
           _text = string.Empty;
       }

       public HashPrinter(string str)
       {
           _text = str;

       }
       #endregion

       #region Properties

       public string TextToPrint
       {
           set { _text = value; }
           get { return _text; }
       }

       public Font PrinterFont
       {
           set { this._font = value; }
           get { return _font; }
       }
       #endregion


       protected override void OnBeginPrint(PrintEventArgs e)
       {
           base.OnBeginPrint(e);

           if (_font == null)
           {
               _font = new Font("Times New Roman", 10);
           }
       }

       /// <summary>
       /// Static, so it is shared by every instance. It holds the index of the next character to
       /// draw.
       /// </summary>
       static int curChar = 0;

       protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
       {
           base.OnPrintPage(e);
           int printHeight, printWidth, marginLeft, marginTop;
           int charactersOnPage, linesPerPage;
           // The printable area is the paper size minus the margins; for example, paper of 850 by
           // 1100 with margins of 100 gives 650 by 900.
           printHeight = DefaultPageSettings.PaperSize.Height -
              DefaultPageSettings.Margins.Top - DefaultPageSettings.Margins.Bottom;
           printWidth = DefaultPageSettings.PaperSize.Width -
              DefaultPageSettings.Margins.Left - DefaultPageSettings.Margins.Right;

           marginLeft = DefaultPageSettings.Margins.Left;
           marginTop = DefaultPageSettings.Margins.Top;

           // In landscape orientation, width and height are swapped before the text is measured
           // and drawn.
           if (DefaultPageSettings.Landscape)
           {
               int t = printHeight;
               printHeight = printWidth;
               printWidth = t;
           }

           // This estimate is overwritten by the out value of the MeasureString call below.
           linesPerPage = printHeight / PrinterFont.Height;
           RectangleF printArea = new RectangleF(marginLeft, marginTop, printWidth, printHeight);
           StringFormat stringFormat = new StringFormat(StringFormatFlags.LineLimit);
           // Uses LineLimit so that only whole lines count, and charactersOnPage receives how many
           // characters fit in the area.
           e.Graphics.MeasureString(_text.Substring(curChar), PrinterFont, new SizeF(printWidth, printHeight)
              , stringFormat, out charactersOnPage, out linesPerPage);
           // Text is taken from curChar, so at position 0 the whole text is drawn.
           e.Graphics.DrawString(_text.Substring(curChar), PrinterFont, Brushes.Black, printArea, stringFormat);
           stringFormat.Dispose();
           curChar = curChar + charactersOnPage;
           // Both branches end the job after this page and set curChar back to 0, so the next job
           // starts from the beginning of its text.
           if (curChar < _text.Length)
           {
               e.HasMorePages = false;
               curChar = 0;
           }
           else
           {
               e.HasMorePages = false;
               curChar = 0;
           }
       

       }


       /// <summary>
       /// Maps 0 to 1 and returns any other value unchanged; for example, 0 gives 1 and 5 gives 5.
       /// </summary>
       public int RemoveZeros(int value)
       {
           if(value==0)

               return 1;
           else

               return value;


       }




    }
}
