/*
 * Builds the text for up to two LED screens, and the matching speech text, from the current form's
 * plate, weight, fee and balance fields, and sends both out through Form1denglu.main. zhixingLED
 * reads a field code for each screen line from Form1denglu.main.Ledneirong1 and passes it to
 * fanhuiledshuzhi. That method returns the line's display text and appends a spoken version to the
 * shared speechBuffer field, so all lines must be built before the buffer is handed to the speech
 * call. The rest of the file fills the plate boxes from a lookup dialog and keeps checkBox2 and
 * checkBox3 exclusive with the other boxes.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Threading;
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Media;

namespace JALBELIO
{
	public partial class Ellanor123 : ImeForm
	{
		private string fanhuiledshuzhi(string shuzhi, string Ledhao)
		{
			if (shuzhi == "pm")
			{
				// In the speech text only, "-", "_" and "一" are replaced with "杠". The display
				// text returns comboBox2.Text unchanged.
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.pinmingname + comboBox2.Text.Replace("-", "杠").Replace("_", "杠").Replace("一", "杠");
				return comboBox2.Text;
			}
			// The prefix comes from index 13 for "zhu1"/"fu1" and 26 for "zhu2"/"fu2". Any other
			// Ledhao gets no prefix. "pd" below follows the same pattern with indexes 14 and 27.
			if (shuzhi == "md")
			{
				if (Ledhao == "zhu1")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				if (Ledhao == "zhu2")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				if (Ledhao == "fu1")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				if (Ledhao == "fu2")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				speechBuffer = speechBuffer + Form1denglu.main.daibangmaozhong() + "辆";
				return Form1denglu.main.daibangmaozhong() + "辆";
			}
			if (shuzhi == "pd")
			{
				if (Ledhao == "zhu1")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
				}
				if (Ledhao == "zhu2")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
				}
				if (Ledhao == "fu1")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
				}
				if (Ledhao == "fu2")
				{
					speechBuffer = speechBuffer + Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
				}
				speechBuffer = speechBuffer + Form1denglu.main.daibangpizhong() + "辆";
				return Form1denglu.main.daibangpizhong() + "辆";
			}
			if (shuzhi == "dw")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.danweiname + comboBox3.Text.Replace("-", "杠").Replace("_", "杠");
				return comboBox3.Text;
			}
			if (shuzhi == "guige")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.guigename + comboBox4.Text.Replace("-", "杠").Replace("_", "杠");
				return comboBox4.Text;
			}
			if (shuzhi == "bei1")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.bei1name + comboBox5.Text.Replace("-", "杠").Replace("_", "杠");
				return comboBox5.Text;
			}
			// Unlike dw, guige and bei1, the bei2 to bei7 fields are spoken with no dash
			// replacement.
			if (shuzhi == "bei2")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.bei2name + comboBox6.Text;
				return comboBox6.Text;
			}
			if (shuzhi == "bei3")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.bei3name + comboBox7.Text;
				return comboBox7.Text;
			}
			if (shuzhi == "bei4")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.bei4name + comboBox8.Text;
				return comboBox8.Text;
			}
			if (shuzhi == "bei5")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.bei5name + comboBox9.Text;
				return comboBox9.Text;
			}
			if (shuzhi == "bei6")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.bei6name + comboBox11.Text;
				return comboBox11.Text;
			}
			if (shuzhi == "bei7")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.bei7name + comboBox12.Text;
				return comboBox12.Text;
			}
			// If the price is empty or not above zero, "dj" matches nothing else below and ends at
			// the final " " return. "fl" and "jine" behave the same way when their conditions
			// fail.
			if (shuzhi == "dj" && textBox4.Text.Length > 0 && Convert.ToDouble(textBox4.Text) > 0.0)
			{
				string text = speechBuffer;
				speechBuffer = text + "[s3]" + Form1denglu.main.danjianame + textBox4.Text + "元";
				return textBox4.Text + "元";
			}
			// The plate is chehaoBox trimmed plus textBox3, spoken through changeToChinese. For
			// example, "A" + "12345" with a fee of 20 returns "A12345收20元".
			if (shuzhi == "cj")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
				string text2 = "";
				if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.bangfeiname + textBox9.Text + "元";
					text2 = "收" + textBox9.Text + "元";
				}
				return chehaoBox.Text.Trim() + textBox3.Text + text2;
			}
			if (shuzhi == "cz")
			{
				speechBuffer = speechBuffer + "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
				string text3 = "";
				// Only one weight is shown, picked in order: label23 first, then label21, then
				// label22, using the first one above zero. If all three are zero or empty, only
				// the plate is returned.
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					// The display text drops "kg" from kgdun, while the speech text keeps the full
					// kgdun string.
					text3 = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					text3 = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					text3 = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				return chehaoBox.Text.Trim() + textBox3.Text + text3;
			}
			// Same weight choice as "cz" but without the plate, and with the fee appended after
			// the weight when the fee is above zero.
			if (shuzhi == "zj")
			{
				speechBuffer += "[s3]";
				string text4 = "";
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					text4 = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					text4 = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					text4 = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.bangfeiname + textBox9.Text + "元";
					text4 = text4 + "收" + textBox9.Text + "元";
				}
				return text4;
			}
			// Speaks and shows the fee when it is above zero, then the balance.
			if (shuzhi == "jy")
			{
				speechBuffer += "[s3]";
				string text5 = "";
				if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0.0)
				{
					speechBuffer = speechBuffer + Form1denglu.main.bangfeiname + textBox9.Text + "元";
					text5 = text5 + "收" + textBox9.Text.Replace(".00", "") + "元";
				}
				// label37 is used only when it has text and hetongyue is exactly 0. Otherwise
				// hetongyue is formatted with two decimals and a trailing ".00" is removed. For
				// example, 150 gives "150" and 150.5 gives "150.50". On the label37 path the
				// display text has no "余" prefix.
				if (label37.Text.Trim().Length > 0 && hetongyue == 0.0)
				{
					speechBuffer = speechBuffer + "余额" + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
					text5 = text5 + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
				}
				else
				{
					speechBuffer = speechBuffer + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
					text5 = text5 + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
				}
				return text5;
			}
			// Shows the balance by the same rule as "jy", but never the fee.
			if (shuzhi == "ye")
			{
				speechBuffer += "[s3]";
				string text6 = "";
				if (label37.Text.Trim().Length > 0 && hetongyue == 0.0)
				{
					speechBuffer = speechBuffer + "余额" + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
					text6 = text6 + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
				}
				else
				{
					speechBuffer = speechBuffer + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
					text6 = text6 + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
				}
				// When bei6jin is "11", "请及时充值" is added to the display text only, never spoken,
				// if the balance is at most twice a positive fee. For example, a fee of 30 and
				// hetongyue of 50 gives 50 <= 60, so the text is added.
				if (Form1denglu.main.bei6jin == "11")
				{
					try
					{
						if (textBox9.Text.Trim().Length > 0 && Convert.ToDouble(textBox9.Text.Trim()) > 0.0 && hetongyue <= Convert.ToDouble(textBox9.Text.Trim()) * 2.0)
						{
							text6 += "请及时充值";
						}
						return text6;
					}
					catch
					{
						return text6;
					}
				}
				return text6;
			}
			if (shuzhi == "fl" && textBox12.Text.Length > 0 && Convert.ToDouble(textBox12.Text) > 0.0)
			{
				string text = speechBuffer;
				speechBuffer = text + "[s3]" + Form1denglu.main.fangliangname + textBox12.Text + Form1denglu.main.zhuanyongziduan;
				return textBox12.Text + Form1denglu.main.zhuanyongziduan;
			}
			// This only needs non-empty fee text, so zero or negative fees are shown. In the
			// display text, "-" becomes "补".
			if (shuzhi == "jine" && textBox9.Text.Length > 0)
			{
				string text = speechBuffer;
				speechBuffer = text + "[s3]" + Form1denglu.main.bangfeiname + textBox9.Text + "元";
				return Form1denglu.main.bangfeiname + ":" + textBox9.Text.Replace("-", "补") + "元";
			}
			// Unlike the other plate codes, the speech text gets no "[s3]" before the plate here.
			if (shuzhi == "ch")
			{
				speechBuffer = speechBuffer + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
				return chehaoBox.Text.Trim() + textBox3.Text;
			}
			// If label23 is above zero, all three weights are spoken but only label23 is shown.
			// Otherwise only the first positive of label21 or label22 is spoken and shown. If none
			// is above zero, it returns " " with nothing spoken.
			if (shuzhi == "zl")
			{
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					string text7 = speechBuffer;
					speechBuffer = text7 + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					speechBuffer = speechBuffer + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					speechBuffer = speechBuffer + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					return label23.Text + Form1denglu.main.kgdun;
				}
				if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					string text7 = speechBuffer;
					speechBuffer = text7 + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					return label21.Text + Form1denglu.main.kgdun;
				}
				if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					string text7 = speechBuffer;
					speechBuffer = text7 + "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					return label22.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			// "jz", "mz" and "pz" each check a single weight label. They return " " and speak
			// nothing when that value is not above zero.
			if (shuzhi == "jz")
			{
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					string text7 = speechBuffer;
					speechBuffer = text7 + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					speechBuffer = speechBuffer + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					speechBuffer = speechBuffer + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					return "净重" + label23.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			if (shuzhi == "mz")
			{
				if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					string text7 = speechBuffer;
					speechBuffer = text7 + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					return "毛重" + label21.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			if (shuzhi == "pz")
			{
				if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					string text7 = speechBuffer;
					speechBuffer = text7 + "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					return "皮重" + label22.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			// Unknown codes give a single space and leave speechBuffer unchanged.
			return " ";
		}

		/// <summary>
		/// Sends up to four lines to the first screen and up to four to the second, then hands
		/// speechBuffer to each screen's speech method when that screen's flag is "1". Everything
		/// is skipped unless guigenamenei contains "^".
		/// </summary>
		private void zhixingLED()
		{
			if (Form1denglu.main.guigenamenei.Contains("^"))
			{
				// Ledneirong1[0] == "11" turns on the first screen. speechBuffer is not cleared
				// here, so the first screen's speech includes whatever the buffer already held.
				if (Form1denglu.main.Ledneirong1[0] == "11")
				{
					if (Form1denglu.main.Ledneirong1[1] == "2")
					{
						// A line whose code is "静态文本" is not sent, and nothing is added to
						// speechBuffer for it.
						if (Form1denglu.main.Ledneirong1[6] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
							Form1denglu.main.zhujifasong0(text);
						}
						// Pauses 100 ms between sends, even when the line before was skipped.
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[7] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
							Form1denglu.main.zhujifasong1(text);
						}
					}
					else if (Form1denglu.main.Ledneirong1[1] == "3")
					{
						if (Form1denglu.main.Ledneirong1[6] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
							Form1denglu.main.zhujifasong0(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[7] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
							Form1denglu.main.zhujifasong1(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[8] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
							Form1denglu.main.zhujifasong2(text);
						}
					}
					else if (Form1denglu.main.Ledneirong1[1] == "4")
					{
						if (Form1denglu.main.Ledneirong1[6] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
							Form1denglu.main.zhujifasong0(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[7] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
							Form1denglu.main.zhujifasong1(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[8] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
							Form1denglu.main.zhujifasong2(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[9] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[9], "zhu1");
							Form1denglu.main.zhujifasong3(text);
						}
					}
					else if (Form1denglu.main.Ledneirong1[6] != "静态文本")
					{
						string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
						Form1denglu.main.zhujifasong0(text);
					}
					Thread.Sleep(100);
					// Speaks only after all lines are built, since fanhuiledshuzhi fills
					// speechBuffer as it goes.
					if (Form1denglu.main.Ledneirong1[10] == "1")
					{
						Form1denglu.main.yuyinzhuji(speechBuffer);
					}
				}
				// The second screen clears speechBuffer first, so its speech covers only its own
				// lines. Its codes are at indexes 19 to 22 and use "zhu2", so "md" and "pd" take
				// their prefixes from indexes 26 and 27.
				if (Form1denglu.main.Ledneirong1[2] == "1")
				{
					speechBuffer = "";
					// The second screen's line count is read from the index held in
					// IME_CHOTKEY_SHAPE_TOGGLE, with the same "2"/"3"/"4" meaning as
					// Ledneirong1[1].
					if (Form1denglu.main.Ledneirong1[IME_CHOTKEY_SHAPE_TOGGLE] == "2")
					{
						if (Form1denglu.main.Ledneirong1[19] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
							Form1denglu.main.zhuji2haofasong0(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[20] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
							Form1denglu.main.zhuji2haofasong1(text);
						}
					}
					else if (Form1denglu.main.Ledneirong1[IME_CHOTKEY_SHAPE_TOGGLE] == "3")
					{
						if (Form1denglu.main.Ledneirong1[19] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
							Form1denglu.main.zhuji2haofasong0(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[20] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
							Form1denglu.main.zhuji2haofasong1(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[21] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
							Form1denglu.main.zhuji2haofasong2(text);
						}
					}
					else if (Form1denglu.main.Ledneirong1[IME_CHOTKEY_SHAPE_TOGGLE] == "4")
					{
						if (Form1denglu.main.Ledneirong1[19] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
							Form1denglu.main.zhuji2haofasong0(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[20] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
							Form1denglu.main.zhuji2haofasong1(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[21] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
							Form1denglu.main.zhuji2haofasong2(text);
						}
						Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[22] != "静态文本")
						{
							string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[22], "zhu2");
							Form1denglu.main.zhuji2haofasong3(text);
						}
					}
					else if (Form1denglu.main.Ledneirong1[19] != "静态文本")
					{
						string text = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
						Form1denglu.main.zhuji2haofasong0(text);
					}
					Thread.Sleep(100);
					// Ledneirong1[23] turns on the second screen's speech, just as index 10 does
					// for the first.
					if (Form1denglu.main.Ledneirong1[23] == "1")
					{
						Form1denglu.main.yuyinzhuji2(speechBuffer);
					}
				}
			}
		}

		/// <summary>
		/// When qiyongchaoxian isn't "0", shows the Xianzaixinxi dialog, which fills a three-slot
		/// array. Slot 0 holds the plate and slot 1 goes to textBox1. Any exception, including a
		/// null slot 0, is swallowed.
		/// </summary>
		private void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			try
			{
				if (Form1denglu.main.qiyongchaoxian != "0")
				{
					string[] xinxi = new string[3];
					new Xianzaixinxi().ShowDialog(this, ref xinxi);
					if (xinxi[0].Trim().Length > 0)
					{
						// With qiyongshengfenzimu == "1", the first character goes to chehaoBox
						// and the rest to textBox3. For example, "A12345" gives "A" and "12345".
						if (Form1denglu.main.qiyongshengfenzimu == "1")
						{
							chehaoBox.Text = xinxi[0].Substring(0, 1);
							// tianpizh runs only when the first character differs from
							// dangqianshengfen, with pibaocun set true for the length of that
							// call.
							if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
							{
								Form1denglu.main.dangqianshengfen = chehaoBox.Text;
								Form1denglu.main.pibaocun = true;
								Form1denglu.main.tianpizh(chehaoBox.Text);
								Form1denglu.main.pibaocun = false;
							}
							textBox3.Text = xinxi[0].Substring(1);
						}
						else
						{
							// With the prefix feature off, the whole plate goes into textBox3 and
							// chehaoBox is left unchanged.
							textBox3.Text = xinxi[0];
						}
						textBox1.Text = xinxi[1];
						// shuruchehao runs after both plate boxes and textBox1 are set.
						shuruchehao();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Unchecking does nothing, so setting the other boxes to false here fires their handlers
		/// without any loop.
		/// </summary>
		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox3.Checked)
			{
				checkBox1.Checked = false;
				checkBox2.Checked = false;
			}
		}

		/// <summary>
		/// Same rule as checkBox3: checking checkBox2 clears checkBox1 and checkBox3.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox2.Checked)
			{
				checkBox1.Checked = false;
				checkBox3.Checked = false;
			}
		}
	}
}
