using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SwShRNGLibrary;
using Xunit;

namespace SeedSearch.Tests
{
    public class EncounterTests : InWorkFolder
    {
        // Mossbear (base 110 120 80 50 70 50) at level 100, neutral nature, IVs 31 0 17 31 8 25, 252 Attack EVs:
        // HP 2*110+31+100+10 = 361, Atk 2*120+0+63+5 = 308, Def 160+17+5 = 182, SpA 100+31+5 = 136, SpD 140+8+5 = 153, Spe 100+25+5 = 130.
        private static readonly string[] MossbearStats = { "361", "308", "182", "136", "153", "130" };
        private static readonly uint[] MossbearIvs = { 31, 0, 17, 31, 8, 25 };

        private MainForm2 StartWithBadges(int badges)
        {
            SaveProfile("Ash", 0, badges);
            return Start();
        }

        [Theory]
        [InlineData("wildAreaRadio", Region.WildArea, 0, 1, false, 8)]
        [InlineData("wildAreaRadio", Region.WildArea, 30, 31, true, 0)]
        [InlineData("isleOfArmorRadio", Region.IsleOfArmor, 5, 106, true, 8)]
        [InlineData("crownTundraRadio", Region.CrownTundra, 80, 271, false, 4)]
        public void ADensEncountersAreListedAndPickingOneFillsItsSlot(string regionRadio, Region region, int location, int denNumber, bool rare, int badges)
        {
            var window = StartWithBadges(badges);
            Ui.Get<RadioButton>(window, regionRadio).Checked = true;
            Ui.Get<ComboBox>(window, "LocationCombo").SelectedIndex = location;
            Ui.Get<RadioButton>(window, rare ? "rareDenRadio" : "normalDenRadio").Checked = true;

            Den den = MaxRaidArea.GetAreaList(Rom.Sword, region).SelectMany(area => area.DenList).Single(d => d.Index == denNumber);
            IReadOnlyList<RaidTable> tables = rare ? den.Rare : den.Normal;
            int[] stars = Enumerable.Range(RaidDenHelper.denRegionMap[badges, 0], RaidDenHelper.denRegionMap[badges, 1] - RaidDenHelper.denRegionMap[badges, 0]).ToArray();
            var box = Ui.Get<ComboBox>(window, "Species3Box");
            string[] labels = box.Items.Cast<string>().ToArray();
            Assert.Equal(stars.SelectMany(star => tables[star]).Select(slot => slot.pokemon).Distinct(), labels.Select(RaidDenHelper.ParseSpecies).Distinct());
            Assert.All(labels, label => Assert.Contains(RaidDenHelper.Right(label, 1), stars.Select(star => (star + 1).ToString())));

            box.SelectedIndex = labels.Length - 1;
            RaidTable top = tables[stars.Last()];
            RaidBattleSlot picked = top.Last(slot => !slot.ForceHiddenAbility);
            Assert.Equal(picked.FlawlessIVs, (int)Ui.Get<NumericUpDown>(window, "Slot3FlawlessCount").Value);
            Assert.Equal(picked.pokemon.Ability.Take(picked.allowHiddenAbility ? 3 : 2).Distinct().Select(a => a.Translate(RaidDenHelper.currentLanguage)), Ui.Get<ComboBox>(window, "Slot3NameBox").Items.Cast<string>());
            Assert.Equal(top.Any(slot => slot.ForceHiddenAbility), Ui.Get<bool[]>(window, "hiddenLocks")[2]);
        }

