using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SwShRNGLibrary;
using Xunit;

namespace SeedSearch.Tests
{
    public class DenSelectionDialogTests : InWorkFolder
    {
        [Fact]
        public void ListsAnAreasDensAndADensEncountersAndReturnsTheChosenDen()
        {
            string[] dens = null;
            string[] encounters = null;
            IReadOnlyList<int> chosen = null;

            // Shield, 5 badges, opened on the first den of the first area, as the main window's den button opens it.
            var failure = Ui.Driving<DenSelectionDialog>(() => chosen = DenSelectionDialog.SelectDen(1, 5, 0, 0, 0), dialog =>
            {
                Ui.Get<ComboBox>(dialog, "cbArea").SelectedIndex = 11;
                var denList = Ui.Get<ComboBox>(dialog, "cbDen");
                dens = denList.Items.Cast<string>().ToArray();
                denList.SelectedIndex = 7;
                Ui.Get<RadioButton>(dialog, "rbRare").Checked = true;
                encounters = Ui.Get<DataGridView>(dialog, "dgSeedList").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).Distinct().ToArray();
                Ui.Get<Button>(dialog, "btnOK").PerformClick();
            });

            Assert.Null(failure);
            Assert.Equal(RaidData.GetDenNames(11), dens);
            IReadOnlyList<RaidTable> rare = RaidData.GetRaidTables(Rom.Shield, 11, 7, 1);
            var expected = Enumerable.Range(RaidDenHelper.denRegionMap[5, 0], RaidDenHelper.denRegionMap[5, 1] - RaidDenHelper.denRegionMap[5, 0])
                .SelectMany(star => rare[star]).Select(slot => RaidDenHelper.TranslateSpeciesName(slot.pokemon.GetDefaultName())).Distinct();
            Assert.NotEmpty(encounters);
            Assert.Equal(expected.OrderBy(n => n), encounters.OrderBy(n => n));
            Assert.Equal(new[] { 11, 7, 1, 0 }, chosen);
        }
    }
}
