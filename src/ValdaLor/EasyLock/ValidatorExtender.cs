using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValdaLor.Controls;

namespace ValdaLor.EasyLock
{
    /// <summary>
    /// Checks the controls marked as required. For each one ValidatePro is raised first; unless a
    /// handler clears PerformDefault, an empty (or blank) Text then fails. A failing control gets
    /// its error text beside it and the first one takes the focus.
    /// </summary>
    public class ValidatorExtender : Component
    {
        private readonly List<Control> requiredControls = new List<Control>();
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public ValidatorExtender(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler<ValidateProEventArgs> ValidatePro;

        public void SetRequired(Control control, bool required)
        {
            this.requiredControls.Remove(control);
            if (required)
            {
                this.requiredControls.Add(control);
            }
            else
            {
                this.errorProvider.SetError(control, "");
            }
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in this.requiredControls)
            {
                ValidateProEventArgs e = new ValidateProEventArgs(control);
                if (this.ValidatePro != null)
                {
                    this.ValidatePro(this, e);
                }
                if (e.PerformDefault && control.Text.Trim() == "")
                {
                    e.ValidateOK = false;
                    e.ErrorString = "این فیلد نباید خالی باشد";
                }
                this.errorProvider.SetError(control, e.ValidateOK ? "" : e.ErrorString);
                if (!e.ValidateOK && valid)
                {
                    control.Focus();
                    valid = false;
                }
            }
            return valid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
