/*
 * Holds the private state of the record-editing part of WeighRecordEditForm: four boolean flags,
 * the unit name and two extra texts as first loaded, a run of double amounts, rates and weights,
 * and the yuan-prefixed strings that keep each field's loaded text. Every string starts as empty
 * text and every number as zero, so reading one before a record is loaded gives those defaults
 * rather than null.
 */
namespace JALBELIO
{
    public partial class WeighRecordEditForm
    {
        private bool kezhixing;
        private bool zhangdun;
        private bool zhengzaizhixing;
        private bool teshuqingkuang;
        private string originalUnitName = "";
        private string originalExtra1 = "";
        private string originalExtra2 = "";
        private double originalFee;
        private double chexingjine;
        private double dingxingjine;
        private double dingxingyufei;
        private double dayincishu;
        private double chalv;
        private double laborDeduction;
        // 合同本次存数与累计扣数 (chengzhong.fajian1 / fajian2)
        private double bencicunshu;
        private double accumulatedDeduction;
        // 备注5 的封顶与买卖皮重、特殊单价
        private double fengding;
        private double fengding2;
        private double maijinpizhong;
        private double maichupizhong;
        private double teshudanjia1;
        private double teshudanjia2;
        private double yuanlaishizhong;
        // 载入时的原值, 保存时与现值比较写入修改记录
        private string yuanbei3 = "", yuanbei4 = "", yuanbei5 = "", yuanbei6 = "", yuanbei7 = "", yuanfangliang = "";
        private string yuanguige = "", yuanjingzhong = "", yuankou1 = "", yuankou2 = "", yuankouhuokuan = "", yuankouyunfei = "";
        private string yuanmaozhong = "", yuanmaozhongsibang = "", yuanpizhong = "", yuanpizhongsibang = "", yuanshizhong = "", yuanshuifenkouzhong = "";
        private string yuansunhao = "", yuanyuanfa = "", yuanyunfeidanjia = "", yuanyunfeijine = "";
    }
}
