using System;
using System.Runtime.InteropServices;
using System.Security;

namespace C1.Win.C1InputPanel {
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods {
    [DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "CreateICW", ExactSpelling = true)]
    internal static extern IntPtr CreateIC(string driver, IntPtr device, IntPtr output, IntPtr initData);
    [DllImport("gdi32.dll", ExactSpelling = true)]
    internal static extern bool DeleteDC(IntPtr hdc);
    [DllImport("gdi32.dll", ExactSpelling = true)]
    internal static extern int GetDeviceCaps(IntPtr hdc, int index);
    [DllImport("user32.dll", ExactSpelling = true)]
    internal static extern IntPtr GetAncestor(IntPtr hwnd, uint flags);
    [DllImport("user32.dll", ExactSpelling = true)]
    internal static extern IntPtr GetFocus();
    [DllImport("user32.dll", ExactSpelling = true)]
    internal static extern IntPtr GetParent(IntPtr hwnd);
    [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetWindowLongW", ExactSpelling = true)]
    internal static extern int GetWindowLong(IntPtr hwnd, int index);
    [DllImport("user32.dll", ExactSpelling = true)]
    internal static extern bool IsChild(IntPtr parent, IntPtr hwnd);
    [DllImport("user32.dll", ExactSpelling = true)]
    internal static extern bool ReleaseCapture();
    [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW", ExactSpelling = true)]
    internal static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
    [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW", ExactSpelling = true)]
    internal static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, string lParam);
    [DllImport("user32.dll", ExactSpelling = true)]
    internal static extern IntPtr SetParent(IntPtr child, IntPtr newParent);
    [DllImport("user32.dll", ExactSpelling = true)]
    internal static extern IntPtr WindowFromPoint(NativePoint point);
    }
}
