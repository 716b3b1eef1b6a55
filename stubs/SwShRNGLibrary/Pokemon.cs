// Stand-in for the outside library SwShRNGLibrary, written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SwShRNGLibrary
{
    /// <summary>Species data and lookups. Names are held in Japanese (the default language).</summary>
    public static class Pokemon
    {
        public static IReadOnlyList<Species> GetAllPokemonList() => GameData.Species;

        /// <summary>Finds a species by its name in <paramref name="lang"/>; the form-less one first.
        /// Throws <see cref="KeyNotFoundException"/> when there is none.</summary>
        public static Species GetPokemon(string name, Language lang)
        {
            var found = GameData.Species.Where(s => s.NameIn(lang) == name)
                                        .OrderBy(s => s.FormName.Length).FirstOrDefault();
            return found ?? throw new KeyNotFoundException("No species named " + name);
        }

        /// <summary>Finds a species by name and form name, both in <paramref name="lang"/>.
        /// Throws <see cref="KeyNotFoundException"/> when there is none.</summary>
        public static Species GetPokemon(string name, string form, Language lang)
        {
            form ??= "";
            var found = GameData.Species.FirstOrDefault(s => s.NameIn(lang) == name && s.FormNameIn(lang) == form);
            return found ?? throw new KeyNotFoundException("No species named " + name + "(" + form + ")");
        }

        public sealed class Species
        {
            private readonly string[] names;      // by Language
            private readonly string[] formNames;  // by Language; "" when the species has no form
            private readonly uint[] baseStats;    // H, A, B, C, D, S
            private readonly string[] abilities;  // Japanese names; hidden ability last

            internal Species(int dexId, string[] names, string[] formNames, uint[] baseStats, string[] abilities, GenderRatio ratio)
            {
                DexID = dexId;
                this.names = names;
                this.formNames = formNames;
                this.baseStats = baseStats;
                this.abilities = abilities;
                GenderRatio = ratio;
            }

            public int DexID { get; }
            public string Name => names[(int)Language.JPN];
            public string FormName => formNames[(int)Language.JPN];
            /// <summary>Three entries: first, second (same as first when there is only one) and hidden ability.</summary>
            public string[] Ability => (string[])abilities.Clone();
            public GenderRatio GenderRatio { get; }

            internal string NameIn(Language lang) => names[(int)lang];
            internal string FormNameIn(Language lang) => formNames[(int)lang];

            /// <summary>"Name" or "Name(Form)", in Japanese.</summary>
            public string GetDefaultName() => FormName.Length == 0 ? Name : Name + "(" + FormName + ")";

            /// <summary>An individual with the given IVs (H, A, B, C, D, S) and no EVs. The encryption constant,
            /// PID, ability and gender do not change stats and are not kept.</summary>
            public Individual GetIndividual(uint level, uint[] ivs, uint encryptionConstant, uint pid, Nature nature, uint abilityIndex, Gender gender)
            {
                var stats = new uint[6];
                for (int i = 0; i < 6; i++)
                    stats[i] = Stat(i, level, ivs[i], 0, nature);
                return new Individual(stats);
            }

            /// <summary>For each stat, the IVs 0..31 that give it: (Max, Min). Both are 32 when no IV fits.</summary>
            public (uint[] Max, uint[] Min) CalcIVsRange(uint[] stats, uint[] evs, uint level, Nature nature)
            {
                var max = new uint[6];
                var min = new uint[6];
                for (int i = 0; i < 6; i++)
                {
                    min[i] = max[i] = 32;
                    for (uint iv = 0; iv < 32; iv++)
                    {
                        if (Stat(i, level, iv, evs[i], nature) != stats[i]) continue;
                        if (min[i] == 32) min[i] = iv;
                        max[i] = iv;
                    }
                }
                return (max, min);
            }

            private uint Stat(int index, uint level, uint iv, uint ev, Nature nature)
            {
                uint core = (2 * baseStats[index] + iv + ev / 4) * level / 100;
                if (index == 0)
                    return core + level + 10;
                return (core + 5) * NatureFactor(nature, index) / 100;
            }

            // Nature order counts Atk, Def, Spe, SpA, SpD; stat indexes are H, A, B, C, D, S.
            private static readonly int[] natureStat = { 1, 2, 5, 3, 4 };

            private static uint NatureFactor(Nature nature, int index)
            {
                if (nature < Nature.Hardy || nature >= Nature.other) return 100;
                int up = natureStat[(int)nature / 5], down = natureStat[(int)nature % 5];
                if (up == down) return 100;
                return index == up ? 110u : index == down ? 90u : 100u;
            }
        }

        public sealed class Individual
        {
            internal Individual(uint[] stats) { Stats = stats; }

            /// <summary>H, A, B, C, D, S.</summary>
            public uint[] Stats { get; }
        }
    }
}
