/*
 * Runs a character creator form whose control groups act as pages. The constructor leaves the
 * start controls showing, the new-character button swaps to the sheet, and the house-rules and
 * return buttons swap between the sheet and the rule checkboxes. The roll button fills eight
 * attribute labels. Each attribute comes from four d6 drawn by rollem, with 1s optionally
 * rerolled, and findhighestroll picks the best three-die total. The checkbox handlers keep the
 * rules array that those rolls read, and test mode makes the handlers write trace text into
 * tester.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1 {
    public partial class Form1 : Form {
        
		// rules[0] is the high-roll rule (roll4d6), rules[1] the reroll-1s rule (reroll1s); both
		// start false, in step with their unchecked boxes.
		private bool[] rules = new bool[2];
		/// <summary>
		/// When true, handlers write trace text into tester; flipped by tmode_Click.
		/// </summary>
		private bool testmode = false;
		/// <summary>
		/// Number of the visible page: 0 for start, 1 for the sheet, 2 for house rules. It is read
		/// here just for test-mode text.
		/// </summary>
		private int page = 0;
		/// <summary>
		/// One generator for the form's lifetime, shared by every call to rollem.
		/// </summary>
		private Random rnd = new Random();

		public Form1(){
			InitializeComponent();
			// Hides the sheet and house-rule controls, leaving the start controls showing at
			// launch.
			hidepage1();
			hidepage2();
		}//end Form1

		/// <summary>
		/// Rolls one die from low to high inclusive; the raw draw is kept in roll[0], and the caller
		/// puts the result in place of value, the die's old value.
		/// </summary>
		private int rollem(double[] roll, int value, int low, int high){
			roll[0] = rnd.NextDouble();
			// NextDouble lies in [0,1), so scaling by the range width and truncating gives
			// low..high. For 1..6, a draw of 0.5 gives 1 + (int)3.0 = 4, and 0.9999 gives 6.
			return low + (int)(roll[0] * (high - low + 1));
		}//end rollem

		/// <summary>
		/// Treats roll[0..3] as four dice and writes into roll[4+k] the sum of the three dice other
		/// than die 3-k. With the high-roll rule on, a group totalling 16 or more also adds its
		/// dropped die. Returns the index (4..7) of the largest total and needs an array of at
		/// least eight.
		/// </summary>
		private int findhighestroll(int[] roll){



				// Example with the rule on and dice 6,5,5,2: 16 reaches the threshold and becomes
				// 18, while the other groups give 13, 13 and 12, so 4 is returned.
				roll[4] = roll[0] + roll[1] + roll[2];
				if(roll[4] >= 16 & rules[0]){
					roll[4] = roll[4] + roll[3];
				}//end if highroll if with 4
				
				roll[5] = roll[0] + roll[1] + roll[3];
				if(roll[5] >= 16 & rules[0]){
					roll[5] = roll[5] + roll[2];
				}//end if highroll if with 5

				roll[6] = roll[0] + roll[2] + roll[3];
				if(roll[6] >= 16 & rules[0]){
					roll[6] = roll[6] + roll[1];
				}//end if highroll if with 6

				roll[7] = roll[1] + roll[2] + roll[3];
			    if(roll[7] >= 16 & rules[0]){
					roll[7] = roll[7] + roll[0];
			    }//end if highroll if with 7

				// Comparisons use >=, so on a tie the earliest index wins.
				if(roll[4] >= roll[5] && roll[4] >= roll[6] && roll[4] >= roll[7]){
					return 4;
				}
				else if(roll[5] >= roll[4] && roll[5] >= roll[6] && roll[5] >= roll[7]){
					return 5;
				}
				else if(roll[6] >= roll[5] && roll[6] >= roll[4] && roll[6] >= roll[7]){
					return 6;
				}
				else{
					return 7;
				}
		}

		
		
        /// <summary>
        /// Rolls the eight attributes in turn, with j choosing the result label in the switch
        /// below. Each pass uses fresh arrays: values[0..3] hold the dice, and findhighestroll
        /// fills values[4..7].
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
			int size,rh,i;
			for(int j = 1;j<=8;j++){

				size = 4;
				double[] roll = new double[size];//given a bunch of zero values
				int[] values = new int[8];
		
				for(i=0;i<size;i++){
					roll[i] = 0.0;
				}//end for
		
				for(i=0;i<8;i++){
					values[0] = 0;
				}//end for
				values[0] =rollem(roll,values[0],1,6);
				values[1] =rollem(roll,values[1],1,6);
				values[2] =rollem(roll,values[2],1,6);
				values[3] =rollem(roll,values[3],1,6);
				if(testmode){
					tester.Text = tester.Text + "1: " + values[0] + "2: " + values[1] + "3: " + values[2] + "4: " + values[3] + "\n";
				}
		
				// Each die showing 1 is rerolled once, and the new value is kept even if it is 1
				// again.
				if(rules[1] == true){
					if(testmode){
						tester.Text = tester.Text + "\nreroll 1 block entered";
					}
					for(int z = 0; z < size; z++){
						if(values[z] == 1){
							values[z] = rollem(roll,values[z],1,6);
							if(testmode){
								tester.Text = tester.Text + "\nreroll 1 block used";
							}
						}
					}
				}
				if(testmode){
					tester.Text = tester.Text + "1: " + values[0] + "2: " + values[1] + "3: " + values[2] + "4: " + values[3] + "\n";
				}
				// rh is an index from 4 to 7, pointing at the chosen total.
				rh = findhighestroll(values);
				if(testmode){
					tester.Text = tester.Text + "hgihest " + rh + "\n 1/2/3/4/5/6/7/8 \n " + values[0] + " "+ values[1] + " "+ values[2] + " "+ values[3] + " "+ values[4] + " "+ values[5] + " "+ values[6] + " "+ values[7];
				}
				// A total of 24 needs the high-roll rule and four sixes (18 plus the dropped 6);
				// without the rule the top is 18. Such a total gains one more d6, giving 25 to 30.
				if(values[rh] == 24){
					int[] val2 = new int[1];
					double[] roll2 = new double[size];
					val2[0] = rollem(roll2,val2[0],1,6);
					values[rh] = values[rh] + val2[0];
				}
				// j from 1 to 8 maps to IQ, ME, MA, PS, PP, PE, PB, SPD, and the leading space is
				// part of the shown text.
				switch(j){
					case 1:IQresult.Text = " "+values[rh];
						break;
					case 2:MEresult.Text = " "+values[rh];
						break;
					case 3:MAresult.Text = " "+values[rh];
						break;
					case 4:PSresult.Text = " "+values[rh];
						break;
					case 5:PPresult.Text = " "+values[rh];
						break;
					case 6:PEresult.Text = " "+values[rh];
						break;
					case 7:PBresult.Text = " "+values[rh];
						break;
					case 8:SPDresult.Text = " "+values[rh];
						break;
				}
			}
        }



        /// <summary>
        /// Hides the whole character sheet, including the roll and house-rules buttons. showpage1
        /// lists the same controls, so a control added to one list belongs in the other.
        /// </summary>
        private void hidepage1() {
            genrndmnm.Hide();
            label1.Hide();
            namelbl.Hide();
            sexlbl.Hide();
            namebox.Hide();
            comboBox1.Hide();
            IQlabel.Hide();
            SPDlbl.Hide();
            PBlbl.Hide();
            PElbl.Hide();
            PPlbl.Hide();
            PSlbl.Hide();
            MAlbl.Hide();
            MElbl.Hide();
            PBresult.Hide();
            PEresult.Hide();
            PPresult.Hide();
            PSresult.Hide();
            MAresult.Hide();
            MEresult.Hide();
            IQresult.Hide();
            SPDresult.Hide();
            OCC_RCClbl.Hide();
            classcombobox.Hide();
            Agelbl.Hide();
            Agetxt.Hide();
            Heightlbl.Hide();
            fttall.Hide();
            inchestall.Hide();
            Weightlbl.Hide();
            wttxtbox.Hide();
            Alignmentlbl.Hide();
            alnmntcbx.Hide();
            Dispositionlbl.Hide();
            dsptntxtbx.Hide();
            button1.Hide();
            HouseRules.Hide();
        }//end hidepage1

		private void showpage1(){
            genrndmnm.Show();
            label1.Show();
            namelbl.Show();
            sexlbl.Show();
            namebox.Show();
            comboBox1.Show();
            IQlabel.Show();
            SPDlbl.Show();
            PBlbl.Show();
            PElbl.Show();
            PPlbl.Show();
            PSlbl.Show();
            MAlbl.Show();
            MElbl.Show();
            PBresult.Show();
            PEresult.Show();
            PPresult.Show();
            PSresult.Show();
            MAresult.Show();
            MEresult.Show();
            IQresult.Show();
            SPDresult.Show();
            OCC_RCClbl.Show();
            classcombobox.Show();
            Agelbl.Show();
            Agetxt.Show();
            Heightlbl.Show();
            fttall.Show();
            inchestall.Show();
            Weightlbl.Show();
            wttxtbox.Show();
            Alignmentlbl.Show();
            alnmntcbx.Show();
            Dispositionlbl.Show();
            dsptntxtbx.Show();
            button1.Show();
            HouseRules.Show();
		}//end showpage1

        /// <summary>
        /// The house-rules page is the two rule checkboxes plus the return button.
        /// </summary>
        private void hidepage2() {
            Returnbtn.Hide();
            reroll1s.Hide();
            roll4d6.Hide();
        }
        private void showpage2(){
            Returnbtn.Show();
			reroll1s.Show();
            roll4d6.Show();
		}

        /// <summary>
        /// Moves from the sheet to house rules; in test mode the tester text is replaced, not
        /// appended.
        /// </summary>
        private void HouseRules_Click(object sender, EventArgs e) {

			hidepage1();
			showpage2();
			page = 2;
			if(testmode){
				tester.Text = "Page:  " + page;
			}

        }

        private void Return_Click(object sender, EventArgs e) {
						
            hidepage2();
			showpage1();
			page = 1;
			if(testmode){
				tester.Text = "Page: " + page;
			}
        }
        private void NewChrbtn_Click(object sender, EventArgs e) {
            hidepage0();
			showpage1();
            page = 1;
			if(testmode){
				tester.Text = "Page: " + page;
			}
        }

		private void hidepage0() {
            mainlbl.Hide();
            NewChrbtn.Hide();
            Ldsvchbtn.Hide();
        }

        /// <summary>
        /// Flips the flag instead of reading the box's Checked state. The flag therefore matches
        /// the box only while each change raises exactly one event.
        /// </summary>
        private void roll4d6_CheckedChanged(object sender, EventArgs e) {
			if(rules[0] == false){
				rules[0] = true;
				if(testmode){
					tester.Text = "\nroll4d6=true";
				}
			}else{
			rules[0] = false;
				if(testmode){
					tester.Text = "\nroll4d6=false";
				}
			}
        }

        /// <summary>
        /// Same toggling as roll4d6_CheckedChanged, for the reroll-1s rule read in button1_Click.
        /// </summary>
        private void reroll1s_CheckedChanged(object sender, EventArgs e) {
			if(rules[1] == false){
				rules[1] = true;
				if(testmode){
					tester.Text = "\nreroll 1's=true";
				}
			}else{
				rules[1] = false;
				if(testmode){
					tester.Text = "\nreroll 1's=false";
				}
			}
        }


		/// <summary>
		/// Flips test mode; text already in tester stays until a handler writes over it.
		/// </summary>
		private void tmode_Click(System.Object sender, System.EventArgs e) {
			if(testmode){
				testmode = false;
			}else{
				testmode = true;
			}
		}

    }//end class
}//end namespace
