/*
 * Routes window-handle queries and actions through user32 when it can be loaded, and otherwise
 * answers them from the Windows Forms control tree. Each wrapper first tries its private native
 * import. A missing library or entry point is caught by the NoUser32 filter, which records the
 * absence in the shared static flag, and the wrapper then runs its managed fallback. Once the flag
 * is set, every later wrapper call skips the native path. The gdi32 imports are exposed as they
 * are, with no fallback.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel {
    /// <summary>
    /// Suppresses the runtime's unmanaged-code security stack walk on calls through these imports.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods {
    /// <summary>
    /// Bound to the Unicode entry point CreateICW; the information context it returns is released
    /// with DeleteDC.
    /// </summary>
    [DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "CreateICW", ExactSpelling = true)]
    internal static extern IntPtr CreateIC(string driver, IntPtr device, IntPtr output, IntPtr initData);
    [DllImport("gdi32.dll", ExactSpelling = true)]
    internal static extern bool DeleteDC(IntPtr hdc);
    [DllImport("gdi32.dll", ExactSpelling = true)]
    internal static extern int GetDeviceCaps(IntPtr hdc, int index);
    [DllImport("user32.dll", EntryPoint = "GetAncestor", ExactSpelling = true)]
    private static extern IntPtr NativeGetAncestor(IntPtr hwnd, uint flags);
    [DllImport("user32.dll", EntryPoint = "GetFocus", ExactSpelling = true)]
    private static extern IntPtr NativeGetFocus();
    [DllImport("user32.dll", EntryPoint = "GetParent", ExactSpelling = true)]
    private static extern IntPtr NativeGetParent(IntPtr hwnd);
    [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetWindowLongW", ExactSpelling = true)]
    private static extern int NativeGetWindowLong(IntPtr hwnd, int index);
    [DllImport("user32.dll", EntryPoint = "IsChild", ExactSpelling = true)]
    private static extern bool NativeIsChild(IntPtr parent, IntPtr hwnd);
    [DllImport("user32.dll", EntryPoint = "ReleaseCapture", ExactSpelling = true)]
    private static extern bool NativeReleaseCapture();
    /// <summary>
    /// There are two SendMessageW overloads: this one passes lParam as a raw pointer-sized value,
    /// and the next marshals a string to a Unicode buffer and passes its address.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW", ExactSpelling = true)]
    private static extern IntPtr NativeSendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);
    [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW", ExactSpelling = true)]
    private static extern IntPtr NativeSendMessage(IntPtr hwnd, int msg, IntPtr wParam, string lParam);
    [DllImport("user32.dll", EntryPoint = "SetParent", ExactSpelling = true)]
    private static extern IntPtr NativeSetParent(IntPtr child, IntPtr newParent);
    [DllImport("user32.dll", EntryPoint = "WindowFromPoint", ExactSpelling = true)]
    private static extern IntPtr NativeWindowFromPoint(NativePoint point);
    // Where user32 is not there (Mono on Linux and macOS) the calls fall back on the Windows
    // Forms control tree; window messages are not sent there.
    private static bool _noUser32;

    /// <summary>
    /// Used as an exception filter. It returns true only for a missing DLL or entry point, and in
    /// that case also sets the flag. For any other exception it returns false, so that exception is
    /// not caught and reaches the caller.
    /// </summary>
    private static bool NoUser32(Exception e) {
        if (e is EntryPointNotFoundException || e is DllNotFoundException) {
            _noUser32 = true;
            return true;
        }
        return false;
    }

    // Whether user32 is there; the first call finds out.
    internal static bool HasUser32() {
        // Probes through GetFocus: a missing user32 makes the native call throw, the filter sets
        // the flag, and the result below becomes false. From then on, this and every other wrapper
        // stop trying native calls.
        GetFocus();
        return !_noUser32;
    }

    internal static IntPtr GetAncestor(IntPtr hwnd, uint flags) {
        if (!_noUser32) {
            try { return NativeGetAncestor(hwnd, flags); } catch (Exception e) when (NoUser32(e)) { }
        }
        // The fallback ignores flags and returns the handle of the control's TopLevelControl, or
        // zero when the handle maps to no control or the control has no top-level control.
        Control c = Control.FromChildHandle(hwnd);
        return c != null && c.TopLevelControl != null ? c.TopLevelControl.Handle : IntPtr.Zero;
    }

    internal static IntPtr GetFocus() {
        if (!_noUser32) {
            try { return NativeGetFocus(); } catch (Exception e) when (NoUser32(e)) { }
        }
        // Searches open forms in collection order and each form depth first; the first control
        // with Focused set wins, and zero means no control is focused.
        foreach (Form form in Application.OpenForms) {
            Control focused = FindControl(form, c => c.Focused);
            if (focused != null)
                return focused.Handle;
        }
        return IntPtr.Zero;
    }

    internal static IntPtr GetParent(IntPtr hwnd) {
        if (!_noUser32) {
            try { return NativeGetParent(hwnd); } catch (Exception e) when (NoUser32(e)) { }
        }
        Control c = Control.FromChildHandle(hwnd);
        return c != null && c.Parent != null ? c.Parent.Handle : IntPtr.Zero;
    }

    internal static int GetWindowLong(IntPtr hwnd, int index) {
        if (!_noUser32) {
            try { return NativeGetWindowLong(hwnd, index); } catch (Exception e) when (NoUser32(e)) { }
        }
        // Without user32 there is no window-long data, so every index yields 0 and any style bit a
        // caller tests reads as clear.
        return 0;
    }

    internal static bool IsChild(IntPtr parent, IntPtr hwnd) {
        if (!_noUser32) {
            try { return NativeIsChild(parent, hwnd); } catch (Exception e) when (NoUser32(e)) { }
        }
        Control c = Control.FromChildHandle(hwnd);
        // The walk starts at the control's parent, so a handle is never its own child. For
        // example, with a button inside a panel on a form, IsChild(form, button) matches on the
        // second step.
        for (c = c != null ? c.Parent : null; c != null; c = c.Parent) {
            if (c.Handle == parent)
                return true;
        }
        return false;
    }

    internal static bool ReleaseCapture() {
        if (!_noUser32) {
            try { return NativeReleaseCapture(); } catch (Exception e) when (NoUser32(e)) { }
        }
        foreach (Form form in Application.OpenForms) {
            // Clears Capture on the first capturing control found in each open form, so at most
            // one control per form is released; the fallback always reports success.
            Control captured = FindControl(form, c => c.Capture);
            if (captured != null)
                captured.Capture = false;
        }
        return true;
    }

    internal static IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam) {
        if (!_noUser32) {
            try { return NativeSendMessage(hwnd, msg, wParam, lParam); } catch (Exception e) when (NoUser32(e)) { }
        }
        // The fallback result is always zero, so a caller cannot tell an undelivered message from
        // a zero reply.
        return IntPtr.Zero;
    }

    internal static IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wParam, string lParam) {
        if (!_noUser32) {
            try { return NativeSendMessage(hwnd, msg, wParam, lParam); } catch (Exception e) when (NoUser32(e)) { }
        }
        return IntPtr.Zero;
    }

    internal static IntPtr SetParent(IntPtr child, IntPtr newParent) {
        if (!_noUser32) {
            try { return NativeSetParent(child, newParent); } catch (Exception e) when (NoUser32(e)) { }
        }
        // Uses FromHandle, which matches only a control's own handle, unlike the FromChildHandle
        // lookups above.
        Control c = Control.FromHandle(child);
        // A newParent that maps to no control becomes null, and setting that as the parent
        // detaches the child.
        Control parent = newParent == IntPtr.Zero ? null : Control.FromHandle(newParent);
        IntPtr old = c != null && c.Parent != null ? c.Parent.Handle : IntPtr.Zero;
        // A Form is never given a null parent, so asking to detach a form leaves it as it is; the
        // value returned is the parent handle from before any change, or zero.
        if (c != null && !(c is Form && parent == null))
            c.Parent = parent;
        return old;
    }

    internal static IntPtr WindowFromPoint(NativePoint point) {
        if (!_noUser32) {
            try { return NativeWindowFromPoint(point); } catch (Exception e) when (NoUser32(e)) { }
        }
        // The point is taken as screen coordinates: it is tested against each form's Bounds and
        // converted with PointToClient at every level.
        System.Drawing.Point pt = new System.Drawing.Point(point.X, point.Y);
        foreach (Form form in Application.OpenForms) {
            // Only the first visible form in OpenForms order that contains the point is searched,
            // so overlapping forms are decided by that order.
            if (form.Visible && form.Bounds.Contains(pt)) {
                Control c = form;
                Control child;
                // Descends one child at a time, converting the point into each control's client
                // coordinates, until no child lies under it; the deepest control reached is
                // returned.
                while ((child = c.GetChildAtPoint(c.PointToClient(pt))) != null)
                    c = child;
                return c.Handle;
            }
        }
        return IntPtr.Zero;
    }

    private static Control FindControl(Control root, Func<Control, bool> match) {
        // Pre-order search: the root is tested before its children, and the first match in
        // depth-first order is returned, or null if none matches.
        if (match(root))
            return root;
        foreach (Control child in root.Controls) {
            Control found = FindControl(child, match);
            if (found != null)
                return found;
        }
        return null;
    }
    }
}
