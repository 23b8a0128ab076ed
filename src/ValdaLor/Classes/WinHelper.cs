/*
 * Exposes the user32 MapWindowPoints call, which converts a point between two windows' coordinate
 * spaces.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ValdaLor.Classes
{
    public class WinHelper
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, [In, Out] ref Point pt, int cPoints);
    }
}
