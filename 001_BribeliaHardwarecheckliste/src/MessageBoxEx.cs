/*
 * Shows a custom dialog built fresh for each call to the static Show overloads, which return the
 * index of the clicked button. The result is -1 if the dialog closes any other way. Buttons are
 * laid out from a string array into equal-width columns, and each button's Tag holds its index.
 * Flags control the rest: Modal makes the window TopMost, NoClose blocks closing until a button is
 * clicked, and NoEscape turns off Escape. When shown, the button whose index equals defaultButton
 * gets focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bribelia.Hardwarecheckliste
{
    public partial class MessageBoxEx : Form
    {
        private MessageBoxExFlags Flags;
        /// <summary>
        /// Set only by a button click. Under NoClose it is what lets FormClosing go through.
        /// </summary>
        private bool CanClose;
        /// <summary>
        /// Stays -1 when the dialog closes by Escape or the title bar.
        /// </summary>
        private int Result = -1;
        /// <summary>
        /// Matched against button Tags in the Shown handler. If no button has this index, none is
        /// focused.
        /// </summary>
        private int DefaultButton;

        private MessageBoxEx() : this("", "", new string[] { "OK" }, null, 0, MessageBoxExFlags.None) { }

        private MessageBoxEx(string text, string caption, string[] buttons, Bitmap icon, int defaultButton, MessageBoxExFlags flags)
        {
            this.InitializeComponent();

            // A null or empty array gives one OK button, whose result is 0.
            if (buttons == null || buttons.Length == 0)
            {
                buttons = new string[] { "OK" };
            }

            this.Flags = flags;
            this.Text = caption ?? "";
            this.TextView.Text = text;

            if (icon == null)
            {
                // Width zero lets the icon's auto-sized column collapse, so the text takes the
                // space.
                this.IconView.Width = 0;
            }
            else
            {
                this.IconView.Image = icon;
            }

            this.TopMost = this.Flags.HasFlag(MessageBoxExFlags.Modal);
            this.DefaultButton = defaultButton;
            this.ButtonGrid.ColumnCount = buttons.Length;
            // Each button is given at least 125 px, so three buttons need at least 375 px.
            this.ButtonGrid.MinimumSize = new Size(buttons.Length * 125, this.ButtonGrid.Height);
            this.ButtonGrid.ColumnStyles.Clear();
            // Equal share per column: four buttons get 25% each.
            float percent = 100f / buttons.Length;

            // Layout by count: one button is centred; an even count anchors the first half left
            // and the second half right; an odd count also centres the middle button. Example:
            // with three, index 0 is left, 1 centred and 2 right.
            if (buttons.Length == 1)
            {
                this.ButtonGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
                Button button = new Button
                {
                    Text = buttons[0],
                    AutoSize = true,
                    AutoSizeMode = AutoSizeMode.GrowOnly,
                    Tag = 0,
                    Anchor = AnchorStyles.None
                };
                // Added without a cell position, buttons fill the single row's columns in order,
                // so column order equals index order.
                this.ButtonGrid.Controls.Add(button);
                button.Click += Button_Click;
            }
            else if ((buttons.Length & 1) == 0)
            {
                int i;
                for (i = 0; i < buttons.Length / 2; i++)
                {
                    this.ButtonGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
                    Button button = new Button
                    {
                        Text = buttons[i],
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowOnly,
                        Tag = i,
                        Anchor = AnchorStyles.Left
                    };
                    this.ButtonGrid.Controls.Add(button);
                    button.Click += Button_Click;
                }

                for (i = buttons.Length / 2; i < buttons.Length; i++)
                {
                    this.ButtonGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
                    Button button = new Button
                    {
                        Text = buttons[i],
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowOnly,
                        Tag = i,
                        Anchor = AnchorStyles.Right
                    };
                    this.ButtonGrid.Controls.Add(button);
                    button.Click += Button_Click;
                }
            }
            else
            {
                int i;
                for (i = 0; i < buttons.Length / 2; i++)
                {
                    this.ButtonGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
                    Button button = new Button
                    {
                        Text = buttons[i],
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowOnly,
                        Tag = i,
                        Anchor = AnchorStyles.Left
                    };
                    this.ButtonGrid.Controls.Add(button);
                    button.Click += Button_Click;
                }

                this.ButtonGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
                Button btnCenter = new Button
                {
                    Text = buttons[buttons.Length / 2],
                    AutoSize = true,
                    AutoSizeMode = AutoSizeMode.GrowOnly,
                    Tag = buttons.Length / 2,
                    Anchor = AnchorStyles.None
                };
                this.ButtonGrid.Controls.Add(btnCenter);
                btnCenter.Click += Button_Click;

                // Starts after the middle index, which the centred button already used.
                for (i = buttons.Length / 2 + 1; i < buttons.Length; i++)
                {
                    this.ButtonGrid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, percent));
                    Button button = new Button
                    {
                        Text = buttons[i],
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowOnly,
                        Tag = i,
                        Anchor = AnchorStyles.Right
                    };
                    this.ButtonGrid.Controls.Add(button);
                    button.Click += Button_Click;
                }
            }

            this.Invalidate();
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // The Tag holds the index of the button, and that index becomes the return value of
            // Show.
            if (sender is Button btn && btn.Tag is int result)
            {
                this.Result = result;
                // CanClose is set before Close so that FormClosing does not cancel the close under
                // NoClose.
                this.CanClose = true;
                this.Close();
            }
        }

        public static int Show(string text = "", string caption = "", string[] buttons = null, Bitmap icon = null, int defaultButton = 0, MessageBoxExFlags flags = MessageBoxExFlags.None)
        {
            return Show(null, text, caption, buttons, icon, defaultButton, flags);
        }

        public static int Show(IWin32Window owner = null, string text = "", string caption = "", string[] buttons = null, Bitmap icon = null, int defaultButton = 0, MessageBoxExFlags flags = MessageBoxExFlags.None)
        {
            using (MessageBoxEx messageBox = new MessageBoxEx(text, caption, buttons, icon, defaultButton, flags))
            {
                if (owner != null)
                {
                    messageBox.ShowDialog(owner);
                }
                else
                {
                    messageBox.ShowDialog();
                }

                // Read inside the using block, before the dialog is disposed.
                return messageBox.Result;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && !this.Flags.HasFlag(MessageBoxExFlags.NoEscape))
            {
                // The condition equals "NoClose unset or no button clicked yet". Under NoClose the
                // Close below is cancelled by FormClosing, so Escape is consumed and the dialog
                // stays open.
                if ((this.Flags.HasFlag(MessageBoxExFlags.NoClose) && !this.CanClose) || !this.Flags.HasFlag(MessageBoxExFlags.NoClose))
                {
                    this.Close();
                    return true;
                }
            }

            // Every other key, and Escape under NoEscape, gets the default handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void MessageBoxEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Under NoClose this cancels title-bar close, Alt+F4 and Escape, and lets a close
            // through only after Button_Click has set CanClose.
            if (this.Flags.HasFlag(MessageBoxExFlags.NoClose) && !this.CanClose)
            {
                e.Cancel = true;
            }
        }

        private void MessageBoxEx_Shown(object sender, EventArgs e)
        {
            this.Invalidate();
            // Focuses the first button whose Tag equals DefaultButton and stops there.
            foreach (var c in this.ButtonGrid.Controls)
            {
                if (c is Button b && b.Tag is int idx && idx == this.DefaultButton)
                {
                    b.Focus();
                    break;
                }
            }
        }
    }
}
