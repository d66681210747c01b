/*
 * Lays out the optional fields of the inbound weighing form from the settings on Form1denglu.main.
 * Each control group is shown or hidden and given a Location on a fixed row grid, each row 33 or
 * 34 px below the last. Left fields are placed first, by configured slot or by the running count
 * zuocejin. Right groups follow, placed from youcejin and from which deduction, price,
 * deduction-amount and freight switches are on. Later blocks can move controls an earlier block
 * placed. Then the counts are stored, teshufenbian may be set, and shezhidaxiao and
 * teshushezhixianshi are called.
 */
using System.Drawing;
using System.Windows.Forms;

using System.Data.SqlClient;

using System.IO.Ports;
using System.Media;



namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        #region 启用
        /// <summary>
        /// Lays out the inbound-goods fields for the current settings. The left column holds the
        /// optional text fields and the right column holds the deduction, price, freight, direction
        /// and original-weight groups. Each column counts its visible rows in zuocejin or youcejin,
        /// and each group's position depends on how many rows came before it, so the order of the
        /// blocks below is part of the layout.
        /// </summary>
        private void qiyongjinchuhuo()
        {
            // Left-column row count for this pass. It starts at 0, and every enabled left field
            // adds one, so later fields stack under earlier ones.
            zuocejin = 0;
            //左下入货信息
            if (Form1denglu.main.chehaojin == "1")//车号
            {
                // The label of the first left field switches between the vehicle-number caption
                // and the unit caption, depending on the chehaojin setting.
                this.textBox24.Text = Form1denglu.main.chehaoname;
            }
            else
            {
                // Any chehaojin value other than "1", including an empty or unexpected one, falls
                // here, so the unit caption is the default label for textBox24.
                this.textBox24.Text = Form1denglu.main.danweinamejin;
            }
            // The first four left fields are placed by their own configured slot (pincijin,
            // dancijin, guicijin, bei1cijin), not by the running count. Slot 1 is y 107 and each
            // slot adds about 33 px: 1 -> 107, 2 -> 140, 3 -> 174, 4 -> 207. Two fields given the
            // same slot land on top of each other.
            if (Form1denglu.main.pinmingjin == "1")
            {
                // The product row is shown here, but this field has no else branch. When
                // pinmingjin is not "1", textBox17, comboBox2 and button10 keep whatever
                // visibility they already had, and the count does not rise.
                this.textBox17.Visible = true;
                this.comboBox2.Visible = true;
                this.button10.Visible = true;

                // Slot numbers are compared as integers, while the on/off switches are compared as
                // the strings "1" and "0". A slot value such as 0 or 5 takes the final else
                // branch.
                if (Form1denglu.main.pincijin == 1)
                {
                    // Row geometry used throughout: the text box sits at the row's y, the combo
                    // box 5 px higher and the button 6 px higher, so all three line up on one row.
                    // Example: row y 107 gives the combo at 102 and the button at 101.
                    this.textBox17.Location = new System.Drawing.Point(13, 107);
                    this.comboBox2.Location = new System.Drawing.Point(88, 102);
                    this.button10.Location = new System.Drawing.Point(284, 101);
                }
                else if (Form1denglu.main.pincijin == 2)
                {
                    // Slot 2 sits 33 px below slot 1: text box at 140, combo at 135, button at
                    // 134. The x values 13, 88 and 284 are the same for every left row.
                    this.textBox17.Location = new System.Drawing.Point(13, 140);
                    this.comboBox2.Location = new System.Drawing.Point(88, 135);
                    this.button10.Location = new System.Drawing.Point(284, 134);
                }
                else if (Form1denglu.main.pincijin == 3)
                {
                    this.textBox17.Location = new System.Drawing.Point(13, 174);
                    this.comboBox2.Location = new System.Drawing.Point(88, 169);
                    this.button10.Location = new System.Drawing.Point(284, 168);
                }
                else if (Form1denglu.main.pincijin == 4)
                {
                    // Slot 4 at y 207 is the same y that the running-count rule below gives to row
                    // 4, so slot placement and count placement share one grid.
                    this.textBox17.Location = new System.Drawing.Point(13, 207);
                    this.comboBox2.Location = new System.Drawing.Point(88, 202);
                    this.button10.Location = new System.Drawing.Point(284, 201);
                }
                else
                {
                    // An out-of-range slot falls back to slot 1 for this field. The next three
                    // fields fall back to slots 2, 3 and 4, so each keeps its usual place.
                    this.textBox17.Location = new System.Drawing.Point(13, 107);
                    this.comboBox2.Location = new System.Drawing.Point(88, 102);
                    this.button10.Location = new System.Drawing.Point(284, 101);
                }
                // The count rises only when the field is shown. That count positions bei2 to bei7
                // below.
                zuocejin++;
            }
            // The unit field repeats the product field's slot scheme with its own setting
            // dancijin. Unlike the product field, it has an explicit else branch that hides all
            // three of its controls.
            if (Form1denglu.main.danweijin == "1")
            {
                this.textBox18.Visible = true;
                this.comboBox3.Visible = true;
                this.button11.Visible = true;

                if (Form1denglu.main.dancijin == 1)
                {
                    this.textBox18.Location = new System.Drawing.Point(13, 107);
                    this.comboBox3.Location = new System.Drawing.Point(88, 102);
                    this.button11.Location = new System.Drawing.Point(284, 101);
                }
                else if (Form1denglu.main.dancijin == 2)
                {
                    this.textBox18.Location = new System.Drawing.Point(13, 140);
                    this.comboBox3.Location = new System.Drawing.Point(88, 135);
                    this.button11.Location = new System.Drawing.Point(284, 134);
                }
                else if (Form1denglu.main.dancijin == 3)
                {
                    this.textBox18.Location = new System.Drawing.Point(13, 174);
                    this.comboBox3.Location = new System.Drawing.Point(88, 169);
                    this.button11.Location = new System.Drawing.Point(284, 168);
                }
                else if (Form1denglu.main.dancijin == 4)
                {
                    this.textBox18.Location = new System.Drawing.Point(13, 207);
                    this.comboBox3.Location = new System.Drawing.Point(88, 202);
                    this.button11.Location = new System.Drawing.Point(284, 201);
                }
                else
                {
                    this.textBox18.Location = new System.Drawing.Point(13, 140);
                    this.comboBox3.Location = new System.Drawing.Point(88, 135);
                    this.button11.Location = new System.Drawing.Point(284, 134);
                }
                // The count records how many fields are shown, not which slot they use. Example:
                // with only the unit field on and dancijin set to 4, the field sits at y 207 but
                // the count is 1, so bei2 goes to row 2 (y 140), above it.
                zuocejin++;
            }
            else
            {
                // Hiding the row leaves the count unchanged. The other slot fields keep their own
                // slots, and the count-placed fields below close up by one row.
                this.textBox18.Visible = false;
                this.comboBox3.Visible = false;
                this.button11.Visible = false;
            }
            // The specification field repeats the slot scheme, with guicijin choosing among the
            // same four fixed rows shared by the product, unit and bei1 fields.
            if (Form1denglu.main.guigejin == "1")
            {
                this.textBox19.Visible = true;
                this.comboBox4.Visible = true;
                this.button12.Visible = true;

                if (Form1denglu.main.guicijin == 1)
                {
                    this.textBox19.Location = new System.Drawing.Point(13, 107);
                    this.comboBox4.Location = new System.Drawing.Point(88, 102);
                    this.button12.Location = new System.Drawing.Point(284, 101);
                }
                else if (Form1denglu.main.guicijin == 2)
                {
                    this.textBox19.Location = new System.Drawing.Point(13, 140);
                    this.comboBox4.Location = new System.Drawing.Point(88, 135);
                    this.button12.Location = new System.Drawing.Point(284, 134);
                }
                else if (Form1denglu.main.guicijin == 3)
                {
                    this.textBox19.Location = new System.Drawing.Point(13, 174);
                    this.comboBox4.Location = new System.Drawing.Point(88, 169);
                    this.button12.Location = new System.Drawing.Point(284, 168);
                }
                else if (Form1denglu.main.guicijin == 4)
                {
                    this.textBox19.Location = new System.Drawing.Point(13, 207);
                    this.comboBox4.Location = new System.Drawing.Point(88, 202);
                    this.button12.Location = new System.Drawing.Point(284, 201);
                }
                else
                {
                    this.textBox19.Location = new System.Drawing.Point(13, 174);
                    this.comboBox4.Location = new System.Drawing.Point(88, 169);
                    this.button12.Location = new System.Drawing.Point(284, 168);
                }
                zuocejin++;
            }
            else
            {
                this.textBox19.Visible = false;
                this.comboBox4.Visible = false;
                this.button12.Visible = false;
            }
            // bei1 tests only slots 1, 2 and 3 explicitly. Every other bei1cijin value, 4 or
            // otherwise, reaches the last branch and lands at y 207, which is both slot 4 and this
            // field's fallback.
            if (Form1denglu.main.bei1jin == "1")
            {
                this.textBox20.Visible = true;
                this.comboBox5.Visible = true;
                this.button13.Visible = true;

                if (Form1denglu.main.bei1cijin == 1)
                {
                    this.textBox20.Location = new System.Drawing.Point(13, 107);
                    this.comboBox5.Location = new System.Drawing.Point(88, 102);
                    this.button13.Location = new System.Drawing.Point(284, 101);
                }
                else if (Form1denglu.main.bei1cijin == 2)
                {
                    this.textBox20.Location = new System.Drawing.Point(13, 140);
                    this.comboBox5.Location = new System.Drawing.Point(88, 135);
                    this.button13.Location = new System.Drawing.Point(284, 134);
                }
                else if (Form1denglu.main.bei1cijin == 3)
                {
                    this.textBox20.Location = new System.Drawing.Point(13, 174);
                    this.comboBox5.Location = new System.Drawing.Point(88, 169);
                    this.button13.Location = new System.Drawing.Point(284, 168);
                }
                else
                {
                    this.textBox20.Location = new System.Drawing.Point(13, 207);
                    this.comboBox5.Location = new System.Drawing.Point(88, 202);
                    this.button13.Location = new System.Drawing.Point(284, 201);
                }
                // Once the four slot fields are done the count is between 0 and 4, which is
                // exactly the range the bei2 block below tests.
                zuocejin++;
            }
            else
            {
                // As with the other optional fields, hiding leaves the count unchanged, so the
                // fields placed by count move up to fill the row.
                this.textBox20.Visible = false;
                this.comboBox5.Visible = false;
                this.button13.Visible = false;
            }

            // From bei2 on, fields have no configured slot. Each goes to row zuocejin + 1.
            // Example: with 3 earlier fields shown, bei2 goes to row 4 (y 207) and the count
            // becomes 4. A count of 0 matches no branch, so the field keeps its designer position.
            if (Form1denglu.main.qiyongbei2 == "1")
            {
                // bei2 is the first field placed by count rather than by a configured slot. Its
                // row therefore depends only on how many of the four fields above are shown.
                this.textBox21.Visible = true;
                this.comboBox6.Visible = true;
                this.button14.Visible = true;

                // Count 4 puts bei2 at row 5 (y 240), one row step below slot 4.
                if (zuocejin == 4)
                {
                    this.textBox21.Location = new System.Drawing.Point(13, 240);
                    this.comboBox6.Location = new System.Drawing.Point(88, 235);
                    this.button14.Location = new System.Drawing.Point(284, 234);
                }
                else if (zuocejin == 3)
                {
                    // Worked: product, unit and specification on and bei1 off give count 3, so
                    // bei2 takes y 207, the row slot 4 would have used.
                    this.textBox21.Location = new System.Drawing.Point(13, 207);
                    this.comboBox6.Location = new System.Drawing.Point(88, 202);
                    this.button14.Location = new System.Drawing.Point(284, 201);
                }
                else if (zuocejin == 2)
                {
                    this.textBox21.Location = new System.Drawing.Point(13, 174);
                    this.comboBox6.Location = new System.Drawing.Point(88, 169);
                    this.button14.Location = new System.Drawing.Point(284, 168);
                }
                else if (zuocejin == 1)
                {
                    // Count 1 means exactly one of the four slot fields is shown, so bei2 takes
                    // row 2 (y 140) whatever slot that field chose.
                    this.textBox21.Location = new System.Drawing.Point(13, 140);
                    this.comboBox6.Location = new System.Drawing.Point(88, 135);
                    this.button14.Location = new System.Drawing.Point(284, 134);
                }
                // The increment comes after placement, so every later field sees this one in the
                // count and lands one row lower.
                zuocejin++;
            }
            else
            {
                // A hidden bei2 leaves the count as it was, so bei3 takes the row bei2 would have
                // had.
                this.textBox21.Visible = false;
                this.comboBox6.Visible = false;
                this.button14.Visible = false;
            }

            // Same stacking rule as bei2, extended by one row. Count 5 is row 6 (y 274).
            if (Form1denglu.main.qiyongbei3 == "1")
            {
                // bei3 uses its own controls textBox31, comboBox7 and button16. Like bei2 its row
                // is count + 1, so it can land anywhere from row 2 (y 140) to row 6 (y 274).
                this.textBox31.Visible = true;
                this.comboBox7.Visible = true;
                this.button16.Visible = true;

                // Count 5 is reachable only when all four slot fields and bei2 are shown. It
                // places bei3 one row below the lowest row bei2 can take.
                if (zuocejin == 5)
                {
                    this.textBox31.Location = new System.Drawing.Point(13, 274);
                    this.comboBox7.Location = new System.Drawing.Point(88, 269);
                    this.button16.Location = new System.Drawing.Point(284, 268);
                }
                else if (zuocejin == 4)
                {
                    this.textBox31.Location = new System.Drawing.Point(13, 240);
                    this.comboBox7.Location = new System.Drawing.Point(88, 235);
                    this.button16.Location = new System.Drawing.Point(284, 234);
                }
                else if (zuocejin == 3)
                {
                    this.textBox31.Location = new System.Drawing.Point(13, 207);
                    this.comboBox7.Location = new System.Drawing.Point(88, 202);
                    this.button16.Location = new System.Drawing.Point(284, 201);
                }
                else if (zuocejin == 2)
                {
                    this.textBox31.Location = new System.Drawing.Point(13, 174);
                    this.comboBox7.Location = new System.Drawing.Point(88, 169);
                    this.button16.Location = new System.Drawing.Point(284, 168);
                }
                else if (zuocejin == 1)
                {
                    this.textBox31.Location = new System.Drawing.Point(13, 140);
                    this.comboBox7.Location = new System.Drawing.Point(88, 135);
                    this.button16.Location = new System.Drawing.Point(284, 134);
                }
                // After bei3 the count is at most 6, matching the top branch of the bei4 block.
                zuocejin++;
            }
            else
            {
                this.textBox31.Visible = false;
                this.comboBox7.Visible = false;
                this.button16.Visible = false;
            }

            // Same stacking rule. Count 6 is row 7 (y 307).
            if (Form1denglu.main.qiyongbei4 == "1")
            {
                // bei4 (textBox32, comboBox8, button17) can land from row 2 to row 7, y 140 to
                // 307, depending on how many fields above are shown.
                this.textBox32.Visible = true;
                this.comboBox8.Visible = true;
                this.button17.Visible = true;

                if (zuocejin == 6)
                {
                    this.textBox32.Location = new System.Drawing.Point(13, 307);
                    this.comboBox8.Location = new System.Drawing.Point(88, 302);
                    this.button17.Location = new System.Drawing.Point(284, 301);
                }
                else if (zuocejin == 5)
                {
                    this.textBox32.Location = new System.Drawing.Point(13, 274);
                    this.comboBox8.Location = new System.Drawing.Point(88, 269);
                    this.button17.Location = new System.Drawing.Point(284, 268);
                }
                else if (zuocejin == 4)
                {
                    this.textBox32.Location = new System.Drawing.Point(13, 240);
                    this.comboBox8.Location = new System.Drawing.Point(88, 235);
                    this.button17.Location = new System.Drawing.Point(284, 234);
                }
                else if (zuocejin == 3)
                {
                    this.textBox32.Location = new System.Drawing.Point(13, 207);
                    this.comboBox8.Location = new System.Drawing.Point(88, 202);
                    this.button17.Location = new System.Drawing.Point(284, 201);
                }
                else if (zuocejin == 2)
                {
                    this.textBox32.Location = new System.Drawing.Point(13, 174);
                    this.comboBox8.Location = new System.Drawing.Point(88, 169);
                    this.button17.Location = new System.Drawing.Point(284, 168);
                }
                else if (zuocejin == 1)
                {
                    this.textBox32.Location = new System.Drawing.Point(13, 140);
                    this.comboBox8.Location = new System.Drawing.Point(88, 135);
                    this.button17.Location = new System.Drawing.Point(284, 134);
                }
                // After bei4 the count is at most 7, the top branch tested for bei5.
                zuocejin++;
            }
            else
            {
                this.textBox32.Visible = false;
                this.comboBox8.Visible = false;
                this.button17.Visible = false;
            }

            // Same stacking rule. Count 7 is row 8 (y 341).
            if (Form1denglu.main.qiyongbei5 == "1")
            {
                // bei5 (textBox33, comboBox9, button18) can land from row 2 to row 8, y 140 to
                // 341.
                this.textBox33.Visible = true;
                this.comboBox9.Visible = true;
                this.button18.Visible = true;

                if (zuocejin == 7)
                {
                    this.textBox33.Location = new System.Drawing.Point(13, 341);
                    this.comboBox9.Location = new System.Drawing.Point(88, 336);
                    this.button18.Location = new System.Drawing.Point(284, 335);
                }
                else if (zuocejin == 6)
                {
                    this.textBox33.Location = new System.Drawing.Point(13, 307);
                    this.comboBox9.Location = new System.Drawing.Point(88, 302);
                    this.button18.Location = new System.Drawing.Point(284, 301);
                }
                else if (zuocejin == 5)
                {
                    this.textBox33.Location = new System.Drawing.Point(13, 274);
                    this.comboBox9.Location = new System.Drawing.Point(88, 269);
                    this.button18.Location = new System.Drawing.Point(284, 268);
                }
                else if (zuocejin == 4)
                {
                    this.textBox33.Location = new System.Drawing.Point(13, 240);
                    this.comboBox9.Location = new System.Drawing.Point(88, 235);
                    this.button18.Location = new System.Drawing.Point(284, 234);
                }
                else if (zuocejin == 3)
                {
                    this.textBox33.Location = new System.Drawing.Point(13, 207);
                    this.comboBox9.Location = new System.Drawing.Point(88, 202);
                    this.button18.Location = new System.Drawing.Point(284, 201);
                }
                else if (zuocejin == 2)
                {
                    this.textBox33.Location = new System.Drawing.Point(13, 174);
                    this.comboBox9.Location = new System.Drawing.Point(88, 169);
                    this.button18.Location = new System.Drawing.Point(284, 168);
                }
                else if (zuocejin == 1)
                {
                    this.textBox33.Location = new System.Drawing.Point(13, 140);
                    this.comboBox9.Location = new System.Drawing.Point(88, 135);
                    this.button18.Location = new System.Drawing.Point(284, 134);
                }
                // After bei5 the count is at most 8, the top branch tested for bei6.
                zuocejin++;
            }
            else
            {
                this.textBox33.Visible = false;
                this.comboBox9.Visible = false;
                this.button18.Visible = false;
            }

            // Same stacking rule. Count 8 is row 9 (y 374).
            if (Form1denglu.main.qiyongbei6 == "1")
            {
                // bei6 (textBox34, comboBox11, button19) can land from row 2 to row 9, y 140 to
                // 374.
                this.textBox34.Visible = true;
                this.comboBox11.Visible = true;
                this.button19.Visible = true;

                if (zuocejin == 8)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 374);
                    this.comboBox11.Location = new System.Drawing.Point(88, 369);
                    this.button19.Location = new System.Drawing.Point(284, 368);
                }
                else if (zuocejin == 7)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 341);
                    this.comboBox11.Location = new System.Drawing.Point(88, 336);
                    this.button19.Location = new System.Drawing.Point(284, 335);
                }
                else if (zuocejin == 6)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 307);
                    this.comboBox11.Location = new System.Drawing.Point(88, 302);
                    this.button19.Location = new System.Drawing.Point(284, 301);
                }
                else if (zuocejin == 5)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 274);
                    this.comboBox11.Location = new System.Drawing.Point(88, 269);
                    this.button19.Location = new System.Drawing.Point(284, 268);
                }
                else if (zuocejin == 4)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 240);
                    this.comboBox11.Location = new System.Drawing.Point(88, 235);
                    this.button19.Location = new System.Drawing.Point(284, 234);
                }
                else if (zuocejin == 3)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 207);
                    this.comboBox11.Location = new System.Drawing.Point(88, 202);
                    this.button19.Location = new System.Drawing.Point(284, 201);
                }
                else if (zuocejin == 2)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 174);
                    this.comboBox11.Location = new System.Drawing.Point(88, 169);
                    this.button19.Location = new System.Drawing.Point(284, 168);
                }
                else if (zuocejin == 1)
                {
                    this.textBox34.Location = new System.Drawing.Point(13, 140);
                    this.comboBox11.Location = new System.Drawing.Point(88, 135);
                    this.button19.Location = new System.Drawing.Point(284, 134);
                }
                // After bei6 the count is at most 9, the top branch tested for bei7.
                zuocejin++;
            }
            else
            {
                this.textBox34.Visible = false;
                this.comboBox11.Visible = false;
                this.button19.Visible = false;
            }
            // Last left field. Count 9 is row 10 (y 408), the lowest left row this method assigns.
            if (Form1denglu.main.qiyongbei7 == "1")
            {
                // bei7 (textBox35, comboBox12, button20) can land from row 2 to row 10, y 140 to
                // 408. A count of 9 needs all nine other left fields shown.
                this.textBox35.Visible = true;
                this.comboBox12.Visible = true;
                this.button20.Visible = true;
                if (zuocejin == 9)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 408);
                    this.comboBox12.Location = new System.Drawing.Point(88, 403);
                    this.button20.Location = new System.Drawing.Point(284, 402);
                }
                else if (zuocejin == 8)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 374);
                    this.comboBox12.Location = new System.Drawing.Point(88, 369);
                    this.button20.Location = new System.Drawing.Point(284, 368);
                }
                else if (zuocejin == 7)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 341);
                    this.comboBox12.Location = new System.Drawing.Point(88, 336);
                    this.button20.Location = new System.Drawing.Point(284, 335);
                }
                else if (zuocejin == 6)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 307);
                    this.comboBox12.Location = new System.Drawing.Point(88, 302);
                    this.button20.Location = new System.Drawing.Point(284, 301);
                }
                else if (zuocejin == 5)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 274);
                    this.comboBox12.Location = new System.Drawing.Point(88, 269);
                    this.button20.Location = new System.Drawing.Point(284, 268);
                }
                else if (zuocejin == 4)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 240);
                    this.comboBox12.Location = new System.Drawing.Point(88, 235);
                    this.button20.Location = new System.Drawing.Point(284, 234);
                }
                else if (zuocejin == 3)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 207);
                    this.comboBox12.Location = new System.Drawing.Point(88, 202);
                    this.button20.Location = new System.Drawing.Point(284, 201);
                }
                else if (zuocejin == 2)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 174);
                    this.comboBox12.Location = new System.Drawing.Point(88, 169);
                    this.button20.Location = new System.Drawing.Point(284, 168);
                }
                else if (zuocejin == 1)
                {
                    this.textBox35.Location = new System.Drawing.Point(13, 140);
                    this.comboBox12.Location = new System.Drawing.Point(88, 135);
                    this.button20.Location = new System.Drawing.Point(284, 134);
                }
                // With all ten left fields on, the count ends at 10 and bei7 sits at y 408. Left
                // rows at y 441, 475 and 509 are never given to a left field here. The
                // right-column overflow branches below put controls there at x 13 and 88.
                zuocejin++;
            }
            else
            {
                this.textBox35.Visible = false;
                this.comboBox12.Visible = false;
                this.button20.Visible = false;
            }

            // zuoce keeps the largest left-row count seen so far. It only grows here and is never
            // lowered by a setup with fewer fields.
            if (zuocejin > zuoce)
            {
                zuoce = zuocejin;
            }

            //右下入货信息
            youcejin = 0;
            // First deduction group. When it is on, it takes right row 1 (y 174), and the total
            // row (textBox16, label38, label30) goes directly below it at y 207.
            if (Form1denglu.main.kou1jin == "1")
            {
                // Each right row is three controls at x 318, 391 and 476: caption text box, value
                // text box and unit label. The value box sits 4 px higher and the label 2 or 3 px
                // lower than the caption's y, for example 174, 170 and 177.
                this.textBox30.Visible = true;
                this.textBox5.Visible = true;
                this.label34.Visible = true;

                // With the "相乘" (multiply) deduction formula, a combo box replaces the text box as
                // the caption of this row. Only one of the two is visible at a time.
                if (Form1denglu.main.gongshikouzhong == "相乘")
                {
                    this.textBox30.Visible = false;
                    this.comboBox1.Visible = true;
                }
                else
                {
                    this.textBox30.Visible = true;
                    this.comboBox1.Visible = false;
                }
                // textBox22, a price-row control, is set visible here even when danjiajin is off.
                // The price block's else branch hides it again in that case, and the wuquanbuxian
                // block may hide it too.
                this.textBox22.Visible = true;
                this.label38.Visible = true;
                this.label30.Visible = true;

                // The combo box sits 1 px left of and 3 px above the text box it replaces, so the
                // two overlap in the same row.
                this.comboBox1.Location = new System.Drawing.Point(317, 171);
                this.textBox30.Location = new System.Drawing.Point(318, 174);
                this.textBox5.Location = new System.Drawing.Point(391, 170);
                this.label34.Location = new System.Drawing.Point(476, 177);

                // The total row is placed directly under this group. Only label38 and label30 were
                // made visible above, and textBox16's visibility is settled by the both-off check
                // after the freight-deduction block.
                this.textBox16.Location = new System.Drawing.Point(318, 207);
                label38.Location = new System.Drawing.Point(397, 209);
                label30.Location = new System.Drawing.Point(476, 209);

                // The count now reads 1. The second deduction group uses it to decide whether it
                // is first or second in the column.
                youcejin++;
            }
            else
            {
                // All four caption and value controls are hidden, comboBox1 included, so neither
                // caption variant stays on screen when the first group is off.
                this.textBox30.Visible = false;
                this.textBox5.Visible = false;
                this.label34.Visible = false;
                this.comboBox1.Visible = false;
            }

            // Second deduction group. It goes on row 2 if the first group is shown, otherwise on
            // row 1. The total row always moves to the row directly under it.
            if (Form1denglu.main.kou2jin == "1")
            {
                // The unit label follows the kgdun setting only in weight mode ("重量"). Otherwise
                // it keeps its existing text.
                if (Form1denglu.main.wulianxiao == "重量")
                {
                    label49.Text = Form1denglu.main.kgdun;
                }
                this.textBox27.Visible = true;
                this.textBox2.Visible = true;
                this.label49.Visible = true;
                // Unlike the first group, this one shows textBox16 directly, so the total row is
                // visible whenever the second deduction is on.
                this.textBox16.Visible = true;
                this.label38.Visible = true;
                this.label30.Visible = true;
                // youcejin is 1 here only when the first deduction group was shown.
                if (youcejin == 1)
                {
                    // Worked: the first group is at y 174, so this group takes 207 and the total
                    // row is pushed from 207 down to 240.
                    this.textBox27.Location = new System.Drawing.Point(318, 207);
                    this.textBox2.Location = new System.Drawing.Point(391, 203);
                    this.label49.Location = new System.Drawing.Point(476, 209);

                    this.textBox16.Location = new System.Drawing.Point(318, 240);
                    label38.Location = new System.Drawing.Point(397, 241);
                    label30.Location = new System.Drawing.Point(476, 242);
                }
                else
                {
                    // Alone, this group takes row 1 and the total row goes to 207, the same total
                    // position the first group uses when it is alone.
                    this.textBox27.Location = new System.Drawing.Point(318, 174);
                    this.textBox2.Location = new System.Drawing.Point(391, 170);
                    this.label49.Location = new System.Drawing.Point(476, 177);

                    this.textBox16.Location = new System.Drawing.Point(318, 207);
                    label38.Location = new System.Drawing.Point(397, 209);
                    label30.Location = new System.Drawing.Point(476, 209);
                }
                // After both deduction groups the count is 0, 1 or 2, equal to the deduction rows
                // taken. The total row beneath them is not counted, so later blocks start one
                // extra row lower whenever a deduction is on. For example, one deduction gives
                // count 1 but the price rows start at 240, not 207.
                youcejin++;
            }
            else
            {
                // Hiding the second group does not hide the total row. The both-off check after
                // the freight-deduction block decides that.
                this.textBox27.Visible = false;
                this.textBox2.Visible = false;
                this.label49.Visible = false;
            }

            // Unit price group. It is two rows: textBox22 and textBox4 for the price, then
            // textBox23 and textBox9. With counts 3 and 4 it also places the textBox50 and
            // textBox42 rows between them. The deduction-amount block below repositions these same
            // controls, so the block that runs last sets their final positions.
            if (Form1denglu.main.danjiajin == "1")//单价
            {
                // The two price rows are always shown or hidden together. No setting in this block
                // shows one without the other.
                this.textBox22.Visible = true;
                this.textBox4.Visible = true;
                this.label35.Visible = true;

                this.textBox23.Visible = true;
                this.textBox9.Visible = true;
                this.label43.Visible = true;
                // The price rows start at y 307 here. This leaves room for both deduction rows and
                // the total row above.
                if (youcejin == 4)
                {
                    this.textBox22.Location = new System.Drawing.Point(318, 307);
                    this.textBox4.Location = new System.Drawing.Point(391, 303);
                    this.label35.Location = new System.Drawing.Point(476, 309);

                    this.textBox50.Location = new System.Drawing.Point(318, 341);
                    this.textBox51.Location = new System.Drawing.Point(391, 337);
                    this.label10.Location = new System.Drawing.Point(476, 343);

                    this.textBox42.Location = new System.Drawing.Point(318, 374);
                    this.textBox43.Location = new System.Drawing.Point(391, 370);
                    this.label7.Location = new System.Drawing.Point(476, 376);

                    this.textBox23.Location = new System.Drawing.Point(318, 408);
                    this.textBox9.Location = new System.Drawing.Point(391, 404);
                    this.label43.Location = new System.Drawing.Point(476, 410);
                }
                else if (youcejin == 3)
                {
                    this.textBox22.Location = new System.Drawing.Point(318, 307);
                    this.textBox4.Location = new System.Drawing.Point(391, 303);
                    this.label35.Location = new System.Drawing.Point(476, 309);

                    this.textBox50.Location = new System.Drawing.Point(318, 341);
                    this.textBox51.Location = new System.Drawing.Point(391, 337);
                    this.label10.Location = new System.Drawing.Point(476, 343);


                    this.textBox42.Location = new System.Drawing.Point(318, 374);
                    this.textBox43.Location = new System.Drawing.Point(391, 370);
                    this.label7.Location = new System.Drawing.Point(476, 376);

                    this.textBox23.Location = new System.Drawing.Point(318, 408);
                    this.textBox9.Location = new System.Drawing.Point(391, 404);
                    this.label43.Location = new System.Drawing.Point(476, 410);
                }
                else if (youcejin == 2)
                {
                    // With count 2 this block only moves the price rows when both deductions are
                    // on. Otherwise the controls keep their earlier positions.
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox22.Location = new System.Drawing.Point(318, 274);
                        this.textBox4.Location = new System.Drawing.Point(391, 270);
                        this.label35.Location = new System.Drawing.Point(476, 276);

                        this.textBox23.Location = new System.Drawing.Point(318, 307);
                        this.textBox9.Location = new System.Drawing.Point(391, 303);
                        this.label43.Location = new System.Drawing.Point(476, 309);
                    }
                }
                else if (youcejin == 1)
                {
                    // Count 1 is one deduction at 174 with the total row at 207, so the price rows
                    // follow at 240 and 274.
                    this.textBox22.Location = new System.Drawing.Point(318, 240);
                    this.textBox4.Location = new System.Drawing.Point(391, 236);
                    this.label35.Location = new System.Drawing.Point(476, 242);

                    this.textBox23.Location = new System.Drawing.Point(318, 274);
                    this.textBox9.Location = new System.Drawing.Point(391, 270);
                    this.label43.Location = new System.Drawing.Point(476, 276);
                }
                else
                {
                    // Count 0 means no deduction group is shown, so the price rows take rows 1 and
                    // 2 (y 174 and 207).
                    this.textBox22.Location = new System.Drawing.Point(318, 174);
                    this.textBox4.Location = new System.Drawing.Point(391, 170);
                    this.label35.Location = new System.Drawing.Point(476, 177);

                    this.textBox23.Location = new System.Drawing.Point(318, 207);
                    this.textBox9.Location = new System.Drawing.Point(391, 203);
                    this.label43.Location = new System.Drawing.Point(476, 209);
                }
                // The price group adds one to the count even though it occupies two rows. Later
                // blocks therefore cannot treat the count as a row number and branch again on
                // which groups are enabled.
                youcejin++;

            }
            else
            {
                // With unit price off the count is unchanged. The deduction-amount block below can
                // still give the hidden textBox23 a position, and the wuquanbuxian block later
                // reads it.
                this.textBox22.Visible = false;
                this.textBox4.Visible = false;
                this.label35.Visible = false;

                this.textBox23.Visible = false;
                this.textBox9.Visible = false;
                this.label43.Visible = false;
            }
            // This is enabled by any value other than "0", unlike most switches here, which test
            // for "1". It shows the textBox50 and textBox42 rows and places them, together with
            // the price rows, below whatever is already in the column.
            if (Form1denglu.main.qiyongkouhuokuan != "0")
            {
                // Only the textBox50 and textBox42 rows are made visible here. textBox22 and
                // textBox23 keep the visibility the price block gave them, although this block
                // moves them.
                this.textBox42.Visible = true;
                this.textBox43.Visible = true;
                this.label7.Visible = true;
                this.textBox50.Visible = true;
                this.textBox51.Visible = true;
                this.label10.Visible = true;
                if (youcejin == 4)
                {
                    this.textBox22.Location = new System.Drawing.Point(318, 307);
                    this.textBox4.Location = new System.Drawing.Point(391, 303);
                    this.label35.Location = new System.Drawing.Point(476, 309);

                    this.textBox50.Location = new System.Drawing.Point(318, 341);
                    this.textBox51.Location = new System.Drawing.Point(391, 337);
                    this.label10.Location = new System.Drawing.Point(476, 343);

                    this.textBox42.Location = new System.Drawing.Point(318, 374);
                    this.textBox43.Location = new System.Drawing.Point(391, 370);
                    this.label7.Location = new System.Drawing.Point(476, 376);

                    this.textBox23.Location = new System.Drawing.Point(318, 408);
                    this.textBox9.Location = new System.Drawing.Point(391, 404);
                    this.label43.Location = new System.Drawing.Point(476, 410);
                }
                else if (youcejin == 3)
                {
                    // With count 3 the price row moves up to y 274, and the two deduction-amount
                    // rows and the second price row follow at 307, 341 and 374.
                    this.textBox22.Location = new System.Drawing.Point(318, 274);
                    this.textBox4.Location = new System.Drawing.Point(391, 270);
                    this.label35.Location = new System.Drawing.Point(476, 276);

                    this.textBox50.Location = new System.Drawing.Point(318, 307);
                    this.textBox51.Location = new System.Drawing.Point(391, 303);
                    this.label10.Location = new System.Drawing.Point(476, 309);

                    this.textBox42.Location = new System.Drawing.Point(318, 341);
                    this.textBox43.Location = new System.Drawing.Point(391, 337);
                    this.label7.Location = new System.Drawing.Point(476, 343);

                    this.textBox23.Location = new System.Drawing.Point(318, 374);
                    this.textBox9.Location = new System.Drawing.Point(391, 370);
                    this.label43.Location = new System.Drawing.Point(476, 376);
                }
                else if (youcejin == 2)
                {
                    // With count 2, textBox22 and its row are not moved here. Only the two
                    // inserted rows and textBox23 are placed, at y 274 to 341.
                    this.textBox50.Location = new System.Drawing.Point(318, 274);
                    // Worked: one deduction plus unit price put textBox22 at 240 in the price
                    // block, so the two inserted rows and textBox23 follow at 274, 307 and 341
                    // without moving it. With both deductions and price off, the same three y
                    // values fall right below the total row at 240.
                    this.textBox51.Location = new System.Drawing.Point(391, 270);
                    this.label10.Location = new System.Drawing.Point(476, 276);

                    this.textBox42.Location = new System.Drawing.Point(318, 307);
                    this.textBox43.Location = new System.Drawing.Point(391, 303);
                    this.label7.Location = new System.Drawing.Point(476, 309);

                    this.textBox23.Location = new System.Drawing.Point(318, 341);
                    this.textBox9.Location = new System.Drawing.Point(391, 337);
                    this.label43.Location = new System.Drawing.Point(476, 343);
                }
                else if (youcejin == 1)
                {
                    // With count 1 the three rows go to y 207, 240 and 274, directly after the
                    // single row above them.
                    this.textBox50.Location = new System.Drawing.Point(318, 207);
                    this.textBox51.Location = new System.Drawing.Point(391, 203);
                    this.label10.Location = new System.Drawing.Point(476, 209);

                    this.textBox42.Location = new System.Drawing.Point(318, 240);
                    this.textBox43.Location = new System.Drawing.Point(391, 236);
                    this.label7.Location = new System.Drawing.Point(476, 242);

                    this.textBox23.Location = new System.Drawing.Point(318, 274);
                    this.textBox9.Location = new System.Drawing.Point(391, 270);
                    this.label43.Location = new System.Drawing.Point(476, 276);
                }
                // With count 0, meaning no deduction group and no unit price, no branch matches
                // and the six controls keep the positions they already had. The count still rises
                // by one.
                youcejin++;


            }
            else
            {
                this.textBox42.Visible = false;
                this.textBox43.Visible = false;
                this.label7.Visible = false;
                this.textBox50.Visible = false;
                this.textBox51.Visible = false;
                this.label10.Visible = false;
            }

            // Freight group, two rows (textBox36 and textBox38). Because the count no longer
            // equals the row number, each branch picks a starting row from the combination of
            // deductions, unit price and deduction-amount settings. Example: with count 2, unit
            // price plus one deduction on, and the deduction amount enabled, it starts at y 341.
            if (Form1denglu.main.yunfeijin == "1")
            {
                // The freight rows are placed after the deduction-amount block, so their start row
                // can take its inserted rows into account.
                this.textBox36.Visible = true;
                this.textBox37.Visible = true;
                this.label1.Visible = true;

                this.textBox38.Visible = true;
                this.textBox39.Visible = true;
                this.label5.Visible = true;

                if (youcejin == 5)
                {
                    // Count 5 puts the freight rows at the bottom two right rows (y 441 and 475).
                    // textBox38 uses x 317 here, 1 px left of the usual 318.
                    this.textBox36.Location = new System.Drawing.Point(318, 441);
                    this.textBox37.Location = new System.Drawing.Point(391, 437);
                    this.label1.Location = new System.Drawing.Point(476, 443);

                    this.textBox38.Location = new System.Drawing.Point(317, 475);
                    this.textBox39.Location = new System.Drawing.Point(391, 471);
                    this.label5.Location = new System.Drawing.Point(476, 477);
                }
                else if (youcejin == 4)
                {
                    // Both branches of this test set the same positions. Any count of 4 gives y
                    // 408 and 441.
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox36.Location = new System.Drawing.Point(318, 408);
                        this.textBox37.Location = new System.Drawing.Point(391, 404);
                        this.label1.Location = new System.Drawing.Point(476, 410);

                        this.textBox38.Location = new System.Drawing.Point(318, 441);
                        this.textBox39.Location = new System.Drawing.Point(391, 437);
                        this.label5.Location = new System.Drawing.Point(476, 443);
                    }
                    else
                    {
                        this.textBox36.Location = new System.Drawing.Point(318, 408);
                        this.textBox37.Location = new System.Drawing.Point(391, 404);
                        this.label1.Location = new System.Drawing.Point(476, 410);

                        this.textBox38.Location = new System.Drawing.Point(318, 441);
                        this.textBox39.Location = new System.Drawing.Point(391, 437);
                        this.label5.Location = new System.Drawing.Point(476, 443);
                    }

                }
                else if (youcejin == 3)
                {
                    // Count 3 with unit price and both deductions on means the deduction amount is
                    // off. The price rows sit at 274 and 307, so freight takes 341 and 374.
                    if (Form1denglu.main.danjiajin == "1" && Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox36.Location = new System.Drawing.Point(318, 341);
                        this.textBox37.Location = new System.Drawing.Point(391, 337);
                        this.label1.Location = new System.Drawing.Point(476, 343);

                        this.textBox38.Location = new System.Drawing.Point(318, 374);
                        this.textBox39.Location = new System.Drawing.Point(391, 370);
                        this.label5.Location = new System.Drawing.Point(476, 376);
                    }
                    else
                    {
                        // Every other count of 3 includes the deduction-amount rows. Worked: one
                        // deduction, unit price and deduction amount end with textBox23 at 341, so
                        // freight starts one row lower at 374.
                        this.textBox36.Location = new System.Drawing.Point(318, 374);
                        this.textBox37.Location = new System.Drawing.Point(391, 370);
                        this.label1.Location = new System.Drawing.Point(476, 376);

                        this.textBox38.Location = new System.Drawing.Point(318, 408);
                        this.textBox39.Location = new System.Drawing.Point(391, 404);
                        this.label5.Location = new System.Drawing.Point(476, 410);
                    }
                }
                else if (youcejin == 2)
                {
                    // && binds tighter than ||, so this reads: unit price on and (first deduction
                    // or second deduction) on.
                    if (Form1denglu.main.danjiajin == "1" && Form1denglu.main.kou1jin == "1" || Form1denglu.main.danjiajin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            this.textBox36.Location = new System.Drawing.Point(318, 341);
                            this.textBox37.Location = new System.Drawing.Point(391, 337);
                            this.label1.Location = new System.Drawing.Point(476, 343);

                            this.textBox38.Location = new System.Drawing.Point(318, 374);
                            this.textBox39.Location = new System.Drawing.Point(391, 370);
                            this.label5.Location = new System.Drawing.Point(476, 376);
                        }
                        else
                        {
                            this.textBox36.Location = new System.Drawing.Point(318, 307);
                            this.textBox37.Location = new System.Drawing.Point(391, 303);
                            this.label1.Location = new System.Drawing.Point(476, 309);

                            this.textBox38.Location = new System.Drawing.Point(318, 341);
                            this.textBox39.Location = new System.Drawing.Point(391, 337);
                            this.label5.Location = new System.Drawing.Point(476, 343);
                        }

                    }

                    else
                    {
                        if (Form1denglu.main.qiyongkouhuokuan != "0")
                        {
                            // Worked: one deduction plus deduction amount, with price off, ends
                            // with textBox23 at 274 from the block above, so freight starts at
                            // 307.
                            this.textBox36.Location = new System.Drawing.Point(318, 307);
                            this.textBox37.Location = new System.Drawing.Point(391, 303);
                            this.label1.Location = new System.Drawing.Point(476, 309);

                            this.textBox38.Location = new System.Drawing.Point(318, 341);
                            this.textBox39.Location = new System.Drawing.Point(391, 337);
                            this.label5.Location = new System.Drawing.Point(476, 343);
                        }
                        else
                        {
                            // Without the deduction amount, count 2 here means both deductions.
                            // They take rows 174 and 207 and the total row takes 240, so freight
                            // starts at 274.
                            this.textBox36.Location = new System.Drawing.Point(318, 274);
                            this.textBox37.Location = new System.Drawing.Point(391, 270);
                            this.label1.Location = new System.Drawing.Point(476, 276);

                            this.textBox38.Location = new System.Drawing.Point(318, 307);
                            this.textBox39.Location = new System.Drawing.Point(391, 303);
                            this.label5.Location = new System.Drawing.Point(476, 309);
                        }

                    }
                }
                else if (youcejin == 1)
                {
                    // Worked: one deduction at 174 with the total row at 207, or unit price alone
                    // at 174 and 207, both leave 240 as the next free row.
                    this.textBox36.Location = new System.Drawing.Point(318, 240);
                    this.textBox37.Location = new System.Drawing.Point(391, 236);
                    this.label1.Location = new System.Drawing.Point(476, 242);

                    this.textBox38.Location = new System.Drawing.Point(318, 274);
                    this.textBox39.Location = new System.Drawing.Point(391, 270);
                    this.label5.Location = new System.Drawing.Point(476, 276);
                }
                else
                {
                    // Count 0 means the freight group is the first right-column group, so it takes
                    // rows 1 and 2.
                    this.textBox36.Location = new System.Drawing.Point(318, 174);
                    this.textBox37.Location = new System.Drawing.Point(391, 170);
                    this.label1.Location = new System.Drawing.Point(476, 177);

                    this.textBox38.Location = new System.Drawing.Point(318, 207);
                    this.textBox39.Location = new System.Drawing.Point(391, 203);
                    this.label5.Location = new System.Drawing.Point(476, 209);
                }
                // Freight also adds only one to the count although it uses two rows.
                youcejin++;
            }
            else
            {
                this.textBox36.Visible = false;
                this.textBox37.Visible = false;
                this.label1.Visible = false;

                this.textBox38.Visible = false;
                this.textBox39.Visible = false;
                this.label5.Visible = false;
            }


            // Freight-deduction group, two rows (textBox45 and textBox40). Most branches re-place
            // the freight rows as well, slotting these rows between freight's textBox36 row and
            // its textBox38 row.
            if (Form1denglu.main.kouyunfeijin == "1")
            {
                // Apart from count 1, each branch also moves textBox36 and textBox38 as well as
                // its own rows, whether or not freight is shown. Their visibility is left as the
                // freight block set it.
                this.textBox40.Visible = true;
                this.textBox41.Visible = true;
                this.label6.Visible = true;

                this.textBox45.Visible = true;
                this.textBox48.Visible = true;
                this.label24.Visible = true;

                // With count 6 the right column is full. Both deduction rows go to the left column
                // (x 13 and 88) at the bottom rows y 441 and 475, while their unit labels keep x
                // 476.
                if (youcejin == 6)
                {
                    this.textBox45.Location = new System.Drawing.Point(13, 441);
                    this.textBox48.Location = new System.Drawing.Point(88, 437);
                    this.label24.Location = new System.Drawing.Point(476, 443);

                    this.textBox40.Location = new System.Drawing.Point(13, 475);
                    this.textBox41.Location = new System.Drawing.Point(88, 471);
                    this.label6.Location = new System.Drawing.Point(476, 477);

                    this.textBox36.Location = new System.Drawing.Point(317, 441);
                    this.textBox37.Location = new System.Drawing.Point(391, 437);
                    this.label1.Location = new System.Drawing.Point(476, 443);

                    this.textBox38.Location = new System.Drawing.Point(317, 475);
                    this.textBox39.Location = new System.Drawing.Point(391, 471);
                    this.label5.Location = new System.Drawing.Point(476, 477);
                }
                else if (youcejin == 5)
                {
                    // Count 5 uses four consecutive rows, y 408 to 509: freight, freight
                    // deduction, textBox40, then freight's second row. y 509 is the lowest right
                    // row used.
                    this.textBox36.Location = new System.Drawing.Point(318, 408);
                    this.textBox37.Location = new System.Drawing.Point(391, 404);
                    this.label1.Location = new System.Drawing.Point(476, 410);

                    this.textBox45.Location = new System.Drawing.Point(318, 441);
                    this.textBox48.Location = new System.Drawing.Point(391, 437);
                    this.label24.Location = new System.Drawing.Point(476, 443);


                    this.textBox40.Location = new System.Drawing.Point(317, 475);
                    this.textBox41.Location = new System.Drawing.Point(391, 471);
                    this.label6.Location = new System.Drawing.Point(476, 477);

                    this.textBox38.Location = new System.Drawing.Point(318, 509);
                    this.textBox39.Location = new System.Drawing.Point(391, 505);
                    this.label5.Location = new System.Drawing.Point(476, 511);
                }
                else if (youcejin == 4)
                {
                    // Worked: both deductions and unit price put the price rows at 274 and 307.
                    // Freight then starts at 341 and the four-row stack runs down to 441.
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox36.Location = new System.Drawing.Point(318, 341);
                        this.textBox37.Location = new System.Drawing.Point(391, 337);
                        this.label1.Location = new System.Drawing.Point(476, 343);

                        this.textBox45.Location = new System.Drawing.Point(318, 374);
                        this.textBox48.Location = new System.Drawing.Point(391, 370);
                        this.label24.Location = new System.Drawing.Point(476, 376);


                        this.textBox40.Location = new System.Drawing.Point(318, 408);
                        this.textBox41.Location = new System.Drawing.Point(391, 404);
                        this.label6.Location = new System.Drawing.Point(476, 410);

                        this.textBox38.Location = new System.Drawing.Point(318, 441);
                        this.textBox39.Location = new System.Drawing.Point(391, 437);
                        this.label5.Location = new System.Drawing.Point(476, 443);
                    }
                    else if (Form1denglu.main.kou1jin == "1" || Form1denglu.main.kou2jin == "1")
                    {
                        // With one deduction, the price and deduction-amount rows end with
                        // textBox23 at 341, so the stack starts at 374. Its last row drops to 475,
                        // at x 317 like the other rows at that y.
                        this.textBox36.Location = new System.Drawing.Point(318, 374);
                        this.textBox37.Location = new System.Drawing.Point(391, 370);
                        this.label1.Location = new System.Drawing.Point(476, 376);

                        this.textBox45.Location = new System.Drawing.Point(318, 408);
                        this.textBox48.Location = new System.Drawing.Point(391, 404);
                        this.label24.Location = new System.Drawing.Point(476, 410);


                        this.textBox40.Location = new System.Drawing.Point(318, 441);
                        this.textBox41.Location = new System.Drawing.Point(391, 437);
                        this.label6.Location = new System.Drawing.Point(476, 443);

                        this.textBox38.Location = new System.Drawing.Point(317, 475);
                        this.textBox39.Location = new System.Drawing.Point(391, 471);
                        this.label5.Location = new System.Drawing.Point(476, 477);
                    }
                    else
                    {
                        // With neither deduction the rows are the same as in the one-deduction
                        // branch above, 374 to 475.
                        this.textBox36.Location = new System.Drawing.Point(318, 374);
                        this.textBox37.Location = new System.Drawing.Point(391, 370);
                        this.label1.Location = new System.Drawing.Point(476, 376);

                        this.textBox45.Location = new System.Drawing.Point(318, 408);
                        this.textBox48.Location = new System.Drawing.Point(391, 404);
                        this.label24.Location = new System.Drawing.Point(476, 410);


                        this.textBox40.Location = new System.Drawing.Point(318, 441);
                        this.textBox41.Location = new System.Drawing.Point(391, 437);
                        this.label6.Location = new System.Drawing.Point(476, 443);

                        this.textBox38.Location = new System.Drawing.Point(317, 475);
                        this.textBox39.Location = new System.Drawing.Point(391, 471);
                        this.label5.Location = new System.Drawing.Point(476, 477);
                    }
                }
                else if (youcejin == 3)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        // Worked: with both deductions plus freight, the deductions and their
                        // total row use 174 to 240, so the stack starts at 274.
                        this.textBox36.Location = new System.Drawing.Point(318, 274);
                        this.textBox37.Location = new System.Drawing.Point(391, 270);
                        this.label1.Location = new System.Drawing.Point(476, 276);

                        this.textBox45.Location = new System.Drawing.Point(318, 307);
                        this.textBox48.Location = new System.Drawing.Point(391, 303);
                        this.label24.Location = new System.Drawing.Point(476, 309);


                        this.textBox40.Location = new System.Drawing.Point(318, 341);
                        this.textBox41.Location = new System.Drawing.Point(391, 337);
                        this.label6.Location = new System.Drawing.Point(476, 343);

                        this.textBox38.Location = new System.Drawing.Point(318, 374);
                        this.textBox39.Location = new System.Drawing.Point(391, 370);
                        this.label5.Location = new System.Drawing.Point(476, 376);

                    }
                    else if (Form1denglu.main.kou1jin == "0" && Form1denglu.main.kou2jin == "0")
                    {
                        // This branch tests for "0" explicitly. Worked: unit price, deduction
                        // amount and freight leave textBox23 at 274, so freight restarts at 307
                        // and the stack ends at 408.
                        this.textBox36.Location = new System.Drawing.Point(318, 307);
                        this.textBox37.Location = new System.Drawing.Point(391, 303);
                        this.label1.Location = new System.Drawing.Point(476, 309);

                        this.textBox45.Location = new System.Drawing.Point(318, 341);
                        this.textBox48.Location = new System.Drawing.Point(391, 337);
                        this.label24.Location = new System.Drawing.Point(476, 343);


                        this.textBox40.Location = new System.Drawing.Point(318, 374);
                        this.textBox41.Location = new System.Drawing.Point(391, 370);
                        this.label6.Location = new System.Drawing.Point(476, 376);

                        this.textBox38.Location = new System.Drawing.Point(318, 408);
                        this.textBox39.Location = new System.Drawing.Point(391, 404);
                        this.label5.Location = new System.Drawing.Point(476, 410);
                    }
                    else
                    {
                        // Exactly one deduction reaches this branch. It uses the same rows, 307 to
                        // 408, as the branch with neither deduction.
                        this.textBox36.Location = new System.Drawing.Point(318, 307);
                        this.textBox37.Location = new System.Drawing.Point(391, 303);
                        this.label1.Location = new System.Drawing.Point(476, 309);

                        this.textBox45.Location = new System.Drawing.Point(318, 341);
                        this.textBox48.Location = new System.Drawing.Point(391, 337);
                        this.label24.Location = new System.Drawing.Point(476, 343);


                        this.textBox40.Location = new System.Drawing.Point(318, 374);
                        this.textBox41.Location = new System.Drawing.Point(391, 370);
                        this.label6.Location = new System.Drawing.Point(476, 376);

                        this.textBox38.Location = new System.Drawing.Point(318, 408);
                        this.textBox39.Location = new System.Drawing.Point(391, 404);
                        this.label5.Location = new System.Drawing.Point(476, 410);
                    }
                }
                else if (youcejin == 2)
                {
                    // Count 2 gives the same four-row stack starting at y 240.
                    this.textBox36.Location = new System.Drawing.Point(318, 240);
                    this.textBox37.Location = new System.Drawing.Point(391, 236);
                    this.label1.Location = new System.Drawing.Point(476, 242);

                    this.textBox45.Location = new System.Drawing.Point(318, 274);
                    this.textBox48.Location = new System.Drawing.Point(391, 270);
                    this.label24.Location = new System.Drawing.Point(476, 276);


                    this.textBox40.Location = new System.Drawing.Point(318, 307);
                    this.textBox41.Location = new System.Drawing.Point(391, 303);
                    this.label6.Location = new System.Drawing.Point(476, 309);

                    this.textBox38.Location = new System.Drawing.Point(318, 341);
                    this.textBox39.Location = new System.Drawing.Point(391, 337);
                    this.label5.Location = new System.Drawing.Point(476, 343);
                }
                else if (youcejin == 1)
                {

                    // With count 1 only the deduction rows and textBox38 are moved. textBox36
                    // keeps the position the freight block gave it.
                    this.textBox45.Location = new System.Drawing.Point(318, 207);
                    this.textBox48.Location = new System.Drawing.Point(391, 203);
                    this.label24.Location = new System.Drawing.Point(476, 209);


                    this.textBox40.Location = new System.Drawing.Point(318, 240);
                    this.textBox41.Location = new System.Drawing.Point(391, 236);
                    this.label6.Location = new System.Drawing.Point(476, 242);

                    this.textBox38.Location = new System.Drawing.Point(318, 274);
                    this.textBox39.Location = new System.Drawing.Point(391, 270);
                    this.label5.Location = new System.Drawing.Point(476, 276);
                }
                // The count again rises by one for a multi-row group.
                youcejin++;
            }
            else
            {
                this.textBox40.Visible = false;
                this.textBox41.Visible = false;
                this.label6.Visible = false;

                this.textBox45.Visible = false;
                this.textBox48.Visible = false;
                this.label24.Visible = false;
            }
            // The shared total row is visible only while at least one deduction group is on. With
            // both off, every deduction control is hidden, overriding anything set visible above.
            if (Form1denglu.main.kou2jin == "0" && Form1denglu.main.kou1jin == "0")
            {
                this.textBox16.Visible = false;
                this.label38.Visible = false;
                this.label30.Visible = false;

                this.textBox30.Visible = false;
                this.textBox5.Visible = false;
                this.label34.Visible = false;
                this.comboBox1.Visible = false;

                this.textBox27.Visible = false;
                this.textBox2.Visible = false;
                this.label49.Visible = false;

            }
            else
            {
                // Any other combination shows the total row, including one switch at "1" with the
                // other at any value but "0".
                this.textBox16.Visible = true;
                this.label38.Visible = true;
                this.label30.Visible = true;
            }

            // Direction group, two rows (textBox28 and textBox29) sharing the unit label label48.
            // Its start row depends on the count and on whether both deductions are on.
            if (Form1denglu.main.fangxijin == "1")//方向
            {
                // All five direction controls are shown together. The two rows share label48,
                // which is placed beside the second row.
                this.textBox28.Visible = true;
                this.textBox11.Visible = true;
                this.textBox29.Visible = true;
                this.textBox12.Visible = true;
                this.label48.Visible = true;
                // With count 7 only the second direction row is placed, at the last right row (y
                // 509). The first row keeps its previous position.
                if (youcejin == 7)
                {
                    this.textBox29.Location = new System.Drawing.Point(318, 509);
                    this.textBox12.Location = new System.Drawing.Point(391, 505);
                    this.label48.Location = new System.Drawing.Point(476, 511);
                }
                else if (youcejin == 6)
                {
                    // With count 6 the direction rows move to the left column at y 441 and 475,
                    // and label48 moves to x 173 with them.
                    this.textBox28.Location = new System.Drawing.Point(13, 441);
                    this.textBox11.Location = new System.Drawing.Point(88, 437);
                    this.textBox29.Location = new System.Drawing.Point(13, 475);
                    this.textBox12.Location = new System.Drawing.Point(88, 471);
                    this.label48.Location = new System.Drawing.Point(173, 477);
                }
                else if (youcejin == 5)
                {
                    // Count 5 puts the direction rows at 475 and 509, the two lowest right rows,
                    // at x 317 like the other rows at those y values.
                    this.textBox28.Location = new System.Drawing.Point(317, 475);
                    this.textBox11.Location = new System.Drawing.Point(391, 471);
                    this.textBox29.Location = new System.Drawing.Point(317, 509);
                    this.textBox12.Location = new System.Drawing.Point(391, 505);
                    this.label48.Location = new System.Drawing.Point(476, 511);
                }
                else if (youcejin == 4)
                {
                    // For counts 2 to 4 the only setting consulted is whether both deductions are
                    // on. The price, deduction-amount and freight switches do not change the start
                    // row here.
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox28.Location = new System.Drawing.Point(318, 408);
                        this.textBox11.Location = new System.Drawing.Point(391, 404);
                        this.textBox29.Location = new System.Drawing.Point(318, 441);
                        this.textBox12.Location = new System.Drawing.Point(391, 437);
                        this.label48.Location = new System.Drawing.Point(476, 443);
                    }
                    else
                    {
                        // Without both deductions the column holds one row less above, so both
                        // direction rows sit one row lower than in the branch above (y 441 and
                        // 475).
                        this.textBox28.Location = new System.Drawing.Point(318, 441);
                        this.textBox11.Location = new System.Drawing.Point(391, 437);
                        this.textBox29.Location = new System.Drawing.Point(317, 475);
                        this.textBox12.Location = new System.Drawing.Point(391, 471);
                        this.label48.Location = new System.Drawing.Point(476, 477);
                    }
                }
                else if (youcejin == 3)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox28.Location = new System.Drawing.Point(318, 341);
                        this.textBox11.Location = new System.Drawing.Point(391, 337);
                        this.textBox29.Location = new System.Drawing.Point(318, 374);
                        this.textBox12.Location = new System.Drawing.Point(391, 370);
                        this.label48.Location = new System.Drawing.Point(476, 376);
                    }
                    else
                    {
                        // As with count 4, without both deductions the rows sit one step lower
                        // than in the branch above, at 374 and 408.
                        this.textBox28.Location = new System.Drawing.Point(318, 374);
                        this.textBox11.Location = new System.Drawing.Point(391, 370);
                        this.textBox29.Location = new System.Drawing.Point(318, 408);
                        this.textBox12.Location = new System.Drawing.Point(391, 404);
                        this.label48.Location = new System.Drawing.Point(476, 410);
                    }
                }
                else if (youcejin == 2)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        // Worked: both deductions at 174 and 207, with the total row at 240, leave
                        // 274 and 307 for direction.
                        this.textBox28.Location = new System.Drawing.Point(318, 274);
                        this.textBox11.Location = new System.Drawing.Point(391, 270);
                        this.textBox29.Location = new System.Drawing.Point(318, 307);
                        this.textBox12.Location = new System.Drawing.Point(391, 303);
                        this.label48.Location = new System.Drawing.Point(476, 309);
                    }
                    else
                    {
                        this.textBox28.Location = new System.Drawing.Point(318, 307);
                        this.textBox11.Location = new System.Drawing.Point(391, 303);
                        this.textBox29.Location = new System.Drawing.Point(318, 341);
                        this.textBox12.Location = new System.Drawing.Point(391, 337);
                        this.label48.Location = new System.Drawing.Point(476, 343);
                    }
                }
                else if (youcejin == 1)
                {
                    // Count 1 is one deduction with its total row, or one two-row group at 174 and
                    // 207. Either way, direction goes to 240 and 274.
                    this.textBox28.Location = new System.Drawing.Point(318, 240);
                    this.textBox11.Location = new System.Drawing.Point(391, 236);
                    this.textBox29.Location = new System.Drawing.Point(318, 274);
                    this.textBox12.Location = new System.Drawing.Point(391, 270);
                    this.label48.Location = new System.Drawing.Point(476, 276);
                }
                else
                {
                    // Count 0 means the direction group is the first right group, so it takes rows
                    // 1 and 2.
                    this.textBox28.Location = new System.Drawing.Point(318, 174);
                    this.textBox11.Location = new System.Drawing.Point(391, 170);
                    this.textBox29.Location = new System.Drawing.Point(318, 207);
                    this.textBox12.Location = new System.Drawing.Point(391, 203);
                    this.label48.Location = new System.Drawing.Point(476, 209);
                }
                // After direction the count ranges from 0 to 7, and the original-weight block
                // reads it the same way.
                youcejin++;
            }
            else
            {
                this.textBox28.Visible = false;
                this.textBox11.Visible = false;
                this.textBox29.Visible = false;
                this.textBox12.Visible = false;
                this.label48.Visible = false;
            }

            // Original-weight group, two rows (textBox25 and textBox26). From count 5 up it
            // overflows into the left column (x 13, 88, 173). It also decides whether teshufenbian
            // is set, for the later display step.
            if (Form1denglu.main.yuanfajin == "1")//原发
            {
                // Both original-weight rows are shown as a pair, each with its own unit label,
                // label51 and label52.
                this.textBox25.Visible = true;
                this.textBox6.Visible = true;
                this.label51.Visible = true;
                this.textBox26.Visible = true;
                this.textBox7.Visible = true;
                this.label52.Visible = true;
                // With count 8 the first row goes to the bottom-left slot (y 509) and the second
                // row is placed on the same y.
                if (youcejin == 8)
                {
                    this.textBox25.Location = new System.Drawing.Point(13, 509);
                    this.textBox6.Location = new System.Drawing.Point(88, 505);
                    this.label51.Location = new System.Drawing.Point(173, 511);
                    this.textBox26.Location = new System.Drawing.Point(318, 509);
                    this.textBox7.Location = new System.Drawing.Point(195, 505);
                    this.label52.Location = new System.Drawing.Point(285, 511);
                }
                else if (youcejin == 7)
                {
                    // Worked: direction at count 6 took left rows 441 and 475. Original weight at
                    // count 7 therefore starts on the left at 509, and its second row goes to the
                    // right column's 509.
                    this.textBox25.Location = new System.Drawing.Point(13, 509);
                    this.textBox6.Location = new System.Drawing.Point(88, 505);
                    this.label51.Location = new System.Drawing.Point(173, 511);
                    this.textBox26.Location = new System.Drawing.Point(318, 509);
                    this.textBox7.Location = new System.Drawing.Point(391, 505);
                    this.label52.Location = new System.Drawing.Point(476, 511);
                }
                else if (youcejin == 6)
                {
                    // With count 6 both rows go to the left column at y 441 and 475.
                    this.textBox25.Location = new System.Drawing.Point(13, 441);
                    this.textBox6.Location = new System.Drawing.Point(88, 437);
                    this.label51.Location = new System.Drawing.Point(173, 443);
                    this.textBox26.Location = new System.Drawing.Point(13, 475);
                    this.textBox7.Location = new System.Drawing.Point(88, 471);
                    this.label52.Location = new System.Drawing.Point(173, 477);

                    // teshufenbian is only ever set true in this method, never cleared. A value
                    // left from an earlier call remains.
                    if (Form1denglu.main.qiyongkou2 == "1")
                    {
                        if (Form1denglu.main.qiyongbei3 == "0")
                            this.teshufenbian = true;
                    }
                    // The "0" test for the second deduction is separate from the "1" test above. A
                    // value that is neither leaves teshufenbian unchanged.
                    if (Form1denglu.main.qiyongkou2 == "0")
                    {
                        if (Form1denglu.main.qiyongbei4 == "0")
                            this.teshufenbian = true;
                    }

                }
                else if (youcejin == 5)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        // With both deductions on, count 5 still fits in the right column: the
                        // rows take 475 and 509 at x 317.
                        this.textBox25.Location = new System.Drawing.Point(317, 475);
                        this.textBox6.Location = new System.Drawing.Point(391, 471);
                        this.label51.Location = new System.Drawing.Point(476, 477);
                        this.textBox26.Location = new System.Drawing.Point(317, 509);
                        this.textBox7.Location = new System.Drawing.Point(391, 505);
                        this.label52.Location = new System.Drawing.Point(476, 511);
                    }
                    else
                    {
                        // Otherwise count 5 overflows to the left column at 441 and 475, the same
                        // places count 6 uses.
                        this.textBox25.Location = new System.Drawing.Point(13, 441);
                        this.textBox6.Location = new System.Drawing.Point(88, 437);
                        this.label51.Location = new System.Drawing.Point(173, 443);
                        this.textBox26.Location = new System.Drawing.Point(13, 475);
                        this.textBox7.Location = new System.Drawing.Point(88, 471);
                        this.label52.Location = new System.Drawing.Point(173, 477);
                    }
                    // For counts 5 and 4, teshufenbian is set only when both qiyongfajian and
                    // qiyongfujian are "0". For count 6 it is set without that condition.
                    if (Form1denglu.main.qiyongfajian == "0" && Form1denglu.main.qiyongfujian == "0")
                    {
                        if (Form1denglu.main.qiyongkou2 == "1")
                        {
                            if (Form1denglu.main.qiyongbei3 == "0")
                                this.teshufenbian = true;
                        }
                        if (Form1denglu.main.qiyongkou2 == "0")
                        {
                            if (Form1denglu.main.qiyongbei4 == "0")
                                this.teshufenbian = true;
                        }
                    }

                }
                else if (youcejin == 4)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        // Count 4 with both deductions puts the pair at 408 and 441. Any other mix
                        // puts it one row lower, at 441 and 475.
                        this.textBox25.Location = new System.Drawing.Point(318, 408);
                        this.textBox6.Location = new System.Drawing.Point(391, 404);
                        this.label51.Location = new System.Drawing.Point(476, 410);
                        this.textBox26.Location = new System.Drawing.Point(318, 441);
                        this.textBox7.Location = new System.Drawing.Point(391, 437);
                        this.label52.Location = new System.Drawing.Point(476, 443);
                    }
                    else
                    {
                        this.textBox25.Location = new System.Drawing.Point(318, 441);
                        this.textBox6.Location = new System.Drawing.Point(391, 437);
                        this.label51.Location = new System.Drawing.Point(476, 443);
                        this.textBox26.Location = new System.Drawing.Point(317, 475);
                        this.textBox7.Location = new System.Drawing.Point(391, 471);
                        this.label52.Location = new System.Drawing.Point(476, 477);
                    }

                    if (Form1denglu.main.qiyongfajian == "0" && Form1denglu.main.qiyongfujian == "0")
                    {
                        if (Form1denglu.main.qiyongkou2 == "1")
                        {
                            if (Form1denglu.main.qiyongbei3 == "0")
                                this.teshufenbian = true;
                        }
                        if (Form1denglu.main.qiyongkou2 == "0")
                        {
                            if (Form1denglu.main.qiyongbei4 == "0")
                                this.teshufenbian = true;
                        }
                    }
                }
                else if (youcejin == 3)
                {
                    // Counts 3 and 2 follow the direction group's rule: with both deductions on
                    // the rows sit one step higher than for any other mix. For count 3 that is 341
                    // and 374 against 374 and 408.
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox25.Location = new System.Drawing.Point(318, 341);
                        this.textBox6.Location = new System.Drawing.Point(391, 337);
                        this.label51.Location = new System.Drawing.Point(476, 343);
                        this.textBox26.Location = new System.Drawing.Point(318, 374);
                        this.textBox7.Location = new System.Drawing.Point(391, 370);
                        this.label52.Location = new System.Drawing.Point(476, 376);
                    }
                    else
                    {
                        this.textBox25.Location = new System.Drawing.Point(318, 374);
                        this.textBox6.Location = new System.Drawing.Point(391, 370);
                        this.label51.Location = new System.Drawing.Point(476, 376);
                        this.textBox26.Location = new System.Drawing.Point(318, 408);
                        this.textBox7.Location = new System.Drawing.Point(391, 404);
                        this.label52.Location = new System.Drawing.Point(476, 410);
                    }
                }
                else if (youcejin == 2)
                {
                    if (Form1denglu.main.kou1jin == "1" && Form1denglu.main.kou2jin == "1")
                    {
                        this.textBox25.Location = new System.Drawing.Point(318, 274);
                        this.textBox6.Location = new System.Drawing.Point(391, 270);
                        this.label51.Location = new System.Drawing.Point(476, 276);
                        this.textBox26.Location = new System.Drawing.Point(318, 307);
                        this.textBox7.Location = new System.Drawing.Point(391, 303);
                        this.label52.Location = new System.Drawing.Point(476, 309);
                    }
                    else
                    {
                        this.textBox25.Location = new System.Drawing.Point(318, 307);
                        this.textBox6.Location = new System.Drawing.Point(391, 303);
                        this.label51.Location = new System.Drawing.Point(476, 309);
                        this.textBox26.Location = new System.Drawing.Point(318, 341);
                        this.textBox7.Location = new System.Drawing.Point(391, 337);
                        this.label52.Location = new System.Drawing.Point(476, 343);
                    }
                }
                else if (youcejin == 1)
                {
                    // Count 1 places the pair at 240 and 274. These are the rows right after one
                    // deduction and its total row, or after a two-row group at 174 and 207.
                    this.textBox25.Location = new System.Drawing.Point(318, 240);
                    this.textBox6.Location = new System.Drawing.Point(391, 236);
                    this.label51.Location = new System.Drawing.Point(476, 242);
                    this.textBox26.Location = new System.Drawing.Point(318, 274);
                    this.textBox7.Location = new System.Drawing.Point(391, 270);
                    this.label52.Location = new System.Drawing.Point(476, 276);
                }
                else
                {
                    // Count 0 means the original-weight group is the first right group, so it
                    // takes rows 1 and 2.
                    this.textBox25.Location = new System.Drawing.Point(318, 174);
                    this.textBox6.Location = new System.Drawing.Point(391, 170);
                    this.label51.Location = new System.Drawing.Point(476, 177);
                    this.textBox26.Location = new System.Drawing.Point(318, 207);
                    this.textBox7.Location = new System.Drawing.Point(391, 203);
                    this.label52.Location = new System.Drawing.Point(476, 209);
                }
                // After original weight the count ranges from 0 to 8. youjin and youce receive
                // this value.
                youcejin++;
            }
            else
            {
                this.textBox25.Visible = false;
                this.textBox6.Visible = false;
                this.label51.Visible = false;
                this.textBox26.Visible = false;
                this.textBox7.Visible = false;
                this.label52.Visible = false;
            }


            // youjin stores this pass's final right-column count before youce is updated or
            // reduced below.
            youjin = youcejin;
            // youce keeps the largest right-column count seen so far, the same way zuoce does for
            // the left column.
            if (youcejin > youce)
            {
                youce = youcejin;
            }


            // When wuquanbuxian is false, the price rows and the textBox42 row are hidden. Groups
            // placed below them are then moved up into the freed slots by copying the hidden
            // controls' current Location values, so this must run after every position above is
            // final.
            if (!Form1denglu.main.wuquanbuxian)
            {
                // These three rows are hidden whatever danjiajin and qiyongkouhuokuan were, so
                // with wuquanbuxian false the price rows do not show even when enabled above. The
                // textBox50 row keeps the visibility the deduction-amount block gave it.
                this.textBox22.Visible = false;
                this.textBox4.Visible = false;
                this.label35.Visible = false;

                this.textBox23.Visible = false;
                this.textBox9.Visible = false;
                this.label43.Visible = false;

                this.textBox42.Visible = false;
                this.textBox43.Visible = false;
                this.label7.Visible = false;
                // The moves apply only when unit price or charging is on under these settings.
                // Otherwise the hidden rows leave gaps but youce is still reduced.
                if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                {
                    // Priority for taking the freed slots: original weight first, then direction
                    // when original weight is off, then freight. Only the first matching group
                    // moves up.
                    if (Form1denglu.main.qiyongfangliang != "0")
                    {
                        // This priority check uses its own switches, qiyongfangliang,
                        // qiyongyuanfa, qiyongyunfei and the like, instead of the *jin switches
                        // tested above.
                        if (Form1denglu.main.qiyongyuanfa != "0")
                        {

                            // Original weight takes the two freed slots by copying the last
                            // Location given to textBox22's row and textBox23's row. The price and
                            // deduction-amount blocks must therefore already have placed those
                            // hidden controls.
                            this.textBox25.Location = this.textBox22.Location;
                            this.textBox6.Location = this.textBox4.Location;
                            this.label51.Location = this.label35.Location;

                            this.textBox26.Location = this.textBox23.Location;
                            this.textBox7.Location = this.textBox9.Location;
                            this.label52.Location = this.label43.Location;
                        }
                        else
                        {
                            // label48 is moved to the second row's label position. The direction
                            // group has only one unit label.
                            this.textBox28.Location = this.textBox22.Location;
                            this.textBox11.Location = this.textBox4.Location;

                            this.textBox29.Location = this.textBox23.Location;
                            this.textBox12.Location = this.textBox9.Location;
                            this.label48.Location = this.label43.Location;
                        }
                    }
                    else if (Form1denglu.main.qiyongyuanfa != "0")
                    {
                        // Reached when qiyongfangliang is "0". Original weight is still first in
                        // line, and its move is the same as the one above.
                        this.textBox25.Location = this.textBox22.Location;
                        this.textBox6.Location = this.textBox4.Location;
                        this.label51.Location = this.label35.Location;

                        this.textBox26.Location = this.textBox23.Location;
                        this.textBox7.Location = this.textBox9.Location;
                        this.label52.Location = this.label43.Location;
                    }
                    else if (Form1denglu.main.qiyongyunfei != "0")//原发--运发切换
                    {
                        // Without freight deduction, the two freight rows simply take the two
                        // freed price slots.
                        if (Form1denglu.main.qiyongkouyunfei == "0")
                        {
                            this.textBox36.Location = this.textBox22.Location;
                            this.textBox37.Location = this.textBox4.Location;
                            this.label1.Location = this.label35.Location;

                            this.textBox38.Location = this.textBox23.Location;
                            this.textBox39.Location = this.textBox9.Location;
                            this.label5.Location = this.label43.Location;

                        }
                        else if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            // With freight deduction on, freight and freight deduction take the
                            // freed slots. textBox40 and freight's second row get fixed positions,
                            // one row lower when the second deduction is enabled (341 and 374
                            // rather than 307 and 341).
                            if (Form1denglu.main.qiyongkou2 == "0")
                            {
                                this.textBox36.Location = this.textBox22.Location;
                                this.textBox37.Location = this.textBox4.Location;
                                this.label1.Location = this.label35.Location;

                                this.textBox45.Location = this.textBox23.Location;
                                this.textBox48.Location = this.textBox9.Location;
                                this.label24.Location = this.label43.Location;

                                this.textBox40.Location = new System.Drawing.Point(318, 307);
                                this.textBox41.Location = new System.Drawing.Point(391, 303);
                                this.label6.Location = new System.Drawing.Point(476, 309);

                                this.textBox38.Location = new System.Drawing.Point(318, 341);
                                this.textBox39.Location = new System.Drawing.Point(391, 337);
                                this.label5.Location = new System.Drawing.Point(476, 343);
                            }
                            else
                            {
                                this.textBox36.Location = this.textBox22.Location;
                                this.textBox37.Location = this.textBox4.Location;
                                this.label1.Location = this.label35.Location;

                                this.textBox45.Location = this.textBox23.Location;
                                this.textBox48.Location = this.textBox9.Location;
                                this.label24.Location = this.label43.Location;

                                this.textBox40.Location = new System.Drawing.Point(318, 341);
                                this.textBox41.Location = new System.Drawing.Point(391, 337);
                                this.label6.Location = new System.Drawing.Point(476, 343);

                                this.textBox38.Location = new System.Drawing.Point(318, 374);
                                this.textBox39.Location = new System.Drawing.Point(391, 370);
                                this.label5.Location = new System.Drawing.Point(476, 376);
                            }
                        }
                        else
                        {
                            // Reached when qiyonglingkou is "0" with freight deduction on. Freight
                            // and freight deduction take the freed slots, and the remaining two
                            // rows get fixed positions.
                            this.textBox36.Location = this.textBox22.Location;
                            this.textBox37.Location = this.textBox4.Location;
                            this.label1.Location = this.label35.Location;

                            this.textBox45.Location = this.textBox23.Location;
                            this.textBox48.Location = this.textBox9.Location;
                            this.label24.Location = this.label43.Location;

                            // Fixed rows y 240 and 274 follow the freed slots when they are rows 1
                            // and 2.
                            this.textBox40.Location = new System.Drawing.Point(318, 240);
                            this.textBox41.Location = new System.Drawing.Point(391, 236);
                            this.label6.Location = new System.Drawing.Point(476, 242);

                            this.textBox38.Location = new System.Drawing.Point(318, 274);
                            this.textBox39.Location = new System.Drawing.Point(391, 270);
                            this.label5.Location = new System.Drawing.Point(476, 276);
                        }
                    }


                }
                // One hidden group is taken off the largest right-column count. This runs on every
                // call without full rights, even when youce was not raised by this call.
                youce--;
            }
            // Called last, after zuoce and youce have their final values for this pass.
            shezhidaxiao();
            // Runs after the teshufenbian flag and the visibility of every control are settled
            // above.
            teshushezhixianshi();
        }
        #endregion
    }
}
