// Stand-in for the outside library SwShRNGLibrary, written from its callers in src/.
namespace SwShRNGLibrary
{
    /// <summary>Languages the names come in; the data holds JPN and ENG names, JPN being the default.</summary>
    public enum Language { JPN, ENG }

    public enum Region { WildArea, IsleOfArmor, CrownTundra }

    /// <summary>Game version; callers cast 0 and 1 to it.</summary>
    public enum Rom { Sword, Shield }

    /// <summary>The 25 natures in their usual order (value / 5 = raised stat, value % 5 = lowered stat,
    /// counted over Atk, Def, Spe, SpA, SpD); <see cref="other"/> means "not fixed".</summary>
    public enum Nature
    {
        Hardy, Lonely, Brave, Adamant, Naughty,
        Bold, Docile, Relaxed, Impish, Lax,
        Timid, Hasty, Serious, Jolly, Naive,
        Modest, Mild, Quiet, Bashful, Rash,
        Calm, Gentle, Sassy, Careful, Quirky,
        other
    }

    /// <summary>In a raid slot, <see cref="Genderless"/> also means "gender not fixed".</summary>
    public enum Gender { Male, Female, Genderless }

    /// <summary>MxFy = x males to y females.</summary>
    public enum GenderRatio { MaleOnly, M7F1, M3F1, M1F1, M1F3, M1F7, FemaleOnly, Genderless }
}
