/*
 * Turns a list of SeedChecker slots into twelve tables of 64-bit XOR terms and passes them, with
 * each slot's field values, to a seed search. The search runs in one of four places: a managed
 * kernel runner, a chunked CUDA library, or a 64-bit or 32-bit native library. SetPrefix builds a
 * filter pattern string from the slots and a prefix, and FitPattern tries to shrink it until
 * BitMatrix counts at most 64 variables. ComputeCount then turns each pattern position into a
 * layer of candidate values, converts the layers into XOR terms over solver.BasisMatrix.LowBits,
 * and merges, slices and packs them into the table fields. RunSearch calls these in order, copies
 * everything into CoTaskMem blocks, runs the chosen search and frees the blocks; results come back
 * through a 20-entry output buffer whose equal pairs are reported to MainForm2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SwShRNGLibrary;
using System.Runtime.InteropServices;

namespace SeedSearch
{
    //This class prepares the parameters for the native search call and contains sub-methods for doing so.
    //The arguments are passed to the native library as unmanaged memory blocks.
    public class SeedSearcher
    {
        /// <summary>
        /// Declares three search entry points that share one positional argument layout: twelve
        /// table blocks, the count block, thirteen per-slot int blocks, the slot count, the output
        /// buffer and the frame-offset block. The GPU variant also takes a chunk index and returns
        /// nothing; CudaAvailable probes for CUDA. P/Invoke loads a library only on the first call
        /// into it, so only the library for the branch RunSearch takes has to be loadable.
        /// </summary>
        internal static class NativeSearch
        {
            //This section imports the exported search functions from the native libraries.

            //This links the 64-bit method call
            [DllImport("SW_Search64new.dll", EntryPoint = "xSwSeedSearch", CallingConvention = CallingConvention.StdCall)]
            internal static extern bool xSwSeedSearch(IntPtr p0, IntPtr p1, IntPtr p2,
                IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7,
                IntPtr p8, IntPtr p9, IntPtr p10, IntPtr p11, IntPtr p12,
                IntPtr p13, IntPtr p14, IntPtr p15, IntPtr p16, IntPtr p17,
                IntPtr p18, IntPtr p19, IntPtr p20, IntPtr p21, IntPtr p22, IntPtr p23,
                IntPtr p24, IntPtr p25, ulong p26, IntPtr p27, IntPtr p28);

            //This links the 32-bit method call
            [DllImport("SW_Search32new.dll", EntryPoint = "xSwSeedSearch", CallingConvention = CallingConvention.StdCall)]
            internal static extern bool SeedSearch32(IntPtr p0, IntPtr p1, IntPtr p2,
                IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7,
                IntPtr p8, IntPtr p9, IntPtr p10, IntPtr p11, IntPtr p12,
                IntPtr p13, IntPtr p14, IntPtr p15, IntPtr p16, IntPtr p17,
                IntPtr p18, IntPtr p19, IntPtr p20, IntPtr p21, IntPtr p22, IntPtr p23,
                IntPtr p24, IntPtr p25, ulong p26, IntPtr p27, IntPtr p28);

            //This links the CUDA GPU method call
            [DllImport("SW_SearchGPUnew.dll", EntryPoint = "cuSwSeedSearch", CallingConvention = CallingConvention.StdCall)]
            internal static extern void cuSwSeedSearch(IntPtr p0, IntPtr p1, IntPtr p2,
                IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7,
                IntPtr p8, IntPtr p9, IntPtr p10, IntPtr p11, IntPtr p12,
                IntPtr p13, IntPtr p14, IntPtr p15, IntPtr p16, IntPtr p17,
                IntPtr p18, IntPtr p19, IntPtr p20, IntPtr p21, IntPtr p22, IntPtr p23,
                IntPtr p24, IntPtr p25, ulong p26, IntPtr p27, IntPtr p28, ulong chunkIndex);

            //This links the method to detect a CUDA GPU
            [DllImport("SW_SearchGPUnew.dll", EntryPoint = "CudaAvailable", CallingConvention = CallingConvention.StdCall)]
            internal static extern bool CudaAvailable();
        }

        /// <summary>
        /// Created anew in each RunSearch. ComputeCount reads its span table, its base value and
        /// BasisMatrix.LowBits, so ComputeCount needs RunSearch to have set this first.
        /// </summary>
        private SeedSolver solver = null;
        /// <summary>
        /// Slots[0] drives pattern building and layer generation. Slots[1] is read instead when
        /// TotalLength differs from 6 minus Slots[0].FlawlessCount. RunSearch copies every slot's
        /// fields into the native blocks.
        /// </summary>
        public List<SeedChecker> Slots = new List<SeedChecker>();
        /// <summary>
        /// The pattern produced by SetPrefix, one character per position. ComputeCount strips a
        /// leading 'E' from this field in place, so SetPrefix has to rebuild it before ComputeCount
        /// runs again.
        /// </summary>
        private string filterPattern = "";
        /// <summary>
        /// The twelve tables handed to the search as p0 to p11. ComputeCount only appends to them
        /// through its array2 aliases, which is why RunSearch clears all twelve first.
        /// </summary>
        private List<ulong> table0 = new List<ulong>();
        private List<ulong> table1 = new List<ulong>();
        private List<ulong> table2 = new List<ulong>();
        private List<ulong> table3 = new List<ulong>();
        private List<ulong> table4 = new List<ulong>();
        private List<ulong> table5 = new List<ulong>();
        private List<ulong> table6 = new List<ulong>();
        private List<ulong> table7 = new List<ulong>();
        private List<ulong> table8 = new List<ulong>();
        private List<ulong> table9 = new List<ulong>();
        private List<ulong> table10 = new List<ulong>();
        private List<ulong> table11 = new List<ulong>();

        /// <summary>
        /// Holds one value for each of the first min(6, TotalLength) positions after the
        /// indeterminate ones. ComputeCount masks each value into its own layer, and FitPattern
        /// reads bits 1, 2 and 4 to choose width reductions.
        /// </summary>
        public int[] Flags = null; //bit flags per position
        /// <summary>
        /// Up to 6 positions get Flags layers; positions beyond 6 are written as 'x' and skipped.
        /// Comparing this value with 6 minus Slots[0].FlawlessCount decides which slot supplies the
        /// ability, gender and nature layers.
        /// </summary>
        public int TotalLength;
        public int FixedValue;  //-1 allows both values for the first layer
        public bool IsAlternate = false;
        public int Mode = 0;  //1 managed, 2 CUDA, otherwise native CPU
        /// <summary>
        /// Keeps its value across SetPrefix calls, because only FitPattern's third stage assigns
        /// it. BuildLayerTerms and the width calculation index it by pattern position.
        /// </summary>
        private int[] letterOffsets = null;  //per-letter width reductions for oversized patterns
        /// <summary>
        /// The prefix passed to SetPrefix. It adds this many '3' positions to the pattern, and the
        /// value 31 selects the short pattern form in BuildPattern.
        /// </summary>
        private int indeterminateBits = 0;
        private int partIndex = 2;  //index of the part of the space this instance searches
        private int partCount = 1;  //number of parts the space is split into
        /// <summary>
        /// partIndex should lie in 0 to partCount - 1, because ComputeCount uses these two values
        /// to slice its largest table.
        /// </summary>
        internal SeedSearcher(int partIndex, int partCount)
        {
            this.partIndex = partIndex;
            this.partCount = partCount;
        }

        /// <summary>
        /// Returns the sum of the digit characters in the pattern built for prefix 0; letters such
        /// as 'c', 'x' or 'v' count as zero. For example, a pattern "x33c5" gives 3 + 3 + 5 = 11.
        /// With fewer than two slots it returns 0 and leaves Slots unchanged.
        /// </summary>
        public int Solve(List<SeedChecker> slots)
        {
            if (slots.Count < 2)
            {
                return 0;
            }
            // Slots must be assigned before SetPrefix, because BuildPattern and its helpers read
            // Slots[0] and may read Slots[1]. The count check above guarantees Slots[1] exists.
            Slots = slots;
            SetPrefix(0);
            string pattern = filterPattern;
            int total = 0;
            for (int i = 0; i < pattern.Length; i++)
            {
                int digit;
                if (int.TryParse(pattern[i].ToString(), out digit))
                {
                    total += digit;
                }
            }
            return total;
        }

        public void Reset(int prefix)
        {
        }

        //The general class method for preparing searches.
        public unsafe void RunSearch(int prefix, IntPtr output)
        {
            // Clear first. ComputeCount fills these lists by appending, so entries from a previous
            // search would otherwise be packed again.
            table0.Clear();
            table1.Clear();
            table2.Clear();
            table3.Clear();
            table4.Clear();
            table5.Clear();
            table6.Clear();
            table7.Clear();
            table8.Clear();
            table9.Clear();
            table10.Clear();
            table11.Clear();

            // A new solver for each run, since ComputeCount takes its span table, base value and
            // basis rows from it.
            solver = new SeedSolver();

            // SetPrefix must come before ComputeCount. It rebuilds filterPattern and
            // letterOffsets, which ComputeCount reads and then edits.
            SetPrefix(prefix);

            // The product of the twelve table sizes. Only the Mode 1 and Mode 2 branches use it.
            ulong totalRange = ComputeCount();

            // Fourteen int blocks with one entry per slot, filled field by field below. The search
            // reads slot i's values at index i of each block.
            IntPtr frameOffsets = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr flawlessCounts = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr hpIvs = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr attackIvs = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr defenseIvs = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr spAttackIvs = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr spDefenseIvs = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr speedIvs = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr abilities = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr gender = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr abilityDraws = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr targetNature = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr characteristics = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);
            IntPtr forms = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(int)) * Slots.Count);

            // Each slot's fields are written at index i; GenderDrawn is stored as 1 or 0.
            for (int i = 0; i < Slots.Count; i++)
            {
                ((int*)forms.ToPointer())[i] = Slots[i].Form;
                ((int*)frameOffsets.ToPointer())[i] = Slots[i].FrameOffset;
                ((int*)flawlessCounts.ToPointer())[i] = Slots[i].FlawlessCount;
                ((int*)hpIvs.ToPointer())[i] = Slots[i].HpIv;
                ((int*)attackIvs.ToPointer())[i] = Slots[i].AttackIv;
                ((int*)defenseIvs.ToPointer())[i] = Slots[i].DefenseIv;
                ((int*)spAttackIvs.ToPointer())[i] = Slots[i].SpAttackIv;
                ((int*)spDefenseIvs.ToPointer())[i] = Slots[i].SpDefenseIv;
                ((int*)speedIvs.ToPointer())[i] = Slots[i].SpeedIv;
                ((int*)abilityDraws.ToPointer())[i] = Slots[i].AbilityDraw;
                ((int*)abilities.ToPointer())[i] = Slots[i].Ability;
                ((int*)gender.ToPointer())[i] = Slots[i].GenderDrawn ? 1 : 0;
                ((int*)targetNature.ToPointer())[i] = Slots[i].Nature;
                ((int*)characteristics.ToPointer())[i] = Slots[i].Characteristic;
            }
            
            // One ulong block per table. ComputeCount leaves every table with at least one entry,
            // so none of these blocks has zero size.
            IntPtr p0 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table0.Count);
            IntPtr p1 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table1.Count);
            IntPtr p2 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table2.Count);
            IntPtr p3 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table3.Count);
            IntPtr p4 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table4.Count);
            IntPtr p5 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table5.Count);
            IntPtr p6 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table6.Count);
            IntPtr p7 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table7.Count);
            IntPtr p8 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table8.Count);
            IntPtr p9 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table9.Count);
            IntPtr p10 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table10.Count);
            IntPtr p11 = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(ulong)) * table11.Count);
            // Twelve 32-bit counts that tell the search how many entries each table block holds.
            // They are written through int pointers, which keeps the same bits for these
            // non-negative values.
            IntPtr counts = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(UInt32)) * 12);

            // Values are stored as long through pointers. The cast keeps the 64-bit pattern, so
            // values with the top bit set read back unchanged as ulong.
            for (int i = 0; i < table0.Count; i++)
            {
                ((long*)p0.ToPointer())[i] = (long)table0[i];
            }
            for (int i = 0; i < table1.Count; i++)
            {
                ((long*)p1.ToPointer())[i] = (long)table1[i];
            }
            for (int i = 0; i < table2.Count; i++)
            {
                ((long*)p2.ToPointer())[i] = (long)table2[i];
            }
            for (int i = 0; i < table3.Count; i++)
            {
                ((long*)p3.ToPointer())[i] = (long)table3[i];
            }
            for (int i = 0; i < table4.Count; i++)
            {
                ((long*)p4.ToPointer())[i] = (long)table4[i];
            }
            for (int i = 0; i < table5.Count; i++)
            {
                ((long*)p5.ToPointer())[i] = (long)table5[i];
            }
            for (int i = 0; i < table6.Count; i++)
            {
                ((long*)p6.ToPointer())[i] = (long)table6[i];
            }
            for (int i = 0; i < table7.Count; i++)
            {
                ((long*)p7.ToPointer())[i] = (long)table7[i];
            }
            for (int i = 0; i < table8.Count; i++)
            {
                ((long*)p8.ToPointer())[i] = (long)table8[i];
            }
            for (int i = 0; i < table9.Count; i++)
            {
                ((long*)p9.ToPointer())[i] = (long)table9[i];
            }
            for (int i = 0; i < table10.Count; i++)
            {
                ((long*)p10.ToPointer())[i] = (long)table10[i];
            }
            for (int i = 0; i < table11.Count; i++)
            {
                ((long*)p11.ToPointer())[i] = (long)table11[i];
            }

            ((int*)counts.ToPointer())[0] = table0.Count;
            ((int*)counts.ToPointer())[1] = table1.Count;
            ((int*)counts.ToPointer())[2] = table2.Count;
            ((int*)counts.ToPointer())[3] = table3.Count;
            ((int*)counts.ToPointer())[4] = table4.Count;
            ((int*)counts.ToPointer())[5] = table5.Count;
            ((int*)counts.ToPointer())[6] = table6.Count;
            ((int*)counts.ToPointer())[7] = table7.Count;
            ((int*)counts.ToPointer())[8] = table8.Count;
            ((int*)counts.ToPointer())[9] = table9.Count;
            ((int*)counts.ToPointer())[10] = table10.Count;
            ((int*)counts.ToPointer())[11] = table11.Count;

            Console.WriteLine("Starting Search");

            // Mode 1 reads the unmanaged blocks back into arrays and hands plain arrays to
            // GpuKernelRunner.RunChunkedKernel. The returned list is read like the output buffer:
            // entries 0 and 1 are copied out, and pairs from index 2 to 19 are compared.
            if (Mode == 1)
            {
                //Managed search
                uint[] counts2 = new uint[12];
                counts2 = RaidDenHelper.ReadStructs(counts, counts2);

                int[] resultEV = new int[Slots.Count];
                resultEV = RaidDenHelper.ReadStructs(frameOffsets, resultEV);

                int[] resultha = new int[Slots.Count];
                resultha = RaidDenHelper.ReadStructs(flawlessCounts, resultha);

                int[] resultAt = new int[Slots.Count];
                resultAt = RaidDenHelper.ReadStructs(hpIvs, resultAt);

                int[] resultSA = new int[Slots.Count];
                resultSA = RaidDenHelper.ReadStructs(attackIvs, resultSA);

                int[] resultdf = new int[Slots.Count];
                resultdf = RaidDenHelper.ReadStructs(defenseIvs, resultdf);

                int[] resultSe = new int[Slots.Count];
                resultSe = RaidDenHelper.ReadStructs(spAttackIvs, resultSe);

                int[] resultSa = new int[Slots.Count];
                resultSa = RaidDenHelper.ReadStructs(spDefenseIvs, resultSa);

                int[] resultSd = new int[Slots.Count];
                resultSd = RaidDenHelper.ReadStructs(speedIvs, resultSd);

                int[] results = new int[Slots.Count];
                results = RaidDenHelper.ReadStructs(abilities, results);

                int[] results2 = new int[Slots.Count];
                results2 = RaidDenHelper.ReadStructs(gender, results2);

                int[] hiddenPOption = new int[Slots.Count];
                hiddenPOption = RaidDenHelper.ReadStructs(abilityDraws, hiddenPOption);

                int[] results3 = new int[Slots.Count];
                results3 = RaidDenHelper.ReadStructs(targetNature, results3);

                int[] results4 = new int[Slots.Count];
                results4 = RaidDenHelper.ReadStructs(characteristics, results4);

                int[] results5 = new int[Slots.Count];
                results5 = RaidDenHelper.ReadStructs(forms, results5);

                // The slot count, wrapped in a one-element array for the runner's argument list.
                ulong[] count = { (ulong)Slots.Count };

                List<ulong> resultPrimer = GpuKernelRunner.RunChunkedKernel(
                    table0.ToArray(), table1.ToArray(), table2.ToArray(), table3.ToArray(), table4.ToArray(), table5.ToArray(),
                    table6.ToArray(), table7.ToArray(), table8.ToArray(), table9.ToArray(), table10.ToArray(), table11.ToArray(), counts2, resultha,
                    resultAt, resultSA, resultdf, resultSe, resultSa, resultSd,
                    hiddenPOption, results, results2, results3, results4, results5, count, output, resultEV, totalRange);
                // If the caller's buffer already holds 1 in its first entry, that value is kept
                // instead of being overwritten by the runner's result.
                if (*(long*)output.ToPointer() == 1)
                {
                    resultPrimer[0] = 1;
                }

                // Only entries 0 and 1 are written back to the caller's buffer.
                for (int i = 0; i < 2; i++)
                {
                    ((long*)output.ToPointer())[i] = (long)resultPrimer[i];
                }

                // Results arrive as nine pairs at indexes 2 to 19. When both entries of a pair are
                // equal, that value goes to MainForm2.Instance.ScheduleSeedUpdate.
                for (int i = 2; i < 20; i += 2)
                {
                    if (resultPrimer[i] == resultPrimer[i + 1])
                    {
                        MainForm2.Instance.ScheduleSeedUpdate(resultPrimer[i]);
                    }
                }
            }
            else
            {
                //Not a managed search
                if (Mode == 2)
                {
                    // Mode 2 runs the CUDA library chunk by chunk on a private 20-entry copy of
                    // output. The caller's buffer only receives entries 0 and 1, so its first
                    // entry can be checked between chunks.
                    System.IntPtr nat = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(
                                System.Runtime.InteropServices.Marshal.SizeOf(typeof(ulong)) * 20);
                    for (int i = 0; i < 20; i++)
                    {
                        ((long*)nat.ToPointer())[i] = ((long*)output.ToPointer())[i];
                    }
                    // totalRange is divided by the first two table sizes and by 0x400. For
                    // example, 2^40 with tables of 32 and 32 entries gives 2^40 / 2^20 =
                    // 1,048,576.
                    ulong totalRangeC = totalRange /
                            ((ulong)table0.Count * (ulong)table1.Count * 0x400);
                    Console.WriteLine("Total Range: " + totalRange.ToString());
                    Console.WriteLine("P0Count: " + table0.Count.ToString());
                    Console.WriteLine("P1Count: " + table1.Count.ToString());
                    Console.WriteLine("P2Count: " + table2.Count.ToString());
                    Console.WriteLine("P3Count: " + table3.Count.ToString());
                    Console.WriteLine("P4Count: " + table4.Count.ToString());
                    Console.WriteLine("P5Count: " + table5.Count.ToString());
                    // Divides by 1024 again and adds one so a remainder is still covered. The
                    // example above gives 1024 + 1 = 1025 calls.
                    ulong jumpMax = (totalRangeC / 1024) + 1;
                    Console.WriteLine("Total Jump: " + jumpMax.ToString());
                    // j is passed as the chunk index, and the log line prints j * 0x400 as the
                    // starting index.
                    for (ulong j = 0; j < jumpMax; j++)
                    {
                        Console.WriteLine("Initializing index " + (j * 0x400).ToString());
                        // Results from this chunk land in nat, not in output.
                        NativeSearch.cuSwSeedSearch(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, counts, flawlessCounts, hpIvs, attackIvs, defenseIvs,
                            spAttackIvs, spDefenseIvs, speedIvs, abilityDraws, abilities, gender, targetNature, characteristics, forms, (ulong)Slots.Count, nat, frameOffsets, j);
                        // A 1 written into the caller's first entry while the chunk ran is copied
                        // into nat, so the copy-back below does not erase it.
                        if (*(long*)output.ToPointer() == 1)
                        {
                            //set nat to 1
                            ((long*)nat.ToPointer())[0] = 1;
                        }
                        // Equal pairs in nat are reported in the same way as in Mode 1.
                        for (int i = 2; i < 20; i += 2)
                        {
                            if (((long*)nat.ToPointer())[i] == ((long*)nat.ToPointer())[i + 1])
                            {
                                MainForm2.Instance.ScheduleSeedUpdate((ulong)((long*)nat.ToPointer())[i]);
                            }
                        }
                        // Only entries 0 and 1 go back to the caller after each chunk.
                        for (int i = 0; i < 2; i++)
                        {
                            ((long*)output.ToPointer())[i] = ((long*)nat.ToPointer())[i];
                        }

                        // Refills entries 2 to 19 with their own indexes, so every pair holds two
                        // different numbers, such as 2 and 3. A pair then matches again only if
                        // the next chunk writes equal values, and old results are not reported
                        // again.
                        for (ulong i = 2; i < 20; i++)
                        {
                            *(long*)(((long*)nat.ToPointer()) + i) = (long)i;
                        }
                        // Stops after this chunk once the first entry is 1.
                        if (*(long*)output.ToPointer() == 1)
                        {
                            break;
                        }

                    }
                    Marshal.FreeCoTaskMem(nat);
                }
                else if (Environment.Is64BitProcess)
                {
                    // The native CPU search gets the whole range in one call and writes straight
                    // into output.
                    NativeSearch.xSwSeedSearch(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, counts,
                        flawlessCounts, hpIvs, attackIvs, defenseIvs, spAttackIvs, spDefenseIvs, speedIvs, abilityDraws, abilities, gender,
                        targetNature, characteristics, forms, (ulong)Slots.Count, output, frameOffsets);
                }
                else
                {
                    // The 32-bit library takes the same argument list.
                    NativeSearch.SeedSearch32(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, counts,
                        flawlessCounts, hpIvs, attackIvs, defenseIvs, spAttackIvs, spDefenseIvs, speedIvs, abilityDraws, abilities, gender,
                        targetNature, characteristics, forms, (ulong)Slots.Count, output, frameOffsets);
                }
            }
            //After the search the Marshal commands free the memory we asked the computer to
            //prepare for the method.
            Marshal.FreeCoTaskMem(frameOffsets);
            // The blocks allocated above are freed here, after whichever branch ran; nat is freed
            // inside its own branch.
            Marshal.FreeCoTaskMem(counts);
            Marshal.FreeCoTaskMem(p0);
            Marshal.FreeCoTaskMem(p1);
            Marshal.FreeCoTaskMem(p2);
            Marshal.FreeCoTaskMem(p3);
            Marshal.FreeCoTaskMem(p4);
            Marshal.FreeCoTaskMem(p5);
            Marshal.FreeCoTaskMem(p6);
            Marshal.FreeCoTaskMem(p7);
            Marshal.FreeCoTaskMem(p8);
            Marshal.FreeCoTaskMem(p9);
            Marshal.FreeCoTaskMem(p10);
            Marshal.FreeCoTaskMem(p11);
            Marshal.FreeCoTaskMem(flawlessCounts);
            Marshal.FreeCoTaskMem(forms);
            Marshal.FreeCoTaskMem(abilities);
            Marshal.FreeCoTaskMem(characteristics);
            Marshal.FreeCoTaskMem(abilityDraws);
            Marshal.FreeCoTaskMem(hpIvs);
            Marshal.FreeCoTaskMem(gender);
            Marshal.FreeCoTaskMem(defenseIvs);
            Marshal.FreeCoTaskMem(targetNature);
            Marshal.FreeCoTaskMem(spDefenseIvs);
            Marshal.FreeCoTaskMem(spAttackIvs);
            Marshal.FreeCoTaskMem(speedIvs);
            Marshal.FreeCoTaskMem(attackIvs);
        }

        /// <summary>
        /// The 'first' test picks Slots[0] when TotalLength equals 6 minus its FlawlessCount,
        /// otherwise Slots[1]. IsSingleOption, HasExtraBit and ComputeCount's last layers repeat
        /// this choice. Returns true when that slot's AbilityDraw is 2, in which case BuildPattern
        /// writes no ability character.
        /// </summary>
        private bool HasFixedOption()
        {
            bool first = TotalLength == 6 - Slots[0].FlawlessCount;
            return Slots[first ? 0 : 1].AbilityDraw == 2;
        }

        /// <summary>
        /// Returns true when the chosen slot's AbilityDraw is 0, or when AbilityDraw is nonzero and
        /// Ability is 1. BuildPattern then writes 'b' instead of 'y'.
        /// </summary>
        private bool IsSingleOption()
        {
            bool first = TotalLength == 6 - Slots[0].FlawlessCount;
            if (Slots[first ? 0 : 1].AbilityDraw != 0)
            {
                return Slots[first ? 0 : 1].Ability == 1;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the chosen slot has GenderDrawn set. This adds one more 'y' to the
        /// pattern and one skipped position in ComputeCount.
        /// </summary>
        private bool HasExtraBit()
        {
            bool first = TotalLength == 6 - Slots[0].FlawlessCount;
            return Slots[first ? 0 : 1].GenderDrawn;
        }

        /// <summary>
        /// The number of positions that get Flags layers: TotalLength capped at 6. For example, 4
        /// for TotalLength 4 and 6 for TotalLength 9.
        /// </summary>
        private int FixedCount()
        {
            return Math.Min(6, TotalLength);
        }

        /// <summary>
        /// The number of positions past the sixth, written as 'x': 3 for TotalLength 9, and 0 for
        /// any length up to 6.
        /// </summary>
        private int ExtraCount()
        {
            return Math.Max(0, TotalLength - 6);
        }

        /// <summary>
        /// Worked example: FlawlessCount 2, prefix 0, TotalLength 4, AbilityDraw 0 and no gender
        /// give the unexpanded text "`" + "33" + "5555" + "b" + "4" = "`335555b4". With prefix 31
        /// the text is only "{" followed by FlawlessCount + 31 '3' characters.
        /// </summary>
        private string BuildPattern()
        {
            string text = "";
            if (indeterminateBits == 31)
            {
                text = "{";
                text += new string('3', Slots[0].FlawlessCount + indeterminateBits);
            }
            else
            {
                text = "`";
                text += new string('3', Slots[0].FlawlessCount + indeterminateBits);
                text += new string('5', FixedCount());
                text += new string('x', ExtraCount());
                if (!HasFixedOption())
                {
                    if (IsSingleOption())
                    {
                        text += "b";
                    }
                    else
                    {
                        text += "y";
                    }
                }

                if (HasExtraBit())
                {
                    text += "y";
                }

                text += "4";
            }

            // FitPattern may prepend 'D' and set letterOffsets, and ExpandCandidates receives
            // those offsets, so FitPattern has to run first.
            text = FitPattern(text);
            string result = BitMatrix.ExpandCandidates(text, letterOffsets);
            return result;
        }

        /// <summary>
        /// Shrinks the pattern in up to three stages, each tried only while
        /// BitMatrix.CountVariables still exceeds 64. The stages are: prepend 'D'; give fixed
        /// positions width offsets from Flags; lower the digits of the leading positions. A pattern
        /// that already fits is returned unchanged.
        /// </summary>
        private string FitPattern(string pattern)
        {
            int num = BitMatrix.CountVariables(pattern, null);
            if (num > 64)
            {
                pattern = "D" + pattern;
                num = BitMatrix.CountVariables(pattern, null);
                if (num > 64)
                {
                    // The array is sized to cover every fixed position. Fixed position i stores
                    // its offset at index indeterminateBits + FlawlessCount + 3 + i. The offset is
                    // 1 when Flags bit 1 is set, 2 when bits 1 and 2 are set, and 3 when bits 1, 2
                    // and 4 are set. Bits 2 and 4 count only when the lower bits are also set.
                    letterOffsets = new int[indeterminateBits + Slots[0].FlawlessCount + 20];
                    for (int i = 0; i < FixedCount(); i++)
                    {
                        if (Flags != null && (Flags[i] & 1) != 0)
                        {
                            letterOffsets[indeterminateBits + Slots[0].FlawlessCount + 3 + i] = 1;
                            if ((Flags[i] & 2) != 0)
                            {
                                letterOffsets[indeterminateBits + Slots[0].FlawlessCount + 3 + i] = 2;
                                if ((Flags[i] & 4) != 0)
                                {
                                    letterOffsets[indeterminateBits + Slots[0].FlawlessCount + 3 + i] = 3;
                                }
                            }
                        }
                    }

                    num = BitMatrix.CountVariables(pattern, letterOffsets);
                    if (num > 64)
                    {
                        // Digit characters become their values and every other character becomes
                        // 0, so only digits are reduced below.
                        int[] array = new int[pattern.Length];
                        for (int j = 0; j < pattern.Length; j++)
                        {
                            int result = 0;
                            if (int.TryParse(pattern[j].ToString(), out result))
                            {
                                array[j] = result;
                            }
                        }

                        // The count is lowered by 9 before any reduction. The last character is
                        // marked 254, which becomes 'x' when the string is rebuilt.
                        num -= 9;
                        array[array.Length - 1] = 254;
                        // Walks the FlawlessCount + indeterminateBits positions starting at index
                        // 4, acting only while the count is above 64. Each step lowers the digit
                        // by min(3, (count - 64) / 2), at least 1, and lowers the count by twice
                        // that amount minus one. For count 70: lower by 3, count becomes 65; next
                        // lower by 1, count becomes 64, so no further cuts. A digit that reaches
                        // zero or below is marked 255, which later becomes 'v'.
                        for (int k = 4; k < 4 + indeterminateBits + Slots[0].FlawlessCount; k++)
                        {
                            if (num > 64)
                            {
                                int num2 = Math.Min(3, (num - 64) / 2);
                                if (num2 == 0)
                                {
                                    num2++;
                                }

                                array[k] -= num2;
                                num -= (num2 * 2) - 1;
                                if (array[k] <= 0)
                                {
                                    array[k] = 255;
                                }
                            }
                        }

                        // Rebuilds the string. Positions holding 0 keep their original character,
                        // 255 becomes 'v', 254 becomes 'x', and other values become their first
                        // digit, with 1 written as 'c'.
                        char[] array2 = pattern.ToCharArray();
                        for (int l = 0; l < pattern.Length; l++)
                        {
                            if (array[l] == 0)
                            {
                                continue;
                            }

                            if (array[l] == 255)
                            {
                                array2[l] = 'v';
                                continue;
                            }

                            if (array[l] == 254)
                            {
                                array2[l] = 'x';
                                continue;
                            }

                            array2[l] = array[l].ToString()[0];
                            if (array2[l] == '1')
                            {
                                array2[l] = 'c';
                            }
                        }

                        pattern = new string(array2);
                    }
                }
            }

            return pattern;
        }

        /// <summary>
        /// Stores the prefix used by BuildPattern and ComputeCount, then replaces filterPattern.
        /// </summary>
        public void SetPrefix(int prefix)
        {
            indeterminateBits = prefix;
            filterPattern = BuildPattern();
            Console.WriteLine("Generated Filters:" + filterPattern);
        }

        /// <summary>
        /// Turns filterPattern into the twelve tables and returns the product of their sizes. It
        /// builds one layer of candidate values for each active position and removes duplicates.
        /// Each value is then converted into XOR terms over solver.BasisMatrix.LowBits at a running
        /// bit offset k0, and middle layers are grouped three at a time. Tables are merged until
        /// one is large enough to split into partCount parts, this instance's slice is kept, and
        /// the tables are ordered by size for the search.
        /// </summary>
        public ulong ComputeCount()
        {
            Console.WriteLine("Getting Constants");
            // table0 later receives each of these span entries XORed with the base value below.
            ulong[] array = solver.BuildSpanTable(filterPattern, letterOffsets);
            Console.WriteLine("Getting Total Range");
            ulong baseValue = solver.Evaluate(filterPattern, letterOffsets);
            Console.WriteLine("Populating Frameparams");
            List<List<ulong>> list = new List<List<ulong>>();

            //a leading 'E' switches the letter widths to the extended form
            bool enableExtendedChars = false;
            // The 'E' is removed from the field itself, so later indexes count from the character
            // after it. enableExtendedChars switches widths to digit*2-1 and switches
            // BuildLayerTerms to its extended branch.
            if(filterPattern[0] == 'E')
            {
                enableExtendedChars = true;
                filterPattern = filterPattern.Substring(1, filterPattern.Length - 1);
            }

            //create first layer
            list.Add(new List<ulong>());

            //if 'x' the first layer stays empty
            if (0 < filterPattern.Length && filterPattern[0] != 'x')
            {
                // The first layer is {0, 1} when FixedValue is -1, otherwise only FixedValue.
                if (FixedValue == -1)
                {
                    list[0].Add(0);
                    list[0].Add(1);
                }
                else
                {
                    list[0].Add((ulong)FixedValue);
                }
            }
            // tTid ends as the index of the last layer filled by the middle loop. The
            // indeterminate mapping below runs over layers nextLayer to tTid.
            int tTid = 0;
            int nextLayer = 1; //first layer index used by the indeterminate mapping
            // Middle positions span indexes 3 to indeterminateBits + FlawlessCount + 2. A position
            // past the end of the pattern, or one holding 'x', makes no layer.
            int pos = 3; //scan position in the pattern
            list.Add(new List<ulong>());
            Console.WriteLine("Populating Middle Layers");
            while (pos < indeterminateBits + Slots[0].FlawlessCount + 3)
            {
                if (pos < filterPattern.Length && filterPattern[pos] != 'x')
                {
                    // The last middle position, or any position when the prefix is 0, takes each
                    // index j whose Slots[0].GetIvs() entry equals 31, masked by the position's
                    // digit. If GetIvs returned {31, 20, 31, ...} and the digit is '3' (mask 7),
                    // the layer is {0, 2}.
                    if (pos == indeterminateBits + Slots[0].FlawlessCount + 2 || indeterminateBits == 0)
                    {
                        int[] arrr = Slots[0].GetIvs();

                        for (int j = 0; j < arrr.Length; j++)
                        {
                            if (arrr[j] == 31)
                            {
                                list[list.Count - 1].Add((ulong)j & GetBitMask(filterPattern[pos]));
                            }
                        }
                        tTid = list.Count - 1;
                        list.Add(new List<ulong>());
                    }
                    else
                    {
                        int[] arrr = Slots[0].GetIvs();

                        // Other positions add the same indexes unless FlawlessCount is 1, and also
                        // add 6 and 7, masked. With mask 7 and the example above, the layer is {0,
                        // 2, 6, 7}.
                        for (int j = 0; j < arrr.Length && Slots[0].FlawlessCount != 1; j++)
                        {
                            if (arrr[j] == 31)
                            {
                                list[list.Count - 1].Add((ulong)j & GetBitMask(filterPattern[pos]));
                            }
                        }
                        list[list.Count - 1].Add(6 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(7 & GetBitMask(filterPattern[pos]));

                        tTid = list.Count - 1;
                        list.Add(new List<ulong>());
                    }
                }
                ++pos;
            }

            // Adds one Flags value per fixed position, masked by its digit. 'x' and 'f' positions
            // are skipped but still advance pos and flagIndex. Flags is read without a null check
            // here, so it must hold at least min(6, TotalLength) entries when any of these
            // positions is active.
            int flagIndex = 0;
            while (flagIndex < Math.Min(6, TotalLength))
            {
                //if this character isn't 'x' and variable
                if (pos < filterPattern.Length && filterPattern[pos] != 'x' && filterPattern[pos] != 'f')
                {
                    list[list.Count - 1].Add((ulong)Flags[flagIndex] & GetBitMask(filterPattern[pos]));
                    list.Add(new List<ulong>());
                }
                ++flagIndex;
                ++pos;
            }
            // Steps over the 'x' positions BuildPattern wrote for lengths beyond 6.
            if (TotalLength > 6)
            {
                pos = pos + (TotalLength - 6);
            }
            Console.WriteLine("Populating Last Layers");
            // Same slot choice as HasFixedOption: this branch uses Slots[0], and the branch below
            // uses Slots[1].
            if (TotalLength == 6 - Slots[0].FlawlessCount)
            {
                if (Slots[0].AbilityDraw != 2)
                {
                    if (pos < filterPattern.Length && filterPattern[pos] != 'x' && filterPattern[pos] != 'f')
                    {
                        // Both 0 and 1 are allowed when Ability is -1, or when AbilityDraw is
                        // nonzero and Ability is not 1. Otherwise the single Ability value is
                        // used.
                        if (Slots[0].Ability == -1 || (Slots[0].AbilityDraw != 0 && Slots[0].Ability != 1))
                        {
                            list[list.Count - 1].Add(0 & GetBitMask(filterPattern[pos]));
                            list[list.Count - 1].Add(1 & GetBitMask(filterPattern[pos]));
                        }
                        else
                        {
                            list[list.Count - 1].Add((ulong)Slots[0].Ability & GetBitMask(filterPattern[pos]));
                        }
                        list.Add(new List<ulong>());
                    }
                }
                else
                {
                    // AbilityDraw 2 has no pattern character, so pos steps back to keep the
                    // following increments aligned with the pattern.
                    --pos;
                }

                // Steps over the extra 'y' written for GenderDrawn.
                if (Slots[0].GenderDrawn)
                {
                    ++pos;
                }

                // The nature layer is built only when AbilityDraw is not 1 with an Ability other
                // than 1. It holds the slot's Nature plus 25 to 31, each masked. With mask 31 that
                // is eight values; duplicates are removed later.
                if (filterPattern.Length > pos && !(Slots[0].AbilityDraw == 1 && Slots[0].Ability != 1))
                {
                    ++pos;
                    if (pos < filterPattern.Length && filterPattern[pos] != 'x' && filterPattern[pos] != 'f')
                    {
                        list[list.Count - 1].Add((ulong)Slots[0].Nature & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(25 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(26 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(27 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(28 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(29 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(30 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(31 & GetBitMask(filterPattern[pos]));
                        list.Add(new List<ulong>());
                        ++pos;
                    }
                }
            }
            else
            {

                // Mirrors the Slots[0] branch, reading Slots[1] instead.
                if (Slots[1].AbilityDraw != 2)
                {
                    if (pos < filterPattern.Length && filterPattern[pos] != 'x' && filterPattern[pos] != 'f')
                    {
                        if (Slots[1].Ability == -1 || (Slots[1].AbilityDraw != 0 && Slots[1].Ability != 1))
                        {
                            list[list.Count - 1].Add(0 & GetBitMask(filterPattern[pos]));
                            list[list.Count - 1].Add(1 & GetBitMask(filterPattern[pos]));
                        }
                        else
                        {
                            list[list.Count - 1].Add((ulong)Slots[1].Ability & GetBitMask(filterPattern[pos]));
                        }
                        list.Add(new List<ulong>());
                    }
                }
                else
                {
                    --pos;
                }

                if (Slots[1].GenderDrawn)
                {
                    ++pos;
                }

                if (filterPattern.Length > pos && !(Slots[1].AbilityDraw == 1 && Slots[1].Ability != 1))
                {
                    ++pos;
                    if (pos < filterPattern.Length && filterPattern[pos] != 'x' && filterPattern[pos] != 'f')
                    {
                        list[list.Count - 1].Add((ulong)Slots[1].Nature & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(25 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(26 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(27 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(28 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(29 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(30 & GetBitMask(filterPattern[pos]));
                        list[list.Count - 1].Add(31 & GetBitMask(filterPattern[pos]));
                        list.Add(new List<ulong>());
                        ++pos;
                    }
                }
            }

            //master loop
            while (pos < filterPattern.Length)
            {
                // Remaining positions: 'x' is skipped, and any other position allows every value
                // from 0 to its mask, for example 0 to 15 for '4'.
                if (filterPattern[pos] == 'x')
                {
                    pos++;
                    continue;
                }
                for (ulong j = 0; j <= this.GetBitMask(filterPattern[pos]); j++)
                {
                    list[list.Count - 1].Add(j);
                }
                list.Add(new List<ulong>());
                pos++;
            }

            Console.WriteLine("Reducing Layers");
            //reduce the layers to unique sets before mapping
            for (int i0 = 0; i0 < list.Count; i0++)
            {
                // Values that masked to the same number collapse, keeping first-seen order. For
                // example, {0, 2, 6, 7} masked by 1 gives {0, 0, 0, 1}, which becomes {0, 1}.
                List<ulong> list9 = new List<ulong>();
                for (int j = 0; j < list[i0].Count; j++)
                {
                    if (list9.Contains(list[i0][j]) == false)
                    {
                        list9.Add(list[i0][j]);
                    }
                }
                list[i0] = new List<ulong>(list9);
            }

            //Map the indeterminate layers in groups of three
            int k0 = 0;
            int nextLayer0 = 0;

            // array2 aliases the table fields, so every Add below goes directly into table0 to
            // table11.
            List<ulong>[] array2 = new List<ulong>[12];
            array2[0] = table0;
            array2[1] = table1;
            array2[2] = table2;
            array2[3] = table3;
            array2[4] = table4;
            array2[5] = table5;
            array2[6] = table6;
            array2[7] = table7;
            array2[8] = table8;
            array2[9] = table9;
            array2[10] = table10;
            array2[11] = table11;


            for (int i0 = 0; i0 < array.Length; i0++)
            {
                array2[0].Add((array[i0]) ^ baseValue);
            }

            // The first layer maps to table1: value 1 gives LowBits[0] (k0 is still 0), and any
            // other value gives 0. It then uses up one pattern character and one bit of k0.
            if (filterPattern[0] != 'x')
            {
                for (int i1 = 0; i1 < list[0].Count; i1++)
                {
                    ulong num = 0;
                    if (list[0][i1] == 1)
                    {
                        num ^= this.solver.BasisMatrix.LowBits[k0];
                    }
                    array2[1].Add(num);
                }
                nextLayer0++;
                k0++;
            }
            Console.WriteLine("Initial Mapping Complete");

            int m = 0;
            // array3 holds the terms of each middle layer in order. Entries for empty layers stay
            // null and are treated as missing partners when grouped.
            List<ulong>[] array3 = new List<ulong>[tTid + 1];
            for (int i = nextLayer; i < tTid + 1; i++)
            {
                if (nextLayer0 >= filterPattern.Length)
                {
                    break;
                }
                // nextLayer0 indexes pattern characters and skips 'x', while k0 counts basis rows.
                while (nextLayer0 < filterPattern.Length && filterPattern[nextLayer0] == 'x')
                {
                    nextLayer0++;
                }
                if (nextLayer0 >= filterPattern.Length)
                {
                    break;
                }
                int num2;
                // The number of basis rows this position uses: 1 for 'c', 10 for 'f', digit*2-1
                // minus its letterOffsets entry when extended, otherwise digit*2. For '3' that is
                // 6 normally and 5 extended. These widths equal the rows BuildLayerTerms touches
                // for the same character.
                if (filterPattern[nextLayer0] == 'c')
                {
                    num2 = 1;
                }
                else if (filterPattern[nextLayer0] == 'f')
                {
                    num2 = 10;
                }
                else if (enableExtendedChars)
                {
                    num2 = Convert.ToInt32(filterPattern[nextLayer0].ToString()) * 2 - 1;
                    if (this.letterOffsets != null)
                    {
                        num2 -= this.letterOffsets[nextLayer0];
                    }
                }
                    
                else
                {
                    num2 = Convert.ToInt32(filterPattern[nextLayer0].ToString()) * 2;
                }

                // An empty layer leaves its array3 entry null but still advances m, the character
                // index and k0.
                if (list[i].Count > 0)
                {
                    List<ulong> collection = BuildLayerTerms(list[i], filterPattern, nextLayer0, k0, enableExtendedChars);
                    array3[m] = new List<ulong>();
                    foreach (ulong item in collection)
                    {
                        array3[m].Add(item);
                    }
                }

                nextLayer0++;
                k0 += num2;
                m++;
            }

            int j0 = 2;
            // Each group of three layers becomes one table, starting at table2, holding every XOR
            // of one term from each layer. For example, layers of sizes 8, 8 and 2 give 128
            // entries. A group with a null second or third entry uses only the layers present.
            for (int i = 0; i < (m - 1) / 3 + 1; i++)
            {
                for (int k = 0; k < array3[i * 3].Count; k++)
                {
                    if (array3[i * 3 + 1] != null)
                    {
                        for (int l = 0; l < array3[i * 3 + 1].Count; l++)
                        {
                            if (array3[i * 3 + 2] != null)
                            {
                                for (int l2 = 0; l2 < array3[i * 3 + 2].Count; l2++)
                                {
                                    array2[j0].Add(array3[i * 3][k] ^ array3[i * 3 + 1][l] ^ array3[i * 3 + 2][l2]);
                                }
                            }
                            else
                            {
                                array2[j0].Add(array3[i * 3][k] ^ array3[i * 3 + 1][l]);
                            }
                        }
                    }
                    else
                    {
                        array2[j0].Add(array3[i * 3][k]);
                    }
                }
                j0++;
            }

            Console.WriteLine("Indeterminant Mapping Complete");

            // Layers after the middle ones each get their own table, in order. An empty layer
            // takes no table but still uses up its character and width.
            int num3 = nextLayer + m;
            while (num3 < list.Count)
            {
                while (nextLayer0 < filterPattern.Length && filterPattern[nextLayer0] == 'x')
                {
                    nextLayer0++;
                }
                if (nextLayer0 >= filterPattern.Length)
                {
                    break;
                }
                int num2;
                if (filterPattern[nextLayer0] == 'c')
                {
                    num2 = 1;
                }
                else if (filterPattern[nextLayer0] == 'f')
                {
                    num2 = 10;
                }
                else if (enableExtendedChars)
                {
                    num2 = Convert.ToInt32(filterPattern[nextLayer0].ToString()) * 2 - 1;
                    if (this.letterOffsets != null)
                    {
                        num2 -= this.letterOffsets[nextLayer0];
                    }
                }
                else
                {
                    num2 = Convert.ToInt32(filterPattern[nextLayer0].ToString()) * 2;
                }

                if (list[num3].Count > 0)
                {
                    List<ulong> collection2 = BuildLayerTerms(list[num3], filterPattern, nextLayer0, k0, enableExtendedChars);
                    foreach (ulong item2 in collection2)
                    {
                        array2[j0].Add(item2);
                    }
                    j0++;
                }
                nextLayer0++;
                k0 += num2;
                num3++;
            }
            Console.WriteLine("Final Mapping Complete");

            // An empty table gets a single 0, which leaves XOR sums unchanged and keeps the
            // product of sizes nonzero.
            for (int i = 0; i < array2.Length; i++)
            {
                if (array2[i].Count == 0)
                {
                    array2[i].Add(0uL);
                }
            }
            int num4 = 0;
            int num5 = 0;
            // num5 becomes the largest table, with the first one winning on ties.
            for (int i = 0; i < array2.Length; i++)
            {
                if (num4 < array2[i].Count)
                {
                    num4 = array2[i].Count;
                    num5 = i;
                }
            }

            Console.WriteLine(num4);
            // While the largest table has at most partCount*8 entries, it is XORed with the
            // largest other table, and that other table collapses to {0}. With partCount 4 the
            // threshold is 32: tables of 16 and 8 entries merge into 128 and the loop ends.
            while (num4 <= partCount * 8)
            {
                int num6 = 0;
                int num7 = 0;
                for (int i = 0; i < array2.Length; i++)
                {
                    if (num6 < array2[i].Count && i != num5)
                    {
                        num6 = array2[i].Count;
                        num7 = i;
                    }
                }

                // Every pairing of one entry from each table is XORed, so the merged size is the
                // product of the two sizes.
                List<ulong> list2 = new List<ulong>();
                foreach (ulong item3 in array2[num5])
                {
                    foreach (ulong item4 in array2[num7])
                    {
                        list2.Add(item4 ^ item3);
                    }
                }

                array2[num5].Clear();
                array2[num5].AddRange(list2);
                num4 = list2.Count;
                array2[num7].Clear();
                array2[num7].Add(0uL);
            }
            Console.WriteLine("Packing Threads");

            // Slices the largest table into partCount equal parts and keeps part partIndex; the
            // last part also takes the remainder. For 130 entries and 4 parts, part 1 keeps
            // entries 32 to 63 and part 3 keeps 96 to 129.
            int num8 = num4 / partCount;
            int num9 = (num8 * partIndex) + num8;
            int num10 = num8 * partIndex;
            if (partIndex == partCount - 1)
            {
                num9 = num4;
            }
            List<ulong> list3 = new List<ulong>();
            for (int i = num10; i < num9; i++)
            {
                list3.Add(array2[num5][i]);
            }

            array2[num5].Clear();
            array2[num5].AddRange(list3);
            // list4 holds the reordered tables, and array4 marks which source tables have already
            // been placed.
            List<List<ulong>> list4 = new List<List<ulong>>();
            bool[] array4 = new bool[12];
            for (int i = 0; i < 12; i++)
            {
                array4[i] = false;
                list4.Add(new List<ulong>());
            }

            //first table: 32 entries, else 16 to 32, else 8 to 16
            for (int i = 0; i < array2.Length; i++)
            {
                // Slots 0 and 1 each prefer a table of exactly 32 entries, then one of 16 to 32,
                // then one of 8 to 16, taking the first match in index order. A slot with no match
                // stays empty and becomes {0} later.
                if (!array4[i] && array2[i].Count == 32)
                {
                    array4[i] = true;
                    list4[0] = new List<ulong>(array2[i]);
                    break;
                }
            }

            if (list4[0].Count == 0)
            {
                for (int i = 0; i < array2.Length; i++)
                {
                    if (!array4[i] && array2[i].Count <= 32 && array2[i].Count >= 16)
                    {
                        array4[i] = true;
                        list4[0] = new List<ulong>(array2[i]);
                        break;
                    }
                }
            }

            if (list4[0].Count == 0)
            {
                for (int i = 0; i < array2.Length; i++)
                {
                    if (!array4[i] && array2[i].Count <= 16 && array2[i].Count >= 8)
                    {
                        array4[i] = true;
                        list4[0] = new List<ulong>(array2[i]);
                        break;
                    }
                }
            }

            //second table chosen the same way
            for (int i = 0; i < array2.Length; i++)
            {
                if (!array4[i] && array2[i].Count == 32)
                {
                    array4[i] = true;
                    list4[1] = new List<ulong>(array2[i]);
                    break;
                }
            }

            if (list4[1].Count == 0)
            {
                for (int i = 0; i < array2.Length; i++)
                {
                    if (!array4[i] && array2[i].Count <= 32 && array2[i].Count >= 16)
                    {
                        array4[i] = true;
                        list4[1] = new List<ulong>(array2[i]);
                        break;
                    }
                }
            }

            if (list4[1].Count == 0)
            {
                for (int i = 0; i < array2.Length; i++)
                {
                    if (!array4[i] && array2[i].Count <= 16 && array2[i].Count >= 8)
                    {
                        array4[i] = true;
                        list4[1] = new List<ulong>(array2[i]);
                        break;
                    }
                }
            }

            //largest two remaining tables of at most 2048 entries
            int num11 = 0;
            int num12 = 0;
            // Slots 2 and 3 take the largest unplaced tables of at most 2048 entries. If none
            // qualifies, the chosen index stays 0.
            for (int i = 0; i < array2.Length; i++)
            {
                if (num11 < array2[i].Count && !array4[i] && array2[i].Count <= 2048)
                {
                    num11 = array2[i].Count;
                    num12 = i;
                }
            }

            array4[num12] = true;
            list4[2] = new List<ulong>(array2[num12]);
            int num13 = 0;
            int num14 = 0;
            for (int i = 0; i < array2.Length; i++)
            {
                if (num13 < array2[i].Count && !array4[i] && array2[i].Count <= 2048)
                {
                    num13 = array2[i].Count;
                    num14 = i;
                }
            }

            array4[num14] = true;
            list4[3] = new List<ulong>(array2[num14]);

            // Slots 4 to 11 take the remaining tables, largest first.
            for (int i = 4; i < 12; i++)
            {
                int num15 = 0;
                int num16 = 0;
                for (int j = 0; j < array2.Length; j++)
                {
                    if (num15 < array2[j].Count && !array4[j])
                    {
                        num15 = array2[j].Count;
                        num16 = j;
                    }
                }

                array4[num16] = true;
                list4[i] = new List<ulong>(array2[num16]);
            }

            //substitute
            for (int i = 0; i < array2.Length; i++)
            {
                // list4 holds copies, so clearing and refilling the aliased tables in place cannot
                // change values that have not been copied yet.
                array2[i].Clear();
                array2[i].AddRange(list4[i]);
            }

            for (int i = 0; i < array2.Length; i++)
            {
                if (array2[i].Count == 0)
                {
                    array2[i].Add(0uL);
                }
            }

            // The returned count is the product of all twelve sizes. For example, 32 * 16 * 128
            // with the rest at 1 gives 65,536.
            ulong num17 = 1uL;
            for (int i = 0; i < array2.Length; i++)
            {
                num17 *= (ulong)array2[i].Count;
            }

            Console.WriteLine("Return");
            return num17;
        }

        /// <summary>
        /// For each value, appends the XOR terms of every way to write it as a sum of two n-bit
        /// halves, then removes duplicates from the whole terms list. Width 1 adds LowBits[offset]
        /// for odd values and 0 for even ones. With carry, one bit of the width becomes a carry row
        /// at offset + 2n.
        /// </summary>
        public void AddTerms(List<ulong> terms, List<ulong> values, BitMatrix matrix, int width, int offset, bool carry = false)
        {
            if (width == 1)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    terms.Add(matrix.LowBits[offset] * (values[i] & 1));
                }
            }
            else
            {
                for (int j = 0; j < values.Count; j++)
                {
                    ulong num = 0uL;
                    int num2 = width;
                    if (carry)
                    {
                        num2--;
                    }

                    // n is the width, or the width minus 1 with carry. k1 runs over all n-bit
                    // values, and num4 = (value - k1) mod 2^n is its partner. For width 2 and
                    // value 1 the pairs are (0,1), (1,0), (2,3) and (3,2).
                    int num3 = (1 << num2) - 1;

                    for (int k1 = 0; k1 <= num3; k1++)
                    {
                        int num4 = ((int)values[j] - k1) & num3;
                        for (int k2 = 0; k2 < num2; k2++)
                        {
                            if ((1 << k2 & k1) != 0)
                            {
                                // Bits are placed most significant first: bit k2 of k1 selects row
                                // offset + n - k2 - 1, and num4 uses the next n rows in the same
                                // way.
                                num ^= matrix.LowBits[offset + (num2 - k2 - 1)];
                            }
                        }

                        for (int k3 = 0; k3 < num2; k3++)
                        {
                            if ((1 << k3 & num4) != 0)
                            {
                                num ^= matrix.LowBits[offset + num2 + (num2 - k3 - 1)];
                            }
                        }

                        // With carry, the row at offset + 2n is added when k1 + num4 differs from
                        // the value above bit n. For width 3 and value 1: n = 2, k1 = 2 gives num4
                        // = 3, 5 ^ 1 = 4, and 4 shifted by 2 is 1, so the carry row is included.
                        if (carry && ((num4 + k1) ^ (int)values[j]) >> num2 != 0)
                        {
                            num ^= matrix.LowBits[offset + (num2 * 2)];
                        }

                        terms.Add(num);
                        num = 0uL;
                    }
                }
            }
            // Distinct keeps first occurrences in order, and it also deduplicates terms that were
            // in the list before the call.
            List<ulong> collection = terms.Distinct().ToList<ulong>();
            terms.Clear();
            terms.AddRange(collection);
        }

        /// <summary>
        /// Converts each candidate value of one layer into XOR terms over
        /// solver.BasisMatrix.LowBits, starting at row offset. The rows touched per value equal the
        /// width ComputeCount adds to k0 for the character: 10 for 'f', 2d-1-letterOffsets for an
        /// extended digit d, 2d otherwise, and one for 'c'.
        /// </summary>
        private List<ulong> BuildLayerTerms(List<ulong> values, string pattern, int position, int offset, bool extended = false)
        {
            List<ulong> list = new List<ulong>();
            for (int i = 0; i < values.Count; i++)
            {
                // 'f' splits the value into 32 pairs of 5-bit numbers, placing j in rows offset to
                // offset+4 and the remainder in the next five rows.
                if (pattern[position] == 'f')
                {
                    ulong num = 0uL;
                    int num2 = 31;
                    int num3 = 5;
                    for (int j = 0; j <= num2; j++)
                    {
                        // The subtraction is done on long and masked with 31, so negative
                        // differences wrap. For example, value 3 and j = 5 give 30.
                        ulong num4 = (ulong)(((long)values[i] - j) & num2);
                        for (int k = 0; k < num3; k++)
                        {
                            if (((long)j & (1L << num3 - k - 1)) != 0)
                            {
                                num ^= solver.BasisMatrix.LowBits[offset + k];
                            }
                        }

                        for (int l = 0; l < num3; l++)
                        {
                            if (((long)num4 & (1L << num3 - l - 1)) != 0)
                            {
                                num ^= solver.BasisMatrix.LowBits[offset + l + num3];
                            }
                        }

                        list.Add(num);
                        num = 0uL;
                    }
                }
                else if (pattern[position] != 'c')
                {
                    if (extended)
                    {
                        ulong num5;
                        // With a width offset o, the value is shifted right by o and split into
                        // halves of d - 1 - o bits plus a carry row. The o rows after the carry
                        // row are always XORed in.
                        if (letterOffsets != null && letterOffsets[position] != 0)
                        {
                            num5 = 0uL;
                            // For '4' with o = 1, the mask is 15 >> 2 = 3, and num7 is 4 - 2 = 2.
                            int num6 = (int)GetBitMask(pattern[position]) >> (1 + letterOffsets[position]);
                            int num7 = Convert.ToInt32(pattern[position].ToString()) - (1 + letterOffsets[position]);
                            for (int k = 0; k <= num6; k++)
                            {
                                ulong num8 = (ulong)(((values[i] >> letterOffsets[position]) - (ulong)k) & (ulong)num6);
                                for (int l = 0; l < num7; l++)
                                {
                                    if (((long)k & (1L << num7 - l - 1)) != 0)
                                    {
                                        num5 ^= solver.BasisMatrix.LowBits[offset + l];
                                    }
                                }

                                for (int m = 0; m < num7; m++)
                                {
                                    if (((long)num8 & (1L << num7 - m - 1)) != 0)
                                    {
                                        num5 ^= solver.BasisMatrix.LowBits[offset + m + num7];
                                    }
                                }

                                // The carry row is set when the recombined halves, shifted back by
                                // o, differ from the value above bit num7 + o.
                                if (((((int)num8 + k) << letterOffsets[position]) ^ ((int)values[i])) >> num7 + letterOffsets[position] != 0)
                                {
                                    num5 ^= solver.BasisMatrix.LowBits[offset + (num7 * 2)];
                                }

                                for (int n = 0; n < letterOffsets[position]; n++)
                                {
                                    num5 ^= solver.BasisMatrix.LowBits[offset + (num7 * 2) + n + 1];
                                }

                                list.Add(num5);
                                num5 = 0uL;
                            }
                        }
                        else
                        {
                            num5 = 0uL;
                            // Extended without an offset: halves of d - 1 bits plus a carry row.
                            // For '3' that is mask 3, two-bit halves and the carry at row offset +
                            // 4.
                            int num9 = (int)GetBitMask(pattern[position]) >> 1;
                            int num10 = Convert.ToInt32(pattern[position].ToString()) - 1;
                            for (int j = 0; j <= num9; j++)
                            {
                                ulong num11 = (ulong)((values[i] - (ulong)j) & (ulong)num9);
                                for (int n = 0; n < num10; n++)
                                {
                                    if (((long)j & (1L << num10 - n - 1)) != 0)
                                    {
                                        num5 ^= solver.BasisMatrix.LowBits[offset + n];
                                    }
                                }

                                for (int num12 = 0; num12 < num10; num12++)
                                {
                                    if (((long)num11 & (1L << num10 - num12 - 1)) != 0)
                                    {
                                        num5 ^= solver.BasisMatrix.LowBits[offset + num12 + num10];
                                    }
                                }

                                // Adds the carry row when num11 + j differs from the value above
                                // bit d - 1. For '3', value 1 and j = 2: num11 = 3, 5 ^ 1 = 4, and
                                // 4 shifted by 2 gives 1.
                                if (((((int)num11 + j) ^ ((int)values[i])) >> num10) != 0)
                                {
                                    num5 ^= solver.BasisMatrix.LowBits[offset + (num10 * 2)];
                                }

                                list.Add(num5);
                                num5 = 0uL;
                            }
                        }
                    }
                    else
                    {
                        // Plain digits use two halves of d bits each and no carry row, 2d rows in
                        // all.
                        ulong num13 = 0uL;
                        int num14 = (int)GetBitMask(pattern[position]);
                        int num15 = Convert.ToInt32(pattern[position].ToString());
                        for (int j = 0; j <= num14; j++)
                        {
                            ulong num16 = (ulong)((values[i] - (ulong)j) & (ulong)num14);
                            for (int num17 = 0; num17 < num15; num17++)
                            {
                                if (((long)j & (1L << num15 - num17 - 1)) != 0)
                                {
                                    num13 ^= solver.BasisMatrix.LowBits[offset + num17];
                                }
                            }

                            for (int num18 = 0; num18 < num15; num18++)
                            {
                                if (((long)num16 & (1L << num15 - num18 - 1)) != 0)
                                {
                                    num13 ^= solver.BasisMatrix.LowBits[offset + num18 + num15];
                                }
                            }

                            list.Add(num13);
                            num13 = 0uL;
                        }
                    }
                }
                else
                {
                    // 'c' maps odd values to LowBits[offset] and even values to 0.
                    ulong num19 = 0uL;
                    if ((values[i] & 1) == 1)
                    {
                        num19 ^= solver.BasisMatrix.LowBits[offset];
                    }

                    list.Add(num19);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns a mask of d low bits for a digit d, for example 7 for '3' and 0 for '0'. 'c' is
        /// treated as '1'. Any other non-digit character makes Convert.ToUInt64 throw a
        /// FormatException.
        /// </summary>
        public ulong GetBitMask(char letter)
        {
            if (letter == 'c')
            {
                letter = '1';
            }

            ulong num = Convert.ToUInt64(letter.ToString());
            ulong num2 = 0uL;
            for (ulong num3 = 0uL; num3 < num; num3++)
            {
                num2 |= 1uL << (int)num3;
            }

            return num2;
        }
    }
}
