/*
 * Computes the standard normal density and cumulative distribution with native C runtime math
 * reached through P/Invoke. The static constructor first installs a resolver that sends msvcrt.dll
 * to libm.so.6 off Windows, then fills sqrtTwoPi, which DN divides by; N builds on DN.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

partial class Module
{
    static double unusedSqrtTwoPi, sqrtTwoPi;

    static Module()
    {
        // This must run before any extern call binds, and returning IntPtr.Zero keeps default
        // loading.
        NativeLibrary.SetDllImportResolver(typeof(Module).Assembly, (name, assembly, path) =>
            name == "msvcrt.dll" && !OperatingSystem.IsWindows() ? NativeLibrary.Load("libm.so.6") : IntPtr.Zero);
        InitUnusedSqrtTwoPi();
        InitSqrtTwoPi();
    }

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "sqrt")]
    [SuppressUnmanagedCodeSecurity]
    public extern static double sqrt(double x);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "exp")]
    [SuppressUnmanagedCodeSecurity]
    public extern static double exp(double x);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "log")]
    [SuppressUnmanagedCodeSecurity]
    public extern static double log(double x);

    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy")]
    [SuppressUnmanagedCodeSecurity]
    public extern static unsafe int memcpy(void* dest, void* src, uint count);

    public static void InitUnusedSqrtTwoPi()
    {
        unusedSqrtTwoPi = sqrt(2 * Math.PI);
    }

    public static void InitSqrtTwoPi()
    {
        sqrtTwoPi = sqrt(2 * Math.PI);
    }

    public static double DN(double x)
    {
        return exp(-x * x / 2) / sqrtTwoPi;
    }

    public static double N(double x)
    {
        // Negative inputs use the symmetry N(x) = 1 - N(-x), so the recursion goes only one level
        // deep.
        if (x >= 0)
        {
            // At x = 0, k = 1, the polynomial sums to about 1.2533 and DN(0) is about 0.39894, so
            // N(0) comes out near 0.5.
            var k = 1 / (1 + 0.2316419 * x);
            return 1 - DN(x) * k * (0.31938153 + k * (-0.356563782 + k * (1.781477937 + k * (-1.821255978 + k * 1.330274429))));
        }
        else
            return 1 - N(-x);
    }
}
