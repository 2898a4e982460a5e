using System;
using System.Runtime.CompilerServices;
using ImageMagick;

namespace TelriTix.Tests
{
    /// <summary>
    /// Mono 下 System.Drawing 的 libgdiplus 与 Magick.NET 的本机库各带一份 GLib：
    /// 先载入 Magick.NET 的本机库，两者才能在同一进程里共存，所以测试程序集一载入就初始化它
    /// </summary>
    internal static class MagickFirst
    {
        [ModuleInitializer]
        internal static void Load()
        {
            MagickNET.Initialize();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
