/*
 * Saves the edits made to one weighing slip. It compares each original value kept in the yuan*
 * fields with the current form controls and builds a change log. Depending on settings, it may
 * require a reason through a dialog before continuing. It then builds a single UPDATE on
 * chengzhong keyed by the slip's liushuihao, converting ton entries to kg and, where enabled,
 * adding running totals taken from other rows and a ledger serial. Last, it advances jiluR in the
 * Color table. Every switch is read from the shared Form1denglu.main settings, and SqlText escapes
 * text placed inside quoted SQL literals.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JALBELIO;
using Microsoft.Win32;
namespace JALBELIO {
	public partial class BalanceEditForm:ImeForm {
		/// <summary>
		/// Doubles each single quote so the text can sit inside a '…' SQL literal, e.g. a'b becomes
		/// a''b; null becomes an empty string, so callers never pass null into the concatenation.
		/// </summary>
		private static string SqlText(string value) {
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Runs in three stages that depend on each other: build changeLog, decide EditAllowed and
		/// the message (possibly through a dialog), then build and execute the UPDATE. The later
		/// stages read the changeLog and flags set earlier, so their order matters.
		/// </summary>
		private void SaveWeighRecordEdits() {
			string changeLog = "";
			// For the "牛" plate prefix the slip is forced to have no tare or deductions. Net and
			// the value in textBox15 both take the gross weight, and tare and both deduction boxes
			// become "0". This happens before the comparisons, so the forced values are what get
			// compared and saved.
			if (chehaoBox.Text == "牛") {
				this.textBox10.Text = this.textBox11.Text;
				this.textBox15.Text = this.textBox11.Text;
				this.textBox5.Text = "0";
				this.textBox16.Text = "0";
				this.textBox42.Text = "0";
			}
			Form1denglu.main.youcaozuo = true;
			// chehaoBox is trimmed but textBox8 is not. The comparison below trims the joined
			// text, so only outer whitespace is ignored.
			string plateNumber = chehaoBox.Text.Trim() + this.textBox8.Text;
			// Every comparison trims both sides, so whitespace-only edits are not logged. Each
			// entry is the 原 prefix, the configured field caption, a colon, the old value and a
			// trailing space.
			if (this.yuanchehao.Trim() != plateNumber.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.chehaoname + ":" + this.yuanchehao + " ";
			}
			// When the original value is empty the log writes 无 instead of a blank, so a field
			// that was filled in for the first time is still visible in the log.
			if (this.yuanpinming.Trim() != this.textBox7.Text.Trim()) {
				if (this.yuanpinming.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.pinmingname + ":" + this.yuanpinming + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.pinmingname + ":无 ";
				}
			}
			if (this.yuanliuliang.Trim() != this.textBox87.Text.Trim()) {
				changeLog = changeLog + "原流量秤重:" + this.yuanliuliang;
			}
			if (this.NewCompany.Trim() != this.textBox6.Text.Trim()) {
				if (this.NewCompany.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.danweiname + ":" + this.NewCompany + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.danweiname + ":无 ";
				}
			}
			// Optional fields are compared only when their qiyong* switch is not "0", so edits to
			// a disabled field never reach the log, although the field is still written to the
			// database.
			if (Form1denglu.main.qiyongguige != "0" && this.yuanguige.Trim() != this.textBox1.Text.Trim()) {
				if (this.yuanguige.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.guigename + ":" + this.yuanguige + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.guigename + ":无 ";
				}
			}
			if (Form1denglu.main.qiyongbei1 != "0" && this.yuanbei1.Trim() != this.textBox4.Text.Trim()) {
				if (this.yuanbei1.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.bei1name + ":" + this.yuanbei1 + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.bei1name + ":无 ";
				}
			}
			if (Form1denglu.main.qiyongbei2 != "0" && this.yuanbei2.Trim() != this.textBox12.Text.Trim()) {
				if (this.yuanbei2.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.bei2name + ":" + this.yuanbei2 + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.bei2name + ":无 ";
				}
			}
			if (Form1denglu.main.qiyongbei3 != "0" && this.yuanbei3.Trim() != this.textBox49.Text.Trim()) {
				if (this.yuanbei3.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.bei3name + ":" + this.yuanbei3 + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.bei3name + ":无 ";
				}
			}
			if (Form1denglu.main.qiyongbei4 != "0" && this.yuanbei4.Trim() != this.textBox51.Text.Trim()) {
				if (this.yuanbei4.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.bei4name + ":" + this.yuanbei4 + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.bei4name + ":无 ";
				}
			}
			if (Form1denglu.main.qiyongbei5 != "0" && this.yuanbei5.Trim() != this.textBox53.Text.Trim()) {
				if (this.yuanbei5.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.bei5name + ":" + this.yuanbei5 + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.bei5name + ":无 ";
				}
			}
			if (Form1denglu.main.qiyongbei6 != "0" && this.yuanbei6.Trim() != this.textBox58.Text.Trim()) {
				if (this.yuanbei6.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.bei6name + ":" + this.yuanbei6 + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.bei6name + ":无 ";
				}
			}
			if (Form1denglu.main.qiyongbei7 != "0" && this.yuanbei7.Trim() != this.textBox60.Text.Trim()) {
				if (this.yuanbei7.Trim().Length > 0) {
					changeLog = changeLog + "原" + Form1denglu.main.bei7name + ":" + this.yuanbei7 + " ";
				} else {
					changeLog = changeLog + "原" + Form1denglu.main.bei7name + ":无 ";
				}
			}
			// The weights are compared as plain text, so "1000" against "1000.0" counts as a
			// change even though the numbers are equal.
			if (this.yuanmaozhong.Trim() != this.textBox11.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.maozhongname + ":" + this.yuanmaozhong + " ";
			}
			if (this.yuanpizhong.Trim() != this.textBox5.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.pizhongname + ":" + this.yuanpizhong + " ";
			}
			if (this.yuanjingzhong.Trim() != this.textBox10.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.jingzhongname + ":" + this.yuanjingzhong + " ";
			}
			// The first deduction is logged when qiyonglingkou is anything but "0", while the
			// second needs qiyongkou2 to be exactly "1".
			if (Form1denglu.main.qiyonglingkou != "0" && this.yuankou1.Trim() != this.textBox16.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.kouliangname + ":" + this.yuankou1 + " ";
			}
			if (Form1denglu.main.qiyongkou2 == "1" && this.yuankou2.Trim() != this.textBox42.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.lingkou2name + ":" + this.yuankou2 + " ";
			}
			// The shizhong entry is skipped when the log already holds the original net entry
			// starting with ":0". Because this is a substring test, any original net whose text
			// begins with 0 also suppresses it.
			if (!changeLog.Contains("原" + Form1denglu.main.jingzhongname + ":0") && Form1denglu.main.qiyonglingkou != "0" && this.yuanshizhong.Trim() != this.textBox15.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.shizhongname + ":" + this.yuanshizhong + " ";
			}
			// The unit price entry uses originalUnitPrice as its baseline.
			if (Form1denglu.main.qiyongdanjia != "0" && this.originalUnitPrice.Trim() != this.textBox3.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.danjianame + ":" + this.originalUnitPrice + " ";
			}
			// The amount in textBox19 is tracked when either pricing or fee charging is on.
			if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0") {
				if (this.yuanjine.Trim() != this.textBox19.Text.Trim()) {
					changeLog = changeLog + "原" + Form1denglu.main.bangfeiname + ":" + this.yuanjine + " ";
				}
			}
			if (Form1denglu.main.qiyongyunfei == "1") {
				if (this.yuanyunfeijine.Trim() != this.textBox66.Text.Trim()) {
					changeLog = changeLog + "原" + Form1denglu.main.yunfeiname + ":" + this.yuanyunfeijine + " ";
				}
				if (this.yuankouyunfei.Trim() != this.textBox63.Text.Trim()) {
					changeLog = changeLog + "原" + Form1denglu.main.kouyunfeiname + ":" + this.yuankouyunfei + " ";
				}
				if (this.yuanyunfeidanjia.Trim() != this.textBox65.Text.Trim()) {
					changeLog = changeLog + "原" + Form1denglu.main.yundanjianame + ":" + this.yuanyunfeidanjia + " ";
				}
			}
			if (Form1denglu.main.qiyongkouhuokuan != "0" && this.yuankouhuokuan.Trim() != this.textBox61.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.koukuanname + ":" + this.yuankouhuokuan + " ";
			}
			// The textBox72 value is logged under a fixed caption rather than a configured name,
			// and only when either pre-deposit mode is on.
			if (Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1") {
				if (this.yuanshuifenkouzhong.Trim() != this.textBox72.Text.Trim()) {
					changeLog = changeLog + "原合同余额:" + this.yuanshuifenkouzhong + " ";
				}
			}
			if (Form1denglu.main.qiyongfangliang != "0" && this.yuanfangliang.Trim() != this.textBox9.Text.Trim()) {
				changeLog = changeLog + "原" + Form1denglu.main.fangliangname + ":" + this.yuanfangliang + " ";
			}
			// Both the source weight and the loss are logged only when the original source weight
			// was not "0", so slips that never had one do not log these fields.
			if (Form1denglu.main.qiyongyuanfa != "0") {
				if (this.yuanyuanfa.Trim() != "0" && this.yuanyuanfa.Trim() != this.textBox44.Text.Trim()) {
					changeLog = changeLog + "原" + Form1denglu.main.yuanfaname + ":" + this.yuanyuanfa + " ";
				}
				if (this.yuanyuanfa.Trim() != "0" && this.yuansunhao.Trim() != this.textBox46.Text.Trim()) {
					changeLog = changeLog + "原" + Form1denglu.main.sunhaoname + ":" + this.yuansunhao + " ";
				}
			}
			// The operator names are logged only when an original name existed, so filling in an
			// operator for the first time is not recorded.
			if (this.yuanmaozhongsibang.Trim() != this.comboBox3.Text.Trim() && this.yuanmaozhongsibang.Trim().Length > 0) {
				changeLog = changeLog + "原毛重司磅:" + this.yuanmaozhongsibang + " ";
			}
			if (this.yuanpizhongsibang.Trim() != this.comboBox2.Text.Trim() && this.yuanpizhongsibang.Trim().Length > 0) {
				changeLog = changeLog + "原皮重司磅:" + this.yuanpizhongsibang + " ";
			}
			// Any parse failure in this block is swallowed. The remaining time comparisons are
			// then skipped, and nothing else is affected.
			try {
				if (this.yuanmaozhongsibang.Trim().Length > 0) {
					// The stored time is reformatted to yyyy-MM-dd HH:mm:ss and compared with the
					// date picker text joined to the time picker text by a space. A difference is
					// logged only when both pickers display exactly that layout.
					this.yuanmaozhongshijian = DateTime.Parse(this.yuanmaozhongshijian).ToString("yyyy-MM-dd HH:mm:ss");
					if (this.yuanmaozhongshijian != this.dateTimePicker1.Text + " " + this.dateTimePicker5.Text) {
						changeLog = changeLog + "原毛重时间:" + this.yuanmaozhongshijian + " ";
					}
				}
				if (this.yuanpizhongsibang.Trim().Length > 0) {
					this.yuanpizhongshijian = DateTime.Parse(this.yuanpizhongshijian).ToString("yyyy-MM-dd HH:mm:ss");
					if (this.yuanpizhongshijian != this.dateTimePicker2.Text + " " + this.dateTimePicker6.Text) {
						changeLog = changeLog + "原皮重时间:" + this.yuanpizhongshijian + " ";
					}
				}
			} catch {
			}
			// With reasons enabled and tanchuyichang set, a non-empty log opens Chayixinxi. If the
			// returned text contains 原因, it replaces the log. Any other result, including a closed
			// dialog, clears EditAllowed and nothing is saved.
			if (Form1denglu.main.xiugaiyuanyin == "1" && this.tanchuyichang) {
				if (changeLog.Trim().Length > 0) {
					changeLog = "磅单修改! " + changeLog;
					string reasonText = "";
					Chayixinxi chayixinxi = new Chayixinxi(changeLog);
					chayixinxi.ShowDialog(this, ref reasonText);
					// The replacement text becomes the log that is later stored in yichangxinxi,
					// so the operator's reason is kept together with the changes.
					if (reasonText.Contains("原因")) {
						changeLog = reasonText;
						this.tishiwenzi = "修改成功！";
					} else {
						this.EditAllowed = false;
						this.tishiwenzi = "取消修改！";
					}
				}
			} else {
				// Without the popup flag the log gets the 磅单修改 prefix even when it is otherwise
				// empty. That makes it non-empty, which later triggers the modified status and
				// timestamp.
				if (!this.tanchuyichang) {
					changeLog = "磅单修改! " + changeLog;
					this.tishiwenzi = "修改成功！";
				}
			}
			// EditAllowed is the only gate on writing. When the reason dialog cancels, both the
			// UPDATE and the jiluR step are skipped.
			if (this.EditAllowed) {
				// An empty jiesuan is stored as "_" and also shown in the box.
				if (this.textBox56.Text.Trim().Length == 0) {
					this.textBox56.Text = "_";
				}
				try {
					// SET clauses are added in order, and every fragment up to the main block ends
					// with a comma. The main block ends without one, and every later fragment
					// starts with a comma, so changing this order would produce broken SQL.
					string updateSql = string.Concat(new string[]{"UPDATE chengzhong set jiesuan='", SqlText(this.textBox56.Text), "',zhenghao='", SqlText(this.textBox8.Text.Trim()), "',zhefangxishu='", SqlText(this.textBox2.Text.Trim()), "',fangliang='", SqlText(this.textBox9.Text.Trim()), "',jinedaxie='", JinDaxie.ConvertSum(this.textBox19.Text.Trim()), "',"});
					// In ton mode these values are stored in kg. For example, 1.25 entered becomes
					// 1250. Any text that double.Parse rejects, including empty label text, throws
					// and is caught by the handler below, so nothing is saved.
					if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨") {
						updateSql = updateSql + "lingkou2 ='" + (double.Parse(this.textBox42.Text.Trim()) * 1000.0) + "',";
					} else {
						updateSql = updateSql + "lingkou2 ='" + double.Parse(this.textBox42.Text.Trim()) + "',";
					}
					// Each group of attachment values has its own unit switch, and it scales only
					// when that group is in kg while the scale runs in tons.
					if (Form1denglu.main.fu1danwei == "kg" && Form1denglu.main.kgdun == "吨") {
						updateSql = updateSql + "fujian1='" + (double.Parse(this.textBox84.Text.Trim()) * 1000.0) + "',fujian2='" + (double.Parse(this.textBox76.Text.Trim()) * 1000.0) + "',fujian3='" + (double.Parse(this.label33.Text.Trim()) * 1000.0) + "',";
					} else {
						updateSql = updateSql + "fujian1='" + double.Parse(this.textBox84.Text.Trim()) + "',fujian2='" + double.Parse(this.textBox76.Text.Trim()) + "',fujian3='" + double.Parse(this.label33.Text.Trim()) + "',";
					}
					if (Form1denglu.main.fu2danwei == "kg" && Form1denglu.main.kgdun == "吨") {
						updateSql = updateSql + "fujian4='" + (double.Parse(this.textBox82.Text.Trim()) * 1000.0) + "',fujian5='" + (double.Parse(this.textBox75.Text.Trim()) * 1000.0) + "',fujian6='" + (double.Parse(this.label36.Text.Trim()) * 1000.0) + "',";
					} else {
						updateSql = updateSql + "fujian4='" + double.Parse(this.textBox82.Text.Trim()) + "',fujian5='" + double.Parse(this.textBox75.Text.Trim()) + "',fujian6='" + double.Parse(this.label36.Text.Trim()) + "',";
					}
					if (Form1denglu.main.fajiandanwei == "kg" && Form1denglu.main.kgdun == "吨") {
						updateSql = updateSql + "fajian1='" + (double.Parse(this.textBox80.Text.Trim()) * 1000.0) + "',fajian2='" + (double.Parse(this.textBox74.Text.Trim()) * 1000.0) + "',fajian3='" + (double.Parse(this.label42.Text.Trim()) * 1000.0) + "',";
					} else {
						updateSql = updateSql + "fajian1='" + double.Parse(this.textBox80.Text.Trim()) + "',fajian2='" + double.Parse(this.textBox74.Text.Trim()) + "',fajian3='" + double.Parse(this.label42.Text.Trim()) + "',";
					}
					updateSql = updateSql + "baoguanyijian='" + SqlText(this.textBox77.Text.Trim()) + "',";
					updateSql = updateSql + "bei3 ='" + SqlText(this.textBox49.Text.Trim()) + "',";
					updateSql = updateSql + "bei4 ='" + SqlText(this.textBox51.Text.Trim()) + "',";
					updateSql = updateSql + "bei5 ='" + SqlText(this.textBox53.Text.Trim()) + "',";
					updateSql = updateSql + "bei6 ='" + SqlText(this.textBox58.Text.Trim()) + "',";
					updateSql = updateSql + "bei7 ='" + SqlText(this.textBox60.Text.Trim()) + "',";
					updateSql = updateSql + "yunfeidaxie='" + JinDaxie.ConvertSum(this.textBox66.Text.Trim()) + "',";
					updateSql = updateSql + "yunfeidanjia='" + double.Parse(this.textBox65.Text.Trim()) + "',";
					updateSql = updateSql + "yingjieyunfei='" + double.Parse(this.textBox69.Text.Trim()) + "',";
					updateSql = updateSql + "yunfeijine='" + double.Parse(this.textBox66.Text.Trim()) + "',";
					updateSql = updateSql + "kouyunfei='" + double.Parse(this.textBox63.Text.Trim()) + "',";
					updateSql = updateSql + "kouhuokuan='" + double.Parse(this.textBox61.Text.Trim()) + "',";
					updateSql = updateSql + "shuifenkouzhong='" + double.Parse(this.textBox72.Text.Trim()) + "',";
					// Any logged change also records the modification time and the 修改过 status. A
					// slip already marked uploaded is re-marked so the new edit is
					// distinguishable.
					if (changeLog.Trim().Length > 0) {
						if (this.textBox54.Text.Contains("已上传")) {
							updateSql += "shangchuan='已上传又改过',";
						}
						updateSql = updateSql + "xiugaishijian ='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
						updateSql += "zhuangtai = '修改过',";
						this.tishiwenzi = "修改成功！";
					} else {
						this.tishiwenzi = "完成！无修改！";
					}
					// The log is cut to its first 240 characters before escaping. Doubled quotes
					// can therefore make the stored text slightly longer than 240.
					if (Form1denglu.main.xiugailiudang == "1" && changeLog.Trim().Length > 0) {
						if (changeLog.Length > 240) {
							changeLog = changeLog.Substring(0, 240);
						}
						updateSql = updateSql + "yichangxinxi = '" + SqlText(changeLog) + "',pizhongyichang = '1',";
					}
					// In kg mode the source weight and loss are stored as typed text, while in ton
					// mode they are parsed and multiplied by 1000.
					if (Form1denglu.main.kgdun == "kg") {
						updateSql = updateSql + "yuanfa = '" + SqlText(this.textBox44.Text.Trim()) + "',sunhao =  '" + SqlText(this.textBox46.Text.Trim()) + "',";
					} else {
						updateSql = updateSql + "yuanfa ='" + (double.Parse(this.textBox44.Text.Trim()) * 1000.0).ToString() + "',sunhao ='" + (double.Parse(this.textBox46.Text.Trim()) * 1000.0).ToString() + "',";
					}
					// The main weights drop thousands separators before parsing, so "1,250"
					// becomes 1250. The two modes then differ only in scaling and in how the plate
					// is built.
					if (Form1denglu.main.kgdun == "kg") {
						updateSql = updateSql + "liuliang='" + double.Parse(this.textBox87.Text.Trim()) + "',liusunhao ='" + double.Parse(this.textBox89.Text.Trim()) + "',";
						if (Form1denglu.main.qiyongshengfenzimu == "1") {
							// With the province-letter option the stored plate is the prefix box
							// plus the number. Otherwise only the number box is stored.
							string fullPlate = this.chehaoBox.Text + this.textBox8.Text.Trim();
							updateSql = string.Concat(new object[]{updateSql, "chehao='", SqlText(fullPlate), "',pinming='", SqlText(this.textBox7.Text.Trim()), "',danwei='", SqlText(this.textBox6.Text.Trim()), "',maozhong='", double.Parse(this.textBox11.Text.ToString().Trim().Replace(",", "")), "',pizhong='", double.Parse(this.textBox5.Text.ToString().Trim().Replace(",", "")), "',jingzhong='", double.Parse(this.textBox10.Text.ToString().Trim().Replace(",", "")), "',maozhongsibang='", SqlText(this.comboBox3.Text.Trim()), "',pizhongsibang='", SqlText(this.comboBox2.Text.Trim()), "',maozhongshijian='", this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd "), this.dateTimePicker5.Text.Trim(), "',pizhongshijian='", this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd "), this.dateTimePicker6.Text.Trim(), "',daxie='", SqlText(this.textBox17.Text.Trim()), "',feiyong='", double.Parse(this.textBox19.Text.Trim()), "',zhongliang='", this.zhongliang, "',shijikouliang='", this.shijikouliang, "',lingkoupinming='", SqlText(this.comboBox1.Text.Trim()), "',lingkou='", SqlText(this.textBox16.Text.Trim()), "',shizhong='", SqlText(this.textBox15.Text.Trim()), "',danjia='", SqlText(this.textBox3.Text.Trim()), "',bei1='", SqlText(this.textBox4.Text), "',feiyong2='", SqlText(this.textBox21.Text.Trim()), "',bei2='", SqlText(this.textBox12.Text.Trim()), "',guige='", SqlText(this.textBox1.Text.Trim()), "' "
							});
						} else {
							// This branch uses the same column list as the one above; only chehao
							// differs.
							updateSql = updateSql + "chehao='" + SqlText(this.textBox8.Text.Trim()) + "',pinming='" + SqlText(this.textBox7.Text.Trim()) + "',danwei='" + SqlText(this.textBox6.Text.Trim()) + "',maozhong='" + double.Parse(this.textBox11.Text.ToString().Trim().Replace(",", "")) + "',pizhong='" + double.Parse(this.textBox5.Text.ToString().Trim().Replace(",", "")) + "',jingzhong='" + double.Parse(this.textBox10.Text.ToString().Trim().Replace(",", "")) + "',maozhongsibang='" + SqlText(this.comboBox3.Text.Trim()) + "',pizhongsibang='" + SqlText(this.comboBox2.Text.Trim()) + "',maozhongshijian='" + this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker5.Text.Trim() + "',pizhongshijian='" + this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + this.dateTimePicker6.Text.Trim() + "',daxie='" + SqlText(this.textBox17.Text.Trim()) + "',feiyong='" + double.Parse(this.textBox19.Text.Trim()) + "',zhongliang='" + this.zhongliang + "',shijikouliang='" + this.shijikouliang + "',lingkoupinming='" + SqlText(this.comboBox1.Text.Trim()) + "',lingkou='" + SqlText(this.textBox16.Text.Trim()) + "',shizhong='" + SqlText(this.textBox15.Text.Trim()) + "',danjia='" + SqlText(this.textBox3.Text.Trim()) + "',bei1='" + SqlText(this.textBox4.Text) + "',feiyong2='" + SqlText(this.textBox21.Text.Trim()) + "',bei2='" + SqlText(this.textBox12.Text.Trim()) + "',guige='" + SqlText(this.textBox1.Text.Trim()) + "' ";
						}
					} else {
						updateSql = updateSql + "liuliang='" + (double.Parse(this.textBox87.Text.Trim()) * 1000.0) + "',liusunhao ='" + (double.Parse(this.textBox89.Text.Trim()) * 1000.0) + "',";
						string tonPlate;
						if (Form1denglu.main.qiyongshengfenzimu == "1") {
							tonPlate = this.chehaoBox.Text + this.textBox8.Text.Trim();
						} else {
							tonPlate = this.textBox8.Text.Trim();
						}
						// In ton mode gross, tare and net are stored in kg. For example, 12.5 t
						// gross becomes 12500.
						double tonMaozhong = double.Parse(this.textBox11.Text.ToString().Trim().Replace(",", "")) * 1000.0;
						double tonPizhong = double.Parse(this.textBox5.Text.ToString().Trim().Replace(",", "")) * 1000.0;
						double tonJingzhong = double.Parse(this.textBox10.Text.ToString().Trim().Replace(",", "")) * 1000.0;
						double tonFeiyong = double.Parse(this.textBox19.Text.Trim());
						// shijikouliang is scaled here while zhongliang is written unchanged, and
						// feiyong is never scaled.
						string tonShijikouliang = (double.Parse(this.shijikouliang) * 1000.0).ToString();
						string tonLingkou;
						// The deduction is scaled only when gongshikouzhong is 相加. Otherwise the
						// entered number is stored as it stands.
						if (Form1denglu.main.gongshikouzhong == "相加") {
							tonLingkou = (double.Parse(this.textBox16.Text.Trim()) * 1000.0).ToString();
						} else {
							tonLingkou = double.Parse(this.textBox16.Text.Trim()).ToString();
						}
						string tonShizhong = (double.Parse(this.textBox15.Text.Trim()) * 1000.0).ToString();
						updateSql = string.Concat(new object[]{updateSql, "chehao='", SqlText(tonPlate), "',pinming='", SqlText(this.textBox7.Text.Trim()), "',danwei='", SqlText(this.textBox6.Text.Trim()), "',maozhong='", tonMaozhong, "',pizhong='", tonPizhong, "',jingzhong='", tonJingzhong, "',maozhongsibang='", SqlText(this.comboBox3.Text.Trim()), "',pizhongsibang='", SqlText(this.comboBox2.Text.Trim()), "',maozhongshijian='", this.dateTimePicker1.Value.Date.ToString("yyyy-MM-dd "), this.dateTimePicker5.Text.Trim(), "',pizhongshijian='", this.dateTimePicker2.Value.Date.ToString("yyyy-MM-dd "), this.dateTimePicker6.Text.Trim(), "',daxie='", SqlText(this.textBox17.Text.Trim()), "',feiyong='", tonFeiyong, "',zhongliang='", this.zhongliang, "',shijikouliang='", tonShijikouliang, "',lingkoupinming='", SqlText(this.comboBox1.Text.Trim()), "',lingkou='", tonLingkou, "',shizhong='", tonShizhong, "',danjia='", SqlText(this.textBox3.Text.Trim()), "',bei1='", SqlText(this.textBox4.Text), "',feiyong2='", SqlText(this.textBox21.Text.Trim()), "',bei2='", SqlText(this.textBox12.Text.Trim()), "',guige='", SqlText(this.textBox1.Text.Trim()), "' "
						});
					}
					// These totals stay 0 when statistics are off or skipped, yet they are still
					// written into the leiji columns below.
					double tripCount = 0.0;
					double totalVolume = 0.0;
					double totalWeight = 0.0;
					double totalAmount = 0.0;
					// Totals are computed only for a slip with a positive net weight. An empty or
					// zero net skips the block entirely, including the ledger serial.
					if (Form1denglu.main.qiyongtongji == "1" && this.textBox10.Text.Trim().Length > 0 && double.Parse(this.textBox10.Text.Trim()) > 0.0) {
						string plate = this.chehaoBox.Text.Trim() + this.textBox8.Text.Trim();
						// If the grouping field for the chosen tongjifangshi is empty, a message
						// is shown and the totals stay 0. The rest of the save continues.
						if (Form1denglu.main.tongjifangshi == "pinming" && this.textBox7.Text.Trim().Length == 0) {
							MessageBox.Show(string.Concat(new string[]{"您启用了按", Form1denglu.main.pinmingname, "累计，但没选择", Form1denglu.main.pinmingname, "本次过磅不纳入累计！"}), "按确定继续");
						} else {
							if (Form1denglu.main.tongjifangshi == "danwei" && this.textBox6.Text.Trim().Length == 0) {
								MessageBox.Show(string.Concat(new string[]{"您启用了按", Form1denglu.main.danweiname, "累计，但没选择", Form1denglu.main.danweiname, "本次过磅不纳入累计！"}), "按确定继续");
							} else {
								if (Form1denglu.main.tongjifangshi == "guige" && this.textBox1.Text.Trim().Length == 0) {
									MessageBox.Show(string.Concat(new string[]{"您启用了按", Form1denglu.main.guigename, "累计，但没选择", Form1denglu.main.guigename, "本次过磅不纳入累计！"}), "按确定继续");
								} else {
									if (Form1denglu.main.tongjifangshi == "bei1" && this.textBox4.Text.Trim().Length == 0) {
										MessageBox.Show(string.Concat(new string[]{"您启用了按", Form1denglu.main.bei1name, "累计，但没选择", Form1denglu.main.bei1name, "本次过磅不纳入累计！"}), "按确定继续");
									} else {
										if (Form1denglu.main.tongjifangshi == "bei2" && this.textBox12.Text.Trim().Length == 0) {
											MessageBox.Show(string.Concat(new string[]{"您启用了按", Form1denglu.main.bei2name, "累计，但没选择", Form1denglu.main.bei2name, "本次过磅不纳入累计！"}), "按确定继续");
										} else {
											try {
												// The totals add this slip to the sums over the other
												// rows. Those rows are selected by net above zero in
												// locked mode, otherwise by wancheng '1', and in
												// both cases by the grouping field and the day
												// condition in dangriziduan; the slip's own stored
												// row is left out, as it is added below.
												string totalsSql = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
												if (Form1denglu.main.suodingmaopi == "1") {
													totalsSql += " jingzhong > 0 ";
												} else {
													totalsSql += " wancheng='1' ";
												}
												if (Form1denglu.main.tongjifangshi == "pinming") {
													totalsSql = totalsSql + "and pinming = '" + SqlText(this.textBox7.Text.Trim()) + "' ";
												} else {
													if (Form1denglu.main.tongjifangshi == "danwei") {
														totalsSql = totalsSql + "and danwei = '" + SqlText(this.textBox6.Text.Trim()) + "' ";
													} else {
														if (Form1denglu.main.tongjifangshi == "guige") {
															totalsSql = totalsSql + "and guige = '" + SqlText(this.textBox1.Text.Trim()) + "' ";
														} else {
															if (Form1denglu.main.tongjifangshi == "bei1") {
																totalsSql = totalsSql + "and bei1 = '" + SqlText(this.textBox4.Text.Trim()) + "' ";
															} else {
																if (Form1denglu.main.tongjifangshi == "bei2") {
																	totalsSql = totalsSql + "and bei2 = '" + SqlText(this.textBox12.Text.Trim()) + "' ";
																} else {
																	if (Form1denglu.main.tongjifangshi == "chehao") {
																		totalsSql = totalsSql + "and chehao = '" + SqlText(plate) + "' ";
																	}
																}
															}
														}
													}
												}
												// The slip's own row is excluded by a parameter, and
												// dangriziduan is appended verbatim as the final
												// condition.
												totalsSql = totalsSql + " and liushuihao <> @p0 and " + Form1denglu.main.dangriziduan;
												// The current liushuihao is passed as the value for
												// @p0.
												DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, totalsSql, this.textBox20.Text.Trim());
												foreach (DataRow dataRow in dataTable.Rows) {
													// The count of other rows plus one gives this slip's
													// trip number. With 3 matching rows, tripCount
													// becomes 4.
													tripCount = double.Parse(dataRow[0].ToString()) + 1.0;
													// The database sum is taken as kg, and this slip's
													// weight is added in kg: net when deductions are
													// off, otherwise textBox15. For example, a sum of
													// 12000 plus 2.5 t in ton mode gives 14500.
													if (Form1denglu.main.kgdun == "kg") {
														if (Form1denglu.main.qiyonglingkou == "0") {
															totalWeight = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox10.Text.ToString());
														} else {
															totalWeight = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox15.Text.ToString());
														}
													} else {
														if (Form1denglu.main.qiyonglingkou == "0") {
															totalWeight = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox10.Text.ToString()) * 1000.0;
														} else {
															totalWeight = double.Parse(dataRow[1].ToString()) + double.Parse(this.textBox15.Text.ToString()) * 1000.0;
														}
													}
													// Volume and amount are added without any unit
													// scaling.
													totalVolume = double.Parse(dataRow[2].ToString()) + double.Parse(this.textBox9.Text.ToString());
													totalAmount = double.Parse(dataRow[3].ToString()) + double.Parse(this.textBox19.Text.ToString());
												}
											} catch {
												// When no other rows match, sum() returns NULL and
												// the parse throws after tripCount was already set
												// to 1. This branch then fills the totals from this
												// slip alone, using the same unit rules as above.
												try {
													if (tripCount == 1.0) {
														tripCount = 1.0;
														try {
															if (Form1denglu.main.qiyonglingkou == "0") {
																if (Form1denglu.main.kgdun == "kg") {
																	totalWeight = double.Parse(this.textBox10.Text.ToString());
																} else {
																	totalWeight = double.Parse(this.textBox10.Text.ToString()) * 1000.0;
																}
															} else {
																if (Form1denglu.main.kgdun == "kg") {
																	totalWeight = double.Parse(this.textBox15.Text.ToString());
																} else {
																	totalWeight = double.Parse(this.textBox15.Text.ToString()) * 1000.0;
																}
															}
														} catch {
														}
														totalVolume = double.Parse(this.textBox9.Text.ToString());
														totalAmount = double.Parse(this.textBox19.Text.ToString());
													}
												} catch {
												}
											}
										}
									}
								}
							}
						}
						// A ledger serial is assigned only in locked mode, when the original net
						// was at most 0 and the new net is positive, that is, when this edit
						// completes the slip.
						string ledgerSerial = "";
						try {
							if (Form1denglu.main.suodingmaopi == "1" && double.Parse(this.yuanjingzhong) <= 0.0 && double.Parse(this.textBox10.Text.Trim()) > 0.0) {
								if (Form1denglu.main.liushuiyangshi == "1") {
									// Style "1" uses today's date followed by the trip number
									// padded to four digits, so trip 4 gives the date, a space and
									// 0004.
									ledgerSerial = DateTime.Now.ToString("yyyy-MM-dd ") + tripCount.ToString().PadLeft(4, '0');
								} else {
									if (Form1denglu.main.liushuiyangshi == "3") {
										// Style "3" takes the slip's serial, removes dashes and
										// the text " 00", and appends " #" and a three-digit trip
										// number such as 004. Any other style gives just the
										// four-digit number.
										ledgerSerial = this.textBox20.Text.Trim().Replace("-", "").Replace(" 00", "") + " #" + tripCount.ToString().PadLeft(3, '0');
									} else {
										ledgerSerial = tripCount.ToString().PadLeft(4, '0');
									}
								}
								// This fragment starts with a comma because the main block ended
								// without one. The serial is also shown in textBox41.
								updateSql = updateSql + ",jinxiaoliushui='" + SqlText(ledgerSerial) + "'";
								this.textBox41.Text = ledgerSerial;
							}
						} catch {
						}
					}
					// wancheng is chosen by text tests in this order: the "牛" prefix gives 1.
					// Otherwise gross "0" and net "0" give 2 unless the serial contains 预存, in
					// which case they give 3. Tare "0" and net "0" without 预存 give 0, and all
					// other cases give 1.
					if (this.chehaoBox.Text == "牛") {
						updateSql = string.Concat(new object[]{updateSql, ",wancheng='1',leijicheci='", tripCount, "',leijifang='", totalVolume, "',leijizhong='", totalWeight, "',leijijine='", totalAmount, "' where liushuihao='", SqlText(this.textBox20.Text.Trim()), "'"});
					} else {
						// The tests compare exact strings, so a weight typed as "0.0" is not
						// treated as zero here.
						if (this.textBox11.Text.Trim() == "0" && this.textBox10.Text.Trim() == "0" && !this.textBox20.Text.Trim().Contains("预存")) {
							updateSql = string.Concat(new object[]{updateSql, ",wancheng='2',leijicheci='", tripCount, "',leijifang='", totalVolume, "',leijizhong='", totalWeight, "',leijijine='", totalAmount, "' where liushuihao='", SqlText(this.textBox20.Text.Trim()), "'"});
						} else {
							if (this.textBox20.Text.Trim().Contains("预存") && this.textBox11.Text.Trim() == "0" && this.textBox10.Text.Trim() == "0") {
								updateSql = string.Concat(new object[]{updateSql, ",wancheng='3',leijicheci='", tripCount, "',leijifang='", totalVolume, "',leijizhong='", totalWeight, "',leijijine='", totalAmount, "' where liushuihao='", SqlText(this.textBox20.Text.Trim()), "'"});
							} else {
								// Example: gross 15000, tare 0, net 0 and an ordinary serial give
								// wancheng 0.
								if (!this.textBox20.Text.Trim().Contains("预存") && this.textBox5.Text.Trim() == "0" && this.textBox10.Text.Trim() == "0") {
									updateSql = string.Concat(new object[]{updateSql, ",wancheng='0',leijicheci='", tripCount, "',leijifang='", totalVolume, "',leijizhong='", totalWeight, "',leijijine='", totalAmount, "' where liushuihao='", SqlText(this.textBox20.Text.Trim()), "'"});
								} else {
									updateSql = string.Concat(new object[]{updateSql, ",wancheng='1',leijicheci='", tripCount, "',leijifang='", totalVolume, "',leijizhong='", totalWeight, "',leijijine='", totalAmount, "' where liushuihao='", SqlText(this.textBox20.Text.Trim()), "'"});
								}
							}
						}
					}
					// The whole statement is executed once, and the row is matched by the escaped
					// liushuihao from textBox20.
					AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, updateSql);
				} catch {
					MessageBox.Show(" 保存 失败！ 请检查 时间、日期格式 数字是否正确！其它内容是否符合规则！");
				}
				// jiluR is advanced unless crm is on and bianbhao is "√". This step runs whether
				// or not the UPDATE above succeeded.
				if (!Form1denglu.main.crm || Form1denglu.main.bianbhao != "√") {
					try {
						// The new value is the in-memory jiluR plus 2; it is written only to the
						// Color table, and a parse or database failure is ignored.
						int nextRow = int.Parse(Form1denglu.main.jiluR) + 2;
						string sql = "UPDATE Color set jiluR = '" + nextRow.ToString() + "' ";
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
					} catch {
					}
				}
			}
		}
	}
}
