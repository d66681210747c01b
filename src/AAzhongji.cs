/*
 * Holds the state of a weighing form, a partial ImeForm with text fields for identity details,
 * weighing thresholds, freight values, permission flags and data matched from earlier weighings.
 * The constructor copies its eleven arguments into fields, builds the controls, disables three
 * buttons, writes today's date into three labels and then calls maopipanduan. Field initializers
 * run before the constructor body, so every field here already has its start value when
 * maopipanduan runs.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        #region 其他信息
        string Address = "";
        string birthDay = "";
        string minzu = "";
        string gender = "";
        string qianfajiguan = "";
        string IDNumber = "";
        string photoAddress = "";
        string tiaomacode = "0";
        string yuyinbobao = "[s4]";
        string huayanlishui = "";
        #endregion 其他信息

        #region 称量参数定义
        double ccd = 0.044;//称重最小单位
        double yudundun = 0.044;//预计称重 判断是否稳定
        #endregion 称量参数定义

        #region 摄像头
        //我的摄像头变量
        string zhaopianlujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\";
        #endregion 摄像头

        #region 与运费相关变量
        bool shoufeijisuan = true;//我的收费统计变量
        string yuanlaiyunfei = "0";
        string yuanlaiyunfeidaxie = "";
        #endregion 与运费相关变量

        #region 客户端权限
        private bool Running11 = true;//实时图片传送
        private string lingdaoyijian = "0";
        #endregion 客户端权限


        #region 过称信息匹配变量
        string yiqianpinming = "";
        string yiqiandanwei = "";
        string yucunliushui = "0";
        #endregion 过称信息匹配变量


        #region 限制变量
        string xianzhixinxi = "";
        string pzyichang = "0";
        string ycxinxi = " ";
        #endregion 限制变量

        #region 判断是否是器具 和自由称重
        string shangcipiliu = "";//上次皮流水
        string shangcizidingliu = "";
        #endregion 判断是否是器具 和自由称重

        /// <summary>
        /// One ReportInfo is created for each form instance, as a field initializer, before the
        /// constructor body runs.
        /// </summary>
        ReportInfo rt2 = new ReportInfo();

        /// <summary>
        /// The arguments are stored before InitializeComponent, and maopipanduan is called last,
        /// after the controls exist and the date labels are filled.
        /// </summary>
        public AAzhongji(string name, string maopi, System.Drawing.Color maoc, System.Drawing.Color pic, string bangdangeshi, int xianzhishijian, int qichushijian, string zidongbaocun,string beijingshezhi,string morenbangdan,string cheche)
        {
            this.name = name;
            this.maopi = maopi;
            this.maoc = maoc;
            this.pic = pic;
            this.bangdangeshis = bangdangeshi;
            this.xianzhishijian = xianzhishijian;
            this.qichushijian = qichushijian;
            this.zidongbaocun = zidongbaocun;
            this.beijingshezhi = beijingshezhi;
            this.morenbangdan = morenbangdan;
            this.cheche = cheche;
            InitializeComponent();
            button4.Enabled = false;
            button5.Enabled = false;
            button6.Enabled = false;
            // ToString without a format adds no zero padding, so on the 5th of March the three
            // labels read the year, "3" and "5".
            nianl.Text = DateTime.Now.Year.ToString();
            yuel.Text = DateTime.Now.Month.ToString();
            ril.Text = DateTime.Now.Day.ToString();
            maopipanduan();
        }
        /// <summary>
        /// Set once, to the moment the form instance is constructed.
        /// </summary>
        System.DateTime lastDownTime = DateTime.Now;

        #region 变量
        private string name = "";
        private string maopi = "";
        private string zhongliang = "0";
        private string shijikouliang = "0";
        private string zidongbaocun = "";
        private string cheche = "" ;
        #endregion 变量
    }
}
