using System.Drawing;
using System.Windows.Forms;

namespace WindowsFormsApplication1 {
    partial class Form1 {
        private Label mainlbl, label1, namelbl, sexlbl, IQlabel, MElbl, MAlbl, PSlbl, PPlbl, PElbl, PBlbl, SPDlbl,
            OCC_RCClbl, Agelbl, Heightlbl, Weightlbl, Alignmentlbl, Dispositionlbl;
        private Button NewChrbtn, Ldsvchbtn, genrndmnm, button1, HouseRules, Returnbtn, tmode;
        private TextBox namebox, IQresult, MEresult, MAresult, PSresult, PPresult, PEresult, PBresult, SPDresult,
            Agetxt, fttall, inchestall, wttxtbox, dsptntxtbx, tester;
        private ComboBox comboBox1, classcombobox, alnmntcbx;
        private CheckBox roll4d6, reroll1s;

        // Names, labels, places and adds one control to the form.
        private T place<T>(T control, string name, string text, int x, int y, int width) where T : Control {
            control.Name = name;
            control.Text = text;
            control.SetBounds(x, y, width, 23);
            Controls.Add(control);
            return control;
        }//end place

        private void InitializeComponent() {
            Text = "Character Generator";
            ClientSize = new Size(480, 440);
            // page 0
            mainlbl = place(new Label(), "mainlbl", "Character Generator", 10, 10, 300);
            NewChrbtn = place(new Button(), "NewChrbtn", "New Character", 10, 50, 160);
            Ldsvchbtn = place(new Button(), "Ldsvchbtn", "Load Saved Character", 10, 80, 160);
            // page 1
            label1 = place(new Label(), "label1", "Character Sheet", 10, 10, 200);
            namelbl = place(new Label(), "namelbl", "Name", 10, 40, 60);
            namebox = place(new TextBox(), "namebox", "", 80, 38, 270);
            genrndmnm = place(new Button(), "genrndmnm", "Random Name", 360, 37, 110);
            sexlbl = place(new Label(), "sexlbl", "Sex", 10, 70, 60);
            comboBox1 = place(new ComboBox(), "comboBox1", "", 80, 68, 120);
            OCC_RCClbl = place(new Label(), "OCC_RCClbl", "O.C.C./R.C.C.", 220, 70, 85);
            classcombobox = place(new ComboBox(), "classcombobox", "", 310, 68, 160);
            IQlabel = place(new Label(), "IQlabel", "IQ", 10, 100, 40);
            IQresult = place(new TextBox(), "IQresult", "", 50, 98, 50);
            MElbl = place(new Label(), "MElbl", "ME", 10, 130, 40);
            MEresult = place(new TextBox(), "MEresult", "", 50, 128, 50);
            MAlbl = place(new Label(), "MAlbl", "MA", 10, 160, 40);
            MAresult = place(new TextBox(), "MAresult", "", 50, 158, 50);
            PSlbl = place(new Label(), "PSlbl", "PS", 10, 190, 40);
            PSresult = place(new TextBox(), "PSresult", "", 50, 188, 50);
            PPlbl = place(new Label(), "PPlbl", "PP", 120, 100, 40);
            PPresult = place(new TextBox(), "PPresult", "", 160, 98, 50);
            PElbl = place(new Label(), "PElbl", "PE", 120, 130, 40);
            PEresult = place(new TextBox(), "PEresult", "", 160, 128, 50);
            PBlbl = place(new Label(), "PBlbl", "PB", 120, 160, 40);
            PBresult = place(new TextBox(), "PBresult", "", 160, 158, 50);
            SPDlbl = place(new Label(), "SPDlbl", "SPD", 120, 190, 40);
            SPDresult = place(new TextBox(), "SPDresult", "", 160, 188, 50);
            Agelbl = place(new Label(), "Agelbl", "Age", 230, 100, 75);
            Agetxt = place(new TextBox(), "Agetxt", "", 310, 98, 60);
            Heightlbl = place(new Label(), "Heightlbl", "Height ft/in", 230, 130, 75);
            fttall = place(new TextBox(), "fttall", "", 310, 128, 40);
            inchestall = place(new TextBox(), "inchestall", "", 355, 128, 40);
            Weightlbl = place(new Label(), "Weightlbl", "Weight", 230, 160, 75);
            wttxtbox = place(new TextBox(), "wttxtbox", "", 310, 158, 60);
            Alignmentlbl = place(new Label(), "Alignmentlbl", "Alignment", 230, 190, 75);
            alnmntcbx = place(new ComboBox(), "alnmntcbx", "", 310, 188, 160);
            Dispositionlbl = place(new Label(), "Dispositionlbl", "Disposition", 10, 220, 70);
            dsptntxtbx = place(new TextBox(), "dsptntxtbx", "", 80, 218, 390);
            button1 = place(new Button(), "button1", "Roll Attributes", 10, 250, 120);
            HouseRules = place(new Button(), "HouseRules", "House Rules", 140, 250, 120);
            // page 2
            roll4d6 = place(new CheckBox(), "roll4d6", "High roll: a total of 16 or more adds the fourth die", 10, 40, 400);
            reroll1s = place(new CheckBox(), "reroll1s", "Reroll 1s", 10, 70, 400);
            Returnbtn = place(new Button(), "Returnbtn", "Return", 10, 100, 100);
            // every page
            tmode = place(new Button(), "tmode", "Test Mode", 10, 285, 100);
            tester = place(new TextBox(), "tester", "", 10, 315, 460);
            tester.Multiline = true;
            tester.ScrollBars = ScrollBars.Vertical;
            tester.Height = 115;

            NewChrbtn.Click += NewChrbtn_Click;
            button1.Click += button1_Click;
            HouseRules.Click += HouseRules_Click;
            Returnbtn.Click += Return_Click;
            roll4d6.CheckedChanged += roll4d6_CheckedChanged;
            reroll1s.CheckedChanged += reroll1s_CheckedChanged;
            tmode.Click += tmode_Click;
        }//end InitializeComponent
    }//end class
}//end namespace
