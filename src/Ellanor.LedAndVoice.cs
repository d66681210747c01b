/*
 * Builds the text for up to two LED screens and a matching spoken announcement from the weighing
 * form's current fields. It also handles a plate-lookup menu item and two checkbox exclusions.
 * zhixingLED reads each screen's layout from Form1denglu.main.Ledneirong1: an enable flag, a line
 * count, a content code per line and a speech flag. It asks fanhuiledshuzhi for each line's text
 * and sends the lines with 100 ms pauses. fanhuiledshuzhi returns the text shown on a line and, as
 * a side effect, appends its spoken form to the shared yuyinbobao field, so lines are spoken in
 * the order they are built. The menu handler fills the plate fields from a dialog and then calls
 * shuruchehao.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class Ellanor : ImeForm
	{
		private string fanhuiledshuzhi(string shuzhi, string Ledhao)
		{
			if (shuzhi == "pm")
			{
				string obj = yuyinbobao;
				// "[s3]" is put before most spoken parts, but not for "md", "pd" or "ch". Dashes,
				// underscores and "一" become "杠" in speech only; the returned display text keeps
				// the raw combo box text.
				yuyinbobao = obj + "[s3]" + Form1denglu.main.pinmingname + comboBox2.Text.Replace("-", "杠").Replace("_", "杠").Replace("一", "杠");
				return comboBox2.Text;
			}
			if (shuzhi == "md")
			{
				if (Ledhao == "zhu1")
				{
					string obj2 = yuyinbobao;
					// Speech and display get the same text: the screen's prefix, the count from
					// daibangmaozhong, then "辆". daibangmaozhong is called twice, once for each.
					yuyinbobao = obj2 + Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong1[13] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				if (Ledhao == "zhu2")
				{
					string obj3 = yuyinbobao;
					yuyinbobao = obj3 + Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong1[26] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				if (Ledhao == "fu1")
				{
					string obj4 = yuyinbobao;
					yuyinbobao = obj4 + Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong2[13] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				if (Ledhao == "fu2")
				{
					string obj5 = yuyinbobao;
					yuyinbobao = obj5 + Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
					return Form1denglu.main.Ledneirong2[26] + Form1denglu.main.daibangmaozhong() + "辆";
				}
				// Any other Ledhao falls back to the bare count with no prefix.
				string obj6 = yuyinbobao;
				yuyinbobao = obj6 + Form1denglu.main.daibangmaozhong() + "辆";
				return Form1denglu.main.daibangmaozhong() + "辆";
			}
			if (shuzhi == "pd")
			{
				if (Ledhao == "zhu1")
				{
					string obj7 = yuyinbobao;
					// Same shape as "md", but uses indices 14 and 27 and takes the count from
					// daibangpizhong.
					yuyinbobao = obj7 + Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong1[14] + Form1denglu.main.daibangpizhong() + "辆";
				}
				if (Ledhao == "zhu2")
				{
					string obj8 = yuyinbobao;
					yuyinbobao = obj8 + Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong1[27] + Form1denglu.main.daibangpizhong() + "辆";
				}
				if (Ledhao == "fu1")
				{
					string obj9 = yuyinbobao;
					yuyinbobao = obj9 + Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong2[14] + Form1denglu.main.daibangpizhong() + "辆";
				}
				if (Ledhao == "fu2")
				{
					string obj10 = yuyinbobao;
					yuyinbobao = obj10 + Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
					return Form1denglu.main.Ledneirong2[27] + Form1denglu.main.daibangpizhong() + "辆";
				}
				string obj11 = yuyinbobao;
				yuyinbobao = obj11 + Form1denglu.main.daibangpizhong() + "辆";
				return Form1denglu.main.daibangpizhong() + "辆";
			}
			if (shuzhi == "dw")
			{
				string obj12 = yuyinbobao;
				yuyinbobao = obj12 + "[s3]" + Form1denglu.main.danweiname + comboBox3.Text.Replace("-", "杠").Replace("_", "杠");
				return comboBox3.Text;
			}
			if (shuzhi == "guige")
			{
				string obj13 = yuyinbobao;
				yuyinbobao = obj13 + "[s3]" + Form1denglu.main.guigename + comboBox4.Text.Replace("-", "杠").Replace("_", "杠");
				return comboBox4.Text;
			}
			// The "杠" substitution in speech applies only up to bei1; bei2 to bei7 are spoken
			// exactly as typed.
			if (shuzhi == "bei1")
			{
				string obj14 = yuyinbobao;
				yuyinbobao = obj14 + "[s3]" + Form1denglu.main.bei1name + comboBox5.Text.Replace("-", "杠").Replace("_", "杠");
				return comboBox5.Text;
			}
			if (shuzhi == "bei2")
			{
				string obj15 = yuyinbobao;
				yuyinbobao = obj15 + "[s3]" + Form1denglu.main.bei2name + comboBox6.Text;
				return comboBox6.Text;
			}
			if (shuzhi == "bei3")
			{
				string obj16 = yuyinbobao;
				yuyinbobao = obj16 + "[s3]" + Form1denglu.main.bei3name + comboBox7.Text;
				return comboBox7.Text;
			}
			if (shuzhi == "bei4")
			{
				string obj17 = yuyinbobao;
				yuyinbobao = obj17 + "[s3]" + Form1denglu.main.bei4name + comboBox8.Text;
				return comboBox8.Text;
			}
			if (shuzhi == "bei5")
			{
				string obj18 = yuyinbobao;
				yuyinbobao = obj18 + "[s3]" + Form1denglu.main.bei5name + comboBox9.Text;
				return comboBox9.Text;
			}
			if (shuzhi == "bei6")
			{
				string obj19 = yuyinbobao;
				yuyinbobao = obj19 + "[s3]" + Form1denglu.main.bei6name + comboBox11.Text;
				return comboBox11.Text;
			}
			if (shuzhi == "bei7")
			{
				string obj20 = yuyinbobao;
				yuyinbobao = obj20 + "[s3]" + Form1denglu.main.bei7name + comboBox12.Text;
				return comboBox12.Text;
			}
			// An empty, zero or negative unit price skips this branch. No later branch matches
			// "dj", so the method then ends with " ".
			if (shuzhi == "dj" && textBox4.Text.Length > 0 && Convert.ToDouble(textBox4.Text) > 0.0)
			{
				Ellanor obj21 = this;
				string text = obj21.yuyinbobao;
				obj21.yuyinbobao = text + "[s3]" + Form1denglu.main.danjianame + textBox4.Text + "元";
				return textBox4.Text + "元";
			}
			if (shuzhi == "cj")
			{
				string obj22 = yuyinbobao;
				// The plate is the trimmed chehaoBox joined to textBox3, passed through
				// changeToChinese for speech only. A fee in textBox9 above zero adds "收<fee>元" to
				// the display, e.g. a fee of 10 gives "<plate>收10元".
				yuyinbobao = obj22 + "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
				string result = "";
				if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0.0)
				{
					string obj23 = yuyinbobao;
					yuyinbobao = obj23 + Form1denglu.main.bangfeiname + textBox9.Text + "元";
					result = "收" + textBox9.Text + "元";
				}
				return chehaoBox.Text.Trim() + textBox3.Text + result;
			}
			if (shuzhi == "cz")
			{
				string obj24 = yuyinbobao;
				yuyinbobao = obj24 + "[s3]" + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
				string result2 = "";
				// Only the first positive weight is used, checked in this order: net (label23),
				// gross (label21), tare (label22). The display strips "kg" from kgdun while speech
				// keeps kgdun whole, so if kgdun is "kg", 1200 shows as "净重1200" but is spoken
				// with the unit.
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					string obj25 = yuyinbobao;
					yuyinbobao = obj25 + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					result2 = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					string obj26 = yuyinbobao;
					yuyinbobao = obj26 + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					result2 = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					string obj27 = yuyinbobao;
					yuyinbobao = obj27 + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					result2 = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				return chehaoBox.Text.Trim() + textBox3.Text + result2;
			}
			if (shuzhi == "zj")
			{
				// Like "cz" but without the plate. The weight part and the fee part are each
				// optional, so with neither the display is empty while speech still gains "[s3]".
				yuyinbobao += "[s3]";
				string text2 = "";
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					string obj28 = yuyinbobao;
					yuyinbobao = obj28 + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					text2 = "净重" + label23.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					string obj29 = yuyinbobao;
					yuyinbobao = obj29 + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					text2 = "重车" + label21.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				else if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					string obj30 = yuyinbobao;
					yuyinbobao = obj30 + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					text2 = "空车" + label22.Text + Form1denglu.main.kgdun.Replace("kg", "");
				}
				if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0.0)
				{
					string obj31 = yuyinbobao;
					yuyinbobao = obj31 + Form1denglu.main.bangfeiname + textBox9.Text + "元";
					text2 = text2 + "收" + textBox9.Text + "元";
				}
				return text2;
			}
			if (shuzhi == "jy")
			{
				yuyinbobao += "[s3]";
				string text3 = "";
				if (textBox9.Text.Length > 0 && Convert.ToDouble(textBox9.Text) > 0.0)
				{
					string obj32 = yuyinbobao;
					yuyinbobao = obj32 + Form1denglu.main.bangfeiname + textBox9.Text + "元";
					// ".00" is dropped from the displayed amount only, e.g. "25.00" shows as
					// "收25元" but is spoken as "25.00元".
					text3 = text3 + "收" + textBox9.Text.Replace(".00", "") + "元";
				}
				// The label37 text is used only while hetongyue is exactly 0. Otherwise hetongyue
				// is formatted with two decimals and a trailing ".00" is removed: 150 becomes
				// "150", 150.5 stays "150.50", and an empty label with a zero balance gives "余0元".
				// The label37 path adds no "余" of its own.
				if (label37.Text.Trim().Length > 0 && hetongyue == 0.0)
				{
					string obj33 = yuyinbobao;
					yuyinbobao = obj33 + "余额" + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
					text3 = text3 + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
				}
				else
				{
					string obj34 = yuyinbobao;
					yuyinbobao = obj34 + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
					text3 = text3 + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
				}
				return text3;
			}
			if (shuzhi == "ye")
			{
				yuyinbobao += "[s3]";
				string text4 = "";
				if (label37.Text.Trim().Length > 0 && hetongyue == 0.0)
				{
					string obj35 = yuyinbobao;
					yuyinbobao = obj35 + "余额" + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
					text4 = text4 + label37.Text.Replace("额:", "").Replace(".00", "") + "元";
				}
				else
				{
					string obj36 = yuyinbobao;
					yuyinbobao = obj36 + "余额" + hetongyue.ToString("f2").Replace(".00", "") + "元";
					text4 = text4 + "余" + hetongyue.ToString("f2").Replace(".00", "") + "元";
				}
				// When bei6jin is "11", a reminder is added to the display, not to speech, once
				// the balance is at most twice the fee. For example, a fee of 20 and a balance of
				// 35 qualify because 35 <= 40. A non-numeric fee is swallowed by the empty catch,
				// leaving the text without the reminder.
				if (Form1denglu.main.bei6jin == "11")
				{
					try
					{
						if (textBox9.Text.Trim().Length > 0 && System.Convert.ToDouble(textBox9.Text.Trim()) > 0.0 && hetongyue <= System.Convert.ToDouble(textBox9.Text.Trim()) * 2.0)
						{
							text4 += "请及时充值";
						}
					}
					catch
					{
					}
				}
				return text4;
			}
			// zhuanyongziduan supplies the unit after the volume in both speech and display.
			if (shuzhi == "fl" && textBox12.Text.Length > 0 && Convert.ToDouble(textBox12.Text) > 0.0)
			{
				Ellanor obj37 = this;
				string text = obj37.yuyinbobao;
				obj37.yuyinbobao = text + "[s3]" + Form1denglu.main.fangliangname + textBox12.Text + Form1denglu.main.zhuanyongziduan;
				return textBox12.Text + Form1denglu.main.zhuanyongziduan;
			}
			// Only emptiness is checked here, not the value, so zero or negative fees are shown.
			// The display turns "-" into "补", e.g. "-5" shows as "<bangfeiname>:补5元", while speech
			// keeps the minus sign.
			if (shuzhi == "jine" && textBox9.Text.Length > 0)
			{
				Ellanor obj38 = this;
				string text = obj38.yuyinbobao;
				obj38.yuyinbobao = text + "[s3]" + Form1denglu.main.bangfeiname + textBox9.Text + "元";
				return Form1denglu.main.bangfeiname + ":" + textBox9.Text.Replace("-", "补") + "元";
			}
			if (shuzhi == "ch")
			{
				string obj39 = yuyinbobao;
				// No "[s3]" is added here, so the plate is spoken straight after whatever came
				// before.
				yuyinbobao = obj39 + Form1denglu.main.chehaoname + changeToChinese(chehaoBox.Text.Trim() + textBox3.Text);
				return chehaoBox.Text.Trim() + textBox3.Text;
			}
			if (shuzhi == "zl")
			{
				// With a positive net weight, gross, tare and net are all spoken, but only the net
				// weight with its unit is displayed; label21 and label22 are read without their
				// own checks. Without a net weight the code falls back to gross, then tare, then "
				// ".
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					Ellanor obj40 = this;
					string text = obj40.yuyinbobao;
					obj40.yuyinbobao = text + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					string obj41 = yuyinbobao;
					yuyinbobao = obj41 + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					string obj42 = yuyinbobao;
					yuyinbobao = obj42 + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					return label23.Text + Form1denglu.main.kgdun;
				}
				if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					Ellanor obj43 = this;
					string text = obj43.yuyinbobao;
					obj43.yuyinbobao = text + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					return label21.Text + Form1denglu.main.kgdun;
				}
				if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					Ellanor obj44 = this;
					string text = obj44.yuyinbobao;
					obj44.yuyinbobao = text + "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					return label22.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			if (shuzhi == "jz")
			{
				// Same as the net branch of "zl", but the display adds the "净重" label and there is
				// no fallback.
				if (label23.Text.Length > 0 && Convert.ToDouble(label23.Text) > 0.0)
				{
					Ellanor obj45 = this;
					string text = obj45.yuyinbobao;
					obj45.yuyinbobao = text + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					string obj46 = yuyinbobao;
					yuyinbobao = obj46 + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					string obj47 = yuyinbobao;
					yuyinbobao = obj47 + Form1denglu.main.jingzhongname + label23.Text + Form1denglu.main.kgdun;
					return "净重" + label23.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			// "mz" and "pz" each show one labelled weight, and only when that weight is positive.
			if (shuzhi == "mz")
			{
				if (label21.Text.Length > 0 && Convert.ToDouble(label21.Text) > 0.0)
				{
					Ellanor obj48 = this;
					string text = obj48.yuyinbobao;
					obj48.yuyinbobao = text + "[s3]" + Form1denglu.main.maozhongname + label21.Text + Form1denglu.main.kgdun;
					return "毛重" + label21.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			if (shuzhi == "pz")
			{
				if (label22.Text.Length > 0 && Convert.ToDouble(label22.Text) > 0.0)
				{
					Ellanor obj49 = this;
					string text = obj49.yuyinbobao;
					obj49.yuyinbobao = text + "[s3]" + Form1denglu.main.pizhongname + label22.Text + Form1denglu.main.kgdun;
					return "皮重" + label22.Text + Form1denglu.main.kgdun;
				}
				return " ";
			}
			// A single space is returned rather than an empty string for every unmatched case.
			return " ";
		}

		/// <summary>
		/// Nothing is sent unless guigenamenei contains "^". Screen 1 runs when Ledneirong1[0] is
		/// "11" and screen 2 when Ledneirong1[2] is "1"; both can run in one call.
		/// </summary>
		private void zhixingLED()
		{
			if (Form1denglu.main.guigenamenei.Contains("^"))
			{
				if (Form1denglu.main.Ledneirong1[0] == "11")
				{
					if (Form1denglu.main.Ledneirong1[1] == "2")
					{
						if (Form1denglu.main.Ledneirong1[6] != "静态文本")
						{
							string s = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
							Form1denglu.main.zhujifasong0(s);
						}
						// Each 100 ms pause blocks the calling thread, and it runs even when the
						// lines on either side are skipped.
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[7] != "静态文本")
						{
							string s2 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
							Form1denglu.main.zhujifasong1(s2);
						}
					}
					else if (Form1denglu.main.Ledneirong1[1] == "3")
					{
						if (Form1denglu.main.Ledneirong1[6] != "静态文本")
						{
							string s3 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
							Form1denglu.main.zhujifasong0(s3);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[7] != "静态文本")
						{
							string s4 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
							Form1denglu.main.zhujifasong1(s4);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[8] != "静态文本")
						{
							string s5 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
							Form1denglu.main.zhujifasong2(s5);
						}
					}
					else if (Form1denglu.main.Ledneirong1[1] == "4")
					{
						if (Form1denglu.main.Ledneirong1[6] != "静态文本")
						{
							string s6 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
							Form1denglu.main.zhujifasong0(s6);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[7] != "静态文本")
						{
							string s7 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[7], "zhu1");
							Form1denglu.main.zhujifasong1(s7);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[8] != "静态文本")
						{
							string s8 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[8], "zhu1");
							Form1denglu.main.zhujifasong2(s8);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[9] != "静态文本")
						{
							string s9 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[9], "zhu1");
							Form1denglu.main.zhujifasong3(s9);
						}
					}
					else if (Form1denglu.main.Ledneirong1[6] != "静态文本")
					{
						string s10 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[6], "zhu1");
						Form1denglu.main.zhujifasong0(s10);
					}
					System.Threading.Thread.Sleep(100);
					// yuyinbobao is not cleared before screen 1, so the announcement is whatever
					// the field held on entry followed by each line built above, in line order.
					if (Form1denglu.main.Ledneirong1[10] == "1")
					{
						Form1denglu.main.yuyinzhuji(yuyinbobao);
					}
				}
				if (Form1denglu.main.Ledneirong1[2] == "1")
				{
					// Screen 1's spoken text is discarded here whether or not it was spoken, so
					// screen 2's announcement carries only its own lines.
					yuyinbobao = "";
					// Same layout as screen 1, shifted: the line count is at index 17, the content
					// codes at 19 to 22 and the speech flag at 23. Lines go through the zhuji2hao
					// send methods with Ledhao "zhu2".
					if (Form1denglu.main.Ledneirong1[17] == "2")
					{
						if (Form1denglu.main.Ledneirong1[19] != "静态文本")
						{
							string s21 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
							Form1denglu.main.zhuji2haofasong0(s21);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[20] != "静态文本")
						{
							string s22 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
							Form1denglu.main.zhuji2haofasong1(s22);
						}
					}
					else if (Form1denglu.main.Ledneirong1[17] == "3")
					{
						if (Form1denglu.main.Ledneirong1[19] != "静态文本")
						{
							string s23 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
							Form1denglu.main.zhuji2haofasong0(s23);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[20] != "静态文本")
						{
							string s24 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
							Form1denglu.main.zhuji2haofasong1(s24);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[21] != "静态文本")
						{
							string s25 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
							Form1denglu.main.zhuji2haofasong2(s25);
						}
					}
					else if (Form1denglu.main.Ledneirong1[17] == "4")
					{
						if (Form1denglu.main.Ledneirong1[19] != "静态文本")
						{
							string s26 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
							Form1denglu.main.zhuji2haofasong0(s26);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[20] != "静态文本")
						{
							string s27 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[20], "zhu2");
							Form1denglu.main.zhuji2haofasong1(s27);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[21] != "静态文本")
						{
							string s28 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[21], "zhu2");
							Form1denglu.main.zhuji2haofasong2(s28);
						}
						System.Threading.Thread.Sleep(100);
						if (Form1denglu.main.Ledneirong1[22] != "静态文本")
						{
							string s29 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[22], "zhu2");
							Form1denglu.main.zhuji2haofasong3(s29);
						}
					}
					else if (Form1denglu.main.Ledneirong1[19] != "静态文本")
					{
						string s30 = fanhuiledshuzhi(Form1denglu.main.Ledneirong1[19], "zhu2");
						Form1denglu.main.zhuji2haofasong0(s30);
					}
					System.Threading.Thread.Sleep(100);
					if (Form1denglu.main.Ledneirong1[23] == "1")
					{
						Form1denglu.main.yuyinzhuji2(yuyinbobao);
					}
				}
			}
		}

		/// <summary>
		/// Runs only when qiyongchaoxian is not "0". The dialog writes into a three-slot array
		/// passed by ref: slot 0 is the plate, slot 1 goes to textBox1, and slot 2 is not read
		/// here.
		/// </summary>
		private void toolStripMenuItem4_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (Form1denglu.main.qiyongchaoxian != "0")
				{
					string[] array = new string[3];
					Xianzaixinxi xianzaixinxi = new Xianzaixinxi();
					xianzaixinxi.ShowDialog(this, ref array);
					// The array starts with null elements. If the dialog leaves slot 0 unset, Trim
					// throws and the empty catch ends the handler with no field changed.
					if (array[0].Trim().Length > 0)
					{
						// With qiyongshengfenzimu "1", the first character goes into chehaoBox as
						// the prefix and the rest into textBox3, so a seven-character plate splits
						// 1 + 6.
						if (Form1denglu.main.qiyongshengfenzimu == "1")
						{
							chehaoBox.Text = array[0].Substring(0, 1);
							// Only a changed prefix updates dangqianshengfen and calls tianpizh,
							// with pibaocun set to true just for that call.
							if (Form1denglu.main.dangqianshengfen != chehaoBox.Text)
							{
								Form1denglu.main.dangqianshengfen = chehaoBox.Text;
								Form1denglu.main.pibaocun = true;
								Form1denglu.main.tianpizh(chehaoBox.Text);
								Form1denglu.main.pibaocun = false;
							}
							textBox3.Text = array[0].Substring(1);
						}
						else
						{
							textBox3.Text = array[0];
						}
						textBox1.Text = array[1];
						// shuruchehao runs after both plate parts and textBox1 have been set.
						shuruchehao();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Checking checkBox3 clears checkBox1 and checkBox2. Clearing them fires their handlers,
		/// but those act only when Checked is true, so the chain stops there.
		/// </summary>
		private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox3.Checked)
			{
				checkBox1.Checked = false;
				checkBox2.Checked = false;
			}
		}

		/// <summary>
		/// Same rule for checkBox2: checking it clears checkBox1 and checkBox3.
		/// </summary>
		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox2.Checked)
			{
				checkBox1.Checked = false;
				checkBox3.Checked = false;
			}
		}
	}
}
