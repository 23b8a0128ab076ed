/*
 * Shows a modal, right-to-left message box built entirely in code. Each static Show overload fills
 * in defaults (empty title, one OK button, no icon, Button1 as default, shown in the taskbar),
 * builds the private dialog form, blocks in ShowDialog, and then reads the stored answer with
 * GetResult. The dialog lays out an optional icon, an auto-sized label and one to three buttons,
 * and takes its width from the label. Button clicks and the form's closing both run buttons_click.
 * It maps a clicked button's Name to an MBFDialogResult and uses the _clicked flag to tell a
 * button close from any other close, which yields None.
 */
using System;
using System.Windows.Forms;

namespace ValdaLor.Controls
{
    /// <summary>
    /// Holds only static entry points and no instance state, so every call works on a fresh dialog.
    /// </summary>
    public class MessageBoxFa
    {
        /// <summary>
        /// Shows text with an empty caption and one OK button. It returns OK if the button was
        /// pressed, or None if the window was closed another way.
        /// </summary>
        public static MBFDialogResult Show(string text)
        {
            MessageBoxFaDialog messageBoxForm = new MessageBoxFaDialog(text, "", MessageBoxFaButtons.OK, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, true);

            // ShowDialog blocks until the form has closed, so GetResult on the next line sees the
            // value that buttons_click stored while closing.
            messageBoxForm.ShowDialog();

            return messageBoxForm.GetResult();
        }

        /// <summary>
        /// Same as the text-only overload, but with a caption.
        /// </summary>
        public static MBFDialogResult Show(string text, string title)
        {
            MessageBoxFaDialog messageBoxForm = new MessageBoxFaDialog(text, title, MessageBoxFaButtons.OK, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, true);

            messageBoxForm.ShowDialog();

            return messageBoxForm.GetResult();
        }

        /// <summary>
        /// Lets the caller pick the button set. The first button is the default and no icon is
        /// shown.
        /// </summary>
        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons)
        {
            MessageBoxFaDialog messageBoxForm = new MessageBoxFaDialog(text, title, buttons, MessageBoxFaIcon.None, MessageBoxFaDefaultButton.Button1, true);

            messageBoxForm.ShowDialog();

            return messageBoxForm.GetResult();
        }

