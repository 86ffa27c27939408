/*
 * Turns a string into a dash-grouped uppercase hex code of its ASCII bytes, and turns such a code
 * back into text. GetProductId writes each character as two hex digits through GetHash and
 * GetHexString. GetKey strips the dashes and rebuilds each character from its digit pair, so
 * GetKey(GetProductId(s)) returns s for ASCII text.
 */
using System;
using System.Text;

namespace SolneNex.Sys
{
    public static class ProductID
    {

       public static string GetProductId(string product)
       {
            return GetHash(product);
       }
       private static string GetHash(string s)
       {
           // Characters outside ASCII become '?' bytes, so they do not survive the round trip.
           ASCIIEncoding enc = new ASCIIEncoding();
           byte[] bytes = enc.GetBytes(s);
           return GetHexString(bytes);
       }
       private static string GetHexString(byte[] bt)
       {
           string s = string.Empty;
           for (int i = 0; i < bt.Length; i++)
           {
               byte b = bt[i];
               int n, n1, n2;
               n = (int)b;
               // n1 is the low nibble and n2 the high one; the high one is written first, with 0-9
               // as digits and 10-15 as A-F, so 0x2F gives "2F".
               n1 = n & 15;
               n2 = (n >> 4) & 15;
               if (n2 > 9)
                   s += ((char)(n2 - 10 + (int)'A')).ToString();
               else
                   s += n2.ToString();
               if (n1 > 9)
                   s += ((char)(n1 - 10 + (int)'A')).ToString();
               else
                   s += n1.ToString();
               // A dash follows every second byte except the last, so "Hi!" (bytes 48 69 21)
               // becomes "4869-21".
               if ((i + 1) != bt.Length && (i + 1) % 2 == 0)
                   s += "-";
           }
           return s;
       }

       public static string GetKey(string ProductID)
       {
          string Code = ProductID.Replace("-", "");
          byte[] codes = new byte[Code.Length / 2]; ;
          int lo = 0;
          int hi = 0;
          int thisn = 0;
          // Walks digit pairs from the end and needs an even digit count, since an odd count
          // reaches i = 1 and Substring(i - 2, 1) throws.
          for (int i = Code.Length; i > 0; i = i - 2)
          {
              if (System.Text.RegularExpressions.Regex.IsMatch(Code.Substring(i - 1, 1), "^[a-zA-Z]+$"))
              {
                  System.Text.Encoding asciiEncoding = System.Text.Encoding.ASCII;
                  byte[] byteArray = asciiEncoding.GetBytes(Code.Substring(i - 1, 1));
                  // Letter digits count from 'A' as 10, so uppercase A-F give 10-15.
                  lo = byteArray[0] + 10 - 65;
              }
              else
              {
                  lo = Convert.ToInt16(Code.Substring(i - 1, 1));
              }
              if (System.Text.RegularExpressions.Regex.IsMatch(Code.Substring(i - 2, 1), "^[a-zA-Z]+$"))
              {
                  System.Text.Encoding asciiEncoding = System.Text.Encoding.ASCII;
                  byte[] byteArray = asciiEncoding.GetBytes(Code.Substring(i - 2, 1));
                  hi = byteArray[0] + 10 - 65;
              }
              else
              {
                  hi = Convert.ToInt16(Code.Substring(i - 2, 1));
              }
              string temp = "";
              // Pads the low digit to four bits and puts the high digit's bits before it, so hi 2
              // and lo 1 give "10" + "0001" = 33, which is 0x21.
              if (Convert.ToString(Convert.ToInt64(lo), 2).Length == 1)
                  temp = "000" + Convert.ToString(Convert.ToInt64(lo), 2);
              else if (Convert.ToString(Convert.ToInt64(lo), 2).Length == 2)
                  temp = "00" + Convert.ToString(Convert.ToInt64(lo), 2);
              else if (Convert.ToString(Convert.ToInt64(lo), 2).Length == 3)
                  temp = "0" + Convert.ToString(Convert.ToInt64(lo), 2);
              else
                  temp = Convert.ToString(Convert.ToInt64(lo), 2);
              temp = Convert.ToString(Convert.ToInt64(hi), 2) + temp;
              thisn = Convert.ToInt32(temp, 2);
              codes[i / 2 - 1] = (byte)thisn;
          }

          StringBuilder sb = new StringBuilder(codes.Length * 2);
          for (int i = 0; i < codes.Length; i++)
          {
              // Each byte becomes the char with that code, which undoes the ASCII step in GetHash.
              sb.Append(((char)codes[i]));
          }

          return sb.ToString();
      }
 }
}
