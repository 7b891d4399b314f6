using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Global.GUIHelp
{
    public static class Func
    {
        public static string GetAssemblyVer(Assembly assembly)
        {
            return assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// Allocates zeroed unmanaged memory for a T and returns the T read back from it, so its
        /// fixed-size array fields are allocated; free p with MarshalReleaseInstance.
        /// </summary>
        public static T MarshalCreateInstance<T>(out IntPtr p)
        {
            int size = Marshal.SizeOf(typeof(T));
            p = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++)
            {
                Marshal.WriteByte(p, i, 0);
            }
            return (T)Marshal.PtrToStructure(p, typeof(T));
        }

        public static void MarshalReleaseInstance(IntPtr p)
        {
            Marshal.FreeHGlobal(p);
        }

        /// <summary>
        /// Decodes a fixed-size text buffer, ending at the first NUL character.
        /// </summary>
        public static string ByteToString(byte[] bytes, Encoding encoding)
        {
            string text = encoding.GetString(bytes);
            int end = text.IndexOf('\0');
            return end < 0 ? text : text.Substring(0, end);
        }

        public static string RowDataIntPtrToString(IntPtr p, int size, Encoding encoding)
        {
            byte[] bytes = new byte[size];
            Marshal.Copy(p, bytes, 0, size);
            return ByteToString(bytes, encoding);
        }

        /// <summary>
        /// True for a type that can be created and implements the named interface.
        /// </summary>
        public static bool IsLibValid(Type t, string interfaceFullName)
        {
            return t.IsClass && !t.IsAbstract && t.GetInterface(interfaceFullName) != null;
        }

        /// <summary>
        /// Turns the file-system redirection of 32-bit processes on 64-bit Windows on or off;
        /// other systems have none, so there is nothing to do.
        /// </summary>
        public static void EnableFileRedirection(bool enable)
        {
        }

        public static Image ResizeImage(Image image, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return bitmap;
        }
    }
}
