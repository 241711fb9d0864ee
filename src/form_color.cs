/*
 * Shows a scrollable table of named colors, built from an embedded text list, and returns the
 * color the user picks. The constructor first builds the designer layout. It then publishes a
 * default RGB array through the form's Tag and fills the panel with one row per valid list line.
 * Rows that can be picked get an OK button whose own Tag holds that row's red, green and blue
 * values; clicking it copies them into ret and Tag and closes the form. After the form closes, a
 * caller reads the int array from Tag and gets 240, 240, 240 if no button was clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALTAREL
{
    /// <summary>
    /// Formularz wyboru koloru
    /// </summary>
    public class form_color : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pn_base;
        /// <summary>
        /// Result as red, green, blue. The constructor and the click handler keep it in step with
        /// Tag, and it keeps this default unless an OK button replaces it.
        /// </summary>
        int[] ret = new int[] { 240, 240, 240 };

        public form_color()
        {
            // This must run before init, because init adds rows to pn_base, which is created here;
            // calling init first would throw a NullReferenceException.
            InitializeComponent();
            // Tag is set before any row exists, so a form closed with the window's close box still
            // hands back the default array.
            Tag = ret;
            init();
        }
        /// <summary>
        /// Lays out each row left to right, each control 5 pixels after the previous one: name at x
        /// 0 with width 200, components at 205, 260 and 315 with width 50, the swatch at 370 with
        /// width 300, and the button at 675. Controls are 20 pixels high and rows are 25 pixels
        /// apart, so the third accepted row sits at y 50.
        /// </summary>
        private void init()
        {
            // The literal ends with a line break, so the last element is empty; it has one field
            // and the six-field check drops it.
            string[] tab = ctx.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            int top = 0;
            for (int q = 0; q < tab.Length; q++)
            {
                string[] tb = tab[q].Split(';');
                // Only lines with exactly six semicolon fields become rows. Any other line is
                // skipped without advancing top, so it leaves no gap.
                if (tb.Length == 6)
                {
                    string name = tb[0];
                    string html = tb[1];
                    string komp1 = tb[2];
                    string komp2 = tb[3];
                    string komp3 = tb[4];
                    // Only the flag is trimmed. The component strings keep their trailing spaces
                    // for display, since Convert.ToInt32 accepts surrounding whitespace;
                    // bursztynowy's flag " 1" becomes "1" here.
                    string entr = tb[5].Trim();

                    TextBox tx_name = new TextBox();
                    tx_name.Width = 200;
                    tx_name.Height = 20;
                    tx_name.Top = top;
                    tx_name.Left = 0;
                    tx_name.Text = name;
                    tx_name.ReadOnly = true;
                    pn_base.Controls.Add(tx_name);

                    TextBox tx_komp1 = new TextBox();
                    tx_komp1.Width = 50;
                    tx_komp1.Height = 20;
                    tx_komp1.Top = top;
                    // Each Left is the sum of the widths before it plus 5 pixels per gap, so
                    // changing one width moves every control to its right.
                    tx_komp1.Left = tx_name.Width + 5;
                    tx_komp1.Text = komp1;
                    tx_komp1.ReadOnly = true;
                    tx_komp1.TextAlign = HorizontalAlignment.Right;
                    pn_base.Controls.Add(tx_komp1);

                    TextBox tx_komp2 = new TextBox();
                    tx_komp2.Width = 50;
                    tx_komp2.Height = 20;
                    tx_komp2.Top = top;
                    tx_komp2.Left = tx_name.Width + 5 + tx_komp1.Width + 5;
                    tx_komp2.Text = komp2;
                    tx_komp2.ReadOnly = true;
                    tx_komp2.TextAlign = HorizontalAlignment.Right;
                    pn_base.Controls.Add(tx_komp2);

                    TextBox tx_komp3 = new TextBox();
                    tx_komp3.Width = 50;
                    tx_komp3.Height = 20;
                    tx_komp3.Top = top;
                    tx_komp3.Left = tx_name.Width + 5 + tx_komp1.Width + 5 + tx_komp2.Width + 5;
                    tx_komp3.Text = komp3;
                    tx_komp3.ReadOnly = true;
                    tx_komp3.TextAlign = HorizontalAlignment.Right;
                    pn_base.Controls.Add(tx_komp3);

                    // A component that fails to parse, such as an empty field, falls back to 255,
                    // giving that channel full intensity. Color.FromArgb throws ArgumentException
                    // for values outside 0 to 255, so list values must stay in that range.
                    int k1 = 255;
                    try { k1 = Convert.ToInt32(komp1); } catch { }
                    int k2 = 255;
                    try { k2 = Convert.ToInt32(komp2); } catch { }
                    int k3 = 255;
                    try { k3 = Convert.ToInt32(komp3); } catch { }

                    Panel pn_col = new Panel();
                    pn_col.Width = 300;
                    pn_col.Height = 20;
                    pn_col.Top = top;
                    pn_col.Left = tx_name.Width + 5 + tx_komp1.Width + 5 + tx_komp2.Width + 5 + tx_komp3.Width + 5;
                    // The swatch previews the parsed values, including any 255 fallback.
                    pn_col.BackColor = Color.FromArgb(k1, k2, k3);
                    pn_base.Controls.Add(pn_col);

                    // Rows with any flag other than "1", such as the "0" rows, are shown with a
                    // swatch but get no button, so they cannot be picked.
                    if (entr == "1")
                    {
                        Button but = new Button();
                        but.Width = 40;
                        but.Height = 20;
                        but.Top = top;
                        but.Left = tx_name.Width + 5 + tx_komp1.Width + 5 + tx_komp2.Width + 5 + tx_komp3.Width + 5 + pn_col.Width + 5;
                        but.Text = "OK";
                        // Each button gets its own array, so it carries only its row's values;
                        // akwamaryna, for example, yields 127, 255, 212.
                        but.Tag = new int[] { (k1), (k2), (k3) };
                        but.Click += but_Click;
                        pn_base.Controls.Add(but);

                    }
                    // Reached only for accepted rows, so the vertical position counts shown rows,
                    // not list lines.
                    top += 25;
                }

            }
        }

        /// <summary>
        /// The sender is always one of the row buttons, because init attaches this handler only to
        /// those buttons.
        /// </summary>
        private void but_Click(object sender, EventArgs e)
        {
            Button but = (Button)sender;
            // ret and Tag now point to the button's own array rather than a copy, so the caller
            // receives the same object the button held.
            ret = (int[])but.Tag;
            Tag = ret;
            // Closing after Tag is set guarantees that a caller reading Tag after the form closes
            // sees the chosen color.
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The child controls live in the Controls collections, so Form disposal handles them.
            // components is disposed only if something has assigned it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pn_base = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pn_base
            // 
            this.pn_base.AutoScroll = true;
            this.pn_base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pn_base.Location = new System.Drawing.Point(0, 0);
            this.pn_base.Name = "pn_base";
            this.pn_base.Size = new System.Drawing.Size(784, 361);
            this.pn_base.TabIndex = 1;
            // 
            // form_color
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 361);
            this.Controls.Add(this.pn_base);
            this.Name = "form_color";
            this.Text = "form_color";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// One color per line: display name, a second field that is not shown, red, green, blue,
        /// and the pick flag, separated by semicolons. Spaces before each separator belong to the
        /// fields. The line breaks inside this verbatim literal come from the source file and must
        /// match Environment.NewLine for init to split entries apart.
        /// </summary>
        private string ctx = @"akwamaryna ;#7FFFD4 ;127 ;255 ;212 ;1
alabastrowy ;#FAFFFA ;240 ;255 ;240 ;1
amarantowy ;#E61C66 ;230 ;28 ;102 ;1
ametystowy ;#9966CC ;153 ;102 ;204 ;1
antracytowy ;#364135 ;54 ;65 ;53 ;0
atramentowy ;#003153 ;0 ;49 ;83 ;0
bahama yellow ;#F9E04B ;249 ;224 ;75 ;1
bananowy ;#FEFE33 ;254 ;254 ;51 ;1
beżowy ;#C2B280 ;194 ;178 ;128 ;1
biały ;#FFFFFF ;255 ;255 ;255 ;1
biskupi ;#FF0080 ;255 ;0 ;128 ;1
błękit królewski ;#4169E1 ;65 ;105 ;225 ;1
błękit paryski ;#0027C2 ;0 ;39 ;194 ;1
błękit pruski ;#003153 ;0 ;49 ;83 ;0
błękit Thénarda ;#0300FD ;3 ;0 ;253 ;1
błękit Turnbulla ;#082E79 ;8 ;46 ;121 ;0
bordowy, bordo ;#800000 ;128 ;0 ;0 ;1
brązowy ;#964B00 ;150 ;75 ;0 ;1
brunatny ;#70201F ;112 ;32 ;31 ;0
brzoskwiniowy ;#FFCC99 ;255 ;204 ;153 ;1
buraczkowy ;#730029 ;98 ;0 ;44 ;0
burgund ;#600201 ;96 ;2 ;1 ;0
bursztynowy ;#FFBF00 ;255 ;191 ;0 ; 1
bury ;#6B5636 ;107 ;86 ;54 ;0
ceglasty ;#E96B39 ;233 ;107 ;57 ;1
chabrowy ;#3300CC ;51 ;0 ;204 ;1
chamois ;#FFFFD2 ;255 ;255 ;210 ;1
cielisty ;#FFE5B4 ;255 ;229 ;180 ;1
cukierkowy róż ;#F5ACCB ;255 ;163 ;212 ;1
cyjan ;#00FFFF ;0 ;255 ;255 ;1
cyjan (druk) ;#00B7EB ;0 ;180 ;247 ;1
cyklamen ;#A2007B ;162 ;0 ;123 ;1
cynamonowy ;#9D5B03 ;157 ;91 ;3 ;1
cynobrowy, cynober ;#E34234 ;227 ;66 ;52 ;1
cytrynowy ;#FFFF00 ;255 ;255 ;0 ;1
czarny ;#000000 ;0 ;0 ;0 ;0
czekoladowy ;#8B4726 ;139 ;71 ;38 ;1
czerwień wzrokowa ;#FC0300 ;252 ;3 ;0 ;1
czerwień żelazowa ;#801818 ;128 ;24 ;24 ;0
czerwony ;#FF0000 ;255 ;0 ;0 ;1
écru ;#F5F5DC ;245 ;245 ;220 ;1
eozyna ;#C35C6F ;195 ;92 ;111 ;1
feldgrau ;#4D5D53 ;77 ;93 ;83 ;1
fioletowy ;#B803FF ;184 ;3 ;255 ;1
fiołkowy ;#EE82EE ;238 ;130 ;238 ;1
fuksja ;#FF00FF ;255 ;0 ;255 ;1
gołębi ;#C6CECE ;198 ;206 ;206 ;1
grafitowy ;#36454F ;54 ;69 ;79 ;0
granatowy ;#000080 ;0 ;0 ;128 ;0
groszkowy ;#CADC79 ;202 ;220 ;121 ;1
grynszpan ;#00A693 ;0 ;166 ;147 ;1
heban, hebanowy ;#3D2B1F ;61 ;43 ;31 ;0
herbaciany ;#CC5D2B ;204 ;93 ;43 ;1
indygo ;#4B0082 ;75 ;0 ;130 ;1
jagodowy ;#660066 ;128 ;0 ;128 ;1  
jasnożółty ;#FDE456 ;253 ;228 ;86 ;1
jaśminowy ;#CDEBA7 ;205 ;235 ;167 ;1
kakaowy ;#906030 ;144 ;96 ;48 ;1
kanarkowy ;#FFFF99 ;255 ;255 ;153 ;1
kardynalski ;#FF2400 ;168 ;8 ;8 ;1
karmazynowy ;#DC143C ;220 ;20 ;60 ;1
karminowy ;#841839 ;132 ;24 ;57 ;1
kasztanowy ;#4D1F1C ;77 ;31 ;28 ;0
kawowy ;#2C1B01 ;44 ;27 ;1 ;0
khaki ;#C3B091 ;195 ;176 ;145 ;1
kobaltowy ;#19247C ;25 ;36 ;124 ;0
koniakowy ;#C73C07 ;199 ;60 ;7 ;1
koralowy ;#FF7F50 ;255 ;127 ;80 ;1
kość słoniowa ;#FFFFF0 ;255 ;255 ;240 ;1
kremowy ;#FFFDD0 ;255 ;253 ;208 ;1
krwisty ;#CF2929 ;207 ;41 ;41 ;1
lawendowy ;#C9A2BF ;201 ;162 ;191 ;1
lapis-lazuli ;#3366CC ;51 ;102 ;204 ;1
lazurowy ;#007FFF ;0 ;127 ;255 ;1
lila ;#C8A2C8 ;200 ;162 ;200 ;1
lila róż ;#DEB4CB ;222 ;180 ;203 ;1
liliowy ;#DD9ECD ;221 ;158 ;205 ;1
limonkowy ;#93F600 ;147 ;246 ;0 ;1
łososiowy ;#FA8072 ;250 ;128 ;114 ;1
magenta (HTML) ;#FF00FF ;255 ;0 ;255 ;1
magenta (druk) ;#FF0090 ;255 ;0 ;144 ;1
mahoń, mahoniowy ;#C04000 ;192 ;64 ;0 ;1
majtkowy ;#E4BECF ;228 ;190 ;207 ;1
makowy ;#E21E13 ;226 ;30 ;19 ;1
malachitowy ;#006633 ;0 ;102 ;51 ;1
malinowy ;#EB0165 ;235 ;1 ;101 ;1
marchewkowy ;#FFC000 ;255 ;192 ;0 ;1
marengo ;#5B5D74 ;91 ;93 ;116 ;0
miedziany ;#B87333 ;184 ;115 ;51 ;1
miętowy ;#BCE27F ;188 ;226 ;127 ;1
minia ;#B22222 ;178 ;34 ;34 ;1
miodowy ;#E3AF34 ;213 ;173 ;66 ;1
mleczny ;#FFFFF0 ;255 ;255 ;240 ;1
modry ;#4169E1 ;65 ;105 ;225 ;1
morelowy ;#E9967B ;233 ;150 ;123 ;1
morski ;#008080 ;0 ;128 ;128 ;1
mosiądz/-owy ;#D4C279 ;212 ;194 ;121 ;1
mysi ;#E3E7E6 ;227 ;231 ;230 ;1
niebieski ;#0000FF ;0 ;0 ;255 ;1
niebieskofioletowy ;#9F9FDF ;159 ;159 ;223 ;1
oberżynowy ;#532338 ;83 ;35 ;56 ;0
ochra ;#CC7722 ;204 ;119 ;34 ;1
oliwkowy ;#808000 ;128 ;128 ;0 ;1
oranż ;#FFA500 ;255 ;165 ;0 ;1
orzechowy ;#BD9460 ;189 ;148 ;96 ;1
palisander ;#532F28 ;83 ;47 ;40 ;0
patynowy ;#6EBE9F ;110 ;190 ;159 ;1
pąsowy ;#FF3800 ;255 ;56 ;0 ;1
perłowy ;#FAFAE7 ;250 ;250 ;231 ;1
piaskowy ;#F3ECDB ;243 ;236 ;219 ;1
pistacjowy ;#9FFB88 ;159 ;251 ;136 ;1
platynowy ;#E5E4E2 ;229 ;228 ;226 ;1
płowy ;#E1D9AC ;225 ;217 ;172 ;1
pomarańczowy ;#F23B1C ;242 ;59 ;28 ;1
popielaty ;#DBE3DE ;219 ;227 ;222 ;1
porcelanowy ;#FAF7E5 ;250 ;247 ;229 ;1
poziomkowy ;#CF2F2F ;207 ;47 ;47 ;1
purpurowy ;#800080 ;128 ;0 ;128 ;1
rdzawy ;#800000 ;128 ;0 ;0 ;1
róż indyjski ;#C34444 ;195 ;68 ;68 ;1
róż pompejański ;#B80000 ;184 ;0 ;0 ;1
róż wenecki ;#F3B387 ;243 ;179 ;135 ;1
różowy ;#FFC0CB ;255 ;192 ;203 ;1
rubinowy ;#D41B56 ;212 ;27 ;86 ;1
rudy ;#CD5700 ;205 ;87 ;0 ;1
sadza angielska ;#3A3431 ;58 ;52 ;49 ;0
seledynowy ;#ACE1AF ;172 ;225 ;174 ;1
sepia ;#AC7A33 ;172 ;122 ;51 ;1
siarkowy ;#EDFA8E ;237 ;250 ;142 ;1
siny ;#8AA4B7 ;138 ;164 ;183 ;1
siwy ;#DED5D0 ;222 ;213 ;208 ;1
sjena palona ;#E97451 ;233 ;116 ;81 ;1
słomkowy ;#E4D96F ;228 ;217 ;111 ;1
smolisty ;#0C2419 ;12 ;36 ;25 ;0
spiżowy ;#CD7F32 ;205 ;127 ;50 ;1
srebrny ;#C0C0C0 ;192 ;192 ;192 ;1
stalowy ;#7A7D80 ;122 ;125 ;128 ;1
stare złoto ;#CFB53B ;207 ;181 ;59 ;1
szafirowy ;#082567 ;8 ;37 ;103 ;0
szafranowy ;#F4C430 ;244 ;196 ;48 ;1
szary ;#808080 ;128 ;128 ;128 ;1
szkarłatny żołądź ;#AD1111 ;173 ;17 ;17 ;1
szmaragdowy ;#19A56F ;25 ;165 ;111 ;1
śliwkowy ;#50344F ;80 ;52 ;79 ;0
świniowy ;#FFE1BE ;255 ;225 ;190 ;1
tabaczkowy ;#866423 ;134 ;100 ;35 ;1
tango ;#870121 ;135 ;1 ;33 ;1
truskawkowy ;#CF2942 ;207 ;41 ;66 ;1
turkusowy ;#30D5C8 ;48 ;213 ;200 ;1
tycjan ;#FF8000 ;255 ;128 ;0 ;1
ugier ;#DA7C20 ;218 ;124 ;32 ;1
ultramaryna ;#002D6E ;0 ;45 ;110 ;0
umbra ;#73542F ;115 ;84 ;47 ;1
winny ;#660033 ;102 ;0 ;51 ;1
wiśniowy ;#800000 ;128 ;0 ;0 ;1
woskowy ;#E2E1A3 ;226 ;225 ;163 ;1
wrzosowy ;#DBB0EF ;219 ;176 ;239 ;1
zieleń butelkowa ;#326647 ;50 ;102 ;71 ;1
zieleń jaskrawa ;#00FF00 ;0 ;255 ;0 ;1
zieleń Veronese’a ;#33CC66 ;51 ;204 ;102 ;1
zieleń wiosenna ;#C0D727 ;192 ;215 ;39 ;1
zieleń zgniła ;#6E6F2F ;110 ;111 ;47 ;1
zielony ;#008000 ;0 ;128 ;0 ;1
złocisty ;#FFC125 ;255 ;193 ;37 ;1
złoty ;#FFD700 ;255 ;215 ;0 ;1
żółty ;#FFFF00 ;255 ;255 ;0 ;1
żółty (druk) ;#FFEF00 ;255 ;239 ;0 ;1
";
    }
}
