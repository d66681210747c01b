/*
 * Prints the report document to one or two printers, chosen by a mode string and printer names
 * read from Form1denglu.main; the constructor sets up one detail section on A4-sized paper (8.27
 * by 11.69 inches).
 */
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Data.SqlClient;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Data.OleDb;
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
    /// <summary>
    /// Summary description for Shoufeishu9.
    /// </summary>
    public partial class Shoufeishu9 : DataDynamics.ActiveReports.ActiveReport3
	{	
		public Shoufeishu9()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}		 
		
		public int kongge( string sss)
		{
			// Gives the index of the first space, or -1 when there is none; a null argument
			// throws.
			return sss.IndexOf(" ");
		}


		/// <summary>
		/// Any other mode prints once to the document's current printer; printer names set here
		/// stay on the document for later prints.
		/// </summary>
		public void bangdaninit()
		{
			if(Form1denglu.main.dayinmoshi=="zhidingshuangda")
			{
				this.Document.Printer.PrinterName=Form1denglu.main.dayinji1;

				this.Document.Print(false,false,false);

				this.Document.Printer.PrinterName=Form1denglu.main.dayinji2;

				this.Document.Print(false,false,false);
			}
			else
			{
				if(Form1denglu.main.dayinmoshi=="shuangda")
				{
					// No printer is set first, so this copy goes to the current printer.
					this.Document.Print(false,false,false);

					this.Document.Printer.PrinterName=Form1denglu.main.dayinji2;

					this.Document.Print(false,false,false);

				}
				else
				{
					if(Form1denglu.main.dayinmoshi=="zidingdanda")
					{
						this.Document.Printer.PrinterName=Form1denglu.main.dayinji1;

						this.Document.Print(false,false,false);
					}
					else
					{
						this.Document.Print(false,false,false);

					}

				}
				
			}

		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
