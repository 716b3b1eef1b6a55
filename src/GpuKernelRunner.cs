/*
 * Splits a search over totalWork items into GPU launches of at most 2147483648 (2^31) work items
 * each, running one OpenCL kernel per chunk through the Cloo library. For every chunk it builds a
 * new context on the first platform's GPU, copies each host array into a device buffer, binds
 * those buffers as kernel arguments 0 to 28 with the chunk's start offset as argument 29, runs the
 * kernel and reads back a 20-element state array. The starting state is read through the same
 * stopFlag pointer that is later used to stop the loop, and a set flag returns the latest state at
 * once.
 */
using SwShRNGLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using Cloo;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SeedSearch
{
    public class GpuKernelRunner
    {
        /// <summary>
        /// Bits shifted out on the left come back in on the right, e.g. shift 1 turns
        /// 0x8000000000000001 into 0x3; because C# masks ulong shift counts to six bits, a shift of
        /// 0 makes the right shift also 0 and returns the value unchanged.
        /// </summary>
        private static ulong RotateLeft(ulong value, int shift)
        {
            return value << shift | value >> 64 - shift;
        }

        private static string alternateKernelSource = StringDecoder.Decode("");
        /// <summary>
        /// Compiled anew for every chunk in RunChunkedKernel; like the field above, it is decoded
        /// once, when the class is first initialized.
        /// </summary>
        private static string kernelSource = StringDecoder.Decode("");

        /// <summary>
        /// The thirty parameters are bound to the kernel strictly by position, so their order here,
        /// in the buffer list and in the SetMemoryArgument calls must all match the kernel's own
        /// parameter list.
        /// </summary>
        public static unsafe List<ulong> RunChunkedKernel(ulong[] data1, ulong[] data2, ulong[] data3, ulong[] data4, ulong[] data5, ulong[] data6, ulong[] data7, ulong[] data8, ulong[] data9, ulong[] data10, ulong[] data11, ulong[] data12, uint[] tableCounts, int[] flawlessCounts, int[] hpIvs, int[] attackIvs, int[] defenseIvs, int[] spAttackIvs, int[] spDefenseIvs, int[] speedIvs, int[] abilityDraws, int[] abilities, int[] genders, int[] natures, int[] characteristics, int[] forms, ulong[] slotCount, IntPtr stopFlag, int[] frameOffsets, ulong totalWork)
        {
            // Only used as the return value when totalWork is 0 and the loop never runs; every
            // chunk overwrites it.
            ulong[] results = RaidDenHelper.ReadStructs<ulong>(stopFlag, new ulong[20]);
            // Kept unchanged so that each chunk starts its device state from the same values, not
            // from the previous chunk's output.
            ulong[] initialState = RaidDenHelper.ReadStructs<ulong>(stopFlag, new ulong[20]);
            // The step equals the chunk size, so i is always the first item of the current chunk,
            // e.g. 0, 2147483648, 4294967296.
            for (ulong i = 0; i < totalWork; i += 2147483648)
            {
                ulong work_items;
                // Using <= means a totalWork that is an exact multiple of 2^31 gets full chunks
                // only and never reaches the modulo branch with a zero result.
                if (i + 2147483648 <= totalWork)
                {
                    work_items = 2147483648;
                }
                else
                {
                    // For example, totalWork = 5000000000 gives chunks at 0 and 2147483648, then
                    // at 4294967296 this yields 5000000000 - 2 * 2147483648 = 705032704.
                    work_items = totalWork % 2147483648;
                }
                // ToArray makes a new array, so the device read below cannot alter initialState.
                results = initialState.ToArray();
                List<ulong> list = new List<ulong>();
                // The platform, context, buffers, program and queue are all built per chunk, and
                // the using declarations release them at the end of each iteration.
                ComputeContextPropertyList computeContextPropertyList = new ComputeContextPropertyList(ComputePlatform.Platforms[0]);
                using ComputeContext computeContext = new ComputeContext(ComputeDeviceTypes.Gpu, computeContextPropertyList, null, IntPtr.Zero);
                using ComputeBuffer<ulong> cb1 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data1);
                using ComputeBuffer<ulong> cb2 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data2);
                using ComputeBuffer<ulong> cb3 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data3);
                using ComputeBuffer<ulong> cb4 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data4);
                using ComputeBuffer<ulong> cb5 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data5);
                using ComputeBuffer<ulong> cb6 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data6);
                using ComputeBuffer<ulong> cb7 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data7);
                using ComputeBuffer<ulong> cb8 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data8);
                using ComputeBuffer<ulong> cb9 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data9);
                using ComputeBuffer<ulong> b1 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data10);
                using ComputeBuffer<ulong> b2 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data11);
                using ComputeBuffer<ulong> b3 = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, data12);
                using ComputeBuffer<uint> b4 = new ComputeBuffer<uint>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, tableCounts);
                using ComputeBuffer<int> flawlessCountsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, flawlessCounts);
                using ComputeBuffer<int> hpIvsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, hpIvs);
                using ComputeBuffer<int> attackIvsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, attackIvs);
                using ComputeBuffer<int> defenseIvsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, defenseIvs);
                using ComputeBuffer<int> spAttackIvsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, spAttackIvs);
                using ComputeBuffer<int> spDefenseIvsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, spDefenseIvs);
                using ComputeBuffer<int> speedIvsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, speedIvs);
                using ComputeBuffer<int> abilityDrawsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, abilityDraws);
                using ComputeBuffer<int> abilitiesBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, abilities);
                using ComputeBuffer<int> gendersBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, genders);
                using ComputeBuffer<int> naturesBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, natures);
                using ComputeBuffer<int> characteristicsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, characteristics);
                using ComputeBuffer<int> formsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, forms);
                using ComputeBuffer<ulong> slotCountBuffer = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, slotCount);
                using ComputeBuffer<ulong> state = new ComputeBuffer<ulong>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadWrite, results);
                using ComputeBuffer<int> frameOffsetsBuffer = new ComputeBuffer<int>(computeContext, ComputeMemoryFlags.CopyHostPointer | ComputeMemoryFlags.ReadOnly, frameOffsets);
                using ComputeProgram computeProgram = new ComputeProgram(computeContext, kernelSource);
                // Building at runtime means compile errors in kernelSource surface here as an
                // exception, once per chunk.
                computeProgram.Build(null, null, null, IntPtr.Zero);
                using ComputeKernel kernel = computeProgram.CreateKernel(StringDecoder.Decode(""));
                // CopyHostPointer copied each array when its buffer was created, so later changes
                // to the host arrays do not reach this chunk.
                kernel.SetMemoryArgument(0, cb1);
                kernel.SetMemoryArgument(1, cb2);
                kernel.SetMemoryArgument(2, cb3);
                kernel.SetMemoryArgument(3, cb4);
                kernel.SetMemoryArgument(4, cb5);
                kernel.SetMemoryArgument(5, cb6);
                kernel.SetMemoryArgument(6, cb7);
                kernel.SetMemoryArgument(7, cb8);
                kernel.SetMemoryArgument(8, cb9);
                kernel.SetMemoryArgument(9, b1);
                kernel.SetMemoryArgument(10, b2);
                kernel.SetMemoryArgument(11, b3);
                kernel.SetMemoryArgument(12, b4);
                kernel.SetMemoryArgument(13, flawlessCountsBuffer);
                kernel.SetMemoryArgument(14, hpIvsBuffer);
                kernel.SetMemoryArgument(15, attackIvsBuffer);
                kernel.SetMemoryArgument(16, defenseIvsBuffer);
                kernel.SetMemoryArgument(17, spAttackIvsBuffer);
                kernel.SetMemoryArgument(18, spDefenseIvsBuffer);
                kernel.SetMemoryArgument(19, speedIvsBuffer);
                kernel.SetMemoryArgument(20, abilityDrawsBuffer);
                kernel.SetMemoryArgument(21, abilitiesBuffer);
                kernel.SetMemoryArgument(22, gendersBuffer);
                kernel.SetMemoryArgument(23, naturesBuffer);
                kernel.SetMemoryArgument(24, characteristicsBuffer);
                kernel.SetMemoryArgument(25, formsBuffer);
                kernel.SetMemoryArgument(26, slotCountBuffer);
                // The only ReadWrite buffer: its contents are what the kernel reports back and
                // what is read into results.
                kernel.SetMemoryArgument(27, state);
                kernel.SetMemoryArgument(28, frameOffsetsBuffer);
                // Passed by value, so the kernel receives this chunk's absolute start offset
                // rather than restarting its indices from zero each chunk.
                kernel.SetValueArgument(29, i);
                using ComputeCommandQueue commandQueue = new ComputeCommandQueue(computeContext, computeContext.Devices[0], ComputeCommandQueueFlags.None);
                ComputeEventList events = new ComputeEventList();
                Console.WriteLine(totalWork);
                Console.WriteLine(work_items);
                Console.WriteLine(i);
                // Integer division rounds down, so the three dimensions launch work_items / 65536
                // * 1024 * 64 items, the largest multiple of 65536 not above work_items; a full
                // chunk gives 32768 * 1024 * 64 = 2^31. The null local size leaves the work-group
                // size to the driver.
                commandQueue.Execute(kernel, null, new long[] { (long)work_items / 65536, 1024, 64 }, null, events);
                // Pinning stops the garbage collector from moving results while the non-blocking
                // read below writes into it.
                GCHandle h1 = GCHandle.Alloc(results, GCHandleType.Pinned);
                // The read waits on the kernel's event in events, so it sees the finished state,
                // and it copies 20 elements, matching the 20-element array.
                commandQueue.Read(state, false, 0, 20, h1.AddrOfPinnedObject(), events);
                // Finish blocks until the read has completed, which must happen before the handle
                // is freed and results is used.
                commandQueue.Finish();
                h1.Free();
                // A first element of 1 in the returned state is turned into a stop by writing 1 as
                // a 64-bit value at the flag's address.
                if (results[0] == 1)
                {
                    *(long*)stopFlag.ToPointer() = 1;
                }

                // Reading the flag again means a 1 written here, or by any other code sharing this
                // pointer, ends the search before the next chunk.
                if (*(long*)stopFlag.ToPointer() == 1)
                {
                    return results.ToList();
                }
            }
            // Reached after the last chunk without a stop, returning that chunk's state.
            return results.ToList();
        }
    }
}
