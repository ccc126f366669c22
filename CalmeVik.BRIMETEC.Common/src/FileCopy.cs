using System;
using System.IO;
using System.Windows.Forms;

namespace CalmeVik.BRIMETEC.Common
{
    /// <summary>
    /// 带进度的文件复制
    /// </summary>
    public static class FileCopy
    {
        public delegate void ProgressCompletedEventHandler(int Percent);
        public static event ProgressCompletedEventHandler ProgressCompleted;

        public static void CopyFile(string src, string dest, Form form)
        {
            Cursor cursor = form.Cursor;
            form.Cursor = Cursors.WaitCursor;
            try
            {
                using (FileStream fsSrc = new FileStream(src, FileMode.Open, FileAccess.Read))
                using (FileStream fsDest = new FileStream(dest, FileMode.Create, FileAccess.Write))
                {
                    byte[] buffer = new byte[0x10000];
                    long total = fsSrc.Length;
                    int read;
                    while ((read = fsSrc.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fsDest.Write(buffer, 0, read);
                        if (ProgressCompleted != null) ProgressCompleted((int)(fsDest.Length * 100 / total));
                        Application.DoEvents();
                    }
                }
                if (ProgressCompleted != null) ProgressCompleted(100);
            }
            finally
            {
                form.Cursor = cursor;
            }
        }
    }
}
