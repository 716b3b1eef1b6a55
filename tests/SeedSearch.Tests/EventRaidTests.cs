using System.IO;
using System.Runtime.CompilerServices;
using SwShRNGLibrary;
using Xunit;

namespace SeedSearch.Tests
{
    public class EventRaidTests
    {
        static string ServedSample([CallerFilePath] string here = "") =>
            Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "update-server", "files", "event", "sample-event.json");

        [Fact]
        public void ImportsTheServedSampleEventLikeRaidData()
        {
            var raid = new EventRaid();
            raid.Import(File.ReadAllText(ServedSample()));

            Assert.Equal(new[] { "Stand-in server event" }, raid.GetEventLabelList());
            RaidBattleSlot slot = raid.GetEventList(Rom.Sword)[0][4][1];
            Assert.Equal("Steelhorn", slot.pokemon.Name.Translate(Language.ENG));
            Assert.True(slot.ForceShiny);
            Assert.Equal(Nature.Jolly, slot.FixedNature);
            Assert.Equal("Boulderon", raid.GetEventList(Rom.Shield)[0][4][1].pokemon.Name.Translate(Language.ENG));
        }
    }
}
