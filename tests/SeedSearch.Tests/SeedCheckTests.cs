using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Xunit;

namespace SeedSearch.Tests
{
    public class SeedCheckTests
    {
        // The first creature of den seed 76066F59B881697F, as the den's third frame makes it.
        private const ulong CreatureSeed = 0xFDEE83B92059A890;

        private static SeedChecker Creature() => new SeedChecker { HpIv = 9, AttackIv = 31, DefenseIv = 23, SpAttackIv = 18, SpDefenseIv = 23, SpeedIv = 31, FlawlessCount = 2, AbilityDraw = 0, Ability = 0, GenderDrawn = false, Nature = 18, Characteristic = 1, Form = 0 };

        [Fact]
        public void CheckAcceptsTheCreatureOfItsSeedOnly()
        {
            Assert.True(SeedChecker.Matches(CreatureSeed, Creature()));

            var changedIv = Creature();
            changedIv.DefenseIv = 24;
            var changedNature = Creature();
            changedNature.Nature = 17;
            var changedCharacteristic = Creature();
            changedCharacteristic.Characteristic = 2;
            Assert.False(SeedChecker.Matches(CreatureSeed, changedIv));
            Assert.False(SeedChecker.Matches(CreatureSeed, changedNature));
            Assert.False(SeedChecker.Matches(CreatureSeed, changedCharacteristic));
        }

        // The native search, given tables whose combinations hold the seed, writes it into a result pair.
        [Theory]
        [InlineData(23, true)]
        [InlineData(24, false)]
        public void NativeSearchFindsTheSeedAmongTheCombinations(int thirdIv, bool found)
        {
            var entry = Creature();
            entry.DefenseIv = thirdIv;
            var tables = Enumerable.Range(0, 12).Select(i => i == 0 ? new ulong[] { 1, CreatureSeed ^ 5, 7 } : i == 1 ? new ulong[] { 0, 5 } : new ulong[] { 0 }).ToArray();
            IntPtr Ints(params int[] values)
            {
                IntPtr p = Marshal.AllocCoTaskMem(sizeof(int) * values.Length);
                Marshal.Copy(values, 0, p, values.Length);
                return p;
            }
            IntPtr[] t = tables.Select(table => { IntPtr p = Marshal.AllocCoTaskMem(8 * table.Length); Marshal.Copy(table.Select(v => (long)v).ToArray(), 0, p, table.Length); return p; }).ToArray();
            long[] pairs = new long[20];
            for (int i = 2; i < 20; i += 2) { pairs[i] = 254; pairs[i + 1] = 255; }
            IntPtr output = Marshal.AllocCoTaskMem(8 * 20);
            Marshal.Copy(pairs, 0, output, 20);

            SeedSearcher.NativeSearch.xSwSeedSearch(t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11],
                Ints(tables.Select(table => table.Length).ToArray()), Ints(entry.FlawlessCount), Ints(entry.HpIv), Ints(entry.AttackIv), Ints(entry.DefenseIv), Ints(entry.SpAttackIv), Ints(entry.SpDefenseIv), Ints(entry.SpeedIv),
                Ints(entry.AbilityDraw), Ints(entry.Ability), Ints(0), Ints(entry.Nature), Ints(entry.Characteristic), Ints(entry.Form), 1, output, Ints(0));

            Marshal.Copy(output, pairs, 0, 20);
            Assert.Equal(found, pairs[2] == pairs[3] && (ulong)pairs[2] == CreatureSeed);
            Assert.Equal(255, pairs[found ? 5 : 3]);
        }

        // A pattern of plain digit fields: each field's low bits and top bit go to the two vectors,
        // and the candidates end when the widest field comes first.
        [Fact]
        public void APatternOfDigitFieldsGivesItsBitsAndEndsItsCandidates()
        {
            byte[][] bits = BitMatrix.BuildBitPairs("5", 0x1F, 0x10);
            Assert.Equal(new byte[] { 1, 1, 1, 1, 0, 0, 0, 0, 0, 0 }, bits[0]);
            Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0 }, bits[1]);

            var candidates = Task.Run(() => BitMatrix.ExpandCandidates("55"));
            Assert.True(candidates.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal("55", candidates.Result);
        }
    }

    public class SavedSeedTests : InWorkFolder
    {
        [Fact]
        public void TheLoggedSeedIsSavedForTheDenUnderTheProfile()
        {
            SaveProfile("Ash");
            File.Copy(Ui.ServedSample(), "event/sample-event.json");
            RaidData.Reload();
            var window = Start();
            Ui.Get<NumericTextBox>(window, "seedTextBox").Text = "76066F59B881697F";

            Ui.Answering(DialogResult.OK, () => Ui.Call(window, "OnSaveSeedClick", null, null));

            var profile = Ui.Get<TrainerProfile[]>(window, "profiles")[0];
            Assert.Equal(0x76066F59B881697FUL, RaidDenHelper.LoadRaidState("data/", profile, SwShRNGLibrary.Region.WildArea).Item5);
        }
    }
}
