/*
 * Drives Form1 through its own buttons and check boxes, as a user would, and checks what its
 * controls show afterwards. Each test opens a fresh form and finds controls by the names the
 * designer gives them. The private rules field and findhighestroll method are reached by
 * reflection, so the house-rule flag and the best-three-of-four scoring can be checked directly.
 * The multiline tester box acts as a log that the reroll and test-mode tests read back.
 */
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

public class Form1Tests {
    /// <summary>
    /// Names of the eight attribute boxes that roll reads after each click, so every roll adds
    /// eight values.
    /// </summary>
    static string[] results = { "IQresult", "MEresult", "MAresult", "PSresult", "PPresult", "PEresult", "PBresult", "SPDresult" };

    /// <summary>
    /// Show is needed because a control's Visible reports false while its parent form is hidden,
    /// which would fail every visibility check.
    /// </summary>
    static Form1 open() {
        Form1 form = new Form1();
        form.Show();
        return form;
    }

    /// <summary>
    /// Controls[name] searches only controls added straight onto the form, as place does. It
    /// returns null for an unknown name, so click and tick would then throw.
    /// </summary>
    static Control find(Form1 form, string name) { return form.Controls[name]; }
    static void click(Form1 form, string name) { ((Button)find(form, name)).PerformClick(); }
    static void tick(Form1 form, string name, bool on) { ((CheckBox)find(form, name)).Checked = on; }
    static bool[] rules(Form1 form) {
        return (bool[])typeof(Form1).GetField("rules", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    // Rolls count times and returns every attribute value shown.
    static int[] roll(Form1 form, int count) {
        // Starts empty and grows by eight values per click, so a count of 60 yields 480 values.
        int[] values = new int[0];
        for (int i = 0; i < count; i++) {
            click(form, "button1");
            values = values.Concat(results.Select(r => int.Parse(find(form, r).Text.Trim()))).ToArray();
        }
        return values;
    }

    [Fact]
    public void StartsOnPageZero() {
        using (Form1 form = open()) {
            Assert.True(find(form, "NewChrbtn").Visible && find(form, "Ldsvchbtn").Visible && find(form, "tester").Visible);
            Assert.False(find(form, "button1").Visible || find(form, "Returnbtn").Visible);
        }
    }

    [Fact]
    public void NewCharacterShowsTheSheet() {
        using (Form1 form = open()) {
            click(form, "NewChrbtn");
            Assert.False(find(form, "NewChrbtn").Visible);
            Assert.True(find(form, "button1").Visible && find(form, "SPDresult").Visible);
        }
    }

    [Fact]
    public void RollFillsEveryAttributeFromThreeToEighteen() {
        using (Form1 form = open()) {
            click(form, "NewChrbtn");
            // Two separate single rolls. NotEqual expects the two eight-value results to differ
            // between clicks.
            int[] first = roll(form, 1), next = roll(form, 1);
            Assert.All(first.Concat(next), v => Assert.InRange(v, 3, 18));
            Assert.NotEqual(first, next);
        }
    }

    [Fact]
    public void HouseRulesAndReturnSwitchPages() {
        using (Form1 form = open()) {
            click(form, "NewChrbtn");
            click(form, "HouseRules");
            Assert.False(find(form, "button1").Visible);
            Assert.True(find(form, "roll4d6").Visible && find(form, "reroll1s").Visible);
            click(form, "Returnbtn");
            Assert.True(find(form, "button1").Visible);
            Assert.False(find(form, "roll4d6").Visible);
        }
    }

    [Fact]
    public void HighRollRuleGivesValuesAboveEighteen() {
        using (Form1 form = open()) {
            click(form, "NewChrbtn");
            tick(form, "roll4d6", true);
            Assert.True(rules(form)[0]);
            // Sixty rolls give 480 values, enough for at least one best-three total of 16 or more
            // to gain its fourth die.
            int[] values = roll(form, 60);
            Assert.Contains(values, v => v > 18);
            Assert.All(values, v => Assert.InRange(v, 3, 30));
            tick(form, "roll4d6", false);
            Assert.False(rules(form)[0]);
        }
    }

    [Fact]
    public void RerollRuleRollsEachOneAgain() {
        using (Form1 form = open()) {
            click(form, "NewChrbtn");
            tick(form, "reroll1s", true);
            click(form, "tmode");
            // Test mode is switched on only after the reroll box is ticked, so the log holds
            // nothing but these rolls: eight rolls of eight attributes, 64 passes.
            roll(form, 8);
            string dice = @"1: ([1-6])2: ([1-6])3: ([1-6])4: ([1-6])\n";
            MatchCollection passes = Regex.Matches(find(form, "tester").Text,
                dice + @"\nreroll 1 block entered((?:\nreroll 1 block used)*)" + dice);
            Assert.Equal(64, passes.Count);
            int used = 0;
            foreach (Match pass in passes) {
                int ones = Enumerable.Range(1, 4).Count(d => pass.Groups[d].Value == "1");
                Assert.Equal(ones, Regex.Matches(pass.Groups[5].Value, "used").Count);
                // A die that was not a 1 must keep its value, so group d is compared with group
                // d+5 of the second dice line. For example, dice 1,4,1,6 need two used lines and
                // must keep their 4 and 6.
                Assert.All(Enumerable.Range(1, 4).Where(d => pass.Groups[d].Value != "1"),
                    d => Assert.Equal(pass.Groups[d].Value, pass.Groups[d + 5].Value));
                used += ones;
            }
            Assert.True(used > 0);
        }
    }

    [Fact]
    public void TestModeLogsOnlyWhileOn() {
        using (Form1 form = open()) {
            click(form, "NewChrbtn");
            click(form, "tmode");
            click(form, "HouseRules");
            // Only the page switch made while test mode is on is logged. Return after switching it
            // off adds nothing.
            Assert.Equal("Page:  2", find(form, "tester").Text);
            click(form, "tmode");
            click(form, "Returnbtn");
            Assert.Equal("Page:  2", find(form, "tester").Text);
        }
    }

    // dice, high-roll rule, expected index and its score
    [Theory]
    [InlineData(1, 6, 5, 4, false, 7, 15)] // best three of four
    [InlineData(6, 5, 5, 3, true, 4, 19)]  // 16 or more gets the left-out die
    [InlineData(6, 5, 5, 3, false, 4, 16)] // only while the rule is set
    [InlineData(5, 5, 5, 3, true, 4, 15)]  // not below 16
    [InlineData(5, 2, 2, 5, false, 5, 12)] // a tie goes to the lowest index
    public void FindHighestRollScoresBestThree(int a, int b, int c, int d, bool rule, int index, int score) {
        using (Form1 form = open()) {
            tick(form, "roll4d6", rule);
            // Only the first four slots hold dice. The returned index must name a slot that holds
            // the expected score. For example, 1,6,5,4 drops the 1 and scores 6+5+4=15.
            int[] values = { a, b, c, d, 0, 0, 0, 0 };
            object rh = typeof(Form1).GetMethod("findhighestroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { values });
            Assert.Equal(index, rh);
            Assert.Equal(score, values[index]);
        }
    }
}