        [Fact]
        public void AListedLabelReadsBackAsItsSpeciesAndATypedSpeciesIsTaken()
        {
            var window = StartWithBadges(8);
            Ui.Get<RadioButton>(window, "rareDenRadio").Checked = true;
            foreach (SearchEntry entry in Ui.Get<List<SearchEntry>>(window, "Species3Forms"))
            {
                Assert.Same(entry.Species, RaidDenHelper.ParseSpecies(entry.Label));
            }
            string listed = Ui.Get<ComboBox>(window, "Species1Box").Text;
            // A form stays in its brackets.
            Assert.Equal("Nameless(Form)", RaidDenHelper.TranslateSpeciesName("Nameless(Form)"));

            Ui.Get<ToolStripMenuItem>(window, "useDenListMenuItem").Checked = false;
            var typed = Ui.Get<ComboBox>(window, "Slot1FreeSpeciesBox");
            Assert.Same(RaidDenHelper.ParseSpecies(listed), RaidDenHelper.ParseSpecies(typed.Text));
            typed.Text = "Mossbear";

            Assert.Same(Pokemon.GetPokemon("Mossbear", Language.ENG), Ui.Get<Pokemon.Species[]>(window, "selectedSpecies")[0]);
            Assert.Equal(new[] { "Thick Moss", "Sleepyhead" }, Ui.Get<ComboBox>(window, "Slot1NameBox").Items.Cast<string>().Take(2));
        }

        [Fact]
        public void TheWheelStepsANumberBoxWhateverItsLargestValue()
        {
            var box = new NumericTextBox { MaxValue = ulong.MaxValue, Text = "30" };

            typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });

            Assert.Equal("31", box.Text);
        }

        [Fact]
        public void TheCalculatorTurnsStatsBackIntoIvsAndHandsThemToTheSlot()
        {
            var window = StartWithBadges(8);
            Ui.Get<ToolStripMenuItem>(window, "useDenListMenuItem").Checked = false;
            Ui.Get<ComboBox>(window, "Slot1FreeSpeciesBox").Text = "Mossbear";
            string[] maxedStats = null;
            uint[] min = null, max = null;
            var failure = Ui.Driving<IvCalculatorForm>(() => Ui.Get<Button>(window, "ivCalculator1Button").PerformClick(), calculator =>
            {
                Ui.Get<NumericTextBox>(calculator, "levelBox").Text = "100";
                var stats = Ui.Get<NumericTextBox[]>(calculator, "statBoxes");
                maxedStats = stats.Select(box => box.Text).ToArray();
                Ui.Get<NumericTextBox>(calculator, "evAtkBox").Text = "252";
                for (int i = 0; i < 6; i++)
                {
                    stats[i].Text = MossbearStats[i];
                }
                Ui.Get<Button>(calculator, "applyButton").PerformClick();
                min = calculator.minIvs.ToArray();
                max = calculator.maxIvs.ToArray();
                Ui.Get<Button>(calculator, "okButton").PerformClick();
            });

            Assert.Null(failure);
            // The same species and level with all IVs 31 and no EVs.
            Assert.Equal(new[] { "361", "276", "196", "136", "176", "136" }, maxedStats);
            Assert.Equal(MossbearIvs, min);
            Assert.Equal(MossbearIvs, max);
            Assert.Equal(MossbearIvs.Select(iv => iv.ToString()), Ui.Get<NumericTextBox[]>(window, "Slot1Boxes").Select(box => box.Text));
        }

        [Fact]
        public void TheCalculatorGivesARangeWhereIvsShareAStatAndMarksAStatNoIvGives()
        {
            var calculator = new IvCalculatorForm { SavedSpecies = "Mossbear", MainWindow = Start() };
            calculator.Show();
            Ui.Get<NumericTextBox>(calculator, "levelBox").Text = "50";
            var stats = Ui.Get<NumericTextBox[]>(calculator, "statBoxes");
            // HP at level 50: (220 + IV) * 50 / 100 + 60 is 185 for IVs 30 and 31.
            Assert.Equal("185", stats[0].Text);

            Ui.Call(calculator, "apply_Click", null, null);
            Assert.Equal(30u, calculator.minIvs[0]);
            Assert.Equal(31u, calculator.maxIvs[0]);

            stats[0].Text = "999";
            var shown = Ui.Answering(DialogResult.OK, () => Ui.Call(calculator, "apply_Click", null, null));

            Assert.NotEmpty(shown);
            Assert.Equal(32u, calculator.minIvs[0]);
            Assert.Equal(32u, calculator.maxIvs[0]);
        }
    }
}
