using System;

namespace SeedSearch
{
    // One entered creature of a den, as the search checks it.
    //   HpIv..SpeedIv: the six IVs in box order; FlawlessCount: flawless IV count
    //   AbilityDraw: 0 = one of two, 1 = one of three, 2 = fixed, no draw; Ability: ability index or < 0
    //   GenderDrawn: gender is drawn; Nature: nature or < 0; Characteristic: characteristic or < 0
    //   Form: form (natures drawn from a list); AbilityName: the entered ability's Japanese name
    //   FrameOffset: frame offset from the first creature (used by the native search)
    public class SeedChecker
    {
        public int FrameOffset;
        public int Form;
        public int HpIv;
        public int AttackIv;
        public int DefenseIv;
        public int SpAttackIv;
        public int SpDefenseIv;
        public int SpeedIv;
        public int FlawlessCount;
        public int Nature;
        public int AbilityDraw;
        public int Ability;
        public bool GenderDrawn;
        public int Characteristic;
        public string AbilityName;

        //characteristic index -> IV box
        private static readonly int[] CharacteristicStat = { 0, 1, 2, 5, 3, 4 };

        //natures drawn for the forms Form 1 and 2
        private static readonly int[] FormNatures1 = { 3, 4, 2, 8, 9, 19, 22, 11, 13, 14, 0, 6, 24 };
        private static readonly int[] FormNatures2 = { 1, 5, 7, 10, 12, 15, 16, 17, 18, 20, 21, 23 };

        public int[] GetIvs()
        {
            return new int[] { HpIv, AttackIv, DefenseIv, SpAttackIv, SpDefenseIv, SpeedIv };
        }

        //Draws EC, ID and PID and the IVs with the given flawless count; returns the EC.
        private static ulong GenerateIvs(Generator128 rng, int flawless, int[] ivs)
        {
            ulong ec = rng.NextBounded();
            rng.NextBounded();
            rng.NextBounded();
            for (int i = 0; i < 6; i++)
            {
                ivs[i] = -1;
            }
            for (int i = 0; i < flawless; i++)
            {
                int stat;
                do
                {
                    stat = (int)rng.NextBounded(6);
                } while (ivs[stat] != -1);
                ivs[stat] = 31;
            }
            for (int i = 0; i < 6; i++)
            {
                if (ivs[i] == -1)
                {
                    ivs[i] = (int)rng.NextBounded(32);
                }
            }
            return ec;
        }

        public static bool Matches(ulong seed, SeedChecker check)
        {
            Generator128 rng = new Generator128(seed, Generator128.Multiplier);
            int[] ivs = new int[6];
            ulong ec = GenerateIvs(rng, check.FlawlessCount, ivs);
            int[] entered = check.GetIvs();
            for (int i = 0; i < 6; i++)
            {
                if (ivs[i] != entered[i])
                {
                    return false;
                }
            }

            if (check.AbilityDraw == 0 || check.AbilityDraw == 1)
            {
                int ability = (int)rng.NextBounded(check.AbilityDraw == 0 ? 2uL : 3uL);
                if (check.Ability >= 0 && ability != check.Ability)
                {
                    return false;
                }
            }

            if (check.GenderDrawn)
            {
                rng.NextBounded(253);
            }

            int nature;
            if (check.Form == 1)
            {
                nature = FormNatures1[rng.NextBounded(13)];
            }
            else if (check.Form == 2)
            {
                nature = FormNatures2[rng.NextBounded(12)];
            }
            else
            {
                nature = (int)rng.NextBounded(25);
            }
            if (check.Nature >= 0 && nature != check.Nature)
            {
                return false;
            }

            if (check.Characteristic >= 0)
            {
                int best = 0;
                for (int i = 0; i < 6; i++)
                {
                    best = Math.Max(best, ivs[i]);
                }
                int characteristic = (int)(ec % 6);
                while (ivs[CharacteristicStat[characteristic]] != best)
                {
                    characteristic = (characteristic + 1) % 6;
                }
                if (characteristic != check.Characteristic)
                {
                    return false;
                }
            }
            return true;
        }

        //The number of flawless IVs of the creature made from the seed with the given guaranteed count.
        public static int CountMatches(ulong seed, int count)
        {
            int[] ivs = new int[6];
            GenerateIvs(new Generator128(seed, Generator128.Multiplier), count, ivs);
            int matches = 0;
            for (int i = 0; i < 6; i++)
            {
                if (ivs[i] == 31)
                {
                    matches++;
                }
            }
            return matches;
        }
    }
}
