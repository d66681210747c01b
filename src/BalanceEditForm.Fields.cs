/*
 * Declares the fields that the balance edit form's partial parts share: the serial number of the
 * slip being edited, a set of flags, amounts, and the yuan* strings that hold each field's value
 * at load. The constructor stores the serial number before building the controls. Every other
 * field keeps its declared default until the form's code sets it: true for EditAllowed,
 * tanchuyichang and shoufeijisuan, "0" for zhongliang and shijikouliang, and "" for the yuan*
 * strings.
 */
using System.ComponentModel;

namespace JALBELIO
{
    public partial class BalanceEditForm
    {
        private IContainer components = null;
        // 要修改的磅单的流水号
        private string SerialNumber = "";
        private bool EditAllowed = true;
        private bool tanchuyichang = true;
        private bool shoufeijisuan = true;
        /// <summary>
        /// Default text shown after a save, "修改成功！" (edit succeeded).
        /// </summary>
        private string tishiwenzi = "修改成功！";
        private bool kezhixing;
        private bool zhangdun;
        private bool zhengzaizhixing;
        private string OriginalCompany = "";
        private string NewCompany = "";
        private string PrepaySerial = "";
        private double originalFee;
        private string originalUnitPrice = "";
        private string zhongliang = "0";
        private string shijikouliang = "0";
        private double chexingjine;
        private double dingxingjine;
        private double dingxingyufei;
        private double dayincishu;
        private double yuanlaishizhong;
        // 载入时的原值, 保存时与现值比较写入修改记录
        private string yuanbaoguanyijian = "", yuanbei1 = "", yuanbei2 = "", yuanbei3 = "", yuanbei4 = "", yuanbei5 = "";
        private string yuanbei6 = "", yuanbei7 = "", yuanchehao = "", yuanfajian1 = "", yuanfajian2 = "", yuanfajian3 = "";
        private string yuanfangliang = "", yuanfujian1 = "", yuanfujian2 = "", yuanfujian3 = "", yuanfujian4 = "", yuanfujian5 = "";
        private string yuanfujian6 = "", yuanguige = "", yuanjine = "", yuanjingzhong = "", yuankou1 = "", yuankou2 = "";
        private string yuankouhuokuan = "", yuankouyunfei = "", yuanliuliang = "", yuanmaozhong = "", yuanmaozhongshijian = "", yuanmaozhongsibang = "";
        private string yuanpinming = "", yuanpizhong = "", yuanpizhongshijian = "", yuanpizhongsibang = "", yuanshizhong = "", yuanshuifenkouzhong = "";
        private string yuansunhao = "", yuanyuanfa = "", yuanyunfeidanjia = "", yuanyunfeijine = "";

        public BalanceEditForm(string serialNumber)
        {
            // The serial number is stored before InitializeComponent runs, so it is already set
            // when the controls are created.
            this.SerialNumber = serialNumber;
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the position of the first space in sss, or -1 when there is none; for "A 1" it
        /// returns 1. A null sss throws NullReferenceException.
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }
    }
}
