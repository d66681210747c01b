/*
 * Builds and prints a report from every row of the emp table, read through the connection string
 * held on Form1denglu.main. dayin reads that table first, then takes one of two paths chosen by
 * flags on the same shared object. With the custom or temporary flag at "1", it works out a paper
 * size, loads a report layout from a file and prints it on the configured printer. Otherwise it
 * picks one of twenty-four built-in report classes by style name. The custom path keeps its report
 * in the static rpt field, so each call replaces the one before. Failures are shown in a message
 * box, except printer-selection failures, which are ignored.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using DataDynamics;

namespace JALBELIO
{
    /// <summary>
    /// Has only static members, so callers use it without creating an instance.
    /// </summary>
    class yulan3
    {
        /// <summary>
        /// Set only on the custom-layout path of dayin, and replaced on each such call. The
        /// style-class path declares its own local rpt, which hides this field inside those blocks
        /// and leaves it unchanged.
        /// </summary>
        private static DataDynamics.ActiveReports.ActiveReport3 rpt = null;
        /// <summary>
        /// 定位空格
        /// </summary>
        /// <param name="sss"></param>
        /// <returns></returns>
        public static int kongge(string sss)
        {
            // Returns the zero-based position of the first space, or -1 when there is none. For
            // example, "ab cd" gives 2. A null argument throws NullReferenceException.
            return sss.IndexOf(" ");
        }







        /// <summary>
        /// 打印磅单
        /// </summary>
        /// <param name="liushuihao"></param>
        public static void dayin(string liushuihao)
        {
            // Anything thrown before the custom-layout path's own try block, such as a failed
            // table read or a null Form1denglu.main, lands in the outer catch at the end.
            try
            {
                // Every row of emp is loaded and bound to whichever report runs below.
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");


                // Either flag at exactly "1" selects the custom-layout path. When the temporary
                // flag is set, the linshi fields decide the paper and layout. The printer name
                // always comes from paichedayinji.
                if (Form1denglu.main.qiyongpaichezidingyi == "1" || Form1denglu.main.linshiyulanpaiche == "1")
                {
                    try
                    {
                        #region 磅单纸张
                        System.Drawing.Printing.PaperSize ps = new System.Drawing.Printing.PaperSize();
                        // RawKind 0 marks the size as custom, so Width and Height below are used
                        // as given, in hundredths of an inch.
                        ps.RawKind = 0;
                       
                        if (Form1denglu.main.linshiyulanpaiche == "1")
                        {
                            // Width stays at 967, which is 9.67 inches, for each of the three
                            // fixed choices. Only the height changes: 367, 550 or 276 hundredths.
                            if (Form1denglu.main.linshileixing == "三等分")
                            {
                                ps.Width = 967;
                                ps.Height = 367;
                            }
                            else if (Form1denglu.main.linshileixing == "二等分")
                            {
                                ps.Width = 967;
                                ps.Height = 550;
                            }
                            else if (Form1denglu.main.linshileixing == "四等分")
                            {
                                ps.Width = 967;
                                ps.Height = 276;
                            }
                            else if (Form1denglu.main.linshileixing == "其它尺寸")
                            {
                                // The 0.3937 factor turns centimetres into inches, so 24.1 gives
                                // 9.48817. Text that is not a number makes double.Parse throw, and
                                // the inner catch shows the error.
                                double dddc = double.Parse(Form1denglu.main.linshipaichekuan) * 0.3937;
                                double dddg = double.Parse(Form1denglu.main.linshipaichegao) * 0.3937;

                                // Rounds to two decimals through a string, then scales to
                                // hundredths of an inch: "9.49" becomes about 949.
                                double wwwc = double.Parse(dddc.ToString("f2")) * 100;
                                double wwwg = double.Parse(dddg.ToString("f2")) * 100;

                                // The f0 round trip turns a floating-point result such as
                                // 948.9999999 back into a whole 949 before int.Parse. A result
                                // beyond int range throws.
                                ps.Width = int.Parse(wwwc.ToString("f0"));
                                ps.Height = int.Parse(wwwg.ToString("f0"));
                            }
                            else
                            {
                                // A null, empty or unrecognised type falls back to 967 by 367.
                                ps.Width = 967;
                                ps.Height = 367;
                            }
                        }
                        else
                        {
                            // Same size table as above, but read from the paiche fields instead of
                            // the linshi ones.
                            if (Form1denglu.main.paicheleixing == "三等分")
                            {
                                ps.Width = 967;
                                ps.Height = 367;
                            }
                            else if (Form1denglu.main.paicheleixing == "二等分")
                            {
                                ps.Width = 967;
                                ps.Height = 550;
                            }
                            else if (Form1denglu.main.paicheleixing == "四等分")
                            {
                                ps.Width = 967;
                                ps.Height = 276;
                            }
                            else if (Form1denglu.main.paicheleixing == "其它尺寸")
                            {
                                double dddc = double.Parse(Form1denglu.main.paichekuan) * 0.3937;
                                double dddg = double.Parse(Form1denglu.main.paichegao) * 0.3937;

                                double wwwc = double.Parse(dddc.ToString("f2")) * 100;
                                double wwwg = double.Parse(dddg.ToString("f2")) * 100;

                                ps.Width = int.Parse(wwwc.ToString("f0"));
                                ps.Height = int.Parse(wwwg.ToString("f0"));
                            }
                            else
                            {
                                ps.Width = 967;
                                ps.Height = 367;
                            }
                        }
                        #endregion
                            
                        // A new report on each call replaces the one held in the static field.
                        rpt = new DataDynamics.ActiveReports.ActiveReport3();

                        if (Form1denglu.main.linshiyulanpaiche == "1")
                        {
                            // A missing or unreadable layout file throws here. The inner catch
                            // then shows the error, and nothing is printed.
                            rpt.LoadLayout(Form1denglu.main.linshipaichebangdanfile);
                        }
                        else
                        {
                            rpt.LoadLayout(Form1denglu.main.paichebangdanfile);
                        }
                        

                        rpt.DataSource = dt;
                        // The table is bound and the report is run before any printer or paper
                        // setting is applied. The settings below act on the document this run
                        // produced.
                        rpt.Run(false);
                        // Created only to supply the default PrinterSettings in the else branch
                        // below.
                        System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                        // A failure while choosing the printer is swallowed. Printing then goes
                        // ahead on whatever printer the document already had.
                        try
                        {
                            // Any value other than this exact literal is taken as a printer name.
                            if (Form1denglu.main.paichedayinji != "默认打印机")
                            {
                                rpt.Document.Printer.PrinterName = Form1denglu.main.paichedayinji;
                            }
                            else
                            {
                                rpt.Document.Printer.PrinterSettings = pd.PrinterSettings;
                            }
                        }
                        catch
                        {
                        }
                        rpt.Document.Printer.DefaultPageSettings.PaperSize = ps;
                        rpt.Document.Print(false, false, false);
                    }
                    catch (Exception ex)
                    {
                        // Shows the message of any failure on this path, such as an unparsable
                        // size, and returns without printing.
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // Only exact names "yangshi1" to "yangshi24" are matched. Any other value
                    // prints nothing. A null value throws, and the outer catch shows the error.
                    if (Form1denglu.main.paicheyangshi.Equals("yangshi1"))
                    {
                        // Each style branch follows the same steps. It creates that report class
                        // and binds the table only when it is not null. It then runs the report
                        // with true and calls bangdaninit on it.
                        paiche1 rpt = new paiche1();

                        // When dt is null, DataSource is left as the class sets it.
                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi2"))
                    {
                        paiche2 rpt = new paiche2();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi3"))
                    {
                        paiche3 rpt = new paiche3();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi4"))
                    {
                        paiche4 rpt = new paiche4();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi5"))
                    {
                        paiche5 rpt = new paiche5();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi6"))
                    {
                        paiche6 rpt = new paiche6();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi7"))
                    {
                        paiche7 rpt = new paiche7();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi8"))
                    {
                        paiche8 rpt = new paiche8();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi9"))
                    {
                        paiche9 rpt = new paiche9();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi10"))
                    {
                        // Two-digit styles are separate literals, so "yangshi10" never matches the
                        // "yangshi1" branch above.
                        paiche10 rpt = new paiche10();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi11"))
                    {
                        paiche11 rpt = new paiche11();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi12"))
                    {
                        paiche12 rpt = new paiche12();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi13"))
                    {
                        paiche13 rpt = new paiche13();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi14"))
                    {
                        paiche14 rpt = new paiche14();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi15"))
                    {
                        paiche15 rpt = new paiche15();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi16"))
                    {
                        paiche16 rpt = new paiche16();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi17"))
                    {
                        paiche17 rpt = new paiche17();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi18"))
                    {
                        paiche18 rpt = new paiche18();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi19"))
                    {
                        paiche19 rpt = new paiche19();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi20"))
                    {
                        paiche20 rpt = new paiche20();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi21"))
                    {
                        paiche21 rpt = new paiche21();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi22"))
                    {
                        paiche22 rpt = new paiche22();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi23"))
                    {
                        paiche23 rpt = new paiche23();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi24"))
                    {
                        // Last recognised style. A higher number passes every test and the method
                        // ends without printing or any message.
                        paiche24 rpt = new paiche24();

                        if (dt != null) { rpt.DataSource = dt; }

                        rpt.Run(true);
                        rpt.bangdaninit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows failures from outside the custom-layout path, including any thrown by a
                // style report's Run or bangdaninit. The caller never receives the exception.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
