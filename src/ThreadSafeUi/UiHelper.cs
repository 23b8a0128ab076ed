using System;
using System.Windows.Forms;

namespace ThreadSafeUi
{
    /// <summary>
    /// Form and control calls that may come from another thread than the control's own.
    /// </summary>
    public static class UiHelper
    {
        public static void CloseForm(Form form)
        {
            if (form.InvokeRequired)
                form.Invoke(new Action(form.Close));
            else
                form.Close();
        }

        public static void IncreaseProgress(ProgressBar progressBar)
        {
            if (progressBar.InvokeRequired)
                progressBar.Invoke(new Action(() => progressBar.Increment(1)));
            else
                progressBar.Increment(1);
        }
    }
}
