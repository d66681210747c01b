/*
 * Supplies the shared base of both manual-entry forms: it builds the common controls, keeps one
 * slip's state in fields, and turns typed weights into net after deductions, fee, loss, volume and
 * freight. Each calculation reads its settings from Form1denglu.main at the moment it runs, and
 * reaches the database through AccessHelper with Form1denglu.main.SQL. A form calls
 * Gongtongkongjian from its InitializeComponent, qingchu to start a slip and chanshengliushuihao
 * to take serials. The pickers and price lookups then fill textBox10 and end in the form's
 * shoufeipanduan. Most steps catch their own exceptions, so a box that does not parse stops that
 * step without raising.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// What the two manual-entry forms (Shougongludan, and AAliangshishougong, the same form with
    /// the grain columns) share and their files leave out: the boxes both have, the slip's state,
    /// and the calculation, serial and picker methods both call, in the way the weighing forms do
    /// them, with these forms' boxes: textBox6 gross, textBox7 tare, textBox8 net, textBox9 net
    /// after the deductions textBox5/textBox2, textBox10 price, textBox13 fee, textBox11 shipped
    /// weight, textBox35 loss, textBox32/textBox34 volume factor and volume, textBox43..textBox49
    /// freight.
    /// </summary>
    public abstract class Shougongjichu : ImeForm
    {
        /// <summary>
        /// Gongtongkongjian creates each of these controls, so they are null until it runs.
        /// comboBox4 holds the product and comboBox5 the customer, the names the pinming and danwei
        /// lookups use. comboBox6 holds the spec, read as a vehicle type. comboBox3 is the
        /// deduction item. comboBox7 to comboBox11, comboBox13 and comboBox14 sit under the 备注1 to
        /// 备注7 captions, and comboBox1 and comboBox2 under the gross and tare operator captions.
        /// </summary>
        protected ComboBox chehaoBox, comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11, comboBox13, comboBox14;
        /// <summary>
        /// textBox41 sits by the 化验单 caption. textBox22 is a read-only caption beside the price
        /// textBox10. textBox51 mirrors the fee amount, and textBox53 sits by the 扣款 caption.
        /// chehaoBox and textBox3 together make up the plate entry.
        /// </summary>
        protected TextBox textBox2, textBox3, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox13, textBox22, textBox32, textBox34, textBox35, textBox41, textBox43, textBox46, textBox48, textBox49, textBox51, textBox53, textBox57;
        /// <summary>
        /// button4, button5 and button6 are the confirm, save and print actions, which qingchu
        /// disables. button10 to button14 are the "…" picker buttons to the right of comboBox4 to
        /// comboBox8.
        /// </summary>
        protected Button button1, button4, button5, button6, button7, button9, button10, button11, button12, button13, button14, button15, button16, button17;
        /// <summary>
        /// label21 shows the fee as printed on the slip. lab_kahao shows the card number taken from
        /// an ID card. nianl, yuel and ril show today's year, month and day. The four labels before
        /// them hold the serials that chanshengliushuihao writes.
        /// </summary>
        protected Label lab_kahao, liushuihaol, zidingliushui, chazhangliushui, jinxiaoneil, nianl, yuel, ril, label21, label22, label23, label25;
        /// <summary>
        /// Stays hidden until huashiFillData loads a card photo into it.
        /// </summary>
        protected PictureBox pictureBox1;
        /// <summary>
        /// dateTimePicker1 and dateTimePicker5 hold the gross date and time, and dateTimePicker2
        /// and dateTimePicker3 hold the tare date and time. Each pair is one timestamp split into
        /// two pickers.
        /// </summary>
        protected DateTimePicker dateTimePicker1, dateTimePicker2, dateTimePicker3, dateTimePicker5;

        /// <summary>
        /// A field initializer, so it reads tupianduanfile once, when the form object is built. A
        /// later change to that setting does not reach an open form.
        /// </summary>
        protected string zhaopianlujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\";
        // 身份证上读到的内容和照片
        protected string shenfenname = "", gender = "", minzu = "", birthDay = "", Address = "", IDNumber = "", qianfajiguan = "", photoAddress = "";
        /// <summary>
        /// aa keeps the photo that huashiFillData decodes from the card reader's bitmap file.
        /// </summary>
        protected Image aa, showPicture;
        protected Bitmap image;
        protected bool shuaguozheng;
        // 打印线程
        protected Thread thread1;
        protected bool Running11;
        // 本单的状态: 化验单、预置皮重、流水、预存款 (ccd/yudundun 为 0.044 时没有预存)
        protected string huayanlishui = "", maopibb = "", tiaomacode = "0", xianjinleixing = " ", pzyichang = "0", ycxinxi = " ", yucunliushui = "0", zhongliang = "0", shijikouliang = "0", yiqiandanwei = "", yiqianpinming = "";
        /// <summary>
        /// pinmdanjiashoufei reuses yiqiandanjia only when it is above 0 and the product and
        /// customer on the slip match yiqianpinming and yiqiandanwei.
        /// </summary>
        protected double yiqiandanjia, yuanmaozhong, yuanpizhong, dayincishu, tebieshu1, tebieshu2;
        protected double ccd = 0.044, yudundun = 0.044, em, dun, hetongyue, bencicunshu, leijifahuo, yuduntixing, yukuantixing, hetongliang, bennianleiji;
        /// <summary>
        /// diaoquchuliyucun reads yucunyichulu, but this class only clears it. When shoufeijisuan
        /// is false, shoufei returns at once and leaves every fee box as it is. chexingjiance sets
        /// chexingjianse when a vehicle-type amount applies.
        /// </summary>
        protected bool yucunyichulu, shoufeijisuan = true, chexingjianse, shougongxiala;
        // 收费: 车型定额、定额金额、差率、封顶、按备注5的单价和皮重, 运费金额
        protected double chexingjine, dingxingjine, chalv, fengding, fengding2, maijinpizhong, teshudanjia1, maichupizhong, teshudanjia2, yunfeijine;
        // The form's own value boxes that a new slip sets back to 0, and its handling-fee box
        // (taken off the freight), where it has one
        protected TextBox[] qitashuzhi = new TextBox[0];
        /// <summary>
        /// Left null on a form with no handling-fee box, and jiesuanyunfei then subtracts nothing.
        /// </summary>
        protected TextBox zhuangxiekuang;

        /// <summary>
        /// The boxes both forms have, where both have them, with their captions; each form's
        /// InitializeComponent adds its own and wires the handlers.
        /// </summary>
        protected void Gongtongkongjian()
        {
            // Each control is created first and then placed. Each is added to Controls only after
            // that, since the Controls.Add calls pass these fields and must not see null. A form
            // can wire handlers to these controls only after this method has run.
            this.chehaoBox = new ComboBox();
            this.textBox3 = new TextBox();
            this.button7 = new Button();
            this.lab_kahao = new Label();
            this.pictureBox1 = new PictureBox();
            this.liushuihaol = new Label();
            this.zidingliushui = new Label();
            this.chazhangliushui = new Label();
            this.jinxiaoneil = new Label();
            this.nianl = new Label();
            this.yuel = new Label();
            this.ril = new Label();
            this.comboBox4 = new ComboBox();
            this.button10 = new Button();
            this.comboBox5 = new ComboBox();
            this.button11 = new Button();
            this.comboBox6 = new ComboBox();
            this.button12 = new Button();
            this.comboBox7 = new ComboBox();
            this.button13 = new Button();
            this.comboBox8 = new ComboBox();
            this.button14 = new Button();
            this.comboBox9 = new ComboBox();
            this.button9 = new Button();
            this.comboBox10 = new ComboBox();
            this.button15 = new Button();
            this.comboBox11 = new ComboBox();
            this.button16 = new Button();
            this.comboBox13 = new ComboBox();
            this.comboBox14 = new ComboBox();
            this.textBox41 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.textBox8 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox9 = new TextBox();
            this.textBox10 = new TextBox();
            this.textBox13 = new TextBox();
            this.textBox22 = new TextBox();
            this.comboBox3 = new ComboBox();
            this.textBox51 = new TextBox();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label25 = new Label();
            this.label23 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker5 = new DateTimePicker();
            this.comboBox1 = new ComboBox();
            this.dateTimePicker2 = new DateTimePicker();
            this.dateTimePicker3 = new DateTimePicker();
            this.comboBox2 = new ComboBox();
            this.textBox11 = new TextBox();
            this.textBox35 = new TextBox();
            this.textBox32 = new TextBox();
            this.textBox34 = new TextBox();
            this.textBox57 = new TextBox();
            this.textBox43 = new TextBox();
            this.textBox48 = new TextBox();
            this.textBox46 = new TextBox();
            this.textBox49 = new TextBox();
            this.textBox53 = new TextBox();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button1 = new Button();
            this.button17 = new Button();
            // The layout uses pixel columns at x=90, 370, 650 and 935, with rows 34 px apart from
            // y=80. Each caption label sits 4 px below its box. For example, comboBox9 is at y=250
            // and its 备注3 caption at y=254.
            this.chehaoBox.Location = new Point(90, 10);
            this.chehaoBox.Size = new Size(50, 26);
            this.textBox3.Location = new Point(145, 10);
            this.textBox3.Size = new Size(110, 26);
            this.lab_kahao.Location = new Point(325, 14);
            this.lab_kahao.Size = new Size(170, 22);
            this.pictureBox1.Location = new Point(880, 8);
            this.pictureBox1.Size = new Size(102, 126);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            // The photo box stays hidden until a card read shows it. qingchu does not hide it
            // again.
            this.pictureBox1.Visible = false;
            this.liushuihaol.Location = new Point(90, 46);
            this.liushuihaol.Size = new Size(200, 22);
            this.zidingliushui.Location = new Point(295, 46);
            this.zidingliushui.Size = new Size(180, 22);
            this.chazhangliushui.Location = new Point(480, 46);
            this.chazhangliushui.Size = new Size(80, 22);
            this.jinxiaoneil.Location = new Point(565, 46);
            this.jinxiaoneil.Size = new Size(150, 22);
            this.nianl.Location = new Point(720, 46);
            this.nianl.Size = new Size(45, 22);
            this.yuel.Location = new Point(770, 46);
            this.yuel.Size = new Size(30, 22);
            this.ril.Location = new Point(805, 46);
            this.ril.Size = new Size(30, 22);
            this.comboBox4.Location = new Point(90, 80);
            this.comboBox4.Size = new Size(150, 26);
            this.button10.Location = new Point(243, 79);
            this.button10.Size = new Size(30, 30);
            this.button10.Text = "…";
            this.comboBox5.Location = new Point(90, 114);
            this.comboBox5.Size = new Size(150, 26);
            this.button11.Location = new Point(243, 113);
            this.button11.Size = new Size(30, 30);
            this.button11.Text = "…";
            this.comboBox6.Location = new Point(90, 148);
            this.comboBox6.Size = new Size(150, 26);
            this.button12.Location = new Point(243, 147);
            this.button12.Size = new Size(30, 30);
            this.button12.Text = "…";
            this.comboBox7.Location = new Point(90, 182);
            this.comboBox7.Size = new Size(150, 26);
            this.button13.Location = new Point(243, 181);
            this.button13.Size = new Size(30, 30);
            this.button13.Text = "…";
            this.comboBox8.Location = new Point(90, 216);
            this.comboBox8.Size = new Size(150, 26);
            this.button14.Location = new Point(243, 215);
            this.button14.Size = new Size(30, 30);
            this.button14.Text = "…";
            this.comboBox9.Location = new Point(90, 250);
            this.comboBox9.Size = new Size(150, 26);
            // button9, button15 and button16 get a size but no location here, so each form places
            // them itself. Otherwise they stay at the default (0,0).
            this.button9.Size = new Size(30, 30);
            this.comboBox10.Location = new Point(90, 284);
            this.comboBox10.Size = new Size(150, 26);
            this.button15.Size = new Size(30, 30);
            this.comboBox11.Location = new Point(90, 318);
            this.comboBox11.Size = new Size(150, 26);
            this.button16.Size = new Size(30, 30);
            this.comboBox13.Location = new Point(90, 352);
            this.comboBox13.Size = new Size(150, 26);
            this.comboBox14.Location = new Point(90, 386);
            this.comboBox14.Size = new Size(150, 26);
            this.textBox41.Location = new Point(90, 420);
            this.textBox41.Size = new Size(150, 26);
            this.textBox6.Location = new Point(370, 80);
            this.textBox6.Size = new Size(100, 26);
            // The numeric boxes start at "0" rather than empty, so the first calculation parses a
            // number. qingchu restores the same "0".
            this.textBox6.Text = "0";
            this.textBox7.Location = new Point(370, 114);
            this.textBox7.Size = new Size(100, 26);
            this.textBox7.Text = "0";
            this.textBox8.Location = new Point(370, 148);
            this.textBox8.Size = new Size(100, 26);
            this.textBox8.Text = "0";
            this.textBox5.Location = new Point(370, 182);
            this.textBox5.Size = new Size(100, 26);
            this.textBox5.Text = "0";
            this.textBox2.Location = new Point(370, 216);
            this.textBox2.Size = new Size(100, 26);
            this.textBox2.Text = "0";
            this.textBox9.Location = new Point(370, 250);
            this.textBox9.Size = new Size(100, 26);
            this.textBox9.Text = "0";
            this.textBox10.Location = new Point(370, 284);
            this.textBox10.Size = new Size(100, 26);
            this.textBox10.Text = "0";
            this.textBox13.Location = new Point(370, 318);
            this.textBox13.Size = new Size(100, 26);
            this.textBox13.Text = "0";
            // A borderless, read-only, non-tab box that serves as the price caption. Its text
            // switches between the configured price name in black and "订价" in dark red when a
            // customer's agreed price applies.
            this.textBox22.Location = new Point(290, 288);
            this.textBox22.Size = new Size(78, 26);
            this.textBox22.ReadOnly = true;
            this.textBox22.BorderStyle = BorderStyle.None;
            this.textBox22.TabStop = false;
            this.comboBox3.Location = new Point(475, 182);
            this.comboBox3.Size = new Size(80, 26);
            this.textBox51.Location = new Point(475, 318);
            this.textBox51.Size = new Size(80, 26);
            this.textBox51.Text = "0";
            // shoufei writes the fee into label21. label22 sits beside it under the same 票面
            // caption.
            this.label21.Location = new Point(370, 356);
            this.label21.Size = new Size(100, 22);
            this.label21.Text = "0";
            this.label22.Location = new Point(475, 356);
            this.label22.Size = new Size(80, 22);
            this.label22.Text = "0";
            this.label25.Location = new Point(290, 390);
            this.label25.Size = new Size(265, 22);
            this.label23.Location = new Point(290, 424);
            this.label23.Size = new Size(265, 22);
            this.dateTimePicker1.Location = new Point(650, 80);
            this.dateTimePicker1.Size = new Size(105, 26);
            // The custom formats split each timestamp into a date picker and a spin-button time
            // picker.
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker5.Location = new Point(758, 80);
            this.dateTimePicker5.Size = new Size(92, 26);
            this.dateTimePicker5.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker5.CustomFormat = "HH:mm:ss";
            this.dateTimePicker5.ShowUpDown = true;
            this.comboBox1.Location = new Point(650, 114);
            this.comboBox1.Size = new Size(105, 26);
            this.dateTimePicker2.Location = new Point(650, 148);
            this.dateTimePicker2.Size = new Size(105, 26);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker3.Location = new Point(758, 148);
            this.dateTimePicker3.Size = new Size(92, 26);
            this.dateTimePicker3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker3.CustomFormat = "HH:mm:ss";
            this.dateTimePicker3.ShowUpDown = true;
            this.comboBox2.Location = new Point(650, 182);
            this.comboBox2.Size = new Size(105, 26);
            this.textBox11.Location = new Point(650, 216);
            this.textBox11.Size = new Size(105, 26);
            this.textBox11.Text = "0";
            this.textBox35.Location = new Point(650, 250);
            this.textBox35.Size = new Size(105, 26);
            this.textBox35.Text = "0";
            this.textBox32.Location = new Point(650, 284);
            this.textBox32.Size = new Size(105, 26);
            this.textBox32.Text = "0";
            this.textBox34.Location = new Point(650, 318);
            this.textBox34.Size = new Size(105, 26);
            this.textBox34.Text = "0";
            // textBox57 gets only a starting value and no position, yet it is still added to the
            // form.
            this.textBox57.Text = "0";
            this.textBox43.Location = new Point(935, 222);
            this.textBox43.Size = new Size(65, 26);
            this.textBox43.Text = "0";
            this.textBox48.Location = new Point(935, 256);
            this.textBox48.Size = new Size(65, 26);
            this.textBox48.Text = "0";
            this.textBox46.Location = new Point(935, 290);
            this.textBox46.Size = new Size(65, 26);
            this.textBox46.Text = "0";
            this.textBox49.Location = new Point(935, 324);
            this.textBox49.Size = new Size(65, 26);
            this.textBox49.Text = "0";
            this.textBox53.Location = new Point(935, 358);
            this.textBox53.Size = new Size(65, 26);
            this.textBox53.Text = "0";
            // The action buttons get only a size and caption here. Each form positions them, and
            // qingchu turns off button4, button5 and button6 until a plate is entered.
            this.button4.Size = new Size(90, 30);
            this.button4.Text = "确定";
            this.button5.Size = new Size(90, 30);
            this.button5.Text = "保存";
            this.button6.Size = new Size(90, 30);
            this.button6.Text = "打印";
            this.button1.Size = new Size(90, 30);
            this.button1.Text = "关闭";
            this.button17.Size = new Size(60, 30);
            this.Controls.Add(this.chehaoBox);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.lab_kahao);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.liushuihaol);
            this.Controls.Add(this.zidingliushui);
            this.Controls.Add(this.chazhangliushui);
            this.Controls.Add(this.jinxiaoneil);
            this.Controls.Add(this.nianl);
            this.Controls.Add(this.yuel);
            this.Controls.Add(this.ril);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.comboBox6);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.comboBox7);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.comboBox8);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.comboBox9);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.comboBox10);
            this.Controls.Add(this.button15);
            this.Controls.Add(this.comboBox11);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.comboBox13);
            this.Controls.Add(this.comboBox14);
            this.Controls.Add(this.textBox41);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.textBox13);
            this.Controls.Add(this.textBox22);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.textBox51);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.dateTimePicker5);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker3);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.textBox35);
            this.Controls.Add(this.textBox32);
            this.Controls.Add(this.textBox34);
            this.Controls.Add(this.textBox57);
            this.Controls.Add(this.textBox43);
            this.Controls.Add(this.textBox48);
            this.Controls.Add(this.textBox46);
            this.Controls.Add(this.textBox49);
            this.Controls.Add(this.textBox53);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button17);
            // Biaoti picks each caption. An empty setting gives the default, so an empty
            // chehaoname shows "车号", and a set name is trimmed, so " 车牌 " shows "车牌". These labels
            // are not kept in fields, so no code here can change them later.
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.chehaoname, "车号"), Location = new Point(10, 15), AutoSize = true });
            this.Controls.Add(new Label { Text = "流水号", Location = new Point(10, 46), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.pinmingname, "品名"), Location = new Point(10, 84), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.danweiname, "单位"), Location = new Point(10, 118), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.guigename, "规格"), Location = new Point(10, 152), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bei1name, "备注1"), Location = new Point(10, 186), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bei2name, "备注2"), Location = new Point(10, 220), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bei3name, "备注3"), Location = new Point(10, 254), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bei4name, "备注4"), Location = new Point(10, 288), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bei5name, "备注5"), Location = new Point(10, 322), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bei6name, "备注6"), Location = new Point(10, 356), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bei7name, "备注7"), Location = new Point(10, 390), AutoSize = true });
            // The lab-sheet caption is fixed and does not come from the settings.
            this.Controls.Add(new Label { Text = "化验单", Location = new Point(10, 424), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.maozhongname, "毛重"), Location = new Point(290, 84), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.pizhongname, "皮重"), Location = new Point(290, 118), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.jingzhongname, "净重"), Location = new Point(290, 152), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.kouliangname, "扣量"), Location = new Point(290, 186), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.lingkou2name, "扣量2"), Location = new Point(290, 220), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.shizhongname, "实重"), Location = new Point(290, 254), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.bangfeiname, "金额"), Location = new Point(290, 322), AutoSize = true });
            this.Controls.Add(new Label { Text = "票面", Location = new Point(290, 356), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.maoshijianname, "毛重时间"), Location = new Point(570, 84), AutoSize = true });
            this.Controls.Add(new Label { Text = "毛重司磅", Location = new Point(570, 118), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.pishijianname, "皮重时间"), Location = new Point(570, 152), AutoSize = true });
            this.Controls.Add(new Label { Text = "皮重司磅", Location = new Point(570, 186), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.yuanfaname, "原发"), Location = new Point(570, 220), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.sunhaoname, "损耗"), Location = new Point(570, 254), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.fangliangxishuname, "折方系数"), Location = new Point(570, 288), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.fangliangname, "方量"), Location = new Point(570, 322), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.yundanjianame, "运费单价"), Location = new Point(860, 226), AutoSize = true });
            this.Controls.Add(new Label { Text = "应结运费", Location = new Point(860, 260), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.kouyunfeiname, "扣运费"), Location = new Point(860, 294), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.yunfeiname, "运费"), Location = new Point(860, 328), AutoSize = true });
            this.Controls.Add(new Label { Text = Biaoti(Form1denglu.main.koukuanname, "扣款"), Location = new Point(860, 362), AutoSize = true });
        }

        /// <summary>
        /// Each form supplies this to recalculate the fee for its own boxes. The pickers and
        /// pinmdanjiashoufei call it last, after the price is in place.
        /// </summary>
        protected abstract void shoufeipanduan();

        /// <summary>
        /// Called only from diaoquchuliyucun, after that method's guard passes.
        /// </summary>
        protected abstract void chuliyucun();

        // 标题: 设置里的名称, 没设置时用默认的
        protected static string Biaoti(string mingcheng, string moren)
        {
            // A name made only of whitespace counts as unset, and any other name loses its
            // surrounding spaces.
            return string.IsNullOrWhiteSpace(mingcheng) ? moren : mingcheng.Trim();
        }

        /// <summary>
        /// Position of the first space: where the date part of a time or serial ends.
        /// </summary>
        protected int kongge(string sss)
        {
            // Returns -1 when there is no space. For a serial from chanshengliushuihao the date
            // part is ten characters, so the result is 10.
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Empties the slip for the next vehicle: values, serials, the prepayment state (0.044 =
        /// none) and the buttons, which the plate entry enables again.
        /// </summary>
        protected void qingchu()
        {
            // These go back to "0", not to empty, so the next double.Parse finds a number. The
            // lab-sheet box textBox41 is emptied separately below.
            foreach (TextBox t in new[] { textBox6, textBox7, textBox8, textBox9, textBox5, textBox2, textBox10, textBox13, textBox11, textBox35, textBox32, textBox34, textBox43, textBox48, textBox46, textBox49, textBox51, textBox53 })
            {
                t.Text = "0";
            }
            // Also resets the form's own value boxes listed in qitashuzhi.
            foreach (TextBox t in qitashuzhi)
            {
                t.Text = "0";
            }
            // Empties product, customer, spec, deduction item and the remark boxes. The plate
            // boxes chehaoBox and textBox3, the card fields and the photo keep their values.
            foreach (ComboBox c in new[] { comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11, comboBox13, comboBox14 })
            {
                c.Text = "";
            }
            textBox41.Text = "";
            // Undoes any "订价" caption from the last slip's customer price.
            textBox22.Text = Biaoti(Form1denglu.main.danjianame, "单价");
            textBox22.ForeColor = Color.Black;
            liushuihaol.Text = "";
            zidingliushui.Text = "";
            chazhangliushui.Text = "";
            jinxiaoneil.Text = "";
            label21.Text = "0";
            label22.Text = "0";
            label23.Text = "";
            label25.Text = "";
            // The date labels and all four pickers take the current clock time.
            nianl.Text = DateTime.Now.Year.ToString();
            yuel.Text = DateTime.Now.Month.ToString();
            ril.Text = DateTime.Now.Day.ToString();
            dateTimePicker1.Value = DateTime.Now;
            dateTimePicker5.Value = DateTime.Now;
            dateTimePicker2.Value = DateTime.Now;
            dateTimePicker3.Value = DateTime.Now;
            // Both operator boxes start with the logged-in operator's name.
            comboBox1.Text = Form1denglu.main.name;
            comboBox2.Text = Form1denglu.main.name;
            maopibb = "";
            huayanlishui = "";
            tiaomacode = "0";
            xianjinleixing = " ";
            pzyichang = "0";
            ycxinxi = " ";
            yucunliushui = "0";
            zhongliang = "0";
            shijikouliang = "0";
            yiqiandanwei = "";
            yiqianpinming = "";
            yiqiandanjia = 0;
            yuanmaozhong = 0;
            yuanpizhong = 0;
            dayincishu = 0;
            tebieshu1 = 0;
            tebieshu2 = 0;
            // Puts the prepayment fields back to their "none" marker. shoufeijisuan and yunfeijine
            // are not reset here.
            ccd = 0.044;
            yudundun = 0.044;
            em = 0;
            dun = 0;
            hetongyue = 0;
            bencicunshu = 0;
            leijifahuo = 0;
            yuduntixing = 0;
            yukuantixing = 0;
            hetongliang = 0;
            bennianleiji = 0;
            yucunyichulu = false;
            chexingjine = 0;
            chexingjianse = false;
            dingxingjine = 0;
            chalv = 0;
            fengding = 0;
            fengding2 = 0;
            maijinpizhong = 0;
            maichupizhong = 0;
            teshudanjia1 = 0;
            teshudanjia2 = 0;
            // With prices on and zhijiedanjia "0", the price box starts at the configured default
            // price rather than "0".
            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "0")
            {
                textBox10.Text = Form1denglu.main.morendanjia.ToString();
            }
            // The action buttons stay off, and transparent, until the form enables them again.
            button4.Enabled = false;
            button4.BackColor = Color.Transparent;
            button5.Enabled = false;
            button5.BackColor = Color.Transparent;
            button6.Enabled = false;
            button6.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The slip's serials from the counters in table liushuihao: the running serial (date,
        /// machine prefix and counter), the custom and the check serial, and the barcode. With
        /// liushuiguize "dangri" the custom serial counts today's records.
        /// </summary>
        protected void chanshengliushuihao()
        {
            // Both counters stay 0 if table liushuihao has no row or the read fails. When it has
            // several rows, the last row's values win.
            int num = 0;
            int num2 = 0;
            try
            {
                foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select zuida,zuidashi from liushuihao").Rows)
                {
                    // The counter is advanced here in memory and written back by the UPDATE below.
                    // A parse failure jumps to the catch, and no UPDATE runs.
                    num = int.Parse(row[0].ToString()) + 1;
                    num2 = int.Parse(row[1].ToString()) + 1;
                }
                // Builds today's date, a space, the machine prefix and a six-digit counter. With
                // prefix "01" and a stored 41, num is 42, giving the date, a space and "01000042".
                liushuihaol.Text = DateTime.Now.ToString("yyyy-MM-dd ") + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0');
                // The check serial is the second counter, padded to six digits. A stored 9 gives
                // "000010".
                chazhangliushui.Text = num2.ToString().PadLeft(6, '0');
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    // dangriziduan is pasted into the WHERE clause as a condition for today's
                    // rows. Seven rows today give 8, shown as "0008".
                    int num3 = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from chengzhong where " + Form1denglu.main.dangriziduan).ToString()) + 1;
                    // This also writes today's date into the shared main form's dangrishi, which
                    // the UPDATE below stores.
                    Form1denglu.main.dangrishi = DateTime.Now.ToString("yyyy-MM-dd");
                    zidingliushui.Text = Form1denglu.main.dangrishi + " " + num3.ToString().PadLeft(4, '0');
                    jinxiaoneil.Text = liushuihaol.Text;
                    // In this mode the custom number and its date are saved together with both
                    // counters.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE liushuihao set zuida=@p0,zuidashi=@p1,pingzhengbianhao=@p2,xitongshijian=@p3", num, num2, num3, Form1denglu.main.dangrishi);
                }
                else
                {
                    // In "ziding" mode this is the configured prefix, a space, the machine prefix
                    // and the six-digit counter. Any other rule copies the running serial.
                    zidingliushui.Text = Form1denglu.main.liushuiguize == "ziding" ? Form1denglu.main.zidingliushui + " " + Form1denglu.main.liushuijihao + num.ToString().PadLeft(6, '0') : liushuihaol.Text;
                    // jinxiaoneil is filled only when suodingmaopi is "0"; otherwise it keeps what
                    // qingchu left.
                    if (Form1denglu.main.suodingmaopi == "0")
                    {
                        jinxiaoneil.Text = zidingliushui.Text;
                    }
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE liushuihao set zuida=@p0,zuidashi=@p1", num, num2);
                }
            }
            catch (Exception ee) { MessageBox.Show(ee.Message); }
            // The barcode is the trimmed prefix, yyMMdd, the trimmed suffix and a six-digit
            // counter. It uses num as it stood, which is 0 if nothing was read.
            if (Form1denglu.main.qiyongtiaoma == "1")
            {
                tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + num.ToString().PadLeft(6, '0');
            }
        }

        /// <summary>
        /// Takes the slip's amount off the customer's running prepayment, once per slip.
        /// </summary>
        protected void diaoquchuliyucun()
        {
            // Needs a prepayment mode on, a customer name, and yucunyichulu still false. This
            // method only reads the flag and never sets it.
            if ((Form1denglu.main.qiyongyucunkuan == "1" || Form1denglu.main.qiyongyucundun == "1") && !yucunyichulu && comboBox5.Text.Trim().Length > 0)
            {
                chuliyucun();
            }
        }

        /// <summary>
        /// The net after the deductions into textBox9: the first deduction by formula (相乘: count
        /// times the item's weight from lingkoujiegou, 相加: a weight, else a percentage of the
        /// net), then the second (a weight, or a percentage, over the standard guobiao when one is
        /// set). Returns the first deduction.
        /// </summary>
        protected string shizhong(double jingzhong)
        {
            // Decimals come from baoliuweishu in kg mode, otherwise from zhongliangweishu. A value
            // of 2 gives format "F2".
            string ge = "F" + (Form1denglu.main.kgdun == "kg" ? Form1denglu.main.baoliuweishu : Form1denglu.main.zhongliangweishu);
            double kou = 0;
            // Cleared first, so an item weight looked up for an earlier slip does not carry over.
            zhongliang = "0";
            try
            {
                // An empty box counts as 0. Text that is not a number jumps to the catch, leaving
                // textBox9 as it was and returning 0 in this format.
                double kou1 = textBox5.Text.Trim().Length > 0 ? double.Parse(textBox5.Text.Trim()) : 0;
                // When deduction 1 is off, kou stays 0, and only deduction 2 can lower the net.
                if (Form1denglu.main.qiyonglingkou.Trim() == "1")
                {
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        kou = kou1;
                        if (comboBox3.Text.Trim().Length > 0)
                        {
                            // Looks up the weight of one unit of the chosen item. With a unit
                            // weight of 0.5 and a count of 20, kou is 10. A stored 0 leaves the
                            // count itself as the deduction.
                            zhongliang = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select zhongliang from lingkoujiegou where lingkouwu=@p0", comboBox3.Text.Trim()));
                            if (double.Parse(zhongliang) != 0)
                            {
                                kou = double.Parse(zhongliang) * kou1;
                            }
                        }
                    }
                    else if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                    {
                        kou = kou1;
                    }
                    else
                    {
                        // The default formula is a percentage of the net. A net of 30 and an entry
                        // of 2 deduct 0.6.
                        kou = jingzhong * kou1 / 100.0;
                    }
                }
                double zong = kou;
                if (Form1denglu.main.qiyongkou2 == "1" && textBox2.Text.Trim().Length > 0)
                {
                    double kou2 = double.Parse(textBox2.Text.Trim());
                    if (Form1denglu.main.guobiao > 0)
                    {
                        // With a standard set, only the part above it counts. With a standard of
                        // 14, an entry of 16 and a net of 30, this adds 30 × 2 / 100 = 0.6. Any
                        // entry at or below 14 adds 0.
                        zong += kou2 < Form1denglu.main.guobiao ? 0 : jingzhong * (kou2 - Form1denglu.main.guobiao) / 100.0;
                    }
                    else
                    {
                        // Without a standard, wulianxiao "重量" subtracts the entry as a weight, and
                        // anything else takes it as a percentage of the net.
                        zong += Form1denglu.main.wulianxiao == "重量" ? kou2 : jingzhong * kou2 / 100.0;
                    }
                }
                // Both deductions are taken off together. With a net of 30 and deductions of 0.6
                // and 0.6 in F2, textBox9 gets "28.80" and shijikouliang "1.20".
                shijikouliang = zong.ToString(ge);
                textBox9.Text = (jingzhong - zong).ToString(ge);
            }
            catch { }
            // Returns only the first deduction, not the total written above.
            return kou.ToString(ge);
        }

        /// <summary>
        /// The fee for weight yyy into textBox13 (collected) and label21 (on the slip): a
        /// vehicle-type amount first; else with prices on, price times weight (per tonne or per kg
        /// as kgdunshoufei says; zhijiedanjia "1": the price is the amount); else by kaiqishoufei,
        /// "1" a rate per tonne, "2"/"3" the fixed amount of the weight band it falls in.
        /// </summary>
        protected void shoufei(double yyy)
        {
            // Lets a form turn off automatic fees while it fills the boxes itself.
            if (!shoufeijisuan)
            {
                return;
            }
            try
            {
                // Money decimals come from jinexiaoshuwei: "1" gives f1, "2" gives f2, and
                // anything else gives whole amounts.
                string ge = Form1denglu.main.jinexiaoshuwei == "1" ? "f1" : Form1denglu.main.jinexiaoshuwei == "2" ? "f2" : "f0";
                // The weight in tonnes, used by the per-tonne modes. In kg mode, 25000 becomes 25.
                double dunshu = Form1denglu.main.kgdun == "kg" ? yyy / 1000 : yyy;
                double jine = 0;
                // A vehicle-type amount takes priority over every price and zeroes the price box.
                if (Form1denglu.main.qiyongchexing == "1" && chexingjine > 0)
                {
                    textBox10.Text = "0";
                    jine = chexingjine;
                }
                else if (Form1denglu.main.qiyongdanjia == "1")
                {
                    double danjia = textBox10.Text.Trim().Length > 0 ? double.Parse(textBox10.Text.Trim()) : 0;
                    if (Form1denglu.main.zhijiedanjia == "1")
                    {
                        jine = danjia;
                    }
                    else
                    {
                        // With kg weights charged per kg, 25000 × 0.02 = 500. Otherwise the tonnes
                        // are used, 25 × price.
                        jine = (Form1denglu.main.kgdun == "kg" && Form1denglu.main.kgdunshoufei == "kg" ? yyy : dunshu) * danjia;
                    }
                    if (Form1denglu.main.shijindanjia == "1")
                    {
                        // With shijindanjia "1", the amount is doubled, so 500 becomes 1000.
                        jine = jine * 2;
                    }
                }
                else if (Form1denglu.main.kaiqishoufei == "1")
                {
                    // In the per-tonne rate mode, any result of 1 or less is raised to the rate
                    // itself. At a rate of 2, 0.3 t gives 0.6, so 2 is charged.
                    jine = dunshu * Form1denglu.main.bilishoufei;
                    if (jine <= 1)
                    {
                        jine = Form1denglu.main.bilishoufei;
                    }
                }
                else if (Form1denglu.main.kaiqishoufei == "2" || Form1denglu.main.kaiqishoufei == "3")
                {
                    Form2main m = Form1denglu.main;
                    // The bands are checked in order and the first match wins. The first band has
                    // no lower bound. A weight in no band leaves 0 in mode "2", while mode "3"
                    // falls back to rate × tonnes. A band setting that is not a number jumps to
                    // the catch, and no box changes.
                    if (dunshu <= double.Parse(m.baodi12)) jine = double.Parse(m.baodifei1);
                    else if (dunshu >= double.Parse(m.baodi21) && dunshu <= double.Parse(m.baodi22)) jine = double.Parse(m.baodifei2);
                    else if (dunshu >= m.fenduan7 && dunshu <= m.fenduan9) jine = m.qian2;
                    else if (dunshu >= m.fenduan11 && dunshu <= m.fenduan13) jine = m.qian3;
                    else if (dunshu >= m.fenduan15 && dunshu <= m.fenduan17) jine = m.qian55;
                    else if (dunshu >= m.fenduan19 && dunshu <= m.fenduan21) jine = m.qian66;
                    else if (m.kaiqishoufei == "3") jine = dunshu * m.bilishoufei;
                }
                // If no mode applies, 0 is written everywhere. label21 drops ".00", so 500 shows
                // "500" but 12.5 shows "12.50". textBox13 uses the money format, and textBox51 the
                // plain number.
                dingxingjine = jine;
                label21.Text = jine.ToString("f2").Replace(".00", "");
                textBox13.Text = jine.ToString(ge);
                textBox51.Text = dingxingjine.ToString();
            }
            catch { }
        }

        /// <summary>
        /// The loss against the shipped weight textBox11 into textBox35 (negative: short) and its
        /// rate chalv, then the freight.
        /// </summary>
        protected void sunhao()
        {
            try
            {
                // Empty boxes count as 0, and a loss is worked out only when both weights are
                // above 0.
                double jing = textBox8.Text.Trim().Length > 0 ? double.Parse(textBox8.Text.Trim()) : 0;
                double yuanfa = textBox11.Text.Trim().Length > 0 ? double.Parse(textBox11.Text.Trim()) : 0;
                if (jing > 0 && yuanfa > 0)
                {
                    // A net of 48.5 against a shipped 50 gives -1.5 and a chalv of -0.03. In
                    // tonnes this shows "-1.50" in red. Any other unit is rounded to whole
                    // numbers.
                    double cha = jing - yuanfa;
                    chalv = cha / yuanfa;
                    textBox35.Text = Form1denglu.main.kgdun == "吨" ? cha.ToString("f2").Replace(".00", "") : cha.ToString("f0");
                    textBox35.ForeColor = cha < 0 ? Color.Red : Color.Black;
                }
                else
                {
                    // Without both weights the loss shows 0, but chalv keeps its previous value.
                    textBox35.Text = "0";
                    textBox35.ForeColor = Color.Black;
                }
            }
            catch { }
            // Freight is recalculated whether or not the loss step parsed.
            jiesuanyunfei();
            try
            {
                // Then the freight is rounded. If textBox49 does not parse, the catch leaves it as
                // jiesuanyunfei left it.
                yunfeizhekou(double.Parse(textBox49.Text));
            }
            catch { }
        }

        /// <summary>
        /// The volume into textBox34 from the net after deductions and the factor textBox32, by
        /// beiyong1: "0"/"3" tonnes divided by it, "1"/"2" multiplied, "4"/"5" kg multiplied or
        /// divided; rounded as fangshi/fangweishu say.
        /// </summary>
        protected void fangshu()
        {
            try
            {
                if (Form1denglu.main.qiyongfangliang != "1")
                {
                    return;
                }
                // An empty or bad net jumps to the catch. A net of 0 or less leaves the volume as
                // it was, while a factor of 0 or less sets it to 0.
                double zhong = double.Parse(textBox9.Text.Trim());
                double xishu = textBox32.Text.Trim().Length > 0 ? double.Parse(textBox32.Text.Trim()) : 0;
                if (zhong <= 0)
                {
                    return;
                }
                if (xishu <= 0)
                {
                    textBox34.Text = "0";
                    return;
                }
                // Works in kg from here, so 30 t becomes 30000.
                double kg = Form1denglu.main.kgdun == "kg" ? zhong : zhong * 1000;
                string b = Form1denglu.main.beiyong1;
                // For 30 t and a factor of 2.5: "1"/"2" give 30 × 2.5 = 75, "4" gives 30000 × 2.5
                // = 75000, "5" gives 30000 / 2.5 = 12000, and any other value, "0"/"3" included,
                // gives 30 / 2.5 = 12.
                double fang = b == "1" || b == "2" ? kg / 1000 * xishu : b == "4" ? kg * xishu : b == "5" ? kg / xishu : kg / 1000 / xishu;
                // Rounding mode "a" takes its decimals from fangweishu1, "b" from fangweishu2, and
                // anything else uses 2.
                string wei = Form1denglu.main.fangshi == "a" ? Form1denglu.main.fangweishu1 : Form1denglu.main.fangshi == "b" ? Form1denglu.main.fangweishu2 : "2";
                if (Form1denglu.main.fangshi == "a")
                {
                    // Only mode "a" cuts off the extra digits instead of rounding. With 2
                    // decimals, 12.3456 becomes 12.34, not 12.35.
                    double bei = Math.Pow(10, int.Parse(wei));
                    fang = Math.Truncate(fang * bei) / bei;
                }
                // Only a trailing ".00" is removed, so "12.00" shows "12" and "12.50" stays.
                textBox34.Text = System.Text.RegularExpressions.Regex.Replace(fang.ToString("f" + wei), @"\.00$", "");
            }
            catch { }
        }

        /// <summary>
        /// Freight with freight on: price textBox43 per tonne of net (after deductions when they
        /// are on) into textBox48, less the freight deduction textBox46 and the handling fee (where the form has one),
        /// into textBox49.
        /// </summary>
        protected void jiesuanyunfei()
        {
            try
            {
                // With freight off, price, result and deduction are zeroed. textBox48 is left as
                // it is.
                if (Form1denglu.main.qiyongyunfei != "1")
                {
                    textBox43.Text = "0";
                    textBox49.Text = "0";
                    textBox46.Text = "0";
                    return;
                }
                double jing = textBox8.Text.Trim().Length > 0 ? double.Parse(textBox8.Text.Trim()) : 0;
                double danjia = textBox43.Text.Trim().Length > 0 ? double.Parse(textBox43.Text.Trim()) : 0;
                // If net or price is 0 or empty, every freight box keeps its value.
                if (jing > 0 && danjia > 0)
                {
                    // Any qiyonglingkou other than "0" bases freight on the net after deductions
                    // in textBox9.
                    double zhong = Form1denglu.main.qiyonglingkou != "0" ? double.Parse(textBox9.Text.Trim()) : jing;
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        zhong = zhong / 1000;
                    }
                    // 28.8 t at 12 gives 345.6, which textBox48 shows as "345.60" with two
                    // decimals, before any deduction.
                    double yunfei = zhong * danjia;
                    textBox48.Text = System.Text.RegularExpressions.Regex.Replace(yunfei.ToString("f" + Form1denglu.main.yunfeixiaoshuwei), @"\.00$", "");
                    if (Form1denglu.main.qiyongkouyunfei == "1" && textBox46.Text.Trim().Length > 0)
                    {
                        // A freight deduction of 20 brings it to 325.6. The handling fee in
                        // zhuangxiekuang then comes off too.
                        yunfei = yunfei - double.Parse(textBox46.Text.Trim());
                    }
                    if (zhuangxiekuang != null && zhuangxiekuang.Text.Trim().Length > 0)
                    {
                        yunfei = yunfei - double.Parse(zhuangxiekuang.Text.Trim());
                    }
                    // Written unrounded. sunhao rounds it next through yunfeizhekou.
                    textBox49.Text = yunfei.ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Rounds the freight yyyy into textBox49 to yunfeixiaoshuwei decimals.
        /// </summary>
        protected void yunfeizhekou(double yyyy)
        {
            // With two decimals, 325.6 shows "325.60" and 330 shows "330".
            textBox49.Text = System.Text.RegularExpressions.Regex.Replace(yyyy.ToString("f" + Form1denglu.main.yunfeixiaoshuwei), @"\.00$", "");
        }

        /// <summary>
        /// The vehicle type (spec) decides the fee when the setting uses vehicle types: its
        /// amount in guige is then charged whatever the weight; without one the price comes from
        /// the customer or the product again.
        /// </summary>
        protected void chexingjiance()
        {
            // Cleared first, so an earlier spec's amount cannot stay in force.
            chexingjine = 0;
            chexingjianse = false;
            // "代磅收费" is not a vehicle type and falls through to the product lookup.
            if (Form1denglu.main.qiyongchexing == "1" && comboBox6.Text.Trim().Length > 0 && comboBox6.Text.Trim() != "代磅收费")
            {
                try
                {
                    chexingjine = Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select jine from guige where name=@p0", comboBox6.Text.Trim()));
                }
                catch
                {
                    chexingjine = 0;
                }
            }
            // Writes the fee boxes directly rather than through shoufei. The price goes to 0 and
            // the fee to the spec's amount.
            if (chexingjine > 0)
            {
                chexingjianse = true;
                textBox10.Text = "0";
                textBox13.Text = chexingjine.ToString();
                dingxingjine = chexingjine;
                textBox51.Text = dingxingjine.ToString();
                label21.Text = chexingjine.ToString();
            }
            else if (Form1denglu.main.kehuliandanjia == "1" && comboBox5.Text.Trim().Length > 0)
            {
                jiancekehudanjia(textBox10.Text, "shangcidanjia");
            }
            else
            {
                jiancepinpin();
            }
        }

        /// <summary>
        /// The product's price from pinming (and its deduction rate for a percentage deduction),
        /// where prices come from the product; "代磅收费" charges the rate fee.
        /// </summary>
        protected void jiancepinpin()
        {
            // Does nothing when prices are off. It also never recalculates the fee, which callers
            // do.
            if (Form1denglu.main.qiyongdanjia != "1")
            {
                return;
            }
            // Puts back the default price caption before looking again.
            textBox22.ForeColor = Color.Black;
            textBox22.Text = Biaoti(Form1denglu.main.danjianame, "单价");
            // For "代磅收费" the per-tonne rate becomes the price, and pinming is not read.
            if (comboBox6.Text.Trim() == "代磅收费")
            {
                textBox10.Text = Form1denglu.main.bilishoufei.ToString();
                return;
            }
            try
            {
                // Each row with that product name is applied in turn, so with duplicates the last
                // row wins.
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select koulv,pinmingdanjia from pinming where pinmingname=@p0", comboBox4.Text.Trim()).Rows)
                {
                    // The product's rate fills deduction 1 only when rates are linked and the
                    // formula is "%".
                    if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = dr[0].ToString();
                    }
                    // The product price is written only when there is a single price per product,
                    // no vehicle amount, and zhijiedanjia other than "0" or "3".
                    if (Form1denglu.main.duodanjia == "0" && chexingjine == 0 && Form1denglu.main.zhijiedanjia != "0" && Form1denglu.main.zhijiedanjia != "3")
                    {
                        textBox10.Text = dr[1].ToString();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Prices by product (zhijiedanjia "2"): the price last used for this product and customer,
        /// else the product's; its volume factor into an untouched factor box; then the fee.
        /// </summary>
        protected void pinmdanjiashoufei()
        {
            // Runs only with prices on in zhijiedanjia mode "2".
            if (Form1denglu.main.qiyongdanjia != "1" || Form1denglu.main.zhijiedanjia != "2")
            {
                return;
            }
            string danjia = "";
            string fangxi = "";
            try
            {
                // Keeps the last matching row's price and volume factor for use below.
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select koulv,pinmingdanjia,fangxi from pinming where pinmingname=@p0", comboBox4.Text.Trim()).Rows)
                {
                    if (Form1denglu.main.guanliankoulv == "1" && Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = dr[0].ToString();
                    }
                    danjia = dr[1].ToString();
                    fangxi = dr[2].ToString();
                }
            }
            catch { }
            // "代磅收费" charges the rate and also cancels any vehicle-type amount.
            if (comboBox6.Text.Trim() == "代磅收费")
            {
                textBox10.Text = Form1denglu.main.bilishoufei.ToString();
                chexingjine = 0;
                chexingjianse = false;
            }
            else if (yiqiandanjia > 0 && comboBox4.Text.Trim() == yiqianpinming.Trim() && comboBox5.Text.Trim() == yiqiandanwei.Trim())
            {
                textBox10.Text = yiqiandanjia.ToString();
            }
            else if (Form1denglu.main.duodanjia == "0")
            {
                textBox10.Text = danjia;
            }
            // The factor is filled only while the box still holds exactly "0". A stored "-" is
            // copied in, but no volume is worked out from it.
            if (Form1denglu.main.qiyongfangliang == "1" && textBox32.Text == "0" && fangxi.Length > 0)
            {
                textBox32.Text = fangxi;
                if (fangxi != "-")
                {
                    fangshu();
                }
            }
            shoufeipanduan();
        }

        /// <summary>
        /// The product picker: name, price (single-price products), deduction rate and volume
        /// factor, then the customer's agreed price and the fee.
        /// </summary>
        protected void tanchupinming()
        {
            try
            {
                // From how it is read, the dialog returns the name in [0], the price in [1], the
                // volume factor in [2] and the rate in [3]. If [0] comes back null, Trim throws
                // and the catch skips everything below.
                string[] array = new string[4];
                new pinming("mmmmmmmm").ShowDialog(this, ref array);
                if (array[0].Trim().Length > 0)
                {
                    comboBox4.Text = array[0];
                }
                // With rates linked, the rate goes to deduction 1 under the "%" formula, and to
                // deduction 2 otherwise.
                if (Form1denglu.main.guanliankoulv == "1")
                {
                    if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%")
                    {
                        textBox5.Text = array[3];
                    }
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%")
                    {
                        textBox2.Text = array[3];
                    }
                }
                // Uses the same price conditions as jiancepinpin.
                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.duodanjia == "0" && chexingjine == 0 && Form1denglu.main.zhijiedanjia != "0" && Form1denglu.main.zhijiedanjia != "3")
                {
                    textBox10.Text = array[1];
                }
                // Here volume counts as on for any value but "0", and a "-" factor is skipped.
                if (Form1denglu.main.qiyongfangliang != "0" && array[2].Trim() != "-")
                {
                    textBox32.Text = array[2];
                    fangshu();
                }
                // A customer's agreed price can replace the picked price. jiancekehudanjia ends in
                // its own fee or product step, so shoufeipanduan may run twice.
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0)
                {
                    jiancekehudanjia(textBox10.Text, "shangcidanjia");
                }
                shoufeipanduan();
            }
            catch { }
        }

        /// <summary>
        /// The customer picker: name, the linked spec and extra fields, and the agreed price of
        /// the product on the slip (pairs 10/11 … 20/21).
        /// </summary>
        protected void tanchudanwei()
        {
            try
            {
                // From how it is read, [0] is the name, [2] to [7] are the linked fields, and [10]
                // to [21] are product-and-price pairs.
                string[] array = new string[23];
                new Danwei("mmmmmmmm").ShowDialog(this, ref array);
                if (array[0].Trim().Length > 0)
                {
                    comboBox5.Text = array[0];
                }
                // Box i takes array[i+2] with underscores removed: spec from [2], then 备注1 to 备注5
                // from [3] to [7]. Each one is filled only when its link setting is "1".
                ComboBox[] guanlian = { comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11 };
                string[] kaiguan = { Form1denglu.main.guanlianguige, Form1denglu.main.guanlianbei1, Form1denglu.main.guanlianbei2, Form1denglu.main.guanlianbei3, Form1denglu.main.guanlianbei4, Form1denglu.main.guanlianbei5 };
                for (int i = 0; i < guanlian.Length; i++)
                {
                    if (kaiguan[i] == "1")
                    {
                        guanlian[i].Text = array[i + 2].Replace("_", "");
                    }
                }
                if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox4.Text.Trim().Length > 0)
                {
                    // Pairs are read at 10/11, 12/13 and so on up to 20/21. If the product equals
                    // array[14], the price is array[15]. The compare is exact and untrimmed, and
                    // the first match wins.
                    for (int i = 10; i <= 20; i += 2)
                    {
                        if (comboBox4.Text == array[i])
                        {
                            textBox22.Text = "订价";
                            textBox22.ForeColor = Color.DarkRed;
                            textBox10.Text = array[i + 1];
                            break;
                        }
                    }
                }
                shoufeipanduan();
            }
            catch { }
        }

        /// <summary>
        /// Copies the card just read by the "33" reader: its text (GB2312) into the holder's
        /// fields, the ID number as card number, and its photo help\huashi\zp.bmp into the picture.
        /// </summary>
        protected void huashiFillData()
        {
            try
            {
                // The card text arrives as GB2312 bytes, which the encoding turns into a string.
                Encoding gb = Encoding.GetEncoding("GB2312");
                // Each read passes a buffer of chang bytes by its first element, along with its
                // length. The reader fills the buffer, and trailing NULs and spaces are then
                // removed.
                Func<int, CVRSDKDu, string> du = (chang, f) =>
                {
                    byte[] b = new byte[chang];
                    int n = chang;
                    f(ref b[0], ref n);
                    return gb.GetString(b).Replace("\0", "").Trim();
                };
                // Buffer sizes differ by field: 36 bytes for the ID number, 70 for the address,
                // and 30 for the rest.
                shenfenname = du(30, CVRSDK.GetPeopleName);
                IDNumber = du(36, CVRSDK.GetPeopleIDCode);
                minzu = du(30, CVRSDK.GetPeopleNation);
                birthDay = du(30, CVRSDK.GetPeopleBirthday);
                Address = du(70, CVRSDK.GetPeopleAddress);
                qianfajiguan = du(30, CVRSDK.GetDepartment);
                gender = du(30, CVRSDK.GetPeopleSex);
                // The ID number is shown in the card-number label.
                lab_kahao.Text = IDNumber;
                photoAddress = Application.StartupPath + "\\help\\huashi\\zp.bmp";
                // Copies the file into a MemoryStream that is left open. The file is then closed,
                // and the image keeps the live stream GDI+ needs for the image's lifetime.
                using (FileStream fs = new FileStream(photoAddress, FileMode.Open, FileAccess.Read))
                {
                    aa = Image.FromStream(new MemoryStream(new BinaryReader(fs).ReadBytes((int)fs.Length)));
                }
                // If any step fails, for example no reader or no photo file, the catch leaves the
                // fields read so far and keeps the photo box hidden.
                pictureBox1.Image = aa;
                pictureBox1.Visible = true;
            }
            catch { }
        }

        /// <summary>
        /// Applies the customer's agreed price for the chosen product. s and laiyuan are not read.
        /// </summary>
        protected void jiancekehudanjia(string s, string laiyuan) {
            // Requires customer prices on, no vehicle amount, and both boxes non-empty. These
            // Length checks are untrimmed, so a single space passes.
            if (Form1denglu.main.kehuliandanjia == "1" && chexingjine == 0 && comboBox5.Text.Length > 0 &&
                comboBox4.Text.Length > 0) {
                // ff tracks the outcome. "0" means no customer row has youdanjia='1'. "aas" means
                // a row was found but no product matched. Any other value is the matched price.
                string ff = "0";
                try {
                    // Reads the customer's six product-and-price pairs, but only when the customer
                    // row is flagged youdanjia '1'. Single quotes in the name are doubled inside
                    // the literal.
                    string dwstr =
                        "select pin1,dan1,pin2,dan2,pin3,dan3,pin4,dan4,pin5,dan5,pin6,dan6 from danwei where danweiname='" +
                        comboBox5.Text.Trim().Replace("'", "''") + "' and youdanjia ='1'";
                    DataTable dwdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, dwstr);
                    // Every matching customer row is applied, so with several rows the last row
                    // decides ff and the caption.
                    foreach (DataRow dwrow in dwdt.Rows) {
                        // A row was found. This value is always overwritten by one of the branches
                        // below.
                        ff = "1";
                        // Compares the untrimmed product text exactly. The first pair in column
                        // order that matches supplies the price.
                        if (comboBox4.Text == dwrow[0].ToString()) {
                            textBox22.ForeColor = Color.DarkRed;
                            textBox22.Text = "订价";
                            ff = dwrow[1].ToString();
                            textBox10.Text = ff;
                        }
                        else if (comboBox4.Text == dwrow[2].ToString()) {
                            textBox22.ForeColor = Color.DarkRed;
                            textBox22.Text = "订价";
                            ff = dwrow[3].ToString();
                            textBox10.Text = ff;
                        }
                        else if (comboBox4.Text == dwrow[4].ToString()) {
                            textBox22.ForeColor = Color.DarkRed;
                            textBox22.Text = "订价";
                            ff = dwrow[5].ToString();
                            textBox10.Text = ff;
                        }
                        else if (comboBox4.Text == dwrow[6].ToString()) {
                            textBox22.ForeColor = Color.DarkRed;
                            textBox22.Text = "订价";
                            ff = dwrow[7].ToString();
                            textBox10.Text = ff;
                        }
                        else if (comboBox4.Text == dwrow[8].ToString()) {
                            textBox22.ForeColor = Color.DarkRed;
                            textBox22.Text = "订价";
                            ff = dwrow[9].ToString();
                            textBox10.Text = ff;
                        }
                        else if (comboBox4.Text == dwrow[10].ToString()) {
                            textBox22.ForeColor = Color.DarkRed;
                            textBox22.Text = "订价";
                            ff = dwrow[11].ToString();
                            textBox10.Text = ff;
                        }
                        else {
                            textBox22.ForeColor = Color.Black;
                            // Unlike qingchu, this uses danjianame as stored, without Biaoti's
                            // default.
                            textBox22.Text = Form1denglu.main.danjianame;
                            // No match: the default label comes back, and jiancepinpin runs for
                            // the standard product price.
                            ff = "aas";
                            if (comboBox4.Text.Trim().Length > 0) {
                                jiancepinpin();
                            }
                        }
                    }
                }
                catch {
                }

                try {
                    // With an agreed price, product volume and deduction data are still loaded. &&
                    // binds tighter than ||, so this reads: volume on, or percent deduction on
                    // with "%", or deduction 2 on without "%".
                    if (textBox22.Text == "订价") {
                        if (Form1denglu.main.qiyongfangliang == "1" ||
                            Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "%" ||
                            Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.gongshikouzhong != "%") {
                            try {
                                string pmstr =
                                    "select fangxi,koulv from pinming where pinmingname='" + comboBox4.Text.Trim().Replace("'", "''") +
                                    "' ";
                                DataTable pmdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, pmstr);
                                foreach (DataRow pmrow in pmdt.Rows) {
                                    if (Form1denglu.main.qiyongfangliang == "1") {
                                        // Copies the product's factor even when it is empty. The
                                        // check below then turns empty into "0".
                                        textBox32.Text = pmrow[0].ToString();
                                    }

                                    if (Form1denglu.main.guanliankoulv == "1") {
                                        if (Form1denglu.main.qiyonglingkou == "1" &&
                                            Form1denglu.main.gongshikouzhong == "%") {
                                            textBox5.Text = pmrow[1].ToString();
                                        }

                                        // Deduction 2 uses the rate only when the billing basis is
                                        // not "重量". Here the check is on wulianxiao, not
                                        // gongshikouzhong.
                                        if (Form1denglu.main.qiyongkou2 == "1" &&
                                            Form1denglu.main.wulianxiao != "重量") {
                                            textBox2.Text = pmrow[1].ToString();
                                        }
                                    }
                                }

                                // A product with no volume factor gets "0", so fangshu has a
                                // number to work with.
                                if (textBox32.Text.Trim().Length == 0) {
                                    textBox32.Text = "0";
                                }

                                if (Form1denglu.main.qiyongfangliang == "1") {
                                    fangshu();
                                }
                            }
                            catch {
                                textBox32.Text = "0";
                                if (textBox32.Text.Trim().Length == 0) {
                                    textBox32.Text = "0";
                                    textBox34.Text = "0";
                                }
                            }
                        }
                    }
                }
                catch {
                }

                try {
                    // With no priced row, the standard lookup runs. Otherwise the fee is
                    // recalculated against the agreed or looked-up price.
                    if (ff == "0") {
                        jiancepinpin();
                    }
                    else {
                        // For "aas", jiancepinpin already ran inside the loop, so this
                        // recalculates the fee on the product's price.
                        shoufeipanduan();
                    }
                }
                catch {
                }
            }
            else {
                // With customer prices off or a field empty, only the standard product lookup
                // runs.
                if (comboBox4.Text.Trim().Length > 0) {
                    jiancepinpin();
                }
            }
        }
    }

    // The shape of the "33" reader's field reads: a buffer and its length.
    delegate int CVRSDKDu(ref byte buf, ref int len);
}
