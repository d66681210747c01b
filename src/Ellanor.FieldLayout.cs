/*
 * Shows, hides and positions this form's input controls from the configuration flags held in
 * Form1denglu.main, stacking enabled field groups into a left column (text box at x 12, combo box
 * at 88, button at 279) and a right column (x 314, 392, 480) on shared row heights from about y
 * 105 down to y 440. The one method, qiyongjinchuhuo, visits the groups in a fixed order and keeps
 * a running count per column, so each later group lands on the next free row. The counts are
 * folded into the form fields zuoce and youce, teshufenbian may be raised, and shezhidaxiao and
 * teshushezhixianshi are called only after the layout is finished.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 回山地磅页面
    /// </summary>
    public partial class Ellanor : ImeForm
    {
        #region 私有方法 – 回山
        /// <summary>
        /// 启用的进出货信息处理
        /// </summary>
        private void qiyongjinchuhuo()
        {//用于统计填写框计数
            // Counts the enabled left-column groups handled so far, one per enabled group. The
            // first four groups are placed by their own priority setting. From the qiyongbei2
            // group onward a group's row is chosen from this count, so the order of the if-blocks
            // below is the order in which the stacked rows fill.
            int zuojishu = 0;
            //单位启用
            if (Form1denglu.main.chehaojin == "1")
            {
                // Only the exact value "1" selects chehaoname. Any other chehaojin value, null
                // included, falls through to danweinamejin, because string == returns false rather
                // than throwing.
                textBox24.Text = Form1denglu.main.chehaoname;
            }
            else
            {
                textBox24.Text = Form1denglu.main.danweinamejin;
            }
            //输入1
            if (Form1denglu.main.pinmingjin == "1")
            {
                // This block has no else. When pinmingjin is not "1", these three controls keep
                // whatever Visible value and location they already had and are not counted, while
                // every later group is explicitly hidden when its flag is off.
                textBox17.Visible = true;
                comboBox2.Visible = true;
                button10.Visible = true;
                //优先级
                if (Form1denglu.main.pincijin == 2)
                {
                    // Rows share one grid: each combo box sits about 5 px above its text box and
                    // each button about 6 px above it. Row 1 is 105/100/99, row 2 is 141/136/135,
                    // row 3 is 179/174/173 and row 4 is 215/210/209. Further down, row 5 is at
                    // 253, row 6 at 288, row 7 at 326, row 8 at 365, row 9 at 403 and row 10 at
                    // 440, all measured by the text box y. Here pincijin 2, 3 and 4 pick rows 2, 3
                    // and 4.
                    textBox17.Location = new Point(12, 141);
                    comboBox2.Location = new Point(88, 136);
                    button10.Location = new Point(279, 135);
                }
                else if (Form1denglu.main.pincijin == 3)
                {
                    textBox17.Location = new Point(12, 179);
                    comboBox2.Location = new Point(88, 174);
                    button10.Location = new Point(279, 173);
                }
                else if (Form1denglu.main.pincijin == 4)
                {
                    textBox17.Location = new Point(12, 215);
                    comboBox2.Location = new Point(88, 210);
                    button10.Location = new Point(279, 209);
                }
                else
                {
                    // Default for any pincijin other than 2, 3 or 4, including 1, 0 and
                    // out-of-range numbers: the group goes to row 1, the top of the left column.
                    textBox17.Location = new Point(12, 105);
                    comboBox2.Location = new Point(88, 100);
                    button10.Location = new Point(279, 99);
                }
                // The count is raised after placement, so it has no effect on where the four
                // priority-placed groups go. It only decides where the stacked groups after them
                // start.
                zuojishu++;
            }
            //输入2
            if (Form1denglu.main.danweijin == "1")
            {
                textBox18.Visible = true;
                comboBox3.Visible = true;
                button11.Visible = true;
                //优先级
                if (Form1denglu.main.dancijin == 1)
                {
                    // dancijin 1 to 4 map straight to rows 1 to 4. Two groups given the same
                    // priority value are put on the same row, because nothing here checks for
                    // collisions.
                    textBox18.Location = new Point(12, 105);
                    comboBox3.Location = new Point(88, 100);
                    button11.Location = new Point(279, 99);
                }
                else if (Form1denglu.main.dancijin == 2)
                {
                    textBox18.Location = new Point(12, 141);
                    comboBox3.Location = new Point(88, 136);
                    button11.Location = new Point(279, 135);
                }
                else if (Form1denglu.main.dancijin == 3)
                {
                    textBox18.Location = new Point(12, 179);
                    comboBox3.Location = new Point(88, 174);
                    button11.Location = new Point(279, 173);
                }
                else if (Form1denglu.main.dancijin == 4)
                {
                    textBox18.Location = new Point(12, 215);
                    comboBox3.Location = new Point(88, 210);
                    button11.Location = new Point(279, 209);
                }
                else
                {
                    // Any dancijin outside 1 to 4 defaults to row 2 (141), not to row 1 as for the
                    // first group.
                    textBox18.Location = new Point(12, 141);
                    comboBox3.Location = new Point(88, 136);
                    button11.Location = new Point(279, 135);
                }
                zuojishu++;
            }
            else
            {
                // Hiding leaves the old location untouched. Since a hidden group is not counted,
                // the stacked groups further down can be placed over the row it would have used.
                textBox18.Visible = false;
                comboBox3.Visible = false;
                button11.Visible = false;
            }
            //输入3
            if (Form1denglu.main.guigejin == "1")
            {
                textBox19.Visible = true;
                comboBox4.Visible = true;
                button12.Visible = true;
                //优先级
                if (Form1denglu.main.guicijin == 1)
                {
                    // guicijin 1 to 4 select rows 1 to 4 in the same way as the two groups above.
                    textBox19.Location = new Point(12, 105);
                    comboBox4.Location = new Point(88, 100);
                    button12.Location = new Point(279, 99);
                }
                else if (Form1denglu.main.guicijin == 2)
                {
                    textBox19.Location = new Point(12, 141);
                    comboBox4.Location = new Point(88, 136);
                    button12.Location = new Point(279, 135);
                }
                else if (Form1denglu.main.guicijin == 3)
                {
                    textBox19.Location = new Point(12, 179);
                    comboBox4.Location = new Point(88, 174);
                    button12.Location = new Point(279, 173);
                }
                else if (Form1denglu.main.guicijin == 4)
                {
                    textBox19.Location = new Point(12, 215);
                    comboBox4.Location = new Point(88, 210);
                    button12.Location = new Point(279, 209);
                }
                else
                {
                    // Any other guicijin value defaults to row 3 (179/174/173).
                    textBox19.Location = new Point(12, 179);
                    comboBox4.Location = new Point(88, 174);
                    button12.Location = new Point(279, 173);
                }
                zuojishu++;
            }
            else
            {
                textBox19.Visible = false;
                comboBox4.Visible = false;
                button12.Visible = false;
            }
            //输入4 车牌
            if (Form1denglu.main.bei1jin == "1")
            {
                textBox20.Visible = true;
                comboBox5.Visible = true;
                button13.Visible = true;
                //优先级
                if (Form1denglu.main.bei1cijin == 1)
                {
                    // bei1cijin has explicit branches only for 1, 2 and 3.
                    textBox20.Location = new Point(12, 105);
                    comboBox5.Location = new Point(88, 100);
                    button13.Location = new Point(279, 99);
                }
                else if (Form1denglu.main.bei1cijin == 2)
                {
                    textBox20.Location = new Point(12, 141);
                    comboBox5.Location = new Point(88, 136);
                    button13.Location = new Point(279, 135);
                }
                else if (Form1denglu.main.bei1cijin == 3)
                {
                    textBox20.Location = new Point(12, 179);
                    comboBox5.Location = new Point(88, 174);
                    button13.Location = new Point(279, 173);
                }
                else
                {
                    // A bei1cijin of 4, and every value other than 1 to 3, lands here on row 4
                    // (215/210/209).
                    textBox20.Location = new Point(12, 215);
                    comboBox5.Location = new Point(88, 210);
                    button13.Location = new Point(279, 209);
                }
                // After the four priority groups zuojishu is between 0 and 4. Each stacked group
                // below is placed on row zuojishu + 1 and then adds one.
                zuojishu++;
            }
            else
            {
                textBox20.Visible = false;
                comboBox5.Visible = false;
                button13.Visible = false;
            }
            if (Form1denglu.main.qiyongbei2 == "1")
            {
                textBox21.Visible = true;
                comboBox6.Visible = true;
                button14.Visible = true;
                //优先级
                if (zuojishu == 4)
                {
                    // Four groups above means this group takes row 5. On rows 5 and below the
                    // combo box offset differs a little from rows 1 to 4 (253/246/247 here), so
                    // the heights are copied per row rather than derived from a step.
                    textBox21.Location = new Point(12, 253);
                    comboBox6.Location = new Point(88, 246);
                    button14.Location = new Point(279, 247);
                }
                else if (zuojishu == 3)
                {
                    textBox21.Location = new Point(12, 215);
                    comboBox6.Location = new Point(88, 210);
                    button14.Location = new Point(279, 209);
                }
                else if (zuojishu == 2)
                {
                    // Example: with only pinmingjin and danweijin on, zuojishu is 2 and this
                    // branch puts the group on row 3 (179/174/173), directly under the two
                    // priority rows.
                    textBox21.Location = new Point(12, 179);
                    comboBox6.Location = new Point(88, 174);
                    button14.Location = new Point(279, 173);
                }
                else if (zuojishu == 1)
                {
                    textBox21.Location = new Point(12, 141);
                    comboBox6.Location = new Point(88, 136);
                    button14.Location = new Point(279, 135);
                }
                // When zuojishu is 0 no branch matches, so the location is left as it was. The
                // count still rises, so the next groups move one row lower.
                zuojishu++;
            }
            else
            {
                textBox21.Visible = false;
                comboBox6.Visible = false;
                button14.Visible = false;
            }
            if (Form1denglu.main.qiyongbei3 == "1")
            {
                textBox31.Visible = true;
                comboBox7.Visible = true;
                button16.Visible = true;
                //优先级
                if (zuojishu == 5)
                {
                    // Row 6 (288/285/282) is reachable only when all five groups above were on,
                    // making zuojishu 5.
                    textBox31.Location = new Point(12, 288);
                    comboBox7.Location = new Point(88, 285);
                    button16.Location = new Point(279, 282);
                }
                else if (zuojishu == 4)
                {
                    textBox31.Location = new Point(12, 253);
                    comboBox7.Location = new Point(88, 246);
                    button16.Location = new Point(279, 247);
                }
                else if (zuojishu == 3)
                {
                    textBox31.Location = new Point(12, 215);
                    comboBox7.Location = new Point(88, 210);
                    button16.Location = new Point(279, 209);
                }
                else if (zuojishu == 2)
                {
                    textBox31.Location = new Point(12, 179);
                    comboBox7.Location = new Point(88, 174);
                    button16.Location = new Point(279, 173);
                }
                else if (zuojishu == 1)
                {
                    textBox31.Location = new Point(12, 141);
                    comboBox7.Location = new Point(88, 136);
                    button16.Location = new Point(279, 135);
                }
                // Same rule as the group above: the branch taken equals the number of enabled left
                // groups before this one.
                zuojishu++;
            }
            else
            {
                textBox31.Visible = false;
                comboBox7.Visible = false;
                button16.Visible = false;
            }
            if (Form1denglu.main.qiyongbei4 == "1")
            {
                textBox32.Visible = true;
                comboBox8.Visible = true;
                button17.Visible = true;
                //优先级
                if (zuojishu == 6)
                {
                    // Row 7 (326/321/320) needs six enabled groups above this one.
                    textBox32.Location = new Point(12, 326);
                    comboBox8.Location = new Point(88, 321);
                    button17.Location = new Point(279, 320);
                }
                else if (zuojishu == 5)
                {
                    textBox32.Location = new Point(12, 288);
                    comboBox8.Location = new Point(88, 285);
                    button17.Location = new Point(279, 282);
                }
                else if (zuojishu == 4)
                {
                    textBox32.Location = new Point(12, 253);
                    comboBox8.Location = new Point(88, 246);
                    button17.Location = new Point(279, 247);
                }
                else if (zuojishu == 3)
                {
                    textBox32.Location = new Point(12, 215);
                    comboBox8.Location = new Point(88, 210);
                    button17.Location = new Point(279, 209);
                }
                else if (zuojishu == 2)
                {
                    textBox32.Location = new Point(12, 179);
                    comboBox8.Location = new Point(88, 174);
                    button17.Location = new Point(279, 173);
                }
                else if (zuojishu == 1)
                {
                    textBox32.Location = new Point(12, 141);
                    comboBox8.Location = new Point(88, 136);
                    button17.Location = new Point(279, 135);
                }
                // Counting continues so the next group stacks below this one.
                zuojishu++;
            }
            else
            {
                textBox32.Visible = false;
                comboBox8.Visible = false;
                button17.Visible = false;
            }
            if (Form1denglu.main.qiyongbei5 == "1")
            {
                textBox33.Visible = true;
                comboBox9.Visible = true;
                // The button is hidden only when bei5jin is exactly two characters long and name
                // differs from the fixed literal. Otherwise it is shown. bei5jin is read through
                // .Length before the name test, so it must be non-null whenever qiyongbei5 is "1",
                // or a NullReferenceException is thrown.
                if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.name != "管理员")
                {
                    button18.Visible = false;
                }
                else
                {
                    button18.Visible = true;
                }
                //优先级
                if (zuojishu == 7)
                {
                    // Row 8 (365/360/359) needs seven enabled groups above this one.
                    textBox33.Location = new Point(12, 365);
                    comboBox9.Location = new Point(88, 360);
                    button18.Location = new Point(279, 359);
                }
                else if (zuojishu == 6)
                {
                    textBox33.Location = new Point(12, 326);
                    comboBox9.Location = new Point(88, 321);
                    button18.Location = new Point(279, 320);
                }
                else if (zuojishu == 5)
                {
                    textBox33.Location = new Point(12, 288);
                    comboBox9.Location = new Point(88, 285);
                    button18.Location = new Point(279, 282);
                }
                else if (zuojishu == 4)
                {
                    textBox33.Location = new Point(12, 253);
                    comboBox9.Location = new Point(88, 246);
                    button18.Location = new Point(279, 247);
                }
                else if (zuojishu == 3)
                {
                    textBox33.Location = new Point(12, 215);
                    comboBox9.Location = new Point(88, 210);
                    button18.Location = new Point(279, 209);
                }
                else if (zuojishu == 2)
                {
                    textBox33.Location = new Point(12, 179);
                    comboBox9.Location = new Point(88, 174);
                    button18.Location = new Point(279, 173);
                }
                else if (zuojishu == 1)
                {
                    textBox33.Location = new Point(12, 141);
                    comboBox9.Location = new Point(88, 136);
                    button18.Location = new Point(279, 135);
                }
                // The button's Visible value chosen above is kept. Only the location depends on
                // the count.
                zuojishu++;
            }
            else
            {
                textBox33.Visible = false;
                comboBox9.Visible = false;
                button18.Visible = false;
            }
            if (Form1denglu.main.qiyongbei6 == "1")
            {
                textBox34.Visible = true;

                comboBox11.Visible = true;
                button19.Visible = true;
                //优先级
                if (zuojishu == 8)
                {
                    // Row 9 (403/398/397) needs eight enabled groups above this one.
                    textBox34.Location = new Point(12, 403);
                    comboBox11.Location = new Point(88, 398);
                    button19.Location = new Point(279, 397);
                }
                else if (zuojishu == 7)
                {
                    textBox34.Location = new Point(12, 365);
                    comboBox11.Location = new Point(88, 360);
                    button19.Location = new Point(279, 359);
                }
                else if (zuojishu == 6)
                {
                    textBox34.Location = new Point(12, 326);
                    comboBox11.Location = new Point(88, 321);
                    button19.Location = new Point(279, 320);
                }
                else if (zuojishu == 5)
                {
                    textBox34.Location = new Point(12, 288);
                    comboBox11.Location = new Point(88, 285);
                    button19.Location = new Point(279, 282);
                }
                else if (zuojishu == 4)
                {
                    textBox34.Location = new Point(12, 253);
                    comboBox11.Location = new Point(88, 246);
                    button19.Location = new Point(279, 247);
                }
                else if (zuojishu == 3)
                {
                    textBox34.Location = new Point(12, 215);
                    comboBox11.Location = new Point(88, 210);
                    button19.Location = new Point(279, 209);
                }
                else if (zuojishu == 2)
                {
                    textBox34.Location = new Point(12, 179);
                    comboBox11.Location = new Point(88, 174);
                    button19.Location = new Point(279, 173);
                }
                else if (zuojishu == 1)
                {
                    textBox34.Location = new Point(12, 141);
                    comboBox11.Location = new Point(88, 136);
                    button19.Location = new Point(279, 135);
                }
                // Counting continues so the last left group stacks below this one.
                zuojishu++;
            }
            else
            {
                textBox34.Visible = false;
                comboBox11.Visible = false;
                button19.Visible = false;
            }
            if (Form1denglu.main.qiyongbei7 == "1")
            {
                textBox35.Visible = true;
                comboBox12.Visible = true;
                button20.Visible = true;
                //优先级
                if (zuojishu == 9)
                {
                    // Row 10 (440/436/434) is the lowest left slot and needs all nine groups above
                    // to be on.
                    textBox35.Location = new Point(12, 440);
                    comboBox12.Location = new Point(88, 436);
                    button20.Location = new Point(279, 434);
                }
                else if (zuojishu == 8)
                {
                    textBox35.Location = new Point(12, 403);
                    comboBox12.Location = new Point(88, 398);
                    button20.Location = new Point(279, 397);
                }
                else if (zuojishu == 7)
                {
                    textBox35.Location = new Point(12, 365);
                    comboBox12.Location = new Point(88, 360);
                    button20.Location = new Point(279, 359);
                }
                else if (zuojishu == 6)
                {
                    textBox35.Location = new Point(12, 326);
                    comboBox12.Location = new Point(88, 321);
                    button20.Location = new Point(279, 320);
                }
                else if (zuojishu == 5)
                {
                    textBox35.Location = new Point(12, 288);
                    comboBox12.Location = new Point(88, 285);
                    button20.Location = new Point(279, 282);
                }
                else if (zuojishu == 4)
                {
                    textBox35.Location = new Point(12, 253);
                    comboBox12.Location = new Point(88, 246);
                    button20.Location = new Point(279, 247);
                }
                else if (zuojishu == 3)
                {
                    textBox35.Location = new Point(12, 215);
                    comboBox12.Location = new Point(88, 210);
                    button20.Location = new Point(279, 209);
                }
                else if (zuojishu == 2)
                {
                    textBox35.Location = new Point(12, 179);
                    comboBox12.Location = new Point(88, 174);
                    button20.Location = new Point(279, 173);
                }
                else if (zuojishu == 1)
                {
                    textBox35.Location = new Point(12, 141);
                    comboBox12.Location = new Point(88, 136);
                    button20.Location = new Point(279, 135);
                }
                // After this, zuojishu is at most 10, the number of left-column groups.
                zuojishu++;
            }
            else
            {
                textBox35.Visible = false;
                comboBox12.Visible = false;
                button20.Visible = false;
            }
            // zuoce is a form field. This keeps the larger of its current value and this pass's
            // count, so this method never lowers zuoce. It can only raise it further through the
            // extra-row placement near the end.
            if (zuojishu > zuoce)
            {
                zuoce = zuojishu;
            }
            //用于统计填写框计数
            int youjishu = 0;
            //输入5
            if (Form1denglu.main.kou1jin == "1")
            {
                // The right-column counter youjishu starts at 0 just above. Its rows use the same
                // heights as the left column but begin at row 3 (179). The first pair is the text
                // box at x 314 with a value box at 392 and a unit label at 480. Rows for the kou
                // groups are followed by one shared row made of textBox16, label38 and label30.
                textBox30.Visible = true;
                textBox5.Visible = true;
                label34.Visible = true;
                //是否乘
                if (Form1denglu.main.gongshikouzhong == "相乘")
                {
                    // When gongshikouzhong equals the fixed literal, comboBox1 replaces textBox30
                    // at almost the same spot (y 175 against 179). Exactly one of the two is
                    // visible for this row.
                    textBox30.Visible = false;
                    comboBox1.Visible = true;
                }
                else
                {
                    textBox30.Visible = true;
                    comboBox1.Visible = false;
                }
                //输入7
                textBox22.Visible = true;
                label38.Visible = true;
                label30.Visible = true;

                {
                    // These positions are fixed: as the first right-column group, kou1 always
                    // takes row 3, and the shared textBox16 row takes row 4 until kou2 moves it.
                    comboBox1.Location = new Point(314, 175);
                    textBox30.Location = new Point(314, 179);
                    textBox5.Location = new Point(392, 174);
                    label34.Location = new Point(480, 181);
                    textBox16.Location = new Point(314, 215);
                    label38.Location = new Point(397, 217);
                    label30.Location = new Point(480, 217);
                }
                // From here on youjishu is 1 exactly when kou1jin was "1".
                youjishu++;
            }
            else
            {
                // comboBox1 is hidden as well, so neither alternative of this row shows.
                textBox30.Visible = false;
                textBox5.Visible = false;
                label34.Visible = false;
                comboBox1.Visible = false;
            }
            if (Form1denglu.main.kou2jin == "1")
            {
                if (Form1denglu.main.wulianxiao == "重量")
                {
                    // label49 gets kgdun only when wulianxiao matches the fixed literal. Otherwise
                    // the label keeps the text it already had.
                    label49.Text = Form1denglu.main.kgdun;
                }
                textBox27.Visible = true;
                textBox2.Visible = true;
                label49.Visible = true;
                //输入7
                textBox16.Visible = true;
                label38.Visible = true;
                label30.Visible = true;

                // A count of 1 means kou1 holds row 3, so kou2 moves to row 4 and the shared
                // textBox16 row to row 5. Example: both on gives kou1 at 179, kou2 at 215 and
                // textBox16 at 253. With kou2 alone, kou2 takes row 3 and textBox16 row 4.
                if (youjishu == 1)
                {
                    textBox27.Location = new Point(314, 215);
                    textBox2.Location = new Point(392, 210);
                    label49.Location = new Point(480, 217);

                    textBox16.Location = new Point(314, 253);
                    label38.Location = new Point(397, 254);
                    label30.Location = new Point(480, 255);
                }
                else
                {
                    textBox27.Location = new Point(314, 179);
                    textBox2.Location = new Point(392, 174);
                    label49.Location = new Point(480, 181);

                    textBox16.Location = new Point(314, 215);
                    label38.Location = new Point(397, 217);
                    label30.Location = new Point(480, 217);
                }
                // youjishu now ranges from 0 to 2 and counts the kou groups that are on.
                youjishu++;
            }
            else
            {
                // Only kou2's own controls are hidden here. Whether the shared textBox16 row shows
                // is decided after all groups, by the test on both kou flags.
                textBox27.Visible = false;
                textBox2.Visible = false;
                label49.Visible = false;
            }
            //输入6
            if (Form1denglu.main.danjiajin == "1")
            {
                // The danjia group is a two-row pair: textBox22/textBox4/label35 on the first row
                // and textBox23/textBox9/label43 on the second. Later blocks and the wuquanbuxian
                // step read these locations.
                textBox22.Visible = true;
                textBox4.Visible = true;
                label35.Visible = true;

                //输入9--请填写
                textBox23.Visible = true;
                textBox9.Visible = true;
                label43.Visible = true;

                if (youjishu == 3)
                {
                    textBox22.Location = new Point(314, 326);
                    textBox4.Location = new Point(392, 321);
                    label35.Location = new Point(480, 328);

                    textBox50.Location = new Point(314, 365);
                    textBox51.Location = new Point(392, 360);
                    label10.Location = new Point(480, 367);


                    textBox42.Location = new Point(314, 403);
                    textBox43.Location = new Point(392, 398);
                    label7.Location = new Point(480, 405);

                    textBox23.Location = new Point(314, 440);
                    textBox9.Location = new Point(392, 435);
                    label43.Location = new Point(483, 442);
                }
                else if (youjishu == 2)
                {
                    // With both kou rows and the textBox16 row filling rows 3 to 5, the pair takes
                    // rows 6 and 7 (288, 326).
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        textBox22.Location = new Point(314, 288);
                        textBox4.Location = new Point(392, 283);
                        label35.Location = new Point(480, 290);

                        textBox23.Location = new Point(314, 326);
                        textBox9.Location = new Point(392, 321);
                        label43.Location = new Point(480, 328);
                    }
                }
                else if (youjishu == 1)
                {
                    // One kou row on row 3 and textBox16 on row 4 leave row 5 (253) for textBox22
                    // and row 6 (288) for textBox23.
                    textBox22.Location = new Point(314, 253);
                    textBox4.Location = new Point(392, 246);
                    label35.Location = new Point(480, 255);

                    textBox23.Location = new Point(314, 288);
                    textBox9.Location = new Point(392, 283);
                    label43.Location = new Point(480, 290);
                }
                else
                {
                    // With no kou group on, the pair opens the right column on rows 3 and 4 (179,
                    // 215).
                    textBox22.Location = new Point(314, 179);
                    textBox4.Location = new Point(392, 174);
                    label35.Location = new Point(480, 181);

                    textBox23.Location = new Point(314, 215);
                    textBox9.Location = new Point(392, 210);
                    label43.Location = new Point(480, 217);
                }

                // Although it fills two rows, the pair adds only one to the count, so later blocks
                // use both the count and the individual flags to find the next free row.
                youjishu++;
            }
            else
            {
                textBox22.Visible = false;
                textBox4.Visible = false;
                label35.Visible = false;

                textBox23.Visible = false;
                textBox9.Visible = false;
                label43.Visible = false;
            }
            //输入8--请填写
            if (Form1denglu.main.qiyongkouhuokuan != "0")
            {
                //输入9--请填写
                textBox42.Visible = true;
                // Unlike the flags above, which need "1" to show, this group is on for any value
                // other than "0", null included. It adds two rows, textBox50 and textBox42. They
                // are inserted between textBox22 and textBox23, so textBox23 is moved down here
                // even though it belongs to the danjia pair.
                textBox43.Visible = true;
                label7.Visible = true;
                //输入11--请填写
                textBox50.Visible = true;
                textBox51.Visible = true;
                label10.Visible = true;
                if (youjishu == 4)
                {
                    textBox22.Location = new Point(314, 326);
                    textBox4.Location = new Point(392, 321);
                    label35.Location = new Point(480, 328);

                    textBox50.Location = new Point(314, 365);
                    textBox51.Location = new Point(392, 360);
                    label10.Location = new Point(480, 367);


                    textBox42.Location = new Point(314, 403);
                    textBox43.Location = new Point(392, 398);
                    label7.Location = new Point(480, 405);

                    textBox23.Location = new Point(314, 440);
                    textBox9.Location = new Point(392, 435);
                    label43.Location = new Point(483, 442);
                }
                else if (youjishu == 3)
                {
                    // A count of 3 means kou1, kou2 and danjia are all on. textBox22 stays on row
                    // 6 (288), textBox50 and textBox42 take rows 7 and 8, and textBox23 drops to
                    // row 9 (403), splitting the danjia pair around the inserted rows.
                    textBox22.Location = new Point(314, 288);
                    textBox4.Location = new Point(392, 283);
                    label35.Location = new Point(480, 290);

                    textBox50.Location = new Point(314, 326);
                    textBox51.Location = new Point(392, 321);
                    label10.Location = new Point(480, 328);


                    textBox42.Location = new Point(314, 365);
                    textBox43.Location = new Point(392, 360);
                    label7.Location = new Point(480, 367);

                    textBox23.Location = new Point(314, 403);
                    textBox9.Location = new Point(392, 398);
                    label43.Location = new Point(480, 405);
                }
                else if (youjishu == 2)
                {
                    // With a count of 2, textBox22 is left where the danjia block put it. Only the
                    // inserted rows and textBox23 move, to rows 6, 7 and 8 (288, 326, 365).
                    textBox50.Location = new Point(314, 288);
                    textBox51.Location = new Point(392, 283);
                    label10.Location = new Point(480, 290);


                    textBox42.Location = new Point(314, 326);
                    textBox43.Location = new Point(392, 321);
                    label7.Location = new Point(480, 328);

                    textBox23.Location = new Point(314, 365);
                    textBox9.Location = new Point(392, 360);
                    label43.Location = new Point(480, 367);
                }
                else if (youjishu == 1)
                {
                    // With a count of 1, the inserted rows and textBox23 go to rows 4, 5 and 6
                    // (214, 253, 288), below a single row-3 group. With a count of 0 no branch
                    // runs, and these controls keep their earlier locations.
                    textBox50.Location = new Point(314, 214);
                    textBox51.Location = new Point(392, 209);
                    label10.Location = new Point(480, 216);


                    textBox42.Location = new Point(314, 253);
                    textBox43.Location = new Point(392, 246);
                    label7.Location = new Point(480, 255);

                    textBox23.Location = new Point(314, 288);
                    textBox9.Location = new Point(392, 283);
                    label43.Location = new Point(480, 290);
                }


                // The two inserted rows add only one to the count, like the danjia pair.
                youjishu++;
            }
            else
            {
                // Both inserted rows are hidden together. textBox23 keeps whatever location the
                // danjia block gave it.
                textBox42.Visible = false;
                textBox43.Visible = false;
                label7.Visible = false;
                textBox50.Visible = false;
                textBox51.Visible = false;
                label10.Visible = false;
            }
            //输入12--发证日期
            if (Form1denglu.main.yunfeijin == "1")
            {
                // The yunfei pair is textBox36/textBox37/label1 and textBox38/textBox39/label5.
                // Because a kou group takes one row plus the shared textBox16 row, while danjia
                // and kouhuokuan each take two, the row chosen below depends on which groups make
                // up the count and not only on the count.
                textBox36.Visible = true;
                textBox37.Visible = true;
                label1.Visible = true;

                //输入10--请填写
                textBox38.Visible = true;
                textBox39.Visible = true;
                label5.Visible = true;


                if (youjishu == 3)
                {
                    // All three of danjia, kou1 and kou2 fill rows 3 to 7 (kou1, kou2, textBox16,
                    // textBox22, textBox23), so this pair takes rows 8 and 9 (365, 403).
                    if (Form1denglu.main.danjiajin == "1" && Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        textBox36.Location = new Point(314, 365);
                        textBox37.Location = new Point(392, 360);
                        label1.Location = new Point(480, 368);

                        textBox38.Location = new Point(314, 403);
                        textBox39.Location = new Point(392, 398);
                        label5.Location = new Point(480, 405);
                    }
                    else
                    {
                        // Any other mix of three groups includes kouhuokuan, and the pair goes to
                        // rows 9 and 10 (403, 440). In this branch textBox38 uses x 312 and its
                        // label x 483, a few pixels off the usual columns.
                        textBox36.Location = new Point(314, 403);
                        textBox37.Location = new Point(392, 398);
                        label1.Location = new Point(480, 405);

                        textBox38.Location = new Point(312, 440);
                        textBox39.Location = new Point(392, 435);
                        label5.Location = new Point(483, 442);
                    }
                }
                else if (youjishu == 2)
                {
                    if (Form1denglu.main.danjiajin == "1")
                    {
                        if (Form1denglu.main.kou1jin == "1" || Form1denglu.main.kou2jin == "1")
                        {
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                textBox36.Location = new Point(314, 365);
                                textBox37.Location = new Point(392, 360);
                                label1.Location = new Point(480, 367);

                                textBox38.Location = new Point(314, 403);
                                textBox39.Location = new Point(392, 398);
                                label5.Location = new Point(480, 405);
                            }
                            else
                            {
                                // danjia plus one kou group puts the kou row on 3, textBox16 on 4
                                // and the danjia pair on 5 and 6, so this pair takes rows 7 and 8
                                // (326, 365).
                                textBox36.Location = new Point(314, 326);
                                textBox37.Location = new Point(392, 321);
                                label1.Location = new Point(480, 328);

                                textBox38.Location = new Point(314, 365);
                                textBox39.Location = new Point(392, 360);
                                label5.Location = new Point(480, 367);
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyongkouhuokuan != "0")
                            {
                                // danjia with kouhuokuan and no kou group puts textBox22 on row 3,
                                // the inserted rows on 4 and 5 and textBox23 on 6, leaving rows 7
                                // and 8 for this pair.
                                textBox36.Location = new Point(314, 326);
                                textBox37.Location = new Point(392, 321);
                                label1.Location = new Point(480, 328);

                                textBox38.Location = new Point(314, 365);
                                textBox39.Location = new Point(392, 360);
                                label5.Location = new Point(480, 367);
                            }
                            else
                            {
                                textBox36.Location = new Point(314, 288);
                                textBox37.Location = new Point(392, 283);
                                label1.Location = new Point(480, 290);

                                textBox38.Location = new Point(314, 326);
                                textBox39.Location = new Point(392, 321);
                                label5.Location = new Point(480, 328);
                            }
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            // Without danjia, a count of 2 that includes kouhuokuan means one kou
                            // group plus kouhuokuan, and the pair is placed on rows 7 and 8 (326,
                            // 365).
                            textBox36.Location = new Point(314, 326);
                            textBox37.Location = new Point(392, 321);
                            label1.Location = new Point(480, 328);

                            textBox38.Location = new Point(314, 365);
                            textBox39.Location = new Point(392, 360);
                            label5.Location = new Point(480, 367);
                        }
                        else
                        {
                            // Both kou groups and nothing else fill rows 3 to 5 with the kou rows
                            // and textBox16, so the pair starts at row 6 (288).
                            textBox36.Location = new Point(314, 288);
                            textBox37.Location = new Point(392, 283);
                            label1.Location = new Point(480, 290);

                            textBox38.Location = new Point(314, 326);
                            textBox39.Location = new Point(392, 321);
                            label5.Location = new Point(480, 328);
                        }
                    }
                }
                else if (youjishu == 1)
                {
                    // Exactly one counted group above puts the pair on rows 5 and 6 (253, 288).
                    textBox36.Location = new Point(314, 253);
                    textBox37.Location = new Point(392, 246);
                    label1.Location = new Point(480, 255);

                    textBox38.Location = new Point(314, 288);
                    textBox39.Location = new Point(392, 283);
                    label5.Location = new Point(480, 290);
                }
                else
                {
                    // As the first right-column group, the pair takes rows 3 and 4 (179, 215).
                    textBox36.Location = new Point(314, 179);
                    textBox37.Location = new Point(392, 174);
                    label1.Location = new Point(480, 181);

                    textBox38.Location = new Point(314, 215);
                    textBox39.Location = new Point(392, 210);
                    label5.Location = new Point(480, 217);
                }


                // The count now includes yunfei, which the next block relies on when it
                // repositions the yunfei controls.
                youjishu++;
            }
            else
            {
                textBox36.Visible = false;
                textBox37.Visible = false;
                label1.Visible = false;

                textBox38.Visible = false;
                textBox39.Visible = false;
                label5.Visible = false;
            }
            //输入13--发证日期(年月日)
            if (Form1denglu.main.kouyunfeijin == "1" || Form1denglu.main.qiyongrengong == "1")
            {
                // Shown when either kouyunfeijin or qiyongrengong is "1". The block inserts
                // textBox45 and textBox40 between textBox36 and textBox38, so it rewrites the
                // yunfei pair's locations as well. It does this whether or not yunfeijin was on.
                textBox40.Visible = true;
                textBox41.Visible = true;
                label6.Visible = true;
                //输入14--发证日期(年月日)
                textBox45.Visible = true;
                textBox48.Visible = true;
                label24.Visible = true;
                if (youjishu == 3)
                {

                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        // A count of 3 with both kou groups on places textBox36 on row 6 (288),
                        // textBox45 on row 7, textBox40 on row 8 and textBox38 on row 9 (403).
                        textBox36.Location = new Point(314, 288);
                        textBox37.Location = new Point(392, 283);
                        label1.Location = new Point(480, 290);

                        textBox45.Location = new Point(314, 326);
                        textBox48.Location = new Point(392, 321);
                        label24.Location = new Point(480, 328);


                        textBox40.Location = new Point(314, 365);
                        textBox41.Location = new Point(392, 360);
                        label6.Location = new Point(480, 367);

                        textBox38.Location = new Point(314, 403);
                        textBox39.Location = new Point(392, 398);
                        label5.Location = new Point(480, 405);
                    }
                    else if (Form1denglu.main.kou1jin == "0" && Form1denglu.main.kou2jin == "0")
                    {
                        // A count of 3 with neither kou group on moves the same four rows one
                        // lower, to rows 7 to 10 (326 through 440).
                        textBox36.Location = new Point(314, 326);
                        textBox37.Location = new Point(392, 321);
                        label1.Location = new Point(480, 328);

                        textBox45.Location = new Point(314, 365);
                        textBox48.Location = new Point(392, 360);
                        label24.Location = new Point(480, 367);

                        textBox40.Location = new Point(314, 403);
                        textBox41.Location = new Point(392, 398);
                        label6.Location = new Point(480, 405);


                        textBox38.Location = new Point(314, 440);
                        textBox39.Location = new Point(392, 435);
                        label5.Location = new Point(480, 442);
                    }
                    else
                    {
                        // A count-3 mix with exactly one kou group uses the same heights as the
                        // branch above.
                        textBox36.Location = new Point(314, 326);
                        textBox37.Location = new Point(392, 321);
                        label1.Location = new Point(480, 328);

                        textBox45.Location = new Point(314, 365);
                        textBox48.Location = new Point(392, 360);
                        label24.Location = new Point(480, 367);

                        textBox40.Location = new Point(314, 403);
                        textBox41.Location = new Point(392, 398);
                        label6.Location = new Point(480, 405);

                        textBox38.Location = new Point(314, 440);
                        textBox39.Location = new Point(392, 435);
                        label5.Location = new Point(480, 442);
                    }
                }
                else if (youjishu == 2)
                {
                    // With a count of 2, textBox36 takes row 5 (253), then textBox45, textBox40
                    // and textBox38 follow on rows 6, 7 and 8 (288, 326, 365).
                    textBox36.Location = new Point(314, 253);
                    textBox37.Location = new Point(392, 246);
                    label1.Location = new Point(480, 255);

                    textBox45.Location = new Point(314, 288);
                    textBox48.Location = new Point(392, 283);
                    label24.Location = new Point(480, 290);

                    textBox40.Location = new Point(314, 326);
                    textBox41.Location = new Point(392, 321);
                    label6.Location = new Point(480, 328);

                    textBox38.Location = new Point(314, 365);
                    textBox39.Location = new Point(392, 360);
                    label5.Location = new Point(480, 367);
                }
                else if (youjishu == 1)
                {
                    // With a count of 1, textBox36 keeps the location set earlier (row 3 when
                    // yunfei was the single group), and the inserted rows and textBox38 follow on
                    // rows 4, 5 and 6. With a count of 0 none of these locations are set.
                    textBox45.Location = new Point(314, 214);
                    textBox48.Location = new Point(392, 209);
                    label24.Location = new Point(480, 216);


                    textBox40.Location = new Point(314, 253);
                    textBox41.Location = new Point(392, 246);
                    label6.Location = new Point(480, 255);

                    textBox38.Location = new Point(314, 288);
                    textBox39.Location = new Point(392, 283);
                    label5.Location = new Point(480, 290);
                }
                // The two inserted rows add one to the count.
                youjishu++;
            }
            else
            {
                // Only the two inserted rows are hidden. The yunfei pair's visibility stays as the
                // yunfei block set it.
                textBox40.Visible = false;
                textBox41.Visible = false;
                label6.Visible = false;
                //输入14--发证日期(年月日)
                textBox45.Visible = false;
                textBox48.Visible = false;
                label24.Visible = false;
            }
            //输入15--发证日期
            if (Form1denglu.main.kou2jin == "0" && Form1denglu.main.kou1jin == "0")
            {
                // This runs after every right-column group, so it overrides the Visible values set
                // above. With both kou flags exactly "0", the shared textBox16 row and both kou
                // rows, comboBox1 included, are hidden. For any other combination the textBox16
                // row is shown.
                textBox16.Visible = false;
                label38.Visible = false;
                label30.Visible = false;

                textBox30.Visible = false;
                textBox5.Visible = false;
                label34.Visible = false;
                comboBox1.Visible = false;
                textBox27.Visible = false;
                textBox2.Visible = false;
                label49.Visible = false;
            }
            else
            {
                textBox16.Visible = true;
                label38.Visible = true;
                label30.Visible = true;
            }
            if (Form1denglu.main.fangxijin == "1")
            {
                // The fangxi group is two rows, textBox28/textBox11 and textBox29/textBox12, with
                // a single unit label, label48, on the second row.
                textBox28.Visible = true;
                textBox11.Visible = true;
                textBox29.Visible = true;
                textBox12.Visible = true;
                label48.Visible = true;


                if (youjishu == 3)
                {
                    // A count of 3 with both kou groups on places the rows on 8 and 9 (365, 403).
                    // Any other count-3 mix places them on rows 9 and 10 (403, 440), with the
                    // label at x 483.
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        textBox28.Location = new Point(314, 365);
                        textBox11.Location = new Point(392, 360);

                        textBox29.Location = new Point(314, 403);
                        textBox12.Location = new Point(392, 398);
                        label48.Location = new Point(480, 405);
                    }
                    else
                    {
                        textBox28.Location = new Point(314, 403);
                        textBox11.Location = new Point(392, 398);

                        textBox29.Location = new Point(314, 440);
                        textBox12.Location = new Point(392, 435);
                        label48.Location = new Point(483, 442);
                    }
                }
                else if (youjishu == 2)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        // A count of 2 with both kou groups on places the pair directly under the
                        // textBox16 row, on rows 6 and 7 (288, 326). Otherwise it goes on rows 7
                        // and 8.
                        textBox28.Location = new Point(314, 288);
                        textBox11.Location = new Point(392, 283);

                        textBox29.Location = new Point(314, 326);
                        textBox12.Location = new Point(392, 321);
                        label48.Location = new Point(480, 328);
                    }
                    else
                    {
                        textBox28.Location = new Point(314, 326);
                        textBox11.Location = new Point(392, 321);

                        textBox29.Location = new Point(314, 365);
                        textBox12.Location = new Point(392, 360);
                        label48.Location = new Point(480, 367);
                    }
                }
                else if (youjishu == 1)
                {
                    // One counted group above puts the rows on 5 and 6 (253, 288). With none, the
                    // else below opens the right column at rows 3 and 4.
                    textBox28.Location = new Point(314, 253);
                    textBox11.Location = new Point(392, 246);

                    textBox29.Location = new Point(314, 288);
                    textBox12.Location = new Point(392, 283);
                    label48.Location = new Point(480, 290);
                }
                else
                {
                    textBox28.Location = new Point(314, 179);
                    textBox11.Location = new Point(392, 174);


                    textBox29.Location = new Point(314, 215);
                    textBox12.Location = new Point(392, 210);
                    label48.Location = new Point(480, 217);
                }
                // The count now includes fangxi, so the yuanfa group below sees it.
                youjishu++;
            }
            else
            {
                // All five fangxi controls are hidden together.
                textBox28.Visible = false;
                textBox11.Visible = false;

                textBox29.Visible = false;
                textBox12.Visible = false;
                label48.Visible = false;
            }
            //输入25
            if (Form1denglu.main.yuanfajin == "1")
            {
                // The yuanfa group uses the same two-row layout and the same count-and-kou rules
                // as the fangxi group, with textBox25/textBox6/label51 and
                // textBox26/textBox7/label52.
                textBox25.Visible = true;
                textBox6.Visible = true;
                label51.Visible = true;

                //输入6--请填写
                textBox26.Visible = true;
                textBox7.Visible = true;
                label52.Visible = true;


                if (youjishu == 3)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        textBox25.Location = new Point(314, 365);
                        textBox6.Location = new Point(392, 360);
                        label51.Location = new Point(480, 367);

                        textBox26.Location = new Point(314, 403);
                        textBox7.Location = new Point(392, 398);
                        label52.Location = new Point(480, 405);
                    }
                    else
                    {
                        textBox25.Location = new Point(314, 403);
                        textBox6.Location = new Point(392, 398);
                        label51.Location = new Point(480, 405);

                        textBox26.Location = new Point(314, 440);
                        textBox7.Location = new Point(392, 435);
                        label52.Location = new Point(483, 442);
                    }
                    // teshufenbian can be set only in this count-3 branch: when qiyongkou2 is "1"
                    // and qiyongbei3 is "0", or when qiyongkou2 is "0" and qiyongbei4 is "0". This
                    // method only ever sets it to true, never back to false, so a true value from
                    // an earlier call stays.
                    if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.qiyongbei3 == "0")
                    {
                        teshufenbian = true;
                    }
                    if (Form1denglu.main.qiyongkou2 == "0" && Form1denglu.main.qiyongbei4 == "0")
                    {
                        teshufenbian = true;
                    }
                }
                else if (youjishu == 2)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        textBox25.Location = new Point(314, 288);
                        textBox6.Location = new Point(392, 283);
                        label51.Location = new Point(480, 290);

                        textBox26.Location = new Point(314, 326);
                        textBox7.Location = new Point(392, 321);
                        label52.Location = new Point(480, 328);
                    }
                    else
                    {
                        textBox25.Location = new Point(314, 326);
                        textBox6.Location = new Point(392, 321);
                        label51.Location = new Point(480, 328);

                        textBox26.Location = new Point(314, 365);
                        textBox7.Location = new Point(392, 360);
                        label52.Location = new Point(480, 367);
                    }
                }
                else if (youjishu == 1)
                {
                    // One counted group above puts the pair on rows 5 and 6 (253, 288).
                    textBox25.Location = new Point(314, 253);
                    textBox6.Location = new Point(392, 246);
                    label51.Location = new Point(480, 255);

                    textBox26.Location = new Point(314, 288);
                    textBox7.Location = new Point(392, 283);
                    label52.Location = new Point(480, 290);
                }
                else
                {
                    // As the first right-column group, the pair takes rows 3 and 4.
                    textBox25.Location = new Point(314, 179);
                    textBox6.Location = new Point(392, 174);
                    label51.Location = new Point(480, 181);


                    textBox26.Location = new Point(314, 215);
                    textBox7.Location = new Point(392, 210);
                    label52.Location = new Point(480, 217);
                }

                // This is the last right-column group counted before the extra row below.
                youjishu++;
            }
            else
            {
                // All six yuanfa controls are hidden together.
                textBox25.Visible = false;
                textBox6.Visible = false;
                label51.Visible = false;

                textBox26.Visible = false;
                textBox7.Visible = false;
                label52.Visible = false;
            }
            // textBox44/textBox46/label46 form one extra row that can go in either column, and the
            // first matching case wins. This first case tests qiyongyunfei, qiyongdanjia,
            // qiyonglingkou, qiyongkouhuokuan, qiyongfangliang and qiyongyuanfa, which are
            // separate fields from the *jin flags used above, together with erliannei equal to
            // "11". When it matches, the row goes on right row 7 (326/327) and counts toward
            // youjishu.
            if (Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0" && Form1denglu.main.qiyongdanjia != "0" && Form1denglu.main.qiyonglingkou == "0" && Form1denglu.main.qiyongkouhuokuan == "0" && Form1denglu.main.qiyongfangliang == "0" && Form1denglu.main.qiyongyuanfa == "0")
            {
                youjishu += 1;
                textBox44.Location = new Point(314, 327);
                textBox46.Location = new Point(392, 321);
                label46.Location = new Point(480, 328);
            }
            else if (Form1denglu.main.qiyongbei5 == "0")
            {
                // Otherwise the first of qiyongbei5, qiyongbei6 and qiyongbei7 that is "0" puts
                // the row on left row 8, 9 or 10 (365, 403, 440) and raises zuoce by one. These
                // rows are fixed and do not depend on zuojishu.
                zuoce += 1;
                textBox44.Location = new Point(12, 365);
                textBox46.Location = new Point(88, 360);
                label46.Location = new Point(176, 367);
            }
            else if (Form1denglu.main.qiyongbei6 == "0")
            {
                zuoce += 1;
                textBox44.Location = new Point(12, 403);
                textBox46.Location = new Point(88, 398);
                label46.Location = new Point(176, 405);
            }
            else if (Form1denglu.main.qiyongbei7 == "0")
            {
                zuoce += 1;
                textBox44.Location = new Point(12, 440);
                textBox46.Location = new Point(88, 435);
                label46.Location = new Point(176, 441);
            }
            else
            {
                // When all three of those left groups are on, the row is hidden if more than three
                // right-column groups were counted. Otherwise it goes to right row 9 (403) without
                // being counted.
                if (youjishu > 3)
                {
                    textBox44.Visible = false;
                    textBox46.Visible = false;
                    label46.Visible = false;
                }
                else
                {
                    textBox44.Location = new Point(314, 403);
                    textBox46.Location = new Point(392, 398);
                    label46.Location = new Point(480, 405);
                }
            }
            // youce keeps the larger of its stored value and this pass's count. The count includes
            // the extra row only when the first case above matched.
            if (youjishu > youce)
            {
                youce = youjishu;
            }
            // When wuquanbuxian is false, the danjia pair and the textBox42 row are hidden after
            // layout. The first applicable later pair is then moved up onto the rows that
            // textBox22 and textBox23 occupy.
            if (!Form1denglu.main.wuquanbuxian)
            {
                textBox22.Visible = false;
                textBox4.Visible = false;
                label35.Visible = false;

                textBox23.Visible = false;
                textBox9.Visible = false;
                label43.Visible = false;

                textBox42.Visible = false;
                textBox43.Visible = false;
                label7.Visible = false;

                // Slots are reused only when qiyongdanjia or kaiqishoufei is not "0". Only one
                // pair moves, chosen in this order: yuanfa (when qiyongyuanfa is on, whatever
                // qiyongfangliang is), then fangxi (fangliang on, yuanfa off), then the yunfei
                // pair.
                if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                {
                    if (Form1denglu.main.qiyongfangliang != "0")
                    {
                        if (Form1denglu.main.qiyongyuanfa != "0")
                        {
                            // Point is a value type, so copying Location moves this pair onto the
                            // hidden danjia pair's rows without linking the controls. textBox22
                            // and textBox23 are only hidden here, not moved.
                            textBox25.Location = textBox22.Location;
                            textBox6.Location = textBox4.Location;
                            label51.Location = label35.Location;

                            textBox26.Location = textBox23.Location;
                            textBox7.Location = textBox9.Location;
                            label52.Location = label43.Location;



                        }
                        else
                        {
                            // With fangliang on and yuanfa off, the fangxi pair takes the freed
                            // rows. label48 goes to label43's spot because the first fangxi row
                            // has no label.
                            textBox28.Location = textBox22.Location;
                            textBox11.Location = textBox4.Location;

                            textBox29.Location = textBox23.Location;
                            textBox12.Location = textBox9.Location;
                            label48.Location = label43.Location;
                        }
                    }
                    else if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        textBox25.Location = textBox22.Location;
                        textBox6.Location = textBox4.Location;
                        label51.Location = label35.Location;

                        textBox26.Location = textBox23.Location;
                        textBox7.Location = textBox9.Location;
                        label52.Location = label43.Location;
                    }
                    else if (Form1denglu.main.qiyongyunfei != "0")
                    {
                        if (Form1denglu.main.qiyongkouyunfei == "0")
                        {
                            // With qiyongkouyunfei "0", only the yunfei pair moves up. textBox45
                            // and textBox40 stay where the layout above left them.
                            textBox36.Location = textBox22.Location;
                            textBox37.Location = textBox4.Location;
                            label1.Location = label35.Location;

                            textBox38.Location = textBox23.Location;
                            textBox39.Location = textBox9.Location;
                            label5.Location = label43.Location;
                        }
                        else if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            if (Form1denglu.main.qiyongkou2 == "0")
                            {
                                // With lingkou on and qiyongkou2 "0", textBox36 and textBox45 take
                                // the two freed rows, and textBox40 and textBox38 are fixed to
                                // rows 7 and 8 (327, 365).
                                textBox36.Location = textBox22.Location;
                                textBox37.Location = textBox4.Location;
                                label1.Location = label35.Location;

                                textBox45.Location = textBox23.Location;
                                textBox48.Location = textBox9.Location;
                                label24.Location = label43.Location;


                                textBox40.Location = new Point(314, 327);
                                textBox41.Location = new Point(392, 321);
                                label6.Location = new Point(480, 328);

                                textBox38.Location = new Point(314, 365);
                                textBox39.Location = new Point(392, 360);
                                label5.Location = new Point(480, 367);
                            }
                            else
                            {
                                // With qiyongkou2 on, the fixed rows for textBox40 and textBox38
                                // are one lower, rows 8 and 9 (365, 403).
                                textBox36.Location = textBox22.Location;
                                textBox37.Location = textBox4.Location;
                                label1.Location = label35.Location;

                                textBox45.Location = textBox23.Location;
                                textBox48.Location = textBox9.Location;
                                label24.Location = label43.Location;


                                textBox40.Location = new Point(314, 365);
                                textBox41.Location = new Point(392, 360);
                                label6.Location = new Point(480, 367);

                                textBox38.Location = new Point(314, 403);
                                textBox39.Location = new Point(392, 398);
                                label5.Location = new Point(480, 405);
                            }
                        }
                        else
                        {
                            // With lingkou off, textBox40 and textBox38 go to rows 5 and 6 (252,
                            // 288), directly under the freed slots when those are rows 3 and 4.
                            textBox36.Location = textBox22.Location;
                            textBox37.Location = textBox4.Location;
                            label1.Location = label35.Location;

                            textBox45.Location = textBox23.Location;
                            textBox48.Location = textBox9.Location;
                            label24.Location = label43.Location;

                            textBox40.Location = new Point(314, 252);
                            textBox41.Location = new Point(392, 246);
                            label6.Location = new Point(480, 255);

                            textBox38.Location = new Point(314, 288);
                            textBox39.Location = new Point(392, 283);
                            label5.Location = new Point(480, 290);
                        }
                    }
                }
                // youce drops by one on every call where wuquanbuxian is false, whether or not any
                // pair was moved, after it was raised to youjishu above.
                youce--;
            }
            // Called last, so both run only after every visibility, location, zuoce, youce and
            // teshufenbian value above has been set. The order of the two calls is kept as
            // written.
            shezhidaxiao();
            teshushezhixianshi();
        }
        #endregion 私有方法
    }
}
