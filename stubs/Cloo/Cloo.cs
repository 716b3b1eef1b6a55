// Stand-in for the outside OpenCL binding Cloo, written from GpuKernelRunner's calls: one platform
// with one device; buffers hold their host data and kernels run nothing, as there is no GPU here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace Cloo
{
    [Flags]
    public enum ComputeDeviceTypes : long { Default = 1, Cpu = 2, Gpu = 4, All = 0xFFFFFFFF }

    [Flags]
    public enum ComputeMemoryFlags : long { None = 0, ReadWrite = 1, WriteOnly = 2, ReadOnly = 4, UseHostPointer = 8, AllocateHostPointer = 16, CopyHostPointer = 32 }

    [Flags]
    public enum ComputeCommandQueueFlags : long { None = 0 }

    public class ComputeDevice
    {
    }

    public class ComputePlatform
    {
        public static ReadOnlyCollection<ComputePlatform> Platforms { get; } = new ReadOnlyCollection<ComputePlatform>(new[] { new ComputePlatform() });

        public ReadOnlyCollection<ComputeDevice> Devices { get; } = new ReadOnlyCollection<ComputeDevice>(new[] { new ComputeDevice() });
    }

    // Each OpenCL object is released by Dispose; the stand-ins hold nothing to release.
    public abstract class ComputeResource : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ComputeContextPropertyList
    {
        public ComputeContextPropertyList(ComputePlatform platform)
        {
            Platform = platform;
        }

        public ComputePlatform Platform { get; }
    }

    public class ComputeContext : ComputeResource
    {
        public ComputeContext(ComputeDeviceTypes deviceType, ComputeContextPropertyList properties, object notify, IntPtr userDataPtr)
        {
            Devices = properties.Platform.Devices;
        }

        public ReadOnlyCollection<ComputeDevice> Devices { get; }
    }

    public abstract class ComputeMemory : ComputeResource
    {
    }

    public class ComputeBuffer<T> : ComputeMemory where T : struct
    {
        internal readonly T[] Data;

        public ComputeBuffer(ComputeContext context, ComputeMemoryFlags flags, T[] data)
        {
            Data = (T[])data.Clone();
        }
    }

    public class ComputeProgram : ComputeResource
    {
        public ComputeProgram(ComputeContext context, string source)
        {
        }

        public void Build(ICollection<ComputeDevice> devices, string options, object notify, IntPtr notifyDataPtr)
        {
        }

        public ComputeKernel CreateKernel(string functionName)
        {
            return new ComputeKernel();
        }
    }

    public class ComputeKernel : ComputeResource
    {
        public void SetMemoryArgument(int index, ComputeMemory memObj)
        {
        }

        public void SetValueArgument<T>(int index, T data) where T : struct
        {
        }
    }

    public class ComputeEventList : List<object>
    {
    }

    public class ComputeCommandQueue : ComputeResource
    {
        public ComputeCommandQueue(ComputeContext context, ComputeDevice device, ComputeCommandQueueFlags properties)
        {
        }

        public void Execute(ComputeKernel kernel, long[] globalWorkOffset, long[] globalWorkSize, long[] localWorkSize, ICollection<object> events)
        {
        }

        // Copies the buffer's contents, which no kernel changed, back to the host.
        public void Read<T>(ComputeBuffer<T> source, bool blocking, long offset, long region, IntPtr destination, ICollection<object> events) where T : struct
        {
            var size = Marshal.SizeOf(typeof(T));
            var handle = GCHandle.Alloc(source.Data, GCHandleType.Pinned);
            try
            {
                var bytes = new byte[region * size];
                Marshal.Copy(handle.AddrOfPinnedObject() + (int)(offset * size), bytes, 0, bytes.Length);
                Marshal.Copy(bytes, 0, destination, bytes.Length);
            }
            finally
            {
                handle.Free();
            }
        }

        public void Finish()
        {
        }
    }
}
