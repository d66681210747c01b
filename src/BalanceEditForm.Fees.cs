/*
 * Recalculates weights and charges on the ticket-edit form as the user types. Key handlers on the
 * weight, deduction and price boxes call jisuan, which sets the net weight in textBox10 to
 * textBox11 minus textBox5 and then either passes it to shizhong or copies it to textBox15.
 * shoufei turns a weight into a charge in textBox19 and textBox21 from the settings on
 * Form1denglu.main, keeping the unrounded figure in dingxingjine for its final adjustment.
 * ApplyRoundingRule then reworks the last digit and the caption; pizhongshoufei does a similar
 * calculation into textBox21 alone. Most parse failures fall into empty catch blocks, so a
 * half-typed number leaves the boxes as they were.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class BalanceEditForm : ImeForm
	{
		#region
		/// <summary>
		/// 毛重里面只能录入数字和小数点
		/// </summary>
		private void textBox11_KeyPress(object sender, KeyPressEventArgs e)
		{
			try {
				if(e.KeyChar==' ') {
					e.Handled=true;
				}
				else {
					e.Handled=(!(e.KeyChar>='0'&&e.KeyChar<='9'));//录入的只能为数字
				}
				// This test runs after the digit test and overrides it, so '.' and backspace (char
				// 8) get through. A space was suppressed above and stays suppressed, because
				// neither exception matches it.
				if(e.KeyChar=='.'||e.KeyChar==8) {
					e.Handled=false;//可以为小数点和退格
				}
			}
			catch {}
		}
		#endregion
		#region 品名
		private void tanchubei1()//是备注
		{
			try {
				string beizhu="";
				// ShowDialog fills beizhu through ref. When it comes back blank, textBox4 keeps
				// its old text, but the box is still made editable and the caret moved to the end.
				bei1 frm=new bei1(Form1denglu.main.name);
				frm.ShowDialog(this,ref beizhu);
				if(beizhu.Trim().Length>0) {
					textBox4.Text=beizhu;
				}
				textBox4.ReadOnly=false;
				textBox4.ImeMode=System.Windows.Forms.ImeMode.Hangul;//这就回到输入法
				textBox4.SelectionStart=textBox4.TextLength;//回到末尾
			}
			catch {}
		}
		#endregion
		public int konggedian(string sss) {
			// Callers pass this straight into Substring(0, ...). With -1 that throws
			// ArgumentOutOfRangeException, and their catch blocks treat that as the case with no
			// decimal point.
			return sss.IndexOf(".");//找到就返回索引，找不到就返回-1
		}
		#region 收费金额 jisuan()
		private void shoufei(double yyy) {
			// Nothing is recalculated unless shoufeijisuan is set. textBox61 is normalised to "0"
			// first so the adjustment step further down can parse it.
			if(shoufeijisuan) {
				if(textBox61.Text.Trim().Length==0) {
					textBox61.Text="0";
				}
				try {
					// A positive chexingjine overrides any pricing when qiyongchexing is "1" and
					// textBox1 is filled in. textBox3 is zeroed and both amount boxes take that
					// fixed figure.
					if(Form1denglu.main.qiyongchexing=="1"&&textBox1.Text.Trim().Length>0&&chexingjine>0) {
						textBox3.Text="0";
						textBox19.Text=chexingjine.ToString();
						textBox21.Text=chexingjine.ToString();
						dingxingjine=chexingjine;
					}
					else {
						// jinexiaoshuwei picks the displayed decimals: "1" gives f1, "2" gives f2,
						// and any other value gives f0.
						string format="f0";
						if(Form1denglu.main.jinexiaoshuwei=="1") {
							format="f1";
						}
						else if(Form1denglu.main.jinexiaoshuwei=="2") {
							format="f2";
						}
						// h divides the weight for unit pricing and g divides it for ratio and
						// band pricing. With kgdun "kg" and kgdunshoufei "kg", h=1 and g=1000;
						// with kgdun "kg" and any other kgdunshoufei, both are 1000. For 吨 or any
						// other kgdun, both stay 1. Example: yyy=2500 with both settings "kg"
						// prices 2500 by unit but 2.5 by ratio.
						double h=1,g=1;
						if(Form1denglu.main.kgdun=="kg") {
							if(Form1denglu.main.kgdunshoufei=="kg") {
								h=1.0;
								g=1000;
							}
							else {
								h=1000;
								g=1000;
							}
						}
						else if(Form1denglu.main.kgdun=="吨") {
							h=1;
							g=1;
						}

						// This can be reached with a positive chexingjine when the override
						// conditions above fail, for example when textBox1 is empty. In that case
						// no tariff below runs, and textBox19 and textBox21 keep their previous
						// text.
						if(!(chexingjine>0)) {
							if(Form1denglu.main.qiyongdanjia=="1") {
								//如果可以直接调节单价
								if(Form1denglu.main.zhijiedanjia=="1"&&textBox3.Text.Trim().Length>0&&double.Parse(textBox3.Text.Trim())>0) {
									// In flat-price mode the textBox3 figure is the charge itself,
									// doubled when shijindanjia is "1", and the weight is ignored.
									double shoufeimoney=double.Parse(textBox3.Text.Trim());
									if(Form1denglu.main.shijindanjia=="1") {
										shoufeimoney=shoufeimoney*2;
									}
									textBox21.Text=shoufeimoney.ToString();
									dingxingjine=shoufeimoney;
									textBox19.Text=shoufeimoney.ToString(format);
								}//如果可以调节单价，但是没有直接一口价
								else if(Form1denglu.main.zhijiedanjia!="1"&&textBox3.Text.Trim().Length>0&&double.Parse(textBox3.Text.Trim())>0) {
									double danjiamoney=0;
									// With jiluG "1" the unit price multiplies textBox9 rather
									// than the weight, and nothing is set while textBox9 is blank
									// or zero. Any result of 1 or less, checked after the
									// doubling, falls back to the bare unit price: 0.5 × 1.6 = 0.8
									// gives 1.6.
									if(Form1denglu.main.jiluG=="1") {
										if(textBox9.Text.Trim().Length>0&&double.Parse(textBox9.Text.Trim())>0) {
											danjiamoney=double.Parse(textBox9.Text.Trim())*double.Parse(textBox3.Text.Trim());
											if(Form1denglu.main.shijindanjia=="1") {
												danjiamoney=danjiamoney*2;
											}
											if(danjiamoney<=1) {//如果计算金额小于等于1元，取单价
												danjiamoney=double.Parse(textBox3.Text.Trim());
											}
											dingxingjine=danjiamoney;
											// Replace removes only an exact ".00" ending, so 12.00
											// becomes "12" while 12.50 stays "12.50".
											textBox21.Text=danjiamoney.ToString("f2").Replace(".00","");
											textBox19.Text=danjiamoney.ToString(format);
										}
									}
									else {
										// The weight-based price is (yyy / h) × unit price.
										// Example: yyy=2500 with h=1000 and a price of 30 gives
										// 75.
										danjiamoney=((yyy/h))*double.Parse(textBox3.Text.Trim());
											if(Form1denglu.main.shijindanjia=="1") {
											danjiamoney=danjiamoney*2;
										}
										textBox21.Text=danjiamoney.ToString("f2").Replace(".00","");
										dingxingjine=danjiamoney;
										textBox19.Text=danjiamoney.ToString(format);
									}
								}
								// This uses whatever textBox19 now holds, which is the old text if
								// neither price branch ran. The same rule is applied again at the
								// end of the method, after the textBox61 adjustment.
								ApplyRoundingRule(textBox19.Text);
							}
							else if(Form1denglu.main.kaiqishoufei=="1") {
								//如果开启收费
								double shoufeimoney=((yyy)/g)*Form1denglu.main.bilishoufei;
								if(shoufeimoney<=1) {
									shoufeimoney=Form1denglu.main.bilishoufei;
								}
								dingxingjine=shoufeimoney;
								textBox21.Text=shoufeimoney.ToString("f2").Replace(".00","");
								textBox19.Text=shoufeimoney.ToString(format);
							}
							else if(Form1denglu.main.kaiqishoufei=="2") {
								// Band tariff. Bands are tried in order and the first match wins.
								// The first band has no lower bound, so anything up to baodi12
								// pays baodifei1. The baodi bounds are strings parsed on each
								// call, and baodifei texts are copied without formatting. A weight
								// outside every band charges "0".
								double chushimoney=yyy/g;
								if(chushimoney<=double.Parse(Form1denglu.main.baodi12)) {
									textBox19.Text=Form1denglu.main.baodifei1;
								}
								else if(chushimoney>=double.Parse(Form1denglu.main.baodi21)&&(chushimoney<=double.Parse(Form1denglu.main.baodi22))) {
									textBox19.Text=Form1denglu.main.baodifei2;
								}
								else if(chushimoney>=Form1denglu.main.fenduan7&&(chushimoney<=Form1denglu.main.fenduan9)) {
									textBox19.Text=Form1denglu.main.qian2.ToString(format);
								}
								else if(chushimoney>=Form1denglu.main.fenduan11&&(chushimoney<=Form1denglu.main.fenduan13)) {
									textBox19.Text=Form1denglu.main.qian3.ToString(format);
								}
								else if(chushimoney>=Form1denglu.main.fenduan15&&(chushimoney<=Form1denglu.main.fenduan17)) {
									textBox19.Text=Form1denglu.main.qian55.ToString(format);
								}
								else if(chushimoney>=Form1denglu.main.fenduan19&&(chushimoney<=Form1denglu.main.fenduan21)) {
									textBox19.Text=Form1denglu.main.qian66.ToString(format);
								}
								else {
									textBox19.Text="0";
								}
								// textBox19 is parsed back so that dingxingjine and textBox21
								// follow the band text. A band fee that does not parse ends in the
								// outer catch, and textBox21 is left unchanged.
								double shoufeimoney=double.Parse(textBox19.Text);
								dingxingjine=shoufeimoney;
								textBox21.Text=shoufeimoney.ToString("f2").Replace(".00","");
							}
							else if(Form1denglu.main.kaiqishoufei=="3") {
								// Mode "3" uses the same bands, but the first band also needs at
								// least baodi11. A weight outside every band is charged weight ×
								// bilishoufei instead of 0, so 12 with bilishoufei 5 gives 60.
								double chushimoney=((yyy)/g);
								if(chushimoney>=double.Parse(Form1denglu.main.baodi11)&&(chushimoney<=double.Parse(Form1denglu.main.baodi12))) {
									textBox19.Text=Form1denglu.main.baodifei1;
								}
								else if(chushimoney>=double.Parse(Form1denglu.main.baodi21)&&(chushimoney<=double.Parse(Form1denglu.main.baodi22))) {
									textBox19.Text=Form1denglu.main.baodifei2;
								}
								else if(chushimoney>=Form1denglu.main.fenduan7&&(chushimoney<=Form1denglu.main.fenduan9)) {
									//这里的位数可能会影响到计算效果
									textBox19.Text=Form1denglu.main.qian2.ToString(format).Replace(".00","");
								}
								else if(chushimoney>=Form1denglu.main.fenduan11&&(chushimoney<=Form1denglu.main.fenduan13)) {
									textBox19.Text=Form1denglu.main.qian3.ToString(format).Replace(".00","");
								}
								else if(chushimoney>=Form1denglu.main.fenduan15&&(chushimoney<=Form1denglu.main.fenduan17)) {
									textBox19.Text=Form1denglu.main.qian55.ToString(format).Replace(".00","");
								}
								else if(chushimoney>=Form1denglu.main.fenduan19&&(chushimoney<=Form1denglu.main.fenduan21)) {
									textBox19.Text=Form1denglu.main.qian66.ToString(format).Replace(".00","");
								}
								else {
									double money=chushimoney*Form1denglu.main.bilishoufei;
									textBox19.Text=money.ToString(format).Replace(".00","");
								}
								// textBox21 takes the band text as it stands, and textBox19 is
								// then rebuilt from the parsed value in the chosen format.
								textBox21.Text=textBox19.Text.Replace(".00","");
								double shoufeimoney=double.Parse(textBox19.Text);
								dingxingjine=shoufeimoney;
								textBox19.Text=shoufeimoney.ToString(format).Replace(".00","");
							}
							else {
								// Any other kaiqishoufei value zeros all three figures when
								// chexingjine is 0.
								if(chexingjine==0) {
									dingxingjine=0;
									textBox21.Text="0";
									textBox19.Text="0";
								}//如果前面没有计算也赋值0，避免相关的联动操作出错
							}
						}
					}
				}//try
				catch {

				}

				// This guarantees a number for the double.Parse calls below and in
				// ApplyRoundingRule.
				if(textBox19.Text.Length==0) {
					textBox19.Text="0";
				}
				// qiyongkouhuokuan "1" subtracts textBox61 from dingxingjine and "2" adds it. This
				// happens only when net weight, textBox61 and textBox19 are all positive. Example:
				// dingxingjine 75 and textBox61 20 give 55 or 95. When textBox61 is 0, both boxes
				// return to dingxingjine.
				if(Form1denglu.main.qiyongkouhuokuan!="0")//这里保证实际收费带出的是应该收费
				{
					try {
						if(textBox19.Text.Length==0) {
							textBox19.Text="0";
						}
						if(textBox10.Text.Length>0&&double.Parse(textBox10.Text)>0) {
							if(textBox61.Text.Length>0&&double.Parse(textBox61.Text)>0) {
								if(textBox19.Text.Length>0&&double.Parse(textBox19.Text)>0) {
									//无论什么模式下，无论金额是否一致，先替换一遍应收
									textBox21.Text=dingxingjine.ToString("f"+Form1denglu.main.jinexiaoshuwei);
									if(Form1denglu.main.qiyongkouhuokuan=="1") {
										double yinggai=dingxingjine-double.Parse(textBox61.Text);
										textBox19.Text=yinggai.ToString();
									}
									else if(Form1denglu.main.qiyongkouhuokuan=="2") {
										double yinggai=dingxingjine+double.Parse(textBox61.Text);
										textBox19.Text=yinggai.ToString();
									}
								}
							}//口货款为空或者为0
							else {
								textBox19.Text=dingxingjine.ToString();
								textBox21.Text=dingxingjine.ToString("f"+Form1denglu.main.jinexiaoshuwei);
							}
						}
					}
					catch {

					}
				}
				// Rounding is applied here so that it works on the amount after the textBox61
				// adjustment.
				if(Form1denglu.main.qiyongdanjia=="1") {
					ApplyRoundingRule(textBox19.Text);
				}
			}
			
		}
		#endregion
		private void ApplyRoundingRule(string zhekoutext) {
			// When textBox19 is not positive, the caption is simply reset. Otherwise newtext is
			// zhekoutext formatted to jinexiaoshuwei decimals, and its last character tempLast
			// drives the rules below. renqing "2", "3" and "4" exclude one another. The renqing11
			// step is checked separately and runs whenever renqing is not "1", so it can follow
			// one of them. Example: zhekoutext 37.45 with two decimals gives tempLast "5".
			if(double.Parse(textBox19.Text.Trim())>0) {
				string newtext=(double.Parse(zhekoutext)).ToString("f"+Form1denglu.main.jinexiaoshuwei);
				string tempLast=newtext.Substring(newtext.Length-1);//拿到金额的最后一位
				if(Form1denglu.main.renqing.Equals("2"))
				{
					try {
						this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+"  金额取整后实收:";
						try {
							//---找到小数点对应的索引
							string first=textBox19.Text.Trim().Substring(0,konggedian(textBox19.Text.Trim()));
							textBox19.Text=first.Substring(0,first.Length-1)+"0";

						}
						catch {
							//-----//如果不是小数，没有小数点，直接截取后write后直接+0
							textBox19.Text=textBox19.Text.Substring(0,textBox19.Text.Length-1)+"0";
						}

						this.Text+=textBox19.Text;
					}
					catch {

					}
				}
				else if(Form1denglu.main.renqing.Equals("4")) {
					this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+" 尾数四舍五入后实收:";
					// A last digit of 5 or more adds its complement to ten in the unit of that
					// digit. With one decimal, "12.7" gets 12.7 + 3×0.1 and becomes 13. A lower
					// digit is replaced by 0, so "12.3" becomes "12.0".
					if(double.Parse(tempLast)>=5) {
						string enewtext="0";
						double itecheat=1.0;
						try {
							enewtext=(double.Parse(zhekoutext)).ToString("f"+Form1denglu.main.jinexiaoshuwei);
						}
						catch {
						}
						// itecheat is the value of one unit in the last displayed decimal place:
						// 1, 0.1 or 0.01, with 1 for any other setting.
						if(Form1denglu.main.jinexiaoshuwei=="0") {
							itecheat=1.0;
						}
						else if(Form1denglu.main.jinexiaoshuwei=="1") {
							itecheat=0.1;
						}
						else if(Form1denglu.main.jinexiaoshuwei=="2") {
							itecheat=0.01;
						}
						else {
							itecheat=1;
						}
						if(tempLast=="5") {
							textBox19.Text=(double.Parse(enewtext)+(5*itecheat)).ToString();
						}
						else if(tempLast=="6") {
							textBox19.Text=(double.Parse(enewtext)+(4*itecheat)).ToString();
						}
						else if(tempLast=="7") {
							textBox19.Text=(double.Parse(enewtext)+(3*itecheat)).ToString();
						}
						else if(tempLast=="8") {
							textBox19.Text=(double.Parse(enewtext)+(2*itecheat)).ToString();
						}
						else if(tempLast=="9") {
							textBox19.Text=(double.Parse(enewtext)+(1*itecheat)).ToString();
						}

					}
					else {
						try {
							string newkg=(double.Parse(zhekoutext)).ToString("f"+Form1denglu.main.jinexiaoshuwei);
							//去掉最后一位加零
							textBox19.Text=newkg.Substring(0,newkg.Length-1)+"0";
						}
						catch {

						}
					}
					this.Text+=textBox19.Text;
				}
				else if(Form1denglu.main.renqing.Equals("3")) {
					this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+" 舍去小数后实收:";
					try {
						// Everything before the dot is kept, so "37.45" becomes "37". Without a
						// dot Substring throws, and the catch leaves the text as it is.
						string first=textBox19.Text.Trim().Substring(0,konggedian(textBox19.Text.Trim()));
						textBox19.Text=first.Substring(0,first.Length);
					}
					catch {
						textBox19.Text=textBox19.Text.Substring(0,textBox19.Text.Length);
					}
					this.Text+=textBox19.Text;
				}
				if(Form1denglu.main.renqing=="1") {
					// A last digit of 5 or more becomes "5" in textBox19, so "37" gives "35". A
					// lower digit becomes "0" only when the amount is at least 10, so "43" gives
					// "40" while "4" is left alone and the caption is not changed.
					if(double.Parse(tempLast)-5>=0) {
						this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+"  找零折扣后实收:";

						try {
							textBox19.Text=textBox19.Text.Trim().Substring(0,textBox19.Text.Trim().Length-1)+"5";//去掉末尾最有一位，改成5或0
						}
						catch {
						}
						this.Text+=textBox19.Text;
					}
					else if(double.Parse(tempLast)<5&&!tempLast.Contains(".")&&double.Parse(textBox19.Text.Trim())>=10) {
						this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+"  找零折扣后实收:";
						try {
							textBox19.Text=newtext.Substring(0,newtext.Length-1)+"0";
						}
						catch {
						}
						this.Text+=textBox19.Text;
					}
				}
				else if(Form1denglu.main.renqing11=="1") {
					//如果金额尾数小于等于2，向下取整
					if(double.Parse(tempLast)<=2) {
						this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+"  找零折扣后实收:";
						string newkg="0";
						try {
							if(!((Form1denglu.main.jinexiaoshuwei=="1"&&textBox19.Text.Contains(".0"))||(Form1denglu.main.jinexiaoshuwei=="2"&&textBox19.Text.Contains(".00")))) {
								newkg=(double.Parse(zhekoutext)).ToString("f"+Form1denglu.main.jinexiaoshuwei);
								//去掉最后一位加零
								textBox19.Text=newkg.Substring(0,newkg.Length-1)+"0";
							}
						}
						catch {
						}
						this.Text+=textBox19.Text;
					}//如果金额尾数大于等于3，小于等于7，向5看齐
					else if(double.Parse(tempLast)>=3&&double.Parse(tempLast)<=7) {
						this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+"  找零折扣后实收:";
						string newkg="0";
						try {
							newkg=(double.Parse(zhekoutext)).ToString("f"+Form1denglu.main.jinexiaoshuwei);
							textBox19.Text=newkg.Substring(0,newkg.Length-1)+"5";
						}
						catch {
						}
						this.Text+=textBox19.Text;
					}//如果大于等于8，向10看齐
					else {
						this.Text="应收"+Form1denglu.main.bangfeiname.Replace("应收","")+":"+zhekoutext+"  找零折扣后实收:";
						string newkg="0";
						double itecheat=1.0;
						try {
							newkg=(double.Parse(zhekoutext)).ToString("f"+Form1denglu.main.jinexiaoshuwei);
						}
						catch {
						}
						if(Form1denglu.main.jinexiaoshuwei=="0") {
							itecheat=1.0;
						}
						else if(Form1denglu.main.jinexiaoshuwei=="1") {
							itecheat=0.1;
						}
						else if(Form1denglu.main.jinexiaoshuwei=="2") {
							itecheat=0.01;
						}
						else {
							itecheat=1;
						}
						// Digits 8 and 9 round up to the next ten of that unit: "48" becomes 50
						// and "12.9" becomes 13. The caption still ends with the result.
						if(tempLast=="8") {
							textBox19.Text=(double.Parse(newkg)+(2*itecheat)).ToString();
						}
						else if(tempLast=="9") {
							textBox19.Text=(double.Parse(newkg)+(1*itecheat)).ToString();
						}
						this.Text+=textBox19.Text;
					}
				}
			}
			else {
				this.Text="修改磅单";
			}
		}
		private void pizhongshoufei(double yyy) {
			// This writes only textBox21 and leaves dingxingjine and textBox19 untouched, without
			// checking shoufeijisuan or applying the shijindanjia doubling. Its unit handling
			// differs from shoufei: ratio and mode "2" always divide by 1000, mode "3" uses yyy
			// undivided, and unit pricing divides by 1000 only when kgdun is "kg" and kgdunshoufei
			// is 吨.
			if(Form1denglu.main.qiyongchexing=="1"&&textBox1.Text.Trim().Length>0&&chexingjine>0) {
				textBox3.Text="0";
				textBox21.Text=chexingjine.ToString();
			}
			else {
				string format="f0";
				if(Form1denglu.main.jinexiaoshuwei=="1") {
					format="f1";
				}
				else if(Form1denglu.main.jinexiaoshuwei=="2") {
					format="f2";
				}
				if(Form1denglu.main.qiyongdanjia.Equals("1")) {
					//如果可以直接调节单价
					if(Form1denglu.main.zhijiedanjia=="1"&&textBox3.Text.Trim().Length>0&&double.Parse(textBox3.Text.Trim())>0) {
						
						textBox21.Text=double.Parse(textBox3.Text.Trim()).ToString(format);
					}//如果可以调节单价，但是没有直接一口价
					else if(Form1denglu.main.zhijiedanjia!="1"&&textBox3.Text.Trim().Length>0&&double.Parse(textBox3.Text.Trim())>0) {
						double danjiamoney=0;
						if(Form1denglu.main.jiluG=="1") {
							if(textBox9.Text.Trim().Length>0&&double.Parse(textBox9.Text.Trim())>0) {
								danjiamoney=double.Parse(textBox9.Text.Trim())*double.Parse(textBox3.Text.Trim());
								if(danjiamoney<=1) {
									danjiamoney=double.Parse(textBox3.Text.Trim());
								}
								textBox21.Text=danjiamoney.ToString(format);
							}
						}
						else {
							if(Form1denglu.main.kgdunshoufei=="吨"&&Form1denglu.main.kgdun=="kg") {
								// Example: 2500 kg at a price of 30 gives 2500 / 1000 × 30 = 75.
								danjiamoney=double.Parse(yyy.ToString())/1000*double.Parse(textBox3.Text.Trim());
							}
							else {
								danjiamoney=double.Parse(yyy.ToString())*double.Parse(textBox3.Text.Trim());
							}
							textBox21.Text=danjiamoney.ToString(format);
						}
					}

				}
				else if(Form1denglu.main.kaiqishoufei=="1") {
					double shoufeimoney=double.Parse(yyy.ToString())/1000*Form1denglu.main.bilishoufei;
					if(shoufeimoney<=1) {
						shoufeimoney=Form1denglu.main.bilishoufei;
					}
					textBox21.Text=shoufeimoney.ToString(format);
				}
				else if(Form1denglu.main.kaiqishoufei=="2") {
					double baodi=double.Parse(yyy.ToString())/1000;
					if(baodi<=double.Parse(Form1denglu.main.baodi12)) {
						textBox21.Text=Form1denglu.main.baodifei1;
					}
					else if(baodi>=double.Parse(Form1denglu.main.baodi21)&&(baodi<=double.Parse(Form1denglu.main.baodi22))) {
						textBox21.Text=Form1denglu.main.baodifei2;
					}
					else if(baodi>=Form1denglu.main.fenduan7&&(baodi<=Form1denglu.main.fenduan9)) {
						textBox21.Text=Form1denglu.main.qian2.ToString(format);
					}
					else if(baodi>=Form1denglu.main.fenduan11&&(baodi<=Form1denglu.main.fenduan13)) {
						textBox21.Text=Form1denglu.main.qian3.ToString(format);
					}
					else if(baodi>=Form1denglu.main.fenduan15&&(baodi<=Form1denglu.main.fenduan17)) {
						textBox21.Text=Form1denglu.main.qian55.ToString(format);
					}
					else if(baodi>=Form1denglu.main.fenduan19&&(baodi<=Form1denglu.main.fenduan21)) {
						textBox21.Text=Form1denglu.main.qian66.ToString(format);
					}
					else {
						textBox21.Text="0";
					}
				}
				else if(Form1denglu.main.kaiqishoufei=="3") {
					double baodi=yyy;
					if(baodi>=double.Parse(Form1denglu.main.baodi11)&&(baodi<=double.Parse(Form1denglu.main.baodi12))) {
						textBox21.Text=Form1denglu.main.baodifei1;
					}
					else if(baodi>=double.Parse(Form1denglu.main.baodi21)&&(baodi<=double.Parse(Form1denglu.main.baodi22))) {
						textBox21.Text=Form1denglu.main.baodifei2;
					}
					else if(baodi>=Form1denglu.main.fenduan7&&(baodi<=Form1denglu.main.fenduan9)) {
						textBox21.Text=Form1denglu.main.qian2.ToString(format);
					}
					else if(baodi>=Form1denglu.main.fenduan11&&(baodi<=Form1denglu.main.fenduan13)) {
						textBox21.Text=Form1denglu.main.qian3.ToString(format);
					}
					else if(baodi>=Form1denglu.main.fenduan15&&(baodi<=Form1denglu.main.fenduan17)) {
						textBox21.Text=Form1denglu.main.qian55.ToString(format);
					}
					else if(baodi>=Form1denglu.main.fenduan19&&(baodi<=Form1denglu.main.fenduan21)) {
						textBox21.Text=Form1denglu.main.qian66.ToString(format);
					}
					else {
						double money=baodi*Form1denglu.main.bilishoufei;
						textBox21.Text=money.ToString(format);
					}
				}
				else {
					textBox21.Text="0";
				}
			}
			#region 设置修改金额
			// The same digit rules as ApplyRoundingRule, applied to textBox21's own text rather
			// than a reformatted copy, and without a caption except for the reset.
			if(double.Parse(textBox21.Text.Trim())>0) {
				string last=textBox21.Text.Trim().Substring(textBox21.Text.Trim().Length-1);
				if(Form1denglu.main.renqing.Equals("2")) {
					try {
						try {
							string first=textBox21.Text.Trim().Substring(0,konggedian(textBox21.Text.Trim()));
							textBox21.Text=first.Substring(0,first.Length-1)+"0";
						}
						catch {
							textBox21.Text=textBox21.Text.Substring(0,textBox21.Text.Length-1)+"0";
						}
					}
					catch {

					}

				}
				else if(Form1denglu.main.renqing.Equals("3")) {
					try {
						string first=textBox21.Text.Trim().Substring(0,konggedian(textBox21.Text.Trim()));
						textBox21.Text=first.Substring(0,first.Length);
					}
					catch {
					}

				}
				if(Form1denglu.main.renqing=="1") {
					if(double.Parse(last)-5>=0) {
						textBox21.Text=textBox21.Text.Trim().Substring(0,textBox21.Text.Trim().Length-1)+"5";
					}
					else if(double.Parse(last)<5&&!last.Contains(".")&&double.Parse(textBox21.Text.Trim())>=10) {
						textBox21.Text=textBox21.Text.Trim().Substring(0,textBox21.Text.Trim().Length-1)+"0";
}
					else {
						this.Text="修改磅单";
					}
				}
				else if(Form1denglu.main.renqing11=="1") {
					if(double.Parse(last)<=2) {
						textBox21.Text=textBox21.Text.Trim().Substring(0,textBox21.Text.Trim().Length-1)+"0";
					}
					else if(double.Parse(last)>=3&&double.Parse(last)<=7) {
						textBox21.Text=textBox21.Text.Trim().Substring(0,textBox21.Text.Trim().Length-1)+"5";
					}
					else {
						// The unit of the last digit comes from the count of digits after the dot.
						// "12.38" has two, so it gets 12.38 + 2×0.01 = 12.4. With no dot the unit
						// is 1, so "48" becomes 50.
						double chaozhi=1;//默认是最后一位就是小数位
						if(textBox21.Text.Contains(".")) {
							char[] zheng=".".ToCharArray();
							string[] text=textBox21.Text.Trim().Split(zheng);
							string len=text[1].Length.ToString();//以小数点后的位数，决定最后一位的单位
							if(len=="0") {
								chaozhi=1;
							}
							else if(len=="1") {
								chaozhi=0.1;
							}
							else if(len=="2") {
								chaozhi=0.01;
							}
							else if(len=="3") {
								chaozhi=0.001;
							}
							else {
								chaozhi=0.0001;
							}
						}
						if(last=="8") {
							textBox21.Text=(double.Parse(textBox21.Text.Trim())+(2*chaozhi)).ToString();
						}
						else if(last=="9") {
							textBox21.Text=(double.Parse(textBox21.Text.Trim())+(1*chaozhi)).ToString();
						}
					}
				}

			}
			else {
				this.Text="修改磅单";
			}
			#endregion
		}
		#region 公司联动
		private void comboBox1_TextChanged(object sender, System.EventArgs e)
		{
			if(kezhixing) {
				try {
					// Single quotes in the combo text are doubled so the text stays inside the SQL
					// string literal.
					string sqlll="select zhongliang from lingkoujiegou where lingkouwu='"+this.comboBox1.Text.Trim().Replace("'","''")+"'";
					DataTable dt=AccessHelper.ExecuteDataTable(Form1denglu.main.SQL,sqlll);
					// When several rows match, the last one wins; when none match, zhongliang
					// keeps its previous value.
					foreach(DataRow dr in dt.Rows)
					{
						zhongliang=dr[0].ToString();
					}
					// A lone "-" in textBox16 does not parse as a number, so recalculation waits
					// for the next change.
					if(textBox16.Text.Trim()!="-")
					{
						jisuan();
					}
				}
				catch {

				}
			}
		}
		#endregion
		#region 往来单位
		private void tanchubei2()//是备注
		{
			try {
				string beizhu="";
				// Same pattern as tanchubei1 but for textBox12, and the box's ReadOnly state is
				// left unchanged.
				Bei2 frm=new Bei2(Form1denglu.main.name);
				frm.ShowDialog(this,ref beizhu);
				if(beizhu.Trim().Length>0) {
					textBox12.Text=beizhu;
				}
				textBox12.ImeMode=System.Windows.Forms.ImeMode.Hangul;//这就回到输入法
				textBox12.SelectionStart=textBox12.TextLength;//回到末尾
			}
			catch {}
		}
		#endregion
		#region 出厂人员
		private void tanchubei3()//是备注
		{
			try {
				string beizhu="";
				// Same pattern again for textBox49.
				bei3 frm=new bei3(Form1denglu.main.name);
				frm.ShowDialog(this,ref beizhu);
				if(beizhu.Trim().Length>0) {
					textBox49.Text=beizhu;
				}
				textBox49.ImeMode=System.Windows.Forms.ImeMode.Hangul;//这就回到输入法
				textBox49.SelectionStart=textBox49.TextLength;//回到末尾
			}
			catch {}
		}
		#endregion
		#region 更新扣重
		private void textBox16_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				// An empty or zero deduction makes the final weight equal the net weight, but only
				// when qiyongkou2 is "0" or textBox42 is "0". Text that does not parse applies the
				// copy only when qiyongkou2 is "0".
				if(textBox16.Text.Trim().Length==0||double.Parse(textBox16.Text.Trim())==0) {
					if(Form1denglu.main.qiyongkou2=="0"||textBox42.Text=="0") {
						textBox15.Text=textBox10.Text;//为零的时候使用了毛重-皮重
					}
				}
			}
			catch {
				if(Form1denglu.main.qiyongkou2=="0") {
					textBox15.Text=textBox10.Text;//为零的时候使用了毛重-皮重
				}
			}
			// Order matters: the weights are recalculated before the freight figures in textBox66
			// are settled and rounded.
			if(textBox16.Text.Trim()!="-") {
				jisuan();
				fangshu();
				//运费结算提示
				jiesuanyunfei();
				//运费折扣
				RoundFreight(double.Parse(textBox66.Text));
			}
		}
		#endregion
		private void textBox5_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				// A blank, zero or unparsable tare clears the net and final weights. jisuan skips
				// the subtraction when either weight is zero, so without this the old net would
				// remain.
				if(textBox5.Text.Trim().Length==0||double.Parse(textBox5.Text.Trim())==0)
				{
					textBox10.Text="0";
					textBox15.Text="0";
				}
			}
			catch {
				textBox10.Text="0";
				textBox15.Text="0";
			}
			// Unlike textBox11_KeyUp, failures in the freight step are swallowed here.
			try {
				if(textBox16.Text.Trim()!="-") {
					jisuan();
				}
				jiesuanyunfei();
				RoundFreight(double.Parse(textBox66.Text));
			}
			catch  {

			}
		}
		#region 更新毛重
		private void textBox11_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try {
				// The same clearing as for textBox5, applied to the gross weight.
				if(textBox11.Text.Trim().Length==0||double.Parse(textBox11.Text.Trim())==0)
				{
					textBox10.Text="0";
					textBox15.Text="0";
				}
			}
			catch {
				textBox10.Text="0";
				textBox15.Text="0";
			}
			if(textBox16.Text.Trim()!="-") {
				jisuan();
			}
			jiesuanyunfei();
			RoundFreight(double.Parse(textBox66.Text));
		}

		private void textBox15_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(textBox16.Text.Trim()!="-") {
				jisuan();
			}
		}

		private void textBox3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			gaidanjia();
		}
		#endregion
		#region 触发更改单价
		private void gaidanjia() {
			if(kezhixing) {
				if(textBox3.Text.Length>0) {
					// In flat-price mode textBox19 mirrors the price as it is typed, before jisuan
					// runs.
					if(Form1denglu.main.qiyongdanjia=="1"&&Form1denglu.main.zhijiedanjia=="1") {
						textBox19.Text=textBox3.Text;//应收跟着单价实时改变
					}
					if(textBox16.Text.Trim()!="-") {
						jisuan();
					}
					try {
						if(Form1denglu.main.qiyongdanjia=="1") {
							// Because && binds tighter than ||, this means: empty, or (non-empty
							// after removing "..") and equal to zero. In either case the amounts
							// are cleared unless a chexingjine override is in force.
							if(textBox3.Text.Trim().Length==0||textBox3.Text.Replace("..","").Trim().Length>0&&double.Parse(textBox3.Text.Trim())==0) {
								if(chexingjine==0) {
									textBox19.Text="0";
									textBox21.Text="0";
								}
							}
						}
						jiesuanyunfei();
						//运费折扣
						RoundFreight(double.Parse(textBox66.Text));
					}
					catch {

					}
				}
				else {
					// An empty price box clears the amounts, unless chexingjine is set, and resets
					// the caption, but only in unit-price mode.
					if(Form1denglu.main.qiyongdanjia=="1") {
						if(chexingjine==0) {
							textBox21.Text="0";
							textBox19.Text="0";
						}
						this.Text="修改磅单";
					}
				}
			}
		}
		#endregion
		#region 18项逻辑加减乘除
		private void jisuan() {
			if(kezhixing) {
				// A number still being typed (a lone "." in the net or final weight box) does not
				// parse: the sums then wait for the next key instead of throwing out of it.
				try {
				// The net weight is stored unformatted for kg, and otherwise with zhongliangweishu
				// decimals: 15.32 − 5.1 with "2" gives "10.22". A zero on either side leaves
				// textBox10 as it is.
				if(textBox11.Text.Trim().Length>0&&double.Parse(textBox11.Text.Trim())!=0&&textBox5.Text.Trim().Length>0&&double.Parse(textBox5.Text.Trim())!=0) {
					double totalzhong=double.Parse(textBox11.Text.Trim())-double.Parse(textBox5.Text.Trim());
					if(Form1denglu.main.kgdun=="kg") {
						textBox10.Text=totalzhong.ToString();
					}
					else {
						textBox10.Text=totalzhong.ToString("F"+Form1denglu.main.zhongliangweishu);
					}

				}
				#region
				// qiyonglingkou "1" routes a positive net weight through shizhong, unless
				// zhengzaizhixing is set, and textBox17 is built from textBox15. With the 相乘
				// formula and no comboBox1 entry, the deduction is forced to "0". Otherwise
				// textBox15 simply copies the net.
				if(Form1denglu.main.qiyonglingkou=="1") {
					if(textBox16.Text.Trim().Length==0) {
						textBox16.Text="0";
					}
					if(Form1denglu.main.gongshikouzhong=="相乘"&&comboBox1.Text.Trim().Length==0) {
						textBox16.Text="0";
					}
					if(textBox10.Text.Trim().Length>0&&double.Parse(textBox10.Text.Trim())>0&&!zhengzaizhixing) {
						shizhong(double.Parse(textBox10.Text.Trim()));
					}
					textBox17.Text=Daxie.daxie(double.Parse(textBox15.Text.Trim()));
				}
				#endregion
				else {
					textBox15.Text=textBox10.Text;
					textBox17.Text=Daxie.daxie(double.Parse(textBox10.Text.Trim()));
				}
				fangshu();
				}
				catch {
				}
			}

		}
		#endregion
		#region 修改磅单界面event--showdialog
		private void Xiugai_Activated(object sender, System.EventArgs e)
		{
			// These modes are reapplied every time the form is activated.
			comboBox1.ImeMode=ImeMode.Hangul;
			comboBox2.ImeMode=ImeMode.Hangul;
			comboBox3.ImeMode=ImeMode.Hangul;
			textBox1.ImeMode=ImeMode.Hangul;
			textBox2.ImeMode=ImeMode.Hangul;
			textBox3.ImeMode=ImeMode.Hangul;
			textBox4.ImeMode=ImeMode.Hangul;
			textBox5.ImeMode=ImeMode.Hangul;
			textBox6.ImeMode=ImeMode.Hangul;
			textBox7.ImeMode=ImeMode.Hangul;
			textBox8.ImeMode=ImeMode.Hangul;
			textBox9.ImeMode=ImeMode.Hangul;
			textBox11.ImeMode=ImeMode.Hangul;
			textBox12.ImeMode=ImeMode.Hangul;
			textBox13.ImeMode=ImeMode.Hangul;
			textBox14.ImeMode=ImeMode.Hangul;
			textBox15.ImeMode=ImeMode.Hangul;
			textBox16.ImeMode=ImeMode.Hangul;
			textBox17.ImeMode=ImeMode.Hangul;
			textBox18.ImeMode=ImeMode.Hangul;
			textBox19.ImeMode=ImeMode.Hangul;
			textBox20.ImeMode=ImeMode.Hangul;
			textBox21.ImeMode=ImeMode.Hangul;
			try {
				// If the virtual screen size differs from Form2main.kuan × Form2main.gao, both
				// bRunning flags are cleared and the whole application exits.
				Rectangle myRectangle=SystemInformation.VirtualScreen;
				int kuan=myRectangle.Width;
				int gao=myRectangle.Height;
				if(kuan!=Form2main.kuan||gao!=Form2main.gao) {
					Form1denglu.main.bRunning=false;
					Form1denglu.main.bRunning2=false;
					Application.Exit();
				}
			}
			catch {

			}
		}

		#endregion
		#region 更换品名
		private void textBox7_DoubleClick(object sender, System.EventArgs e)
		{
			tanchupinming();
		}
		#endregion
	}
}
