// Stand-in for the outside library SwShRNGLibrary, written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SwShRNGLibrary
{
    /// <summary>Loads the embedded data.json at first use and builds the areas, dens and name table from it.</summary>
    internal static class GameData
    {
        internal static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
        };

        internal static readonly IReadOnlyList<Pokemon.Species> Species;
        /// <summary>Every known name (any language) -> its names by <see cref="Language"/>.</summary>
        internal static readonly Dictionary<string, string[]> Names = new Dictionary<string, string[]>();
        /// <summary>[Rom][Region] -> areas.</summary>
        internal static readonly IReadOnlyList<MaxRaidArea>[][] Areas;

        private static readonly int[][] shieldSwaps;

        static GameData()
        {
            DataFile data;
            using (var stream = typeof(GameData).Assembly.GetManifestResourceStream("SwShRNGLibrary.data.json"))
            using (var reader = new System.IO.StreamReader(stream))
                data = JsonSerializer.Deserialize<DataFile>(reader.ReadToEnd(), JsonOptions);

            Species = data.Species.Select(s =>
            {
                var form = s.Form ?? new[] { "", "" };
                AddNames(s.Name);
                AddNames(form);
                foreach (var a in s.Abilities) AddNames(a);
                return new Pokemon.Species(s.Dex, s.Name, form, s.Base,
                    s.Abilities.Select(a => a[(int)Language.JPN]).ToArray(),
                    (GenderRatio)Enum.Parse(typeof(GenderRatio), s.Gender));
            }).ToArray();
            foreach (var n in data.Natures) AddNames(n);
            shieldSwaps = data.ShieldSwaps.ToArray();

            Areas = new IReadOnlyList<MaxRaidArea>[2][];
            foreach (Rom rom in new[] { Rom.Sword, Rom.Shield })
            {
                Areas[(int)rom] = new IReadOnlyList<MaxRaidArea>[3];
                int position = 0; // den position over all regions, 0..274
                foreach (var r in data.Regions)
                {
                    var areas = new List<MaxRaidArea>();
                    int index = r.FirstIndex;
                    for (int a = 0; a < r.Dens.Length; a++)
                    {
                        var names = new[] { r.AreaName[0] + (a + 1), r.AreaName[1] + " " + (a + 1) };
                        AddNames(names);
                        var dens = new List<Den>();
                        for (int d = 0; d < r.Dens[a]; d++, index++, position++)
                            dens.Add(new Den(index, MakeTables(rom, position, 0), MakeTables(rom, position, 1)));
                        areas.Add(new MaxRaidArea(names[(int)Language.JPN], dens));
                    }
                    Areas[(int)rom][(int)Enum.Parse(typeof(Region), r.Region)] = areas;
                }
            }
        }

        private static void AddNames(string[] names)
        {
            foreach (var n in names)
                if (n.Length != 0 && !Names.ContainsKey(n))
                    Names.Add(n, names);
        }

        /// <summary>The den rule: table <paramref name="kind"/> (0 normal, 1 rare) of the den at
        /// <paramref name="position"/> has, per star s (0..4), three slots k = 0..2 of species
        /// (position + 4k + 2kind + (s >= 3 ? 1 : 0)) mod N, with min(s+1, 4) flawless IVs (5 for the
        /// third slot at 5 stars) and the hidden ability allowed from 3 stars; at 5 stars the rare
        /// table has a fourth slot repeating the third with its hidden ability forced. Shield swaps the
        /// species pairs listed in data.json's shieldSwaps.</summary>
        private static RaidTable[] MakeTables(Rom rom, int position, int kind)
        {
            var tables = new RaidTable[5];
            for (int s = 0; s < 5; s++)
            {
                var slots = new RaidBattleSlot[kind == 1 && s == 4 ? 4 : 3];
                for (int k = 0; k < 3; k++)
                {
                    var species = Pick(rom, position + 4 * k + 2 * kind + (s >= 3 ? 1 : 0));
                    int flawless = Math.Min(s + 1, 4) + (s == 4 && k == 2 ? 1 : 0);
                    slots[k] = new RaidBattleSlot(species, flawless, s >= 2, false);
                }
                if (slots.Length == 4)
                    slots[3] = new RaidBattleSlot(slots[2].pokemon, slots[2].FlawlessIVs, true, true);
                tables[s] = new RaidTable(slots);
            }
            return tables;
        }

        private static Pokemon.Species Pick(Rom rom, int n)
        {
            int i = n % Species.Count;
            if (rom == Rom.Shield)
                foreach (var pair in shieldSwaps)
                    i = i == pair[0] ? pair[1] : i == pair[1] ? pair[0] : i;
            return Species[i];
        }

        private sealed class DataFile
        {
            public List<SpeciesEntry> Species { get; set; }
            public List<int[]> ShieldSwaps { get; set; }
            public List<string[]> Natures { get; set; }
            public List<RegionEntry> Regions { get; set; }
        }

        private sealed class SpeciesEntry
        {
            public int Dex { get; set; }
            public string[] Name { get; set; }
            public string[] Form { get; set; }
            public uint[] Base { get; set; }
            public string Gender { get; set; }
            public string[][] Abilities { get; set; }
        }

        private sealed class RegionEntry
        {
            public string Region { get; set; }
            public string[] AreaName { get; set; }
            public int FirstIndex { get; set; }
            public int[] Dens { get; set; }
        }
    }
}
