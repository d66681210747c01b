using System;
using System.Data;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    partial class yulan
    {
        /// <summary>
        /// 打印磅单: prints the slip of the record in emp. With bangdangeshi "不使用自定义磅单" the
        /// built-in slip named bangdan (Form2main.morenbangdan) prints through its bangdaninit;
        /// otherwise the custom layout named by bangdangeshi prints to the current printer.
        /// </summary>
        public static void dayin(string bangdan, string liushuihao, string dayincishu)
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
                if (Form1denglu.main.bangdangeshi == "不使用自定义磅单")
                {
                    neizhi(bangdan, dt);
                }
                else
                {
                    ActiveReport3 r = zidingyi(zidingyibangdan(), dt);
                    r.Document.Print(false, false, false);
                }
                jicishu(liushuihao, dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the print count the printed slip shows (emp's dayincishu, which the callers fill
        /// with erpdouble + 1) as the record's erpdouble, so that its next print shows one more.
        /// </summary>
        public static void jicishu(string liushuihao, DataTable dt)
        {
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE chengzhong set erpdouble=@p0 where liushuihao=@p1", Convert.ToDouble(dt.Rows[0]["dayincishu"]), liushuihao);
        }

        /// <summary>
        /// The custom slip layout file: 扩展打印自定义\&lt;bangdangeshi&gt;.rpx.
        /// </summary>
        public static string zidingyibangdan()
        {
            return Application.StartupPath + "\\扩展打印自定义\\" + Form1denglu.main.bangdangeshi + ".rpx";
        }

        /// <summary>
        /// The layout file run on dt.
        /// </summary>
        public static ActiveReport3 zidingyi(string file, DataTable dt)
        {
            ActiveReport3 r = new ActiveReport3();
            r.LoadLayout(file);
            r.DataSource = dt;
            r.Run(false);
            return r;
        }

        /// <summary>
        /// The built-in slip of that name run on dt; null for an unknown name.
        /// </summary>
        public static ActiveReport3 xinbangdan(string bangdan, DataTable dt)
        {
            ActiveReport3 r;
            switch (bangdan)
            {
                case "ReceiptReport": r = new ReceiptReport(); break;
                case "Shoufeiheng34": r = new Shoufeiheng34(); break;
                case "Shoufeiheng35": r = new Shoufeiheng35(); break;
                case "Shoufeishu9": r = new Shoufeishu9(); break;
                case "Shulian1": r = new Shulian1(); break;
                case "WeighSlipReport2": r = new WeighSlipReport2(); break;
                case "WeighSlipReport6": r = new WeighSlipReport6(); break;
                case "WeighSlipReport16": r = new WeighSlipReport16(); break;
                case "WeighingSlipReport3": r = new WeighingSlipReport3(); break;
                case "WeighingSlipReport10": r = new WeighingSlipReport10(); break;
                case "qilimilingkou": r = new qilimilingkou(); break;
                case "qilimilingkou5": r = new qilimilingkou5(); break;
                case "qilimishoufei1": r = new qilimishoufei1(); break;
                case "Lingkouheng17": r = new Lingkouheng17(); break;
                case "Yucunkuandan1": r = new Yucunkuandan1(); break;
                case "Yucunkuandan33": r = new Yucunkuandan33(); break;
                default: return null;
            }
            if (dt != null) { r.DataSource = dt; }
            r.Run(true);
            return r;
        }

        /// <summary>
        /// Runs the built-in slip of that name and prints it through its own bangdaninit.
        /// </summary>
        public static void neizhi(string bangdan, DataTable dt)
        {
            ActiveReport3 r = xinbangdan(bangdan, dt);
            if (r is ReceiptReport) ((ReceiptReport)r).bangdaninit();
            else if (r is Shoufeiheng34) ((Shoufeiheng34)r).bangdaninit();
            else if (r is Shoufeiheng35) ((Shoufeiheng35)r).bangdaninit();
            else if (r is Shoufeishu9) ((Shoufeishu9)r).bangdaninit();
            else if (r is Shulian1) ((Shulian1)r).bangdaninit();
            else if (r is WeighSlipReport2) ((WeighSlipReport2)r).bangdaninit();
            else if (r is WeighSlipReport6) ((WeighSlipReport6)r).bangdaninit();
            else if (r is WeighSlipReport16) ((WeighSlipReport16)r).bangdaninit();
            else if (r is WeighingSlipReport3) ((WeighingSlipReport3)r).bangdaninit();
            else if (r is WeighingSlipReport10) ((WeighingSlipReport10)r).bangdaninit();
            else if (r is qilimilingkou) ((qilimilingkou)r).bangdaninit();
            else if (r is qilimilingkou5) ((qilimilingkou5)r).bangdaninit();
            else if (r is qilimishoufei1) ((qilimishoufei1)r).bangdaninit();
            else if (r is Lingkouheng17) ((Lingkouheng17)r).bangdaninit();
            else if (r != null) r.Document.Print(false, false, false);
        }
    }
}
