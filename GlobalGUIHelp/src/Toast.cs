namespace Global.GUIHelp
{
    /// <summary>
    /// A short message shown for a moment on the desktop window; callable from any thread. With
    /// no desktop up, the message is dropped.
    /// </summary>
    public static class Toast
    {
        public static void MakeText(string text)
        {
            MakeText(text, null);
        }

        public static void MakeText(string title, string detail)
        {
            FrmToast toast = FrmToast.Current;
            if (toast != null)
                toast.ShowText(string.IsNullOrEmpty(detail) ? title : title + "\r\n" + detail);
        }
    }
}
