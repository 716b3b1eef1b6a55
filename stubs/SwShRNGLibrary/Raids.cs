// Stand-in for the outside library SwShRNGLibrary, written from its callers in src/.
using System.Collections;
using System.Collections.Generic;

namespace SwShRNGLibrary
{
    /// <summary>One area of a region with its dens.</summary>
    public sealed class MaxRaidArea
    {
        internal MaxRaidArea(string mapName, IReadOnlyList<Den> dens)
        {
            MapName = mapName;
            DenList = dens;
        }

        /// <summary>Area name in Japanese; callers translate it.</summary>
        public string MapName { get; }
        public IReadOnlyList<Den> DenList { get; }

        /// <summary>The areas of <paramref name="region"/> as found in version <paramref name="rom"/>.</summary>
        public static IReadOnlyList<MaxRaidArea> GetAreaList(Rom rom, Region region) => GameData.Areas[(int)rom][(int)region];
    }

    public sealed class Den
    {
        internal Den(int index, IReadOnlyList<RaidTable> normal, IReadOnlyList<RaidTable> rare)
        {
            Index = index;
            Label = index.ToString();
            Normal = normal;
            Rare = rare;
        }

        /// <summary>Den number: 1-99 in the Wild Area, 101-190 on the Isle of Armor, 191-276 in the Crown Tundra.</summary>
        public int Index { get; }
        public string Label { get; }
        /// <summary>Five tables, one per star level (index 0 = 1 star).</summary>
        public IReadOnlyList<RaidTable> Normal { get; }
        public IReadOnlyList<RaidTable> Rare { get; }
    }

    /// <summary>The encounter slots of one star level.</summary>
    public sealed class RaidTable : IReadOnlyList<RaidBattleSlot>
    {
        private readonly RaidBattleSlot[] slots;

        internal RaidTable(RaidBattleSlot[] slots) { this.slots = slots; }

        public RaidBattleSlot this[int index] => slots[index];
        public int Count => slots.Length;
        public IEnumerator<RaidBattleSlot> GetEnumerator() => ((IEnumerable<RaidBattleSlot>)slots).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class RaidBattleSlot
    {
        internal RaidBattleSlot(Pokemon.Species species, int flawlessIVs, bool allowHidden, bool forceHidden,
                                bool forceShiny = false, Gender fixedGender = Gender.Genderless, Nature fixedNature = Nature.other)
        {
            pokemon = species;
            FlawlessIVs = flawlessIVs;
            allowHiddenAbility = allowHidden || forceHidden;
            ForceHiddenAbility = forceHidden;
            ForceShiny = forceShiny;
            FixedGender = fixedGender;
            FixedNature = fixedNature;
        }

        public Pokemon.Species pokemon { get; }
        public int FlawlessIVs { get; }
        public bool allowHiddenAbility { get; }
        public bool ForceHiddenAbility { get; }
        public bool ForceShiny { get; }
        /// <summary><see cref="Gender.Genderless"/> when the gender is not fixed.</summary>
        public Gender FixedGender { get; }
        /// <summary><see cref="Nature.other"/> when the nature is not fixed.</summary>
        public Nature FixedNature { get; }
    }
}
