/*
 * Holds the result of validating a Windows Forms control: a pass flag, an error string and a flag
 * for whether the default action should run, all settable by an event handler. A new instance
 * starts as a pass with an empty error string and the default action enabled, so a handler that
 * changes nothing reports success. The control is fixed when the instance is built.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// ValidateProValidating 事件参数。
    /// </summary>
    public class ValidateProEventArgs : EventArgs
    {
        /// <summary>
        /// Used alone, this constructor leaves Control null.
        /// </summary>
        public ValidateProEventArgs()
        {
            this.ValidateOK = true;
            this.PerformDefault = true;
            // ErrorString starts as an empty string rather than null.
            this.ErrorString = "";
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="control">控件。</param>
        public ValidateProEventArgs(Control control)
            : this()
        {
            // Runs after this() has set the defaults, so only Control differs between the two
            // constructors.
            this.Control = control;
        }

        /// <summary>
        /// 错误类型名。
        /// </summary>
        public string ErrorString
        {
            get
            {
                return this.___ErrorString;
            }
            set
            {
                this.___ErrorString = value;
            }
        }

        private string ___ErrorString;

        /// <summary>
        /// 验证是否成功。
        /// </summary>
        public bool ValidateOK
        {
            get
            {
                return this.___ValidateOK;
            }
            set
            {
                this.___ValidateOK = value;
            }
        }

        private bool ___ValidateOK;

        /// <summary>
        /// 是否执行默认动作。
        /// </summary>
        public bool PerformDefault
        {
            get
            {
                return this.___PerformDefault;
            }
            set
            {
                this.___PerformDefault = value;
            }
        }

        private bool ___PerformDefault;

        /// <summary>
        /// 控件。
        /// </summary>
        public Control Control
        {
            get
            {
                return this.___Control;
            }
            // Being private, this setter is reached only from the constructor, so handlers cannot
            // replace the control.
            private set
            {
                this.___Control = value;
            }
        }

        /// <summary>
        /// 控件。
        /// </summary>
        private Control ___Control;
    }
}
