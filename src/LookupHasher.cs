using SwShRNGLibrary;

namespace SeedSearch
{
    public class LookupHasher
    {
        public LookupHasher()
        {
            tables[0] = new ulong[8][];
            tables[1] = new ulong[8][];
            for (int i = 0; i < 8; i++)
            {
                tables[0][i] = new ulong[65536];
                tables[1][i] = new ulong[65536];
            }
            for (int bitIndex = 0; bitIndex < 64; bitIndex++)
            {
                ulong s0 = (ulong)1L << bitIndex;
                ulong s1 = InitialState;
                for (int round = 0; round < 3; round++)
                {
                    s1 ^= s0;
                    s0 = LookupHasher.RotateLeft(s0, RotateS0) ^ s1 ^ s1 << 16;
                    s1 = LookupHasher.RotateLeft(s1, RotateS1);
                }
                LookupHasher.basis[bitIndex] = s0;
                LookupHasher.basis[64 + bitIndex] = s1;
            }
            for (ulong value = 0UL; value < 65536UL; value += 1UL)
            {
                ulong a0 = 0UL;
                ulong a1 = 0UL;
                ulong a2 = 0UL;
                ulong a3 = 0UL;
                ulong b0 = 0UL;
                ulong b1 = 0UL;
                ulong b2 = 0UL;
                ulong b3 = 0UL;
                int parity = 0;
                for (int bit = 0; bit < 16; bit++)
                {
                    if ((value & 1UL << bit) != 0UL)
                    {
                        a0 ^= LookupHasher.basis[bit];
                        a1 ^= LookupHasher.basis[16 + bit];
                        a2 ^= LookupHasher.basis[32 + bit];
                        a3 ^= LookupHasher.basis[48 + bit];
                        b0 ^= LookupHasher.basis[64 + bit];
                        b1 ^= LookupHasher.basis[80 + bit];
                        b2 ^= LookupHasher.basis[96 + bit];
                        b3 ^= LookupHasher.basis[112 + bit];
                        parity ^= 1;
                    }
                }
                if (parity != 0)
                {
                    a0 ^= 4408968075533625965UL;
                    a1 ^= 4408968075533625965UL;
                    a2 ^= 4408968075533625965UL;
                    a3 ^= 4408968075533625965UL;
                    b0 ^= 9290941391483154881UL;
                    b1 ^= 9290941391483154881UL;
                    b2 ^= 9290941391483154881UL;
                    b3 ^= 9290941391483154881UL;
                }
                tables[0][0][value] = (a0 ^ 4408968075533625965UL);
                tables[0][1][value] = a1;
                tables[0][2][value] = a2;
                tables[0][3][value] = a3;
                tables[1][0][value] = (b0 ^ 9290941391483154881UL);
                tables[1][1][value] = b1;
                tables[1][2][value] = b2;
                tables[1][3][value] = b3;
            }
        }

        public (ulong s0, ulong s1) Hash(ulong seed)
        {
            ulong s0 = tables[0][0][seed & 65535UL] ^ tables[0][1][(int)(seed >> 16 & 65535UL)] ^ tables[0][2][(int)(seed >> 32 & 65535UL)] ^ tables[0][3][(int)(seed >> 48 & 65535UL)];
            ulong s1 = tables[1][0][seed & 65535UL] ^ tables[1][1][(int)(seed >> 16 & 65535UL)] ^ tables[1][2][(int)(seed >> 32 & 65535UL)] ^ tables[1][3][(int)(seed >> 48 & 65535UL)];
            return (s0: s0, s1: s1);
        }

        private static ulong RotateLeft(ulong value, int count)
        {
            return value << count | value >> 64 - count;
        }

        private static ulong InitialState = Generator128.Multiplier;

        private static int RotateS1 = 37;

        private static int RotateS0 = 24;

        private static ulong[] basis = new ulong[128];

        private static ulong[][][] tables = new ulong[2][][];
    }
}
