// Stand-in for the outside library SwShRNGLibrary, written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace SwShRNGLibrary
{
    /// <summary>Event raids imported from JSON, one event per Import call, kept in import order.
    /// One event a file: { "label", "sword": [5 lists of slots, 1 to 5 stars], "shield": [...] }, a slot being
    /// { "species" (Japanese or English name), "form"?, "flawlessIVs", "ability" (0 = first two, 1 = hidden allowed,
    /// 2 = hidden forced), "shiny"?, "gender"? (Male/Female), "nature"? (English name) }; absent = not fixed.</summary>
    public sealed class EventRaid
    {
        private readonly List<string> labels = new List<string>();
        private readonly List<IReadOnlyList<RaidTable>>[] tables = { new List<IReadOnlyList<RaidTable>>(), new List<IReadOnlyList<RaidTable>>() };

        /// <summary>Adds the event in <paramref name="json"/>. Throws (JsonException, FormatException)
        /// on a malformed event, and then adds nothing.</summary>
        public void Import(string json)
        {
            var e = JsonSerializer.Deserialize<EventEntry>(json, GameData.JsonOptions)
                    ?? throw new FormatException("Empty event.");
            if (string.IsNullOrEmpty(e.Label))
                throw new FormatException("The event has no label.");
            var sword = ToTables(e.Sword, "sword");
            var shield = ToTables(e.Shield, "shield");
            labels.Add(e.Label);
            tables[(int)Rom.Sword].Add(sword);
            tables[(int)Rom.Shield].Add(shield);
        }

        /// <summary>Per event (in import order), five tables, one per star level like <see cref="Den.Normal"/>.</summary>
        public IReadOnlyList<IReadOnlyList<RaidTable>> GetEventList(Rom rom) => tables[(int)rom];

        public IReadOnlyList<string> GetEventLabelList() => labels;

        private static RaidTable[] ToTables(List<List<SlotEntry>> stars, string version)
        {
            if (stars == null || stars.Count != 5)
                throw new FormatException($"\"{version}\" must list 5 star levels.");
            return stars.Select(slots => new RaidTable((slots ?? new List<SlotEntry>()).Select(ToSlot).ToArray())).ToArray();
        }

        private static RaidBattleSlot ToSlot(SlotEntry s)
        {
            string form = s.Form ?? "";
            var species = GameData.Species.FirstOrDefault(p =>
                    (p.NameIn(Language.JPN) == s.Species && p.FormNameIn(Language.JPN) == form) ||
                    (p.NameIn(Language.ENG) == s.Species && p.FormNameIn(Language.ENG) == form))
                ?? throw new FormatException($"Unknown species \"{s.Species}\".");
            if (s.FlawlessIVs < 0 || s.FlawlessIVs > 6)
                throw new FormatException("flawlessIVs must be 0 to 6.");
            if (s.Ability < 0 || s.Ability > 2)
                throw new FormatException("ability must be 0, 1 or 2.");
            var gender = Gender.Genderless;
            if (s.Gender != null && (!Enum.TryParse(s.Gender, true, out gender) || gender == Gender.Genderless))
                throw new FormatException($"Unknown gender \"{s.Gender}\".");
            var nature = Nature.other;
            if (s.Nature != null && (!Enum.TryParse(s.Nature, true, out nature) || nature == Nature.other || !Enum.IsDefined(typeof(Nature), nature)))
                throw new FormatException($"Unknown nature \"{s.Nature}\".");
            return new RaidBattleSlot(species, s.FlawlessIVs, s.Ability >= 1, s.Ability == 2, s.Shiny, gender, nature);
        }

        private sealed class EventEntry
        {
            public string Label { get; set; }
            public List<List<SlotEntry>> Sword { get; set; }
            public List<List<SlotEntry>> Shield { get; set; }
        }

        private sealed class SlotEntry
        {
            public string Species { get; set; }
            public string Form { get; set; }
            public int FlawlessIVs { get; set; }
            /// <summary>0 = first two abilities only, 1 = hidden ability allowed, 2 = hidden ability forced.</summary>
            public int Ability { get; set; }
            public bool Shiny { get; set; }
            /// <summary>"Male" or "Female"; absent = not fixed.</summary>
            public string Gender { get; set; }
            /// <summary>English nature name; absent = not fixed.</summary>
            public string Nature { get; set; }
        }
    }
}
