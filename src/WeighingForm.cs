/*
 * Sets up a weighing window by holding its state in fields. The constructor copies its arguments
 * into fields, builds the controls, disables three buttons, shows today's year, month and day in
 * labels and then calls maopipanduan. Several field initializers read Form1denglu.main, so that
 * object must exist before the form is created.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class WeighingForm : ImeForm
	{
        string xianjinleixing = " ";
        string linshiyucunliushui = "";
        
        
        
        /// <summary>
        /// Field initializers run before the constructor body, so this value and the image path
        /// below are read from Form1denglu.main once, when the form is constructed.
        /// </summary>
        double dangqianbili = Form1denglu.main.bilishoufei;
        string Address = "";
        string birthDay = "";
        string Ethnicity = "";
        string gender = "";
        string qianfajiguan = "";
        string IDNumber = "";
        string photoAddress = "";
        mycard MyCard = new mycard();
        string VoiceBroadcast = "[s4]";
        string tiaomacode = "0";
        string huayanlishui = "";
        double ThresholdRate = 0.044;
        double yudundun = 0.044;
        /// <summary>
        /// The path ends with a backslash so a file name can be appended directly.
        /// </summary>
        string zhaopianlujing = Form1denglu.main.tupianduanfile + @"\zhuapai\";
        bool shoufeijisuan = true;
        string OriginalFreightUpper = "";
        bool Running11 = true;
        string LeaderOpinion = "0";
        string yiqianpinming = "";
        string PreviousUnit = "";
        string StockSerial = "0";
        string LimitInfo = "";
        string pzyichang = "0";
        string AbnormalInfo = " ";
        string shangcipiliu = "";
        string shangcizidingliu = "";
        ReportInfo ReportData = new ReportInfo();
        System.DateTime lastDownTime = System.DateTime.Now;
        string name = "";
        string maopi = "";
        string zhongliang = "0";
        string shijikouliang = "0";
        string zidongbaocun = "";
        string cheche = "";

        public WeighingForm(string name, string maopi, Color maoc, Color pic, string bangdangeshi, int xianzhishijian, int qichushijian, string zidongbaocun, string beijingshezhi, string cheche)
        {
            // The arguments are stored before InitializeComponent, so they are already set when
            // the designer code runs.
            this.name = name;
            this.maopi = maopi;
            this.maoc = maoc;
            this.SecondaryColor = pic;
            this.bangdangeshis = bangdangeshi;
            this.xianzhishijian = xianzhishijian;
            this.qichushijian = qichushijian;
            this.zidongbaocun = zidongbaocun;
            this.beijingshezhi = beijingshezhi;
            this.cheche = cheche;
            InitializeComponent();
            // These controls are created by InitializeComponent, so they can only be accessed
            // after it.
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
            nianl.Text = DateTime.Now.Year.ToString();
            MonthLabel.Text = DateTime.Now.Month.ToString();
            DayLabel.Text = DateTime.Now.Day.ToString();
            // This is called last, after the buttons and date labels are set.
            maopipanduan();
      

        }



	}
}