        /// <summary>
        /// Adds an icon, which also chooses the sound played when the dialog loads.
        /// </summary>
        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon)
        {
            MessageBoxFaDialog messageBoxForm = new MessageBoxFaDialog(text, title, buttons, icon, MessageBoxFaDefaultButton.Button1, true);

            messageBoxForm.ShowDialog();

            return messageBoxForm.GetResult();
        }

        /// <summary>
        /// Lets the caller choose which button takes focus first. This is done through tab order in
        /// the dialog.
        /// </summary>
        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton)
        {
            MessageBoxFaDialog messageBoxForm = new MessageBoxFaDialog(text, title, buttons, icon, defaultButton, true);

            messageBoxForm.ShowDialog();

            return messageBoxForm.GetResult();
        }

        /// <summary>
        /// The full overload passes every argument through unchanged. The shorter overloads are
        /// shorthands for it with fixed defaults.
        /// </summary>
        public static MBFDialogResult Show(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton, bool showInTaskbar)
        {
            MessageBoxFaDialog messageBoxForm = new MessageBoxFaDialog(text, title, buttons, icon, defaultButton, showInTaskbar);

            messageBoxForm.ShowDialog();

            return messageBoxForm.GetResult();
        }

        /// <summary>
        /// A form built entirely in its constructor. The answer is kept in _dialogResult instead of
        /// the Form's own DialogResult property and is read after ShowDialog returns.
        /// </summary>
        private class MessageBoxFaDialog : Form
        {
            /// <summary>
            /// Set by a button click just before Close. The later closing pass through
            /// buttons_click checks it to decide whether to keep the button's result or replace it
            /// with None.
            /// </summary>
            private bool _clicked;
            /// <summary>
            /// The value GetResult returns. It is written only through SetResult.
            /// </summary>
            private MBFDialogResult _dialogResult;
            /// <summary>
            /// A private closed event. The constructor subscribes buttons_click to it, and
            /// form_closed raises it with the form itself as sender.
            /// </summary>
            private EventHandler _formClosed;
            /// <summary>
            /// Created only when an icon is requested. It stays null for MessageBoxFaIcon.None, so
            /// every use is guarded by that same check.
            /// </summary>
            private PictureBox imgIcon;
            /// <summary>
            /// Played on Load. It stays null if the icon value matches none of the cases in the
            /// icon switch.
            /// </summary>
            private System.Media.SystemSound _systemSoundFa;

            public MBFDialogResult GetResult()
            {
                return _dialogResult;
            }

            private void SetResult(MBFDialogResult result)
            {
                _dialogResult = result;
            }

            /// <summary>
            /// Adds a handler to the private closed event that form_closed raises.
            /// </summary>
            public void AddDialogClosed(EventHandler handler)
            {
                _formClosed += handler;
            }

            public void RemoveDialogClosed(EventHandler handler)
            {
                _formClosed -= handler;
            }

            /// <summary>
            /// Builds all controls, then sizes the form. The width comes from the button switch,
            /// the height is fixed at 100, and the button row sits at y 60.
            /// </summary>
            public MessageBoxFaDialog(string text, string title, MessageBoxFaButtons buttons, MessageBoxFaIcon icon, MessageBoxFaDefaultButton defaultButton, bool showInTaskbar)
            {
                int buttonPlaceX;
                int width = 0;
                // Horizontal room left for the icon. The icon sits at x 10 and is 32 pixels wide,
                // so the label starts at 10 + 42 = 52, leaving a 10-pixel gap. With no icon this
                // becomes 0 and the label starts at x 10.
                int vistaNumber = 42;

                // All seven buttons are created up front, but only those in the chosen set are
                // configured and added to Controls.
                var btnOk = new Button();
                var lblText = new Label();
                var btnCancel = new Button();
                var btnYes = new Button();
                var btnNo = new Button();
                var btnRetry = new Button();
                var btnAbort = new Button();
                var btnIgnore = new Button();

                // This BeginInit is paired with the EndInit at the end of the constructor, under
                // the same condition.
                if (icon != MessageBoxFaIcon.None)
                {
                    imgIcon = new PictureBox();
                    ((System.ComponentModel.ISupportInitialize)(imgIcon)).BeginInit();
                }

                // Layout stays suspended while controls are added and is resumed once everything
                // is placed.
                this.SuspendLayout();

                #region Form Icon
                if (icon != MessageBoxFaIcon.None)
                {
                    imgIcon.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                    // Each icon also picks a system sound, and several icons share one: Error,
                    // Hand and Stop all play Hand. A value matching no case leaves both the image
                    // and the sound unset.
                    switch (icon)
                    {
                        case MessageBoxFaIcon.Asterisk:
                            imgIcon.Image = EasyAsset.Properties.Resources.Asterrisk;
                            _systemSoundFa = System.Media.SystemSounds.Asterisk;
                            break;
                        case MessageBoxFaIcon.Error:
                            imgIcon.Image = EasyAsset.Properties.Resources.Error;
                            _systemSoundFa = System.Media.SystemSounds.Hand;
                            break;
                        case MessageBoxFaIcon.Exclamation:
                            imgIcon.Image = EasyAsset.Properties.Resources.Exclamation;
                            _systemSoundFa = System.Media.SystemSounds.Exclamation;
                            break;
                        case MessageBoxFaIcon.Hand:
                            imgIcon.Image = EasyAsset.Properties.Resources.Hand;
                            _systemSoundFa = System.Media.SystemSounds.Hand;
                            break;
                        case MessageBoxFaIcon.Information:
                            imgIcon.Image = EasyAsset.Properties.Resources.Information;
                            _systemSoundFa = System.Media.SystemSounds.Asterisk;
                            break;
                        case MessageBoxFaIcon.Question:
                            imgIcon.Image = EasyAsset.Properties.Resources.Question;
                            _systemSoundFa = System.Media.SystemSounds.Question;
                            break;
                        case MessageBoxFaIcon.Stop:
                            imgIcon.Image = EasyAsset.Properties.Resources.Stop;
                            _systemSoundFa = System.Media.SystemSounds.Hand;
                            break;
                        case MessageBoxFaIcon.Warning:
                            imgIcon.Image = EasyAsset.Properties.Resources.Warning;
                            _systemSoundFa = System.Media.SystemSounds.Exclamation;
                            break;
                    }
                    imgIcon.Location = new System.Drawing.Point(10, 10);
                    imgIcon.Name = "imgIcon";
                    imgIcon.Size = new System.Drawing.Size(32, 32);
                    // AutoSize makes the PictureBox take the image's own size, so the 32x32 size
                    // set above is only a starting value.
                    imgIcon.SizeMode = PictureBoxSizeMode.AutoSize;
                    this.imgIcon.TabIndex = 0;
                    imgIcon.TabStop = false;
                    imgIcon.WaitOnLoad = true;
                    this.Controls.Add(imgIcon);
                }
                else
                {
                    // With no icon the label moves left to x 10, and the Question sound is still
                    // played on load.
                    vistaNumber = 0;
                    _systemSoundFa = System.Media.SystemSounds.Question;
                }
                #endregion

                #region Form Text
                lblText.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                // AutoSize lets the label width follow the text. The button switch below reads
                // that width to size the form.
                lblText.AutoSize = true;
                lblText.Location = new System.Drawing.Point(10 + vistaNumber, 20);
                lblText.Name = "labeltext";
                lblText.TabIndex = 1;
                lblText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
                lblText.Text = text;
                lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.Controls.Add(lblText);
                #endregion

                // Each case picks the form width and buttonPlaceX, the x of the first button.
                // Buttons are 80 wide with 10-pixel gaps, so a row spans 80, 170 or 260 pixels.
                // The minimum widths 144, 234 and 324 are that span plus 64, so the fallback x of
                // 32 centres the row. When label width + 20 + vistaNumber is larger, the form
                // grows to it and the row is centred at (width - span) / 2. A buttons value
                // matching no case adds no button and leaves width at 0.
                switch (buttons)
                {
                    case MessageBoxFaButtons.OK:
                        {
                            // Example: a 200-pixel label with an icon needs 200 + 20 + 42 = 262 >
                            // 144, so width is 262 and the button starts at (262 - 80) / 2 = 91. A
                            // 60-pixel label without an icon needs only 80, so width 144 and x 32
                            // are used.
                            if (lblText.Size.Width + 20 + vistaNumber > 140 + 4)
                            {
                                width = lblText.Width + 20 + vistaNumber;
                                buttonPlaceX = (width - 80) / 2;
                            }
                            else
                            {
                                width = 140 + 4;
                                buttonPlaceX = 32;
                            }

                            #region Button Ok
                            // The lone OK button always gets TabIndex 2, so defaultButton has no
                            // effect in this case.
                            btnOk.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnOk.Location = new System.Drawing.Point(buttonPlaceX, 60);

                            btnOk.Name = "buttonok";
                            btnOk.Size = new System.Drawing.Size(80, 23);
                            btnOk.TabIndex = 2;
                            btnOk.Text = "تائيد";
                            btnOk.UseVisualStyleBackColor = true;
                            btnOk.Visible = true;
                            // Every button routes to buttons_click, which identifies it by the
                            // Name set just above.
                            btnOk.Click += new EventHandler(buttons_click);
                            Controls.Add(btnOk);
                            #endregion

                            break;
                        }

                    case MessageBoxFaButtons.OKCancel:
                        {
                            if (lblText.Size.Width + 20 + vistaNumber > 234)
                            {
                                width = lblText.Width + 20 + vistaNumber;
                                buttonPlaceX = (width - 170) / 2;
                            }
                            else
                            {
                                width = 234;
                                buttonPlaceX = 32;
                            }

                            #region Button Ok
                            btnOk.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnOk.Location = new System.Drawing.Point(buttonPlaceX, 60);
                            btnOk.Name = "buttonok";
                            btnOk.Size = new System.Drawing.Size(80, 23);
                            btnOk.Text = "تائيد";
                            btnOk.UseVisualStyleBackColor = true;
                            btnOk.Visible = true;
                            btnOk.Click += new EventHandler(buttons_click);
                            Controls.Add(btnOk);
                            #endregion

                            #region Button Cancel
                            btnCancel.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            // The second button starts one button width plus a 10-pixel gap after
                            // the first. RightToLeftLayout on the form mirrors these coordinates,
                            // so the first button appears on the right.
                            btnCancel.Location = new System.Drawing.Point(buttonPlaceX + 80 + 10, 60);
                            btnCancel.Name = "buttoncancel";
                            btnCancel.Size = new System.Drawing.Size(80, 23);
                            btnCancel.Text = "انصراف";
                            btnCancel.UseVisualStyleBackColor = true;
                            btnCancel.Visible = true;
                            btnCancel.Click += new EventHandler(buttons_click);
                            Controls.Add(btnCancel);
                            #endregion

                            // The default button is chosen through tab order, not AcceptButton.
                            // The button given TabIndex 2 is the lowest focusable one, because the
                            // label cannot take focus and the icon has TabStop off. Button3 has no
                            // third button here and falls back to the Button1 order.
                            switch (defaultButton)
                            {
                                #region Default Buttons
                                case MessageBoxFaDefaultButton.Button1:
                                    {
                                        btnOk.TabIndex = 2;
                                        btnCancel.TabIndex = 3;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button2:
                                    {
                                        btnOk.TabIndex = 3;
                                        btnCancel.TabIndex = 2;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button3:
                                    {
                                        btnOk.TabIndex = 2;
                                        btnCancel.TabIndex = 3;
                                        break;
                                    }
                                    #endregion
                            }

                            break;
                        }

                    case MessageBoxFaButtons.RetryCancel:
                        {
                            if (lblText.Size.Width + 20 + vistaNumber > 234)
                            {
                                width = lblText.Width + 20 + vistaNumber;
                                buttonPlaceX = (width - 170) / 2;
                            }
                            else
                            {
                                width = 234;
                                buttonPlaceX = 32;
                            }

                            #region Button Retry
                            btnRetry.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnRetry.Location = new System.Drawing.Point(buttonPlaceX, 60);
                            btnRetry.Name = "buttonretry";
                            btnRetry.Size = new System.Drawing.Size(80, 23);
                            btnRetry.Text = "تلاش مجدد";
                            btnRetry.UseVisualStyleBackColor = true;
                            btnRetry.Visible = true;
                            btnRetry.Click += new EventHandler(buttons_click);
                            Controls.Add(btnRetry);
                            #endregion

                            #region Button Cancel
                            btnCancel.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnCancel.Location = new System.Drawing.Point(buttonPlaceX + 80 + 10, 60);
                            btnCancel.Name = "buttoncancel";
                            btnCancel.Size = new System.Drawing.Size(80, 23);
                            btnCancel.Text = "انصراف";
                            btnCancel.UseVisualStyleBackColor = true;
                            btnCancel.Visible = true;
                            Controls.Add(btnCancel);
                            btnCancel.Click += new EventHandler(buttons_click);
                            #endregion

                            // Same tab-order scheme as OKCancel, with Retry in place of OK.
                            // Button3 again falls back to the Button1 order.
                            switch (defaultButton)
                            {
                                #region Default Buttons
                                case MessageBoxFaDefaultButton.Button1:
                                    {
                                        btnRetry.TabIndex = 2;
                                        btnCancel.TabIndex = 3;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button2:
                                    {
                                        btnRetry.TabIndex = 3;
                                        btnCancel.TabIndex = 2;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button3:
                                    {
                                        btnRetry.TabIndex = 2;
                                        btnCancel.TabIndex = 3;
                                        break;
                                    }
                                    #endregion
                            }

                            break;
                        }

                    case MessageBoxFaButtons.YesNo:
                        {
                            if (lblText.Size.Width + 20 + vistaNumber > 234)
                            {
                                width = lblText.Width + 20 + vistaNumber;
                                buttonPlaceX = (width - 170) / 2;
                            }
                            else
                            {
                                width = 234;
                                buttonPlaceX = 32;
                            }

                            #region Button Yes
                            btnYes.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnYes.Location = new System.Drawing.Point(buttonPlaceX, 60);
                            btnYes.Name = "buttonyes";
                            btnYes.Size = new System.Drawing.Size(80, 23);
                            btnYes.Text = "بلي";
                            btnYes.UseVisualStyleBackColor = true;
                            btnYes.Visible = true;
                            btnYes.Click += new EventHandler(buttons_click);
                            Controls.Add(btnYes);
                            #endregion

                            #region Button No
                            btnNo.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnNo.Location = new System.Drawing.Point(buttonPlaceX + 10 + 80, 60);
                            btnNo.Name = "buttonno";
                            btnNo.Size = new System.Drawing.Size(80, 23);
                            btnNo.Text = "خير";
                            btnNo.UseVisualStyleBackColor = true;
                            btnNo.Visible = true;
                            btnNo.Click += new EventHandler(buttons_click);
                            Controls.Add(btnNo);
                            #endregion

                            // Yes or No gets TabIndex 2. Button3 behaves like Button1 because
                            // there is no third button.
                            switch (defaultButton)
                            {
                                #region Default Buttons
                                case MessageBoxFaDefaultButton.Button1:
                                    {
                                        btnYes.TabIndex = 2;
                                        btnNo.TabIndex = 3;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button2:
                                    {
                                        btnYes.TabIndex = 3;
                                        btnNo.TabIndex = 2;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button3:
                                    {
                                        btnYes.TabIndex = 2;
                                        btnNo.TabIndex = 3;
                                        break;
                                    }
                                    #endregion
                            }
                            break;
                        }

                    case MessageBoxFaButtons.YesNoCancel:
                        {
                            // Example: at the minimum width of 324, the three buttons start at 32,
                            // 122 and 212 and end at 292, leaving 32 pixels on the far side.
                            if (lblText.Size.Width + 20 + vistaNumber > 324)
                            {
                                width = lblText.Width + 20 + vistaNumber;
                                buttonPlaceX = (width - 260) / 2;
                            }
                            else
                            {
                                width = 324;
                                buttonPlaceX = 32;
                            }

                            #region Button Yes
                            btnYes.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnYes.Location = new System.Drawing.Point(buttonPlaceX, 60);
                            btnYes.Name = "buttonyes";
                            btnYes.Size = new System.Drawing.Size(80, 23);
                            btnYes.Text = "بلي";
                            btnYes.UseVisualStyleBackColor = true;
                            btnYes.Visible = true;
                            btnYes.Click += new EventHandler(buttons_click);
                            Controls.Add(btnYes);
                            #endregion

                            #region Button No
                            btnNo.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnNo.Location = new System.Drawing.Point(buttonPlaceX + 10 + 80, 60);
                            btnNo.Name = "buttonno";
                            btnNo.Size = new System.Drawing.Size(80, 23);
                            btnNo.Text = "خير";
                            btnNo.UseVisualStyleBackColor = true;
                            btnNo.Visible = true;
                            btnNo.Click += new EventHandler(buttons_click);
                            Controls.Add(btnNo);
                            #endregion

                            #region Button Cancel
                            btnCancel.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            // Offset 180 is two buttons of 80 plus two 10-pixel gaps, which is the
                            // third slot.
                            btnCancel.Location = new System.Drawing.Point(buttonPlaceX + 80 + 100, 60);
                            btnCancel.Name = "buttoncancel";
                            btnCancel.Size = new System.Drawing.Size(80, 23);
                            btnCancel.Text = "انصراف";
                            btnCancel.UseVisualStyleBackColor = true;
                            btnCancel.Visible = true;
                            btnCancel.Click += new EventHandler(buttons_click);
                            Controls.Add(btnCancel);
                            #endregion

                            // The chosen button gets TabIndex 2 and the others follow in order,
                            // wrapping round. For example, Button2 gives No 2, Cancel 3, Yes 4,
                            // and Button3 gives Cancel 2, Yes 3, No 4.
                            switch (defaultButton)
                            {
                                #region Default Buttons
                                case MessageBoxFaDefaultButton.Button1:
                                    {
                                        btnYes.TabIndex = 2;
                                        btnNo.TabIndex = 3;
                                        btnCancel.TabIndex = 4;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button2:
                                    {
                                        btnYes.TabIndex = 4;
                                        btnNo.TabIndex = 2;
                                        btnCancel.TabIndex = 3;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button3:
                                    {
                                        btnYes.TabIndex = 3;
                                        btnNo.TabIndex = 4;
                                        btnCancel.TabIndex = 2;
                                        break;
                                    }
                                    #endregion
                            }

                            break;
                        }

                    case MessageBoxFaButtons.AbortRetryIgnore:
                        {
                            if (lblText.Size.Width + 20 + vistaNumber > 324)
                            {
                                width = lblText.Width + 20 + vistaNumber;
                                buttonPlaceX = (width - 260) / 2;
                            }
                            else
                            {
                                width = 324;
                                buttonPlaceX = 32;
                            }

                            #region Button Abort
                            btnAbort.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnAbort.Location = new System.Drawing.Point(buttonPlaceX, 60);
                            btnAbort.Name = "buttonabort";
                            btnAbort.Size = new System.Drawing.Size(80, 23);
                            btnAbort.Text = "انصراف";
                            btnAbort.UseVisualStyleBackColor = true;
                            btnAbort.Visible = true;
                            btnAbort.Click += new EventHandler(buttons_click);
                            Controls.Add(btnAbort);
                            #endregion

                            #region Button Retry
                            btnRetry.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            btnRetry.Location = new System.Drawing.Point(buttonPlaceX + 80 + 10, 60);
                            btnRetry.Name = "buttonretry";
                            btnRetry.Size = new System.Drawing.Size(80, 23);
                            btnRetry.Text = "تلاش مجدد";
                            btnRetry.UseVisualStyleBackColor = true;
                            btnRetry.Visible = true;
                            btnRetry.Click += new EventHandler(buttons_click);
                            Controls.Add(btnRetry);
                            #endregion

                            #region Button Ignore
                            btnIgnore.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
                            // Third slot at 80 + 10 + 80 + 10 = 180, matching the Cancel offset in
                            // YesNoCancel.
                            btnIgnore.Location = new System.Drawing.Point(buttonPlaceX + 180, 60);
                            btnIgnore.Name = "buttonignore";
                            btnIgnore.Size = new System.Drawing.Size(80, 23);
                            btnIgnore.Text = "چشم پوشي";
                            btnIgnore.UseVisualStyleBackColor = true;
                            btnIgnore.Visible = true;
                            btnIgnore.Click += new EventHandler(buttons_click);
                            Controls.Add(btnIgnore);
                            #endregion

                            // Same wrap-round order as YesNoCancel. Button3 gives Ignore 2, Abort
                            // 3, Retry 4.
                            switch (defaultButton)
                            {
                                #region Default Buttons
                                case MessageBoxFaDefaultButton.Button1:
                                    {
                                        btnAbort.TabIndex = 2;
                                        btnRetry.TabIndex = 3;
                                        btnIgnore.TabIndex = 4;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button2:
                                    {
                                        btnAbort.TabIndex = 4;
                                        btnRetry.TabIndex = 2;
                                        btnIgnore.TabIndex = 3;
                                        break;
                                    }

                                case MessageBoxFaDefaultButton.Button3:
                                    {
                                        btnAbort.TabIndex = 3;
                                        btnRetry.TabIndex = 4;
                                        btnIgnore.TabIndex = 2;
                                        break;
                                    }
                                    #endregion
                            }

                            break;
                        }
                }

                // Scaling follows the font against a 6x13 base, so the fixed pixel positions above
                // are scaled together with the font.
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
                FormBorderStyle = FormBorderStyle.FixedSingle;
                Icon = EasyAsset.Properties.Resources.Message3;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowInTaskbar = showInTaskbar;
                Name = "formmsg";
                // Right-to-left reading order plus mirrored layout puts the icon placed at x 10,
                // and the first button, near the right edge.
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                StartPosition = FormStartPosition.CenterParent;

                Text = title;

                // Height is fixed at 100. The buttons at y 60 with height 23 end at 83.
                ClientSize = new System.Drawing.Size(width, 100);

                // buttons_click is reused as the closed-event handler. It tells the two uses apart
                // by the sender's type.
                AddDialogClosed(new EventHandler(buttons_click));
                // FormClosed is forwarded to the private _formClosed event through form_closed.
                FormClosed += new FormClosedEventHandler(form_closed);
                // The sound plays on Load, before the dialog is first shown.
                Load += new EventHandler(form_load);

                if (icon != MessageBoxFaIcon.None)
                {
                    ((System.ComponentModel.ISupportInitialize)(imgIcon)).EndInit();
                }

                // ResumeLayout(false) skips the pending layout, and PerformLayout then forces a
                // single pass over the finished set of controls.
                this.ResumeLayout(false);
                this.PerformLayout();
            }

            /// <summary>
            /// Raises _formClosed with the dialog as sender. Because the dialog is not a Button,
            /// buttons_click takes its closing branch.
            /// </summary>
            private void form_closed(object sender, FormClosedEventArgs e)
            {
                if (_formClosed != null)
                {
                    _formClosed(this, new EventArgs());
                }
            }

            /// <summary>
            /// Plays the sound chosen by the icon switch. The null check covers an icon value that
            /// matched no case.
            /// </summary>
            private void form_load(object sender, EventArgs e)
            {
                if (_systemSoundFa != null)
                {
                    _systemSoundFa.Play();
                }
            }

            /// <summary>
            /// Runs twice when a button closes the dialog. The first pass has the Button as sender,
            /// sets the result and calls Close. The second has the form as sender and comes from
            /// form_closed. Closing through the title bar or keyboard runs only the second pass,
            /// where _clicked is false and the result becomes None.
            /// </summary>
            private void buttons_click(object sender, EventArgs e)
            {
                // Compares the exact runtime type name, so only a plain Button matches. A subclass
                // of Button, or the dialog itself, takes the closing branch.
                if (sender.GetType().ToString() == "System.Windows.Forms.Button")
                {
                    // Set before Close so that the closing pass that follows keeps this button's
                    // result instead of replacing it with None.
                    _clicked = true;

                    // These names must match the Name values set in the constructor. A name that
                    // matches none gives None.
                    switch (((Button)sender).Name)
                    {
                        case "buttonok":
                            SetResult(MBFDialogResult.OK);
                            break;
                        case "buttoncancel":
                            SetResult(MBFDialogResult.Cancel);
                            break;
                        case "buttonyes":
                            SetResult(MBFDialogResult.Yes);
                            break;
                        case "buttonno":
                            SetResult(MBFDialogResult.No);
                            break;
                        case "buttonabort":
                            SetResult(MBFDialogResult.Abort);
                            break;
                        case "buttonretry":
                            SetResult(MBFDialogResult.Retry);
                            break;
                        case "buttonignore":
                            SetResult(MBFDialogResult.Ignore);
                            break;
                        default:
                            SetResult(MBFDialogResult.None);
                            break;
                    }

                    // Closing triggers FormClosed, which comes back into this method through
                    // form_closed with the form as sender.
                    this.Close();
                }
                else
                {
                    // Reached from form_closed. With no button click before it, the window was
                    // closed some other way and the answer becomes None.
                    if (!_clicked)
                    {
                        SetResult(MBFDialogResult.None);
                        return;
                    }

                    // Resets the flag once the button's result has been kept through the closing
                    // pass.
                    _clicked = false;
                }
            }
        }
    }
}
