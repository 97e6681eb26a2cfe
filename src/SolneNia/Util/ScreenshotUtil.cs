/*
 * Captures the primary screen through GDI. GetDesktop takes the desktop's device context, copies
 * its pixels into a compatible off-screen bitmap, and wraps that bitmap as a managed Bitmap. The
 * imported user32 and gdi32 functions supply the handles and calls this path needs, and every GDI
 * object it creates is released before it returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.ComponentModel;

namespace SolneNia.Util
{
    public class ScreenshotUtil
    {
        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobjBmp);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDC);


        /// <summary>
        /// A copy of what the primary screen shows now, in screen pixels.
        /// </summary>
        public static System.Drawing.Bitmap GetDesktop()
        {
            const int SM_CXSCREEN = 0, SM_CYSCREEN = 1, SRCCOPY = 0x00CC0020;
            int width = GetSystemMetrics(SM_CXSCREEN), height = GetSystemMetrics(SM_CYSCREEN);
            IntPtr desktop = GetDesktopWindow();
            IntPtr source = GetDC(desktop);
            // The memory DC and bitmap are compatible with the screen DC, so the copy keeps the
            // screen's pixel format.
            IntPtr target = CreateCompatibleDC(source);
            IntPtr bitmap = CreateCompatibleBitmap(source, width, height);
            // Keeps the DC's original bitmap so it can be restored before cleanup.
            IntPtr old = SelectObject(target, bitmap);
            try
            {
                // SRCCOPY copies the source pixels unchanged.
                BitBlt(target, 0, 0, width, height, source, 0, 0, SRCCOPY);
                // Deselects the bitmap so it can be deleted in the finally block.
                SelectObject(target, old);
                // FromHbitmap makes a managed copy, so deleting the GDI bitmap afterwards leaves
                // the returned Bitmap valid.
                return System.Drawing.Image.FromHbitmap(bitmap);
            }
            finally
            {
                // Releases the objects in reverse order of creation, after the return value has
                // been built.
                DeleteObject(bitmap);
                DeleteDC(target);
                ReleaseDC(desktop, source);
            }
        }

        /// <summary>
        /// Throws a Win32Exception when the last Win32 error code is nonzero.
        /// </summary>
        private static void CheckErrors()
        {
            int lastError = 0;

            lastError = Marshal.GetLastWin32Error();
            if (lastError != 0)
                throw new Win32Exception(lastError);
        }
    }
}
