/*
 * Sends an ActiveReport document straight to a printer, choosing the printer from the mode and
 * printer name stored on Form1denglu.main.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Viewer;
namespace JALBELIO
{
    partial class yulan
    {
        public static void bangdaninitjia(DataDynamics.ActiveReports.ActiveReport3 mingzi)
        {
      
                // Both named modes assign the same printer name before printing; any other mode
                // value, including null, falls through to the else branch.
                if (Form1denglu.main.dayinmoshijia == "zhidingshuangda")
                {
                    mingzi.Document.Printer.PrinterName = Form1denglu.main.dayinji1jia;
                    mingzi.Document.Print(false, false, false); 
                }
                else if (Form1denglu.main.dayinmoshijia == "zidingdanda")
                {
                    mingzi.Document.Printer.PrinterName = Form1denglu.main.dayinji1jia;
                    mingzi.Document.Print(false, false, false);
                }

                else
                {
                    // Prints to whatever printer the document already has, because no name is
                    // assigned here.
                    mingzi.Document.Print(false, false, false);

                }
               
            
            
        }
    }
}
