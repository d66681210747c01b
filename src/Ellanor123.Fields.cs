/*
 * Holds the per-instance state of this form and its constructor. Most fields start as empty
 * strings or "0", and the status string starts as "正常". The constructor stores its arguments,
 * builds the controls, disables three buttons, shows today's date in three labels, and then calls
 * maopipanduan.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
 
 
 
using System.Net.Mail;
 
using System.Net.Mime;
 
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Data.OleDb;
using System.Data.SqlClient;
 
using System.Net.Sockets;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using System.IO.Compression;
 

namespace JALBELIO
{
	public partial class Ellanor123 : ImeForm
	{
		private string linshiyucunliushui = "";
		private bool Running11 = true;
		private DataTable dtInfo = new DataTable();
		private string chengzhongzhuangtai = "正常";
		private string shangciriqi = "";
		private string pizhongshijias = "";
		private string maozhongshijias = "";
		private string ConsumptionLimitText = "";
		private string IDNumber = "";
		private string photoAddress = "";
		private string Address = "";
		private string birthDay = "";
		private string minzu = "";
		private string gender = "";
		private string qianfajiguan = "";
		private string tiaomacode = "0";
		private string speechBuffer = "[s4]";
		private string huayanlishui = "";
		private double depositAmount = 0.044;
		private double yudundun = 0.044;
		/// <summary>
		/// Field initializers run before the constructor body, so Form1denglu.main must already be
		/// set when this form is created. The value is its tupianduanfile path with a "\zhuapai\"
		/// subfolder appended.
		/// </summary>
		private string zhaopianlujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\";
		private bool shoufeijisuan = true;
		private string originalFreight = "0";
		private string originalFreightUpper = "";
		private string LeaderOpinion = "0";
		private string yiqianpinming = "";
		private string previousUnit = "";
		private string prepaidSerial = "0";
		private string limitInfo = "";
		private string pzyichang = "0";
		private string AbnormalInfo = " ";
		private string shangcipiliu = "";
		private string shangcizidingliu = "";
		private ReportInfo reportInfo = new ReportInfo();
		/// <summary>
		/// Starts at the moment the instance is created.
		/// </summary>
		private DateTime lastDownTime = DateTime.Now;
		private string name = "";
		private string maopi = "";
		private string zhongliang = "0";
		private string shijikouliang = "0";
		private string zidongbaocun = "";
		private string cheche = "";

		/// <summary>
		/// The arguments are stored before InitializeComponent, so they are already set while the
		/// designer code builds the controls.
		/// </summary>
		public Ellanor123(string name, string maopi, Color maoc, Color pic, string bangdangeshi, int xianzhishijian, int qichushijian, string zidongbaocun, string beijingshezhi, string cheche)
		{
			this.name = name;
			this.maopi = maopi;
			this.maoc = maoc;
			this.pictureColor = pic;
			bangdangeshis = bangdangeshi;
			this.xianzhishijian = xianzhishijian;
			this.qichushijian = qichushijian;
			this.zidongbaocun = zidongbaocun;
			this.beijingshezhi = beijingshezhi;
			this.cheche = cheche;
			InitializeComponent();
			// These buttons can only be disabled after InitializeComponent has created them.
			button4.Enabled = false;
			button5.Enabled = false;
			button6.Enabled = false;
			// The date parts are not zero-padded. For example, March 5 shows as "3" and "5".
			nianl.Text=DateTime.Now.Year.ToString();
			MonthLabel.Text=DateTime.Now.Month.ToString();
			DayLabel.Text=DateTime.Now.Day.ToString();
			
			// Runs last, once every field and control is ready.
			maopipanduan();

		}

 }
}
