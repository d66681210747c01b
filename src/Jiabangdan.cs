/*
 * Prepares an edit form for one stored weighing record when the form loads. Flags on
 * Form1denglu.main decide which controls are shown, what they are labelled, which are read-only
 * and where they sit. The user and deduction lists are filled from the pass and lingkoujiegou
 * tables before the chengzhong row picked by liushuihao is read into the controls. Weights are
 * converted to the configured unit, and the loaded values are copied into the yuan-prefixed
 * fields. A record that fails to load shows a message and closes the form; a loaded one is then
 * locked if settled, laid out, and given autocomplete sources.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
namespace JALBELIO
{
public partial class Jiabangdan : ImeForm
{
/// <summary>
/// Runs every setting-driven visibility and label step first, then the record load, then the layout
/// steps that depend on both. Most blocks sit in try/catch with empty handlers, so a failing step
/// is skipped silently and loading carries on.
/// </summary>
private void Xiugai_Load(object sender, System.EventArgs e)
{
// textBox76/77 are shown only when all three flags match. textBox76 later holds the qitafei
// column, and under the same erliannei "11" flag it becomes the source of feiyongyuanlai.
if (Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0" && Form1denglu.main.qiyongdanjia != "0")
{
this.textBox76.Visible = true;
this.textBox77.Visible = true;
}
else
{
this.textBox76.Visible = false;
this.textBox77.Visible = false;
}
try
{
// A missing or unreadable icon file is ignored, and the form keeps its default icon.
base.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
}
catch
{
}
if (Form1denglu.main.bei6jin == "11" && Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.danweitanchu == "1")
{
this.textBox8.MaxLength = 12;
}
// With no unit price, a fee enabled, a zero ratio and baodi12 at "0", shoufeijisuan is turned off
// for this form.
if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.kaiqishoufei != "0" && Form1denglu.main.bilishoufei == 0.0 && Form1denglu.main.baodi12 == "0")
{
this.shoufeijisuan = false;
}
// The extra row (textBox41, which later shows jinxiaoliushui) pushes groupBox3 down by 23 pixels,
// from y 55 to y 78.
if (Form1denglu.main.suodingmaopi == "1")
{
this.textBox41.Visible = true;
this.textBox85.Visible = true;
this.groupBox3.Location = new Point(5, 78);
}
else
{
this.textBox41.Visible = false;
this.textBox85.Visible = false;
this.groupBox3.Location = new Point(5, 55);
}
// A two-character bei5jin setting locks the bei5 field for every user whose name is not "管理员".
if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.name != "管理员")
{
this.textBox53.Enabled = false;
}
// Shows either textBox20 (given liushuihao at the end of the record load) or textBox47 (the
// zidingliushui column). The "chazhang" rule below hides both and shows textBox40, which holds
// tebiewenzi.
if (Form1denglu.main.liushuiguize == "riqi")
{
this.textBox47.Visible = false;
this.textBox20.Visible = true;
}
else
{
this.textBox47.Visible = true;
this.textBox20.Visible = false;
}
this.textBox71.Visible = false;
if (Form1denglu.main.liushuiguize == "chazhang")
{
this.textBox47.Visible = false;
this.textBox20.Visible = false;
this.textBox71.Visible = false;
this.textBox40.Visible = true;
}
this.dateTimePicker5.CustomFormat = "HH:mm:ss";
this.dateTimePicker6.CustomFormat = "HH:mm:ss";
// Wraps the whole of the setup and layout below. The record-load try nested inside has its own
// catch, so only a failed record read closes the form.
try
{
this.textBox38.Text = Form1denglu.main.maoshijianname;
this.textBox37.Text = Form1denglu.main.pishijianname;
this.label26.Text = Form1denglu.main.kgdun;
this.label27.Text = Form1denglu.main.kgdun;
this.label28.Text = Form1denglu.main.kgdun;
this.label24.Text = Form1denglu.main.kgdun;
this.label3.Text = Form1denglu.main.kgdun;
if (Form1denglu.main.yunxujinebianji == "1")
{
this.textBox19.ReadOnly = false;
this.textBox21.ReadOnly = false;
}
else
{
this.textBox19.ReadOnly = true;
this.textBox21.ReadOnly = true;
}
if (Form1denglu.main.qiyongyuanfa == "0")
{
this.label3.Visible = false;
this.textBox43.Visible = false;
this.textBox44.Visible = false;
this.textBox45.Visible = false;
this.textBox46.Visible = false;
}
if (Form1denglu.main.qiyongfangliang == "0")
{
this.textBox18.Visible = false;
this.textBox2.Visible = false;
this.textBox13.Visible = false;
this.textBox9.Visible = false;
this.label30.Visible = false;
}
else
{
// The volume unit label is "m³" for beiyong1 "1" and "方" for "0". Any other value uses
// zhuanyongziduan with its spaces removed.
if (Form1denglu.main.beiyong1 == "1")
{
this.label30.Text = "m³";
}
else
{
if (Form1denglu.main.beiyong1 == "0")
{
this.label30.Text = "方";
}
else
{
this.label30.Text = Form1denglu.main.zhuanyongziduan.Replace(" ", "");
}
}
}
// With the second deduction off, the shizhong caption, value and unit move up into the row at y
// 234.
if (Form1denglu.main.qiyongkou2 == "0")
{
this.textBox32.Location = new Point(250, 234);
this.textBox15.Location = new Point(328, 230);
this.label24.Location = new Point(426, 235);
}
this.textBox18.Text = Form1denglu.main.fangliangxishuname;
this.textBox13.Text = Form1denglu.main.fangliangname;
// The deduction unit follows the formula. "相加" uses the weight unit, "相乘" shows comboBox1 with
// "个", and any other value shows "%" with the combo hidden.
if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
{
this.label23.Text = Form1denglu.main.kgdun;
}
else
{
if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
{
this.label23.Visible = true;
this.comboBox1.Visible = true;
this.label23.Text = "个";
}
else
{
this.label23.Visible = true;
this.label23.Text = "%";
this.comboBox1.Visible = false;
}
}
if (Form1denglu.main.qiyongbei3 == "1")
{
this.textBox48.Visible = true;
this.textBox49.Visible = true;
}
else
{
this.textBox49.Visible = false;
this.textBox48.Visible = false;
}
if (Form1denglu.main.qiyongbei4 == "1")
{
this.textBox51.Visible = true;
this.textBox50.Visible = true;
}
else
{
this.textBox51.Visible = false;
this.textBox50.Visible = false;
}
if (Form1denglu.main.qiyongbei5 == "1")
{
this.textBox53.Visible = true;
this.textBox52.Visible = true;
}
else
{
this.textBox53.Visible = false;
this.textBox52.Visible = false;
}
if (Form1denglu.main.qiyongbei6 == "1")
{
this.textBox57.Visible = true;
this.textBox58.Visible = true;
}
else
{
this.textBox57.Visible = false;
this.textBox58.Visible = false;
}
if (Form1denglu.main.qiyongbei7 == "1")
{
this.textBox59.Visible = true;
this.textBox60.Visible = true;
}
else
{
this.textBox59.Visible = false;
this.textBox60.Visible = false;
}
if (Form1denglu.main.qiyongkouhuokuan != "0")
{
this.textBox62.Visible = true;
this.textBox61.Visible = true;
this.textBox35.Visible = true;
this.textBox21.Visible = true;
}
else
{
this.textBox35.Visible = false;
this.textBox21.Visible = false;
this.textBox62.Visible = false;
this.textBox61.Visible = false;
}
// This else also hides textBox64/63. The kouyunfei check below runs afterwards, so it can show
// them again and move the freight fields into a second column.
if (Form1denglu.main.qiyongyunfei == "1")
{
this.textBox68.Visible = true;
this.textBox65.Visible = true;
this.textBox70.Visible = true;
this.textBox69.Visible = true;
this.textBox67.Visible = true;
this.textBox66.Visible = true;
}
else
{
this.textBox67.Visible = false;
this.textBox66.Visible = false;
this.textBox68.Visible = false;
this.textBox65.Visible = false;
this.textBox70.Visible = false;
this.textBox69.Visible = false;
this.textBox64.Visible = false;
this.textBox63.Visible = false;
}
if (Form1denglu.main.qiyongkouyunfei == "1")
{
this.textBox64.Visible = true;
this.textBox63.Visible = true;
this.textBox70.Location = new Point(470, 327);
this.textBox69.Location = new Point(550, 323);
this.textBox64.Location = new Point(641, 282);
this.textBox63.Location = new Point(721, 278);
this.textBox67.Location = new Point(641, 327);
this.textBox66.Location = new Point(721, 323);
}
else
{
this.textBox64.Visible = false;
this.textBox63.Visible = false;
}
// textBox72 stays hidden, but it still receives the shuifenkouzhong column and is read back into
// yuanshuifenkouzhong.
this.textBox72.Visible = false;
this.textBox73.Visible = false;
this.label4.Visible = false;

try
{
// Every user name except the "[财务]" entry goes into both the gross-weigher and tare-weigher
// combos.
string sql = "select name from pass";
string userName = "";
DataTable userTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
foreach (DataRow userRow in userTable.Rows)
{
userName = userRow[0].ToString();
if (userName != "[财务]")
{
this.comboBox3.Items.Add(userName);
this.comboBox2.Items.Add(userName);
}
}
sql = "select lingkouwu from lingkoujiegou";
foreach (DataRow lingkouRow in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql).Rows)
{
this.comboBox1.Items.Add(lingkouRow[0].ToString());
}
}
catch
{
}

// When the plate-prefix box is hidden, textBox8 is widened and moved into the space it frees.
if (Form1denglu.main.qiyongshengfenzimu == "0")
{
this.chehaoBox.Visible = false;
this.textBox8.Size = new Size(156, 26);
this.textBox8.Location = new Point(82, 26);
}
this.textBox14.Text = Form1denglu.main.chehaoname;
this.textBox22.Text = Form1denglu.main.pinmingname;
this.textBox23.Text = Form1denglu.main.danweiname;
this.textBox24.Text = Form1denglu.main.guigename;
this.textBox27.Text = Form1denglu.main.bei2name;
this.textBox26.Text = Form1denglu.main.bei1name;
this.textBox48.Text = Form1denglu.main.bei3name;
this.textBox50.Text = Form1denglu.main.bei4name;
this.textBox52.Text = Form1denglu.main.bei5name;
this.textBox57.Text = Form1denglu.main.bei6name;
this.textBox59.Text = Form1denglu.main.bei7name;
this.textBox62.Text = Form1denglu.main.koukuanname;
this.textBox68.Text = Form1denglu.main.yundanjianame;
this.textBox67.Text = Form1denglu.main.yunfeiname;
this.textBox64.Text = Form1denglu.main.kouyunfeiname;
this.textBox33.Text = Form1denglu.main.danjianame;
this.textBox28.Text = Form1denglu.main.maozhongname;
this.textBox29.Text = Form1denglu.main.pizhongname;
this.textBox30.Text = Form1denglu.main.jingzhongname;
this.textBox34.Text = Form1denglu.main.bangfeiname;
this.textBox32.Text = Form1denglu.main.shizhongname;
this.textBox24.Text = Form1denglu.main.guigename;
this.textBox43.Text = Form1denglu.main.yuanfaname;
this.textBox45.Text = Form1denglu.main.sunhaoname;
// The single quotes in liushuihao are doubled, and a null becomes an empty string. Positional row
// indices below follow this column order: row[32] is jiesuan, and columns 31 and 33 are never
// read.
string recordSql = "select chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,feiyong,shizhong,lingkoupinming,lingkou,danjia,bei1,feiyong2,daxie,zhongliang,guige,bei2,shijikouliang,zhefangxishu,fangliang,lingkou2,yuanfa,sunhao,zidingliushui,bei3,bei4,bei5,shangchuan,jiesuan,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,kouyunfei,kouhuokuan,shuifenkouzhong,jinxiaoliushui,tebiewenzi,erpdouble,jinxiaoliushui,yucunliushui,fajian1,fajian2,qitafei from chengzhong where liushuihao='" + (this.liushuihao ?? "").Replace("'", "''") + "' ";
try
{
foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, recordSql).Rows)
{
string chehaoText = row[0].ToString();
// The first character of the plate goes into chehaoBox and the rest into textBox8. "X12345" splits
// into "X" and "12345". An empty plate makes Substring throw, which leads to the read-failure
// path.
if (Form1denglu.main.qiyongshengfenzimu == "1")
{
this.chehaoBox.Text = chehaoText.Substring(0, 1);
this.textBox8.Text = chehaoText.Substring(1);
}
else
{
this.textBox8.Text = chehaoText;
}
this.yuanchehao = chehaoText;
// chehaoBox is only filled from this row when the prefix split above ran; with the split off, its
// text is not set here.
if (this.chehaoBox.Text == "牛")
{
this.textBox24.Text = "数量";
this.textBox22.ForeColor = Color.Red;
this.textBox24.ForeColor = Color.Red;
}
else
{
this.textBox24.Text = Form1denglu.main.guigename;
this.textBox22.ForeColor = Color.Black;
this.textBox24.ForeColor = Color.Black;
}
this.textBox7.Text = row[1].ToString();
this.yuanpinming = this.textBox7.Text;
this.danweiyuanlai = row[2].ToString();
this.textBox6.Text = this.danweiyuanlai;
this.yuandanwei = this.textBox6.Text;
// Gross, tare and net weight are stored in kg. Any other kgdun setting shows them divided by 1000,
// so 25300 is displayed as 25.3.
if (Form1denglu.main.kgdun == "kg")
{
this.textBox11.Text = row[3].ToString();
this.textBox5.Text = row[4].ToString();
this.textBox10.Text = row[5].ToString();
}
else
{
this.textBox11.Text = (double.Parse(row[3].ToString()) / 1000.0).ToString();
this.textBox5.Text = (double.Parse(row[4].ToString()) / 1000.0).ToString();
this.textBox10.Text = (double.Parse(row[5].ToString()) / 1000.0).ToString();
}
// The yuan fields keep the values as shown right after loading, already in display units.
this.yuanmaozhong = this.textBox11.Text;
this.yuanpizhong = this.textBox5.Text;
this.yuanjingzhong = this.textBox10.Text;
this.comboBox3.Text = row[6].ToString();
this.comboBox2.Text = row[7].ToString();
this.yuanmaozhongsibang = this.comboBox3.Text;
this.yuanpizhongsibang = this.comboBox2.Text;
string maoShijian = row[8].ToString();
// The kongge result is used as the split point: the part before it is parsed as the date and the
// rest as the time. The time is formatted "HH:mm:ss" to match the CustomFormat set earlier.
this.dateTimePicker1.Value = DateTime.Parse(maoShijian.Substring(0, this.kongge(maoShijian)).Trim());
this.dateTimePicker5.Text = DateTime.Parse(maoShijian.Substring(this.kongge(maoShijian)).Trim()).ToString("HH:mm:ss");
this.yuanmaozhongshijian = this.dateTimePicker1.Value.ToString() + " " + this.dateTimePicker5.Text;
string piShijian = row[9].ToString();
this.dateTimePicker2.Value = DateTime.Parse(piShijian.Substring(0, this.kongge(piShijian)).Trim());
this.dateTimePicker6.Text = DateTime.Parse(piShijian.Substring(this.kongge(piShijian)).Trim()).ToString("HH:mm:ss");
this.yuanpizhongshijian = this.dateTimePicker2.Value.ToString() + " " + this.dateTimePicker6.Text;
this.textBox19.Text = row[10].ToString();
this.yuanjine = this.textBox19.Text;
if (Form1denglu.main.kgdun == "kg")
{
this.textBox15.Text = row[11].ToString();
}
else
{
this.textBox15.Text = (double.Parse(row[11].ToString()) / 1000.0).ToString();
}
// yuanlaishizhong is parsed from the converted text, so it is in display units too. A non-numeric
// value throws and leads to the read-failure path.
this.yuanlaishizhong = double.Parse(this.textBox15.Text);
this.comboBox1.Text = row[12].ToString();
this.yuanshizhong = this.yuanlaishizhong.ToString();
// The first deduction is only divided by 1000 under the "相加" formula. Under the other formulas it
// is a count or a percent and is shown raw, matching label23.
if (Form1denglu.main.kgdun == "kg")
{
this.textBox16.Text = row[13].ToString();
}
else
{
if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
{
this.textBox16.Text = (double.Parse(row[13].ToString()) / 1000.0).ToString();
}
else
{
this.textBox16.Text = row[13].ToString();
}
}
this.yuankou1 = this.textBox16.Text;
this.textBox3.Text = row[14].ToString();
this.textBox4.Text = row[15].ToString();
this.textBox21.Text = row[16].ToString();
this.textBox17.Text = row[17].ToString();
this.zhongliang = row[18].ToString();
this.textBox1.Text = row[19].ToString();
this.textBox12.Text = row[20].ToString();
this.yuandanjia = this.textBox3.Text;
this.yuanbei1 = this.textBox4.Text;
this.yuanguige = this.textBox1.Text;
this.yuanbei2 = this.textBox12.Text;
if (Form1denglu.main.kgdun == "kg")
{
this.shijikouliang = row[21].ToString();
}
else
{
this.shijikouliang = (double.Parse(row[21].ToString()) / 1000.0).ToString();
}
this.textBox2.Text = row[22].ToString();
this.textBox9.Text = row[23].ToString();
this.yuanfangliang = this.textBox9.Text;
if (Form1denglu.main.kgdun == "kg")
{
this.textBox42.Text = row[24].ToString();
this.textBox44.Text = row[25].ToString();
}
else
{
// The second deduction is scaled only when wulianxiao is "重量". That is the same condition that
// later labels it with the weight unit rather than "%".
if (Form1denglu.main.wulianxiao == "重量")
{
this.textBox42.Text = (double.Parse(row[24].ToString()) / 1000.0).ToString();
}
else
{
this.textBox42.Text = row[24].ToString();
}
this.textBox44.Text = (double.Parse(row[25].ToString()) / 1000.0).ToString();
}
// yuankou2 is read from textBox42 after textBox42 has been filled from this row.
this.yuankou2 = this.textBox42.Text;
if (Form1denglu.main.kgdun == "kg")
{
this.textBox46.Text = row[26].ToString();
}
else
{
this.textBox46.Text = (double.Parse(row[26].ToString()) / 1000.0).ToString();
}
this.yuanyuanfa = this.textBox44.Text;
this.yuansunhao = this.textBox46.Text;
this.textBox47.Text = row[27].ToString();
this.textBox49.Text = row[28].ToString().Trim();
this.textBox51.Text = row[29].ToString().Trim();
this.textBox53.Text = row[30].ToString().Trim();
this.textBox56.Text = row[32].ToString().Trim();
this.textBox58.Text = row[34].ToString().Trim();
this.yuanbei6 = this.textBox58.Text;
this.textBox60.Text = row[35].ToString().Trim();
this.yuanbei7 = this.textBox60.Text;
this.textBox65.Text = row[36].ToString().Trim();
this.yuanyunfeidanjia = this.textBox65.Text;
this.textBox69.Text = row[37].ToString().Trim();
this.textBox66.Text = row[38].ToString().Trim();
this.yuanyunfeijine = this.textBox66.Text;
this.textBox63.Text = row[39].ToString().Trim();
this.yuankouyunfei = this.textBox63.Text;
this.textBox61.Text = row[40].ToString().Trim();
this.yuankouhuokuan = this.textBox61.Text;
this.textBox72.Text = row[41].ToString().Trim();
this.textBox71.Text = row[42].ToString().Trim();
this.yuanshuifenkouzhong = this.textBox72.Text;
this.yuanbei3 = this.textBox49.Text;
this.yuanbei4 = this.textBox51.Text;
this.yuanbei5 = this.textBox53.Text;
this.textBox40.Text = row["tebiewenzi"].ToString().Trim();
// A blank or non-numeric erpdouble, fajian1 or fajian2 value throws and leads to the read-failure
// path.
this.dayincishu = double.Parse(row["erpdouble"].ToString());
this.textBox41.Text = row["jinxiaoliushui"].ToString().Trim();
this.yucunliushui = row["yucunliushui"].ToString().Trim();
this.bencicunshu = System.Convert.ToDouble(row["fajian1"].ToString().Trim());
this.leijifahuo = System.Convert.ToDouble(row["fajian2"].ToString().Trim());
this.textBox76.Text = row["qitafei"].ToString().Trim();
// The original fee comes from the qitafei box under erliannei "11" and from the feiyong box
// otherwise.
if (Form1denglu.main.erliannei == "11")
{
this.feiyongyuanlai = double.Parse(this.textBox76.Text.Trim());
}
else
{
this.feiyongyuanlai = double.Parse(this.textBox19.Text.Trim());
}
// Hides the deduction combo for every formula except "相乘", overriding the earlier visibility step.
if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong != "相乘")
{
this.comboBox1.Visible = false;
}
this.textBox20.Text = this.liushuihao;
}
this.kezhixing = true;
}
catch
{
MessageBox.Show("数据读取失败，不能修改！");
this.Close();
return;
}
this.kezhixing = true;
string fujianjin = Form1denglu.main.fujianjin;
string fajianjin = Form1denglu.main.fajianjin;
this.kezhixing = true;
// A record whose jiesuan text contains "已" gets a warning as the window title and has its editable
// inputs disabled.
if (Form1denglu.main.qiyongcaiwujiesuan == "1")
{
if (this.textBox56.Text.Contains("已"))
{
this.Text = "已结算过的数据，不能再修改！如同报税！已报税再修改不符合逻辑！";
this.chehaoBox.Enabled = false;
this.textBox8.Enabled = false;
this.textBox7.Enabled = false;
this.textBox6.Enabled = false;
this.textBox1.Enabled = false;
this.textBox4.Enabled = false;
this.textBox11.Enabled = false;
this.textBox5.Enabled = false;
this.textBox16.Enabled = false;
this.textBox15.Enabled = false;
this.comboBox1.Enabled = false;
this.textBox15.Enabled = false;
this.comboBox1.Enabled = false;
this.textBox42.Enabled = false;
this.textBox48.Enabled = false;
this.textBox49.Enabled = false;
this.textBox50.Enabled = false;
this.textBox51.Enabled = false;
this.textBox52.Enabled = false;
this.textBox53.Enabled = false;
this.textBox44.Enabled = false;
this.textBox46.Enabled = false;
this.dateTimePicker1.Enabled = false;
this.dateTimePicker5.Enabled = false;
this.dateTimePicker2.Enabled = false;
this.dateTimePicker6.Enabled = false;
this.comboBox3.Enabled = false;
this.comboBox2.Enabled = false;
this.textBox2.Enabled = false;
this.textBox9.Enabled = false;
this.textBox3.Enabled = false;
this.textBox12.Enabled = false;
}
// The jiesuan fields are shown only to "[财务]", to "管理员", or when yunxuchakan is "1".
if (Form1denglu.main.name == "[财务]" || Form1denglu.main.name == "管理员" || Form1denglu.main.yunxuchakan == "1")
{
this.textBox55.Visible = true;
this.textBox56.Visible = true;
}
else
{
this.textBox55.Visible = false;
this.textBox56.Visible = false;
}
}
else
{
this.textBox55.Visible = false;
this.textBox56.Visible = false;
}
if (Form1denglu.main.qiyongbei2 == "0")
{
this.textBox27.Visible = false;
this.textBox12.Visible = false;
}
if (Form1denglu.main.qiyongguige == "0")
{
this.textBox24.Visible = false;
this.textBox1.Visible = false;
}
if (Form1denglu.main.qiyongbei1 == "0")
{
this.textBox26.Visible = false;
this.textBox4.Visible = false;
}
// With deductions off, all deduction controls are hidden. If unit price, guige, bei1 and bei2 are
// also all off, the price and guige controls are hidden as well.
if (Form1denglu.main.qiyonglingkou == "0")
{
this.comboBox1.Visible = false;
this.textBox16.Visible = false;
this.textBox15.Visible = false;
this.textBox32.Visible = false;
this.textBox31.Visible = false;
this.label23.Visible = false;
this.label24.Visible = false;
if (Form1denglu.main.qiyongdanjia == "0" && Form1denglu.main.qiyongguige == "0" && Form1denglu.main.qiyongbei1 == "0" && Form1denglu.main.qiyongbei2 == "0")
{
this.textBox1.Visible = false;
this.textBox3.Visible = false;
this.textBox24.Visible = false;
this.textBox33.Visible = false;
}
}
if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia == "0")
{
this.textBox34.Visible = false;
this.textBox19.Visible = false;
}
// When fees or a unit price are on and zongzhongshoufei is "1", both amount fields are shown and
// relabelled for gross and tare amounts.
if (Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")
{
if (Form1denglu.main.zongzhongshoufei == "1")
{
this.textBox35.Visible = true;
this.textBox21.Visible = true;
this.textBox34.Text = "毛重金额";
this.textBox35.Text = "皮重金额";
}
}
else
{
this.textBox35.Visible = false;
this.textBox21.Visible = false;
this.textBox34.Visible = false;
this.textBox19.Visible = false;
}
if (Form1denglu.main.qiyongdanjia == "0")
{
this.textBox33.Visible = false;
this.textBox3.Visible = false;
}
else
{
// With neither deduction enabled, the unit price takes over the hidden deduction slots. The amount
// fields follow in the next free rows.
if (Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkou2 == "0")
{
this.textBox33.Location = this.textBox31.Location;
this.textBox3.Location = this.textBox16.Location;
if (Form1denglu.main.qiyongkouhuokuan != "0")
{
this.textBox35.Location = this.textBox25.Location;
this.textBox21.Location = this.textBox42.Location;
this.textBox62.Location = new Point(250, 282);
this.textBox61.Location = new Point(328, 278);
this.textBox34.Location = new Point(250, 327);
this.textBox19.Location = new Point(328, 323);
}
else
{
this.textBox34.Location = this.textBox25.Location;
this.textBox19.Location = this.textBox42.Location;
}
}
else
{
// Captions sit at x 250 and values at x 328, 4 pixels higher. Each later pair moves one row step
// down, so rows run y 278, 323, 365, 410 and 457.
if (Form1denglu.main.qiyongkou2 == "0")
{
this.textBox33.Location = new Point(250, 282);
this.textBox3.Location = new Point(328, 278);
if (Form1denglu.main.qiyongkouhuokuan != "0")
{
this.textBox35.Location = new Point(250, 327);
this.textBox21.Location = new Point(328, 323);
this.textBox62.Location = new Point(250, 369);
this.textBox61.Location = new Point(328, 365);
this.textBox34.Location = new Point(250, 414);
this.textBox19.Location = new Point(328, 410);
}
else
{
this.textBox34.Location = new Point(250, 327);
this.textBox19.Location = new Point(328, 323);
}
}
else
{
// With the second deduction on, the price starts one row lower. When the deduction amount is also
// on, the price is at y 323, the deduction amount at y 365, its caption at y 414 and the fee at y
// 457.
this.textBox33.Location = new Point(250, 327);
this.textBox3.Location = new Point(328, 323);
if (Form1denglu.main.qiyongkouhuokuan != "0")
{
this.textBox35.Location = new Point(250, 369);
this.textBox21.Location = new Point(328, 365);
this.textBox62.Location = new Point(250, 414);
this.textBox61.Location = new Point(328, 410);
this.textBox34.Location = new Point(250, 461);
this.textBox19.Location = new Point(328, 457);
}
else
{
this.textBox34.Location = new Point(250, 369);
this.textBox19.Location = new Point(328, 365);
}
}
}
}
}
catch
{
}
this.kezhixing = true;
// Each autocomplete source is attached in its own try, so a failure on one box still lets the rest
// be set up.
if (Form1denglu.main.zidongyunxing != "0")
{
try
{
try
{
this.textBox7.AutoCompleteCustomSource = Form1denglu.main.pinmings;
this.textBox7.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox7.AutoCompleteMode = AutoCompleteMode.Suggest;
}
catch
{
}
try
{
this.textBox6.AutoCompleteCustomSource = Form1denglu.main.danweis;
this.textBox6.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox6.AutoCompleteMode = AutoCompleteMode.Suggest;
}
catch
{
}
try
{
if (Form1denglu.main.qiyongguige == "1")
{
this.textBox1.AutoCompleteCustomSource = Form1denglu.main.guiges;
this.textBox1.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox1.AutoCompleteMode = AutoCompleteMode.Suggest;
}
}
catch
{
}
try
{
if (Form1denglu.main.qiyongbei1 == "1")
{
this.textBox4.AutoCompleteCustomSource = Form1denglu.main.bei1s;
this.textBox4.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox4.AutoCompleteMode = AutoCompleteMode.Suggest;
}
}
catch
{
}
try
{
if (Form1denglu.main.qiyongbei2 == "1")
{
this.textBox12.AutoCompleteCustomSource = Form1denglu.main.bei2s;
this.textBox12.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox12.AutoCompleteMode = AutoCompleteMode.Suggest;
}
}
catch
{
}
try
{
if (Form1denglu.main.qiyongbei3 == "1")
{
this.textBox49.AutoCompleteCustomSource = Form1denglu.main.bei3s;
this.textBox49.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox49.AutoCompleteMode = AutoCompleteMode.Suggest;
}
}
catch
{
}
try
{
if (Form1denglu.main.qiyongbei4 == "1")
{
this.textBox51.AutoCompleteCustomSource = Form1denglu.main.bei4s;
this.textBox51.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox51.AutoCompleteMode = AutoCompleteMode.Suggest;
}
}
catch
{
}
try
{
if (Form1denglu.main.qiyongbei5 == "1")
{
this.textBox53.AutoCompleteCustomSource = Form1denglu.main.bei5s;
this.textBox53.AutoCompleteSource = AutoCompleteSource.CustomSource;
this.textBox53.AutoCompleteMode = AutoCompleteMode.Suggest;
}
}
catch
{
}
}
catch
{
}
}
this.textBox8.Focus();
this.textBox25.Text = Form1denglu.main.lingkou2name;
if (Form1denglu.main.qiyongkou2 == "1")
{
this.textBox25.Visible = true;
this.textBox42.Visible = true;
this.label1.Visible = true;
}
else
{
this.label1.Visible = false;
this.textBox25.Visible = false;
this.textBox42.Visible = false;
}
// The second-deduction unit label follows the same wulianxiao test used when the value was scaled.
if (Form1denglu.main.wulianxiao == "重量")
{
this.label1.Text = Form1denglu.main.kgdun;
}
else
{
this.label1.Text = "%";
}
// shezhixian is called only after all the visibility and placement above has been applied.
this.shezhixian();
// With yunfeinei "1", the unit-price and payable freight fields are hidden. The freight amount
// moves into the unit-price slot when yuanfa is enabled, or into the yuanfa slot otherwise.
if (Form1denglu.main.yunfeinei == "1")
{
this.textBox68.Visible = false;
this.textBox65.Visible = false;
this.textBox70.Visible = false;
this.textBox69.Visible = false;
if (Form1denglu.main.qiyongyuanfa != "0")
{
this.textBox67.Location = this.textBox68.Location;
this.textBox66.Location = this.textBox65.Location;
return;
}
this.textBox67.Location = this.textBox43.Location;
this.textBox66.Location = this.textBox44.Location;
}
}
}
}
