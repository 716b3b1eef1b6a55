using System.IO;
using System.Linq;
using System.Windows.Forms;
using SwShRNGLibrary;
using Xunit;

namespace SeedSearch.Tests
{
    public class EventRaidTests : InWorkFolder
    {
        [Fact]
        public void AnEventInTheEventFolderAtStartListsItsEncounters()
        {
            File.Copy(Ui.ServedSample(), "event/sample-event.json");
            // RaidData reads the event folder once, when the program first uses it: run that again here.
            typeof(RaidData).TypeInitializer.Invoke(null, null);
            SaveProfile("Ash");
            var window = Start();

            var location = Ui.Get<ComboBox>(window, "LocationCombo");
            Assert.Equal("Stand-in server event", location.Items[location.Items.Count - 1]);
            location.SelectedIndex = location.Items.Count - 1;

            // A Sword profile with 8 badges: the event's 3 to 5 star encounters.
            var listed = Ui.Get<ComboBox>(window, "Species3Box").Items.Cast<string>().Select(RaidDenHelper.ParseSpecies).Distinct();
            Assert.Equal(new[] { "Frostwing", "Ghostlamp", "Skyray", "Steelhorn" }.Select(name => Pokemon.GetPokemon(name, Language.ENG)), listed);
        }
    }
}
