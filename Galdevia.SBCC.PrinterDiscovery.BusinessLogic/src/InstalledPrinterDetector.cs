/*
 * Copies the names of the printers installed on the local machine, as listed by System.Drawing's
 * PrinterSettings, into a new list, which is empty when no printers are installed.
 */
using System.Collections.Generic;

namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    public static class InstalledPrinterDetector
    {
        #region Public Methods

        public static List<string> GetInstalledPrinterNames()
        {
            List<string> printerNames = new List<string>();

            foreach (string name in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                printerNames.Add(name);
            }

            return printerNames;
        }

        #endregion
    }
}
