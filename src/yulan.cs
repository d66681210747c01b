/*
 * Static helpers that open modal preview windows for weigh tickets and lab sheets, and print a lab
 * sheet straight to a printer through ActiveReports. The print path reads its data from the
 * emphuayan table and takes paper size and printer choice from settings on Form1denglu.main. It
 * then loads the given layout file, renders the report and prints it.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace JALBELIO
{
    partial class yulan
    {
        /// <summary>
        /// Shared by every call to dayinhuayan and replaced on each one, so it only ever holds the
        /// most recently printed report.
        /// </summary>
        private static ActiveReport3 rpt;
      
        /// <summary>
        /// Returns the index of the first space, or -1 when there is none; a null argument throws.
        /// </summary>
        public static int kongge(string sss)
        {
            int thisposition = sss.IndexOf(" ");
            return thisposition;

        }

       //煤质磅单
        public static void yulan1(string laiyuan,string s, string liushuihao, string dayincishus,string leixing)
        {
            #region 预览
            // Reads every row of emp through the strDSNbendi connection and hands the table to the
            // preview form; ShowDialog blocks until the form closes.
            System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            MaopiView mao = new MaopiView(laiyuan,s, dt, liushuihao, dayincishus,leixing);
            mao.ShowDialog();
            #endregion
        }

        //加罐煤质磅单
        public static void yulan1jia(string laiyuan, string s, string liushuihao, string dayincishus, string leixing)
        {
            #region 预览
            System.Data.DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi,"select * from emp");
            // Same flow as yulan1, but with the MaopiViewjia form.
            MaopiViewjia mao = new MaopiViewjia(laiyuan, s, dt, liushuihao, dayincishus, leixing);
                     mao.ShowDialog();
            #endregion
        }

        //化验单
        public static void yulan2(string laiyuan, string liushuihao, string dayincishus,  string leixing)
        {
            #region 预览
                // Unlike the ticket previews, no table is passed in; the form gets only these four
                // strings.
                frmShowAR show = new frmShowAR(laiyuan, liushuihao, dayincishus, leixing);
                show.ShowDialog();
            #endregion
        }

          //对比显示化验单
        public static void yulan2jia(string laiyuan, string liushuihao, string dayincishus, string leixing)
        {
            #region 预览
                frmShowARjia show = new frmShowARjia(laiyuan, liushuihao, dayincishus, leixing);
                show.ShowDialog();
            #endregion
        }



        public static void dayinhuayan(string huayanbangdanfile)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            // This query is outside the try, so a database failure reaches the caller instead of
            // the message box below.
            dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select * from emphuayan");
            try
            {
                System.Drawing.Printing.PaperSize paperSize = new System.Drawing.Printing.PaperSize();
                // PaperSize width and height are in hundredths of an inch, so 967 x 367 is 9.67 x
                // 3.67 inches.
                paperSize.RawKind = (int)System.Drawing.Printing.PaperKind.Custom;

                if (Form1denglu.main.kuanmjin == "三等分")
                {
                    paperSize.Width = 967;
                    paperSize.Height = 367;

                }
                else if (Form1denglu.main.kuanmjin == "二等分")
                {
                    paperSize.Width = 967;
                    paperSize.Height = 550;
                }
                else if (Form1denglu.main.kuanmjin == "其它尺寸")
                {
                    double kuanO = 0;
                    double kuan = 0;
                    double gaoO = 0;
                    double gao = 0;
                    double widthkuan = 0;
                    double heightgao = 0;


                        // Treats the stored size as centimetres and converts it to inches; for
                        // example, 24.1 becomes 9.48817.
                        kuanO = Form1denglu.main.bdkuannei * 0.3937;
                        gaoO = Form1denglu.main.bdangaonei * 0.3937;

                        // Rounds to two decimals by formatting and parsing, so 9.48817 becomes
                        // 9.49 and then 949 below; both steps use the current culture, so the text
                        // parses back.
                        kuan = double.Parse(kuanO.ToString("f2"));
                        gao = double.Parse(gaoO.ToString("f2"));

                        widthkuan = kuan * 100;
                        heightgao = gao * 100;

                        paperSize.Width = int.Parse(widthkuan.ToString("f0"));   //某种一体机引用的宽度
                        paperSize.Height = int.Parse(heightgao.ToString("f0"));  //某种一体机引用的高度

                }
                else 
                {
                    // Any unrecognised setting falls back to the same size as 三等分.
                    paperSize.Width = 967;   //某种一体机引用的宽度
                    paperSize.Height = 367;
                }

                rpt = new ActiveReport3();
                rpt.LoadLayout(huayanbangdanfile);
                rpt.DataSource = dt;
                // The report must be rendered before Document has pages to print.
                rpt.Run(false);
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                // The 默认打印机 setting uses the settings of a fresh PrintDocument, which is the
                // system default printer; any other value is taken as a printer name.
                if (Form1denglu.main.bdgeshixiao == "默认打印机")
                {
                    ((System.Drawing.Printing.PrintDocument)(rpt.Document.Printer)).PrinterSettings = pd.PrinterSettings;
                   ((System.Drawing.Printing.PrintDocument)(rpt.Document.Printer)).DefaultPageSettings.PaperSize = paperSize; 
                    rpt.Document.Print(false, false, false);
                }
                else
                {
                    rpt.Document.Printer.PrinterName = Form1denglu.main.bdgeshixiao;
                   ((System.Drawing.Printing.PrintDocument)(rpt.Document.Printer)).DefaultPageSettings.PaperSize = paperSize; 
                    rpt.Document.Print(false, false, false);
                }
            }
            catch (Exception ex)
            {
                // Errors from loading the layout, rendering or printing are shown and then
                // swallowed, so the caller never learns that printing failed.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

    }
}
