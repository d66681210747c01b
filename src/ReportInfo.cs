/*
 * Holds a record of text values with no behaviour of its own: one class of public string fields,
 * with no methods, properties or constructor. Code elsewhere fills the fields and reads them back,
 * and each field is set or read on its own. Every value is stored as text, including those whose
 * names suggest weights, amounts or times. Any parsing, arithmetic or formatting has to happen in
 * the code that writes or reads them.
 */
using System.Windows.Forms;
using JALBELIO;
using System.Drawing.Printing;

namespace JALBELIO
{
    /// <summary>
    /// With no constructor, every field starts as null, not as an empty string. Calling a string
    /// method on a field that was never assigned throws NullReferenceException.
    /// </summary>
    public class ReportInfo
    {
        /// <summary>
        /// The fields are public and mutable, and the class is a reference type. Every holder of
        /// the same instance sees and changes the same values, and nothing checks what is assigned.
        /// </summary>
        public string liuliang;
        public string liusunhao;
        public string yuanfa;
        public string sunhao;
        public string leijicheci;
        public string leijifang;
        public string leijizhong;
        public string leijijine;
        public string noduan;
        public string nochang;
        public string fangliangname;
        public string fangliangxishuname;

        public string gongsiname;
        public string liushuihao;
        public string chehao;
        public string pinming;
        public string danwei;
        /// <summary>
        /// Values such as maozhong, pizhong and jingzhong are plain strings, so "12.5" stays
        /// exactly as stored. Nothing here keeps them consistent with each other.
        /// </summary>
        public string maozhong;
        public string pizhong;
        public string jingzhong;
        public string mzsb;
        public string pzsb;
        public string mzsj;
        public string pzsj;
        public string daxie;
        public string zhefangxishu;
        public string fangliang;
        public string jine;
        public string taitou;
        public string kou2name;
        public string lingkou2;
        public string riqi;
        public string ruchangshijian;
        public string chuchangshijian;
        public string shizhong;
        public string shijikouliang;
        public string zhongliang;
        public string shurukouliang;
        public string lingkoupinming;
        public string dayincishu;
        public string danjia;
        /// <summary>
        /// bei1 and bei2 are part of a numbered run that continues with bei3 to bei7 further down.
        /// Each slot is independent.
        /// </summary>
        public string bei1;
        public string bei2;
        public string yingshoujine;
        public string guigename;
        public string bei2name;
        public string guige;
        public string kgdun;
        public string dibuwenzi;
        public string jinedaxie;
        public string wancheng;
        public string yuanfaname;
        public string koukuanname;
        public string sunhaoname;
        public string chehaoname;
        public string pinmingname;
        public string danweiname;
        public string danjianame;
        /// <summary>
        /// bei1name has companions bei2name, bei3name, bei4name and bei5name, so only five of the
        /// seven bei slots have a field that shares their stem.
        /// </summary>
        public string bei1name;
        public string maozhongsibangname;
        public string pizhongsibangname;
        public string maozhongname;
        public string pizhongname;
        public string jingzhongname;
        public string shizhongname;
        public string bangfeiname;
        public string mingchengname;
        public string kouliangname;
        public string rengongname;
        public string fu1name;
        public string fu1danwei;
        public string fu2danwei;
        public string fu2name;
        public string fajianname;
        public string fajiandanwei;
        /// <summary>
        /// fujian1 to fujian6 and fajian1 to fajian4 are two numbered runs of different lengths.
        /// The class does not tie any slot to another.
        /// </summary>
        public string fujian1;
        public string fujian2;
        public string fujian3;
        public string fujian4;
        public string fujian5;
        public string fujian6;
        public string fajian1;
        public string fajian2;
        public string fajian3;
        public string fajian4;
        public string baoguanyijian;
        public string hetongyue;
        public string beiyongjine;
        public string tebieshu1;
        public string tebieshu2;
        public string dayincici;
        public string fangliangdanwei;
        public string fuhe;
        public string cangguan;
        public string shijiliushui;
        public string jinxiaoliushui;
        public string yilan;
        public string leixing;
        public string jiesuan;
        public string jiesuanriqi;
        public string jiesuanbeizhu;
        public string shuifenkouzhong;
        public string erlian;
        public string sanlian;
        public string silian;
        public string wulian;
        public string zidingliushui;
        public string bei3name;
        public string kouyunfei;
        public string yunfeijine;
        public string yingjieyunfei;
        public string yunfeidanjia;
        public string yunfeidaxie;
        public string bei4name;
        public string bei5name;
        public string yichangxinxi;
        public string bei3;
        public string bei4;
        public string bei5;
        /// <summary>
        /// Unlike bei1 to bei5, bei6 and bei7 have no field ending in name.
        /// </summary>
        public string bei6;
        public string bei7;
        public string kouhuokuan;
        public string gongsi;
        public string quhao;
        public string pizhongyichang;
        public string diqu;
        public string yucunliushui;
        public string guoqiaofei;
        public string jiayoufei;
        public string tiaoma;
        public string qitafei;
        public string xiuchefei;
        public string fuyongshijian;
        public string kou3;
        public string kou4;
        /// <summary>
        /// danjia2, danjia3, jine2 and jine3 sit apart from danjia and jine. No member links them,
        /// so keeping them in step is up to the caller.
        /// </summary>
        public string danjia2;
        public string danjia3;
        public string jine2;
        public string jine3;
        public string zhuangxiefei;//装卸费

    }

}
