/* The native seed search, exported as xSwSeedSearch for SeedSearcher.NativeSearch.
 * Each candidate seed is the XOR of one entry of each of the 12 tables. A candidate is a
 * match when every entered creature, made from the candidate advanced by its frame offset,
 * fits its entry in the same way as SeedChecker.Matches checks it. */
#include <stdint.h>

#define MULTIPLIER 9413281287807789659ULL

typedef struct { uint64_t s0, s1; } rng_t;

static const int characteristic_stat[6] = { 0, 1, 2, 5, 3, 4 };
static const int form_natures1[13] = { 3, 4, 2, 8, 9, 19, 22, 11, 13, 14, 0, 6, 24 };
static const int form_natures2[12] = { 1, 5, 7, 10, 12, 15, 16, 17, 18, 20, 21, 23 };

static char output_lock = 0;

static inline uint64_t rotl(uint64_t x, int k)
{
    return (x << k) | (x >> (64 - k));
}

static inline uint64_t next(rng_t *r)
{
    uint64_t s0 = r->s0, s1 = r->s1;
    uint64_t result = s0 + s1;
    s1 ^= s0;
    r->s0 = rotl(s0, 24) ^ s1 ^ (s1 << 16);
    r->s1 = rotl(s1, 37);
    return result;
}

/* Generator128.NextBounded: mask to the next power of two, draw again while out of range */
static inline uint64_t bounded(rng_t *r, uint64_t range, uint64_t mask)
{
    uint64_t v;
    do {
        v = next(r) & mask;
    } while (v >= range);
    return v;
}

typedef struct {
    int ivs[6];
    int flawless, ability_mode, ability, gender, nature, characteristic, form, offset;
} slot_t;

static int check_slot(uint64_t seed, const slot_t *e)
{
    rng_t r = { seed, MULTIPLIER };
    int ivs[6] = { -1, -1, -1, -1, -1, -1 };
    int i;
    uint64_t ec = bounded(&r, 0xFFFFFFFFULL, 0xFFFFFFFFULL);
    bounded(&r, 0xFFFFFFFFULL, 0xFFFFFFFFULL);
    bounded(&r, 0xFFFFFFFFULL, 0xFFFFFFFFULL);
    for (i = 0; i < e->flawless; i++) {
        int stat;
        do {
            stat = (int)bounded(&r, 6, 7);
        } while (ivs[stat] != -1);
        ivs[stat] = 31;
        if (e->ivs[stat] != 31)
            return 0;
    }
    for (i = 0; i < 6; i++) {
        if (ivs[i] == -1) {
            ivs[i] = (int)(next(&r) & 31);
            if (ivs[i] != e->ivs[i])
                return 0;
        }
    }
    if (e->ability_mode == 0 || e->ability_mode == 1) {
        int a = e->ability_mode == 0 ? (int)bounded(&r, 2, 1) : (int)bounded(&r, 3, 3);
        if (e->ability >= 0 && a != e->ability)
            return 0;
    }
    if (e->gender)
        bounded(&r, 253, 255);
    {
        int n;
        if (e->form == 1)
            n = form_natures1[bounded(&r, 13, 15)];
        else if (e->form == 2)
            n = form_natures2[bounded(&r, 12, 15)];
        else
            n = (int)bounded(&r, 25, 31);
        if (e->nature >= 0 && n != e->nature)
            return 0;
    }
    if (e->characteristic >= 0) {
        int best = 0, c = (int)(ec % 6);
        for (i = 0; i < 6; i++)
            if (ivs[i] > best)
                best = ivs[i];
        while (ivs[characteristic_stat[c]] != best)
            c = (c + 1) % 6;
        if (c != e->characteristic)
            return 0;
    }
    return 1;
}

/* Puts the seed into the next free pair of output[2..19] (a pair is free while its two values
 * differ). */
static void write_result(int64_t *output, uint64_t seed)
{
    int i;
    while (__atomic_test_and_set(&output_lock, __ATOMIC_ACQUIRE))
        ;
    for (i = 2; i < 20; i += 2) {
        if (__atomic_load_n(&output[i], __ATOMIC_RELAXED) == __atomic_load_n(&output[i + 1], __ATOMIC_RELAXED))
            continue;
        __atomic_store_n(&output[i], (int64_t)seed, __ATOMIC_RELAXED);
        __atomic_store_n(&output[i + 1], (int64_t)seed, __ATOMIC_RELAXED);
        break;
    }
    __atomic_clear(&output_lock, __ATOMIC_RELEASE);
}

int xSwSeedSearch(const uint64_t *p0, const uint64_t *p1, const uint64_t *p2, const uint64_t *p3,
    const uint64_t *p4, const uint64_t *p5, const uint64_t *p6, const uint64_t *p7,
    const uint64_t *p8, const uint64_t *p9, const uint64_t *p10, const uint64_t *p11,
    const uint32_t *counts, const int *flawlessCounts, const int *hpIvs, const int *attackIvs, const int *defenseIvs,
    const int *spAttackIvs, const int *spDefenseIvs, const int *speedIvs, const int *abilityDraws,
    const int *abilities, const int *gender, const int *targetNature, const int *characteristics,
    const int *forms, uint64_t slotCount, int64_t *output, const int *frameOffsets)
{
    const uint64_t *tables[12] = { p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11 };
    uint64_t partial[13];
    uint32_t index[12];
    slot_t slots[4];
    int n = (int)slotCount;
    int i, level, found = 0;

    for (i = 0; i < n; i++) {
        slots[i].flawless = flawlessCounts[i];
        slots[i].ivs[0] = hpIvs[i];
        slots[i].ivs[1] = attackIvs[i];
        slots[i].ivs[2] = defenseIvs[i];
        slots[i].ivs[3] = spAttackIvs[i];
        slots[i].ivs[4] = spDefenseIvs[i];
        slots[i].ivs[5] = speedIvs[i];
        slots[i].ability_mode = abilityDraws[i];
        slots[i].ability = abilities[i];
        slots[i].gender = gender[i];
        slots[i].nature = targetNature[i];
        slots[i].characteristic = characteristics[i];
        slots[i].form = forms[i];
        slots[i].offset = frameOffsets[i];
    }

    /* tables 11..1 are walked by an odometer, table 0 innermost; partial[k] is the XOR of the
     * chosen entries of tables 11..k */
    partial[12] = 0;
    for (i = 11; i >= 1; i--) {
        index[i] = 0;
        partial[i] = partial[i + 1] ^ tables[i][0];
    }
    for (;;) {
        uint32_t j;
        if (__atomic_load_n(&output[0], __ATOMIC_RELAXED) == 1)
            break;
        for (j = 0; j < counts[0]; j++) {
            uint64_t seed = partial[1] ^ p0[j];
            for (i = n - 1; i >= 0; i--)
                if (!check_slot(seed + MULTIPLIER * (uint64_t)(int64_t)slots[i].offset, &slots[i]))
                    break;
            if (i >= 0)
                continue;
            found = 1;
            write_result(output, seed);
            if (__atomic_load_n(&output[1], __ATOMIC_RELAXED) == 1)
                __atomic_store_n(&output[0], 1, __ATOMIC_RELAXED);
        }
        /* advance the odometer */
        for (level = 1; level < 12; level++) {
            if (++index[level] < counts[level])
                break;
            index[level] = 0;
        }
        if (level == 12)
            break;
        for (i = level; i >= 1; i--)
            partial[i] = partial[i + 1] ^ tables[i][index[i]];
    }
    return found;
}
