using System;
using System.Runtime.InteropServices;
using Braneza.DralaRaLab.BLL.Helper;
using Xunit;

namespace RobotLab.Tests
{
    /// <summary>The Windows API calls of the start-up path, under Mono through stubs/Win32 (libkernel32.so,
    /// libuser32.so beside the program): Program.Main's crash filter and FrameMain_Load's keyboard state.</summary>
    public class Win32Tests
    {
        // Program.Main's declaration (Program.cs), with the same signature.
        [DllImport("kernel32")]
        private static extern IntPtr SetUnhandledExceptionFilter(IntPtr lpTopLevelExceptionFilter);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int TopLevelExceptionFilterDelegate(IntPtr exceptionPointers);

        private static readonly TopLevelExceptionFilterDelegate Filter = pointers => 1;

        [Fact]
        public void StartupWindowsCallsReturnThroughTheStandIn()
        {
            IntPtr filter = Marshal.GetFunctionPointerForDelegate(Filter);
            IntPtr before = SetUnhandledExceptionFilter(filter);
            // Set again, the filter just installed comes back as the previous one.
            IntPtr previous = SetUnhandledExceptionFilter(filter);
            Console.WriteLine($"kernel32!SetUnhandledExceptionFilter returned 0x{before.ToInt64():X}, then 0x{previous.ToInt64():X} (filter 0x{filter.ToInt64():X})");
            Assert.Equal(filter, previous);

            // FrameMain_Load reads the Insert key state through the project's user32 declaration.
            bool insert = KeyboardState.InsertState;
            Console.WriteLine($"user32!GetKeyboardState returned: InsertState={insert}, CapsLockState={KeyboardState.CapsLockState}");
            Assert.False(insert);
        }
    }
}
