using System.IO;
using SwShRNGLibrary;
using Xunit;

namespace SeedSearch.Tests
{
    public class EventRaidTests
    {
        [Fact]
        public void ImportsTheServedSampleEventLikeRaidData()
        {
            var raid = new EventRaid();
            raid.Import(File.ReadAllText(Ui.ServedSample()));

            Assert.Equal(new[] { "Stand-in server event" }, raid.GetEventLabelList());
            RaidBattleSlot slot = raid.GetEventList(Rom.Sword)[0][4][1];
            Assert.Equal("Steelhorn", slot.pokemon.Name.Translate(Language.ENG));
            Assert.True(slot.ForceShiny);
            Assert.Equal(Nature.Jolly, slot.FixedNature);
            Assert.Equal("Boulderon", raid.GetEventList(Rom.Shield)[0][4][1].pokemon.Name.Translate(Language.ENG));
        }
    }
}
