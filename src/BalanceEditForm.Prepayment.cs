/*
 * Recomputes a customer's prepaid balance and remaining tonnage after a weigh record is edited,
 * then writes both back once the user confirms. It reads yukuan and yudun from danwei for the name
 * in textBox6, subtracts the amount in textBox19 and the weight in textBox15, and builds a
 * confirmation text chosen by the qiyongyucunkuan and qiyongyucundun flags. On Yes it saves the
 * record edits, updates yucunkuan and danwei, and refreshes the main form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
	public partial class BalanceEditForm : ImeForm
	{
		private void xinjiadeyucun()
		{
			double balance = 0.0;
			double remainingTons = 0.0;
			// Doubling single quotes keeps a name such as O'Neil a valid SQL literal, O''Neil.
			string customer = textBox6.Text.Trim().Replace("'", "''");
			try
			{
				string sQLSource = "select yukuan,yudun from danwei where danweiname='" + customer + "' ";
				DataTable dataTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sQLSource);
				// With several matching rows the last one wins; with none, both values stay 0.
				foreach (DataRow row in dataTable.Rows)
				{
					balance = double.Parse(row[0].ToString());
					remainingTons = double.Parse(row[1].ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			// An empty amount counts as zero and is written back to the box before parsing.
			if (textBox19.Text.Trim().Length == 0)
			{
				textBox19.Text = "0";
			}
			double newBalance = balance - double.Parse(textBox19.Text.Trim());
			double newTons = 0.0;
			// In kg mode the weight is converted to tons: 30 remaining minus 5000 entered gives 30
			// - 5 = 25.
			if (Form1denglu.main.kgdun == "kg")
			{
				newTons = remainingTons - double.Parse(textBox15.Text.Trim()) / 1000.0;
			}
			else
			{
				newTons = remainingTons - double.Parse(textBox15.Text.Trim());
			}
			string text = "";
			string text2 = "";
			// If neither flag combination matches, text and text2 stay empty and the dialog still
			// appears.
			if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.qiyongyucundun == "0")
			{
				text = "修改后将收" + textBox19.Text.Trim() + "元 余款为:" + newBalance.ToString() + "元  您确定要修改么? 慎重!";
				text2 = textBox6.Text.Trim() + " 原余款:" + balance.ToString() + "元";
			}
			else if (Form1denglu.main.qiyongyucunkuan == "0" && Form1denglu.main.qiyongyucundun == "1")
			{
				if (Form1denglu.main.kgdun == "kg")
				{
					// Formatting with f2 then dropping ".00" shows 25.00 as 25 but keeps 25.50.
					text = "重新启用后将把本次过磅" + (double.Parse(textBox15.Text.Trim()) / 1000.0).ToString() + "吨 从存储中扣除! 扣除后剩余:" + newTons.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
					text2 = textBox6.Text.Trim() + " 本次扣除:" + (double.Parse(textBox15.Text.Trim()) / 1000.0).ToString() + "吨  当前剩余:" + remainingTons.ToString() + "吨";
				}
				else
				{
					text = "重新启用后将把本次过磅" + textBox15.Text.Trim() + "吨 从存储中扣除! 扣除后剩余:" + newTons.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
					text2 = textBox6.Text.Trim() + " 本次扣除:" + textBox15.Text.Trim() + "吨 当前剩余:" + remainingTons.ToString() + "吨";
				}
			}
			else if (Form1denglu.main.qiyongyucunkuan == "1" && Form1denglu.main.qiyongyucundun == "1")
			{
				if (Form1denglu.main.kgdun == "kg")
				{
					text = "修改后将收" + textBox19.Text.Trim() + "元 余款为:" + newBalance.ToString() + "元 从存储中扣除后剩余:" + newTons.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
					text2 = textBox6.Text.Trim() + " 原余款:" + balance.ToString() + "元本次扣除:" + (double.Parse(textBox15.Text.Trim()) / 1000.0).ToString() + "吨 当前剩余:" + remainingTons.ToString() + "吨";
				}
				else
				{
					text = "修改后将收" + textBox19.Text.Trim() + "元 余款为:" + newBalance.ToString() + "元 从存储中扣除后剩余:" + newTons.ToString("f2").Replace(".00", "") + "吨  您确定要修改么? 请慎重!!!!!";
					text2 = textBox6.Text.Trim() + " 原余款:" + balance.ToString() + "元本次扣除:" + textBox15.Text.Trim() + "吨 当前剩余:" + remainingTons.ToString() + "吨";
				}
			}
			// Any exception raised after the dialog opens is caught here and ignored.
			try
			{
				if (MessageBox.Show(text, text2, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// Record edits are saved before either balance update runs.
					SaveWeighRecordEdits();
					string updateError = null;
					try
					{
						// Only yucunkuan rows whose biaozhi is 正在执行 are updated.
						string sQLSource2 = "UPDATE yucunkuan set yukuan = '" + newBalance.ToString() + "',yudun='" + newTons.ToString("f2").Replace(".00", "") + "' where danwei='" + customer + "'and biaozhi= '正在执行'";
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sQLSource2);
					}
					catch (Exception ex)
					{
						updateError = ex.Message;
					}
					try
					{
						string sQLSource3 = "UPDATE danwei set yukuan = '" + newBalance.ToString() + "',yudun='" + newTons.ToString("f2").Replace(".00", "") + "' where danweiname='" + customer + "'";
						AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sQLSource3);
					}
					catch (Exception ex)
					{
						// Each update runs independently; if both fail, this message replaces the
						// first one.
						updateError = ex.Message;
					}
					// The main form is refreshed even when an update failed.
					Form1denglu.main.data();
					Form1denglu.main.gaibiancunkuan = "yuncunkuangai";
					if (updateError != null)
					{
						MessageBox.Show(updateError);
					}
					else
					{
						MessageBox.Show("修改成功 单号:" + textBox20.Text.Trim() + " 客户余款为:" + newBalance.ToString() + "元");
					}
				}
			}
			catch
			{
			}
		}
	}
}
