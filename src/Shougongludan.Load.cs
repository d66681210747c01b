using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Shougongludan : Shougongjichu
    {
        /// <summary>
        /// Opens the ID-card reader of the setting (the form closes it in DisposeCard), makes the
        /// folder of the photo files and starts with an empty slip.
        /// </summary>
        private void Shougongludan_Load(object sender, EventArgs e)
        {
            try
            {
                if (Form1denglu.main.qiyongneidao == "33")
                {
                    button7.Text = "证";
                    Form1denglu.main.lianjie();
                }
                else if (Form1denglu.main.qiyongneidao == "44")
                {
                    button7.Text = "证";
                    Form1denglu.main.xinzhongxinchushi();
                }
                else if (Form1denglu.main.qiyongneidao == "55")
                {
                    button7.Text = "证";
                    Form1denglu.main.putianlianjie();
                }
            }
            catch { }
            // 车辆照片和身份证照片的临时文件放在程序旁的 temp
            Directory.CreateDirectory(Application.StartupPath + "\\temp");
            qingchu();
        }

        /// <summary>
        /// Each key in the plate box looks the plate up again; a card or slip shown before is
        /// cleared first.
        /// </summary>
        private void textBox3_KeyUp(object sender, KeyEventArgs e)
        {
            if (liushuihaol.Text.Length > 0 || shuaguozheng)
            {
                lab_kahao.Text = "";
                shuaguozheng = false;
                qingshenfenzheng();
            }
            shuruchehao();
        }

        /// <summary>
        /// 确定: the weights are entered (the net after deductions also in words), the slip may be
        /// saved.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            zhixinglingkou();
            try
            {
                label25.Text = Daxie.daxie(double.Parse(textBox9.Text.Trim()));
            }
            catch { }
            button4.BackColor = Color.Transparent;
            button5.Enabled = true;
            button5.BackColor = Color.PaleGreen;
        }

        /// <summary>
        /// 保存: an ID card read for the plate is registered with it first, then the slip is
        /// saved as a finished record.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (lab_kahao.Text.Trim().Length > 4 && (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55"))
            {
                SaveCard(lab_kahao.Text.Trim());
            }
            yuzhipizhongbaocun();
        }

        private void button12_Click(object sender, EventArgs e)
        {
            tanchuguige();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            tanchubei1();
        }

        private void button14_Click(object sender, EventArgs e)
        {
            tanchubei2();
        }
    }
}
