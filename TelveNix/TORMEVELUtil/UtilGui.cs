using System;
using System.Windows.Forms;

namespace TORMEVELUtil
{
    public static class UtilGui
    {
        public static void ErrorWindow(string title, string msg)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void InfoWindow(string title, string msg)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Called from worker threads too: the window is then shown on the thread of an open form,
        /// and the caller waits until it is closed.
        /// </summary>
        public static void ShowExceptionGui(string module, string srcFile, string srcMethod, string msg)
        {
            string text = msg + Environment.NewLine + Environment.NewLine + "Moduł: " + module +
                Environment.NewLine + "Plik: " + srcFile + Environment.NewLine + "Metoda: " + srcMethod;
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
                owner.Invoke(new MethodInvoker(delegate { ErrorWindow("Wyjątek", text); }));
            else
                ErrorWindow("Wyjątek", text);
        }
    }
}
