/*
 * Turns typed text into a double, accepting a comma, an apostrophe or a period as the decimal
 * separator and ignoring spaces. It returns -1 if the text cannot be parsed.
 */
using System;
using System.Globalization;
using System.Diagnostics;
using Inventor;
namespace iTubeAndPipe
{
    class clsGetDouble
    {
        internal double getDouble(string sText)
        {
            double dRes = -1;

            //replace ', with . and remove spaces       
            //and trim for safety
            sText = sText.Replace(",", ".").Replace("'", ".").Replace(" ", "").Trim();

            char[] cNums = sText.ToCharArray();
            int i = 0;
            foreach (char cI in cNums)
            {
                //count occurances of dec. sep.
                if (cI == Convert.ToChar(".")) i++;
            }

            string sresult = "";
            if (i == 0)
            {
                sresult = sText;
            }
            else
            {
                // Keeps only the last separator by dropping earlier ones while the count is above
                // 1; "1'234,5" becomes "1.234.5", the first dot is dropped and the second kept,
                // giving "1234.5".
                foreach (char cI in cNums)
                {
                    if (cI == Convert.ToChar("."))
                    {
                        if (i == 1) sresult += cI.ToString();
                        else i--;
                    }
                    else sresult += cI.ToString();
                }
            }



            Debug.Print(sresult);
            try
            {
                // InvariantCulture makes '.' the decimal point whatever the machine's locale.
                dRes = Convert.ToDouble(sresult, CultureInfo.InvariantCulture);
            }
            catch
            {
                dRes = -1;
            }
            return dRes;
        }
    }
}
