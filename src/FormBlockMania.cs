/*
 * Hosts the game in one window holding a single fixed-size panel. Construction runs the designer
 * setup, then sizes the window and adds the panel. Only when the form is first shown is that panel
 * passed to GlobalController.Init, so the controller starts with a panel already in place. Key
 * presses become UserInput values in ProcessCmdKey and are cleared to NONE on key release. Closing
 * the window stops the game loop timer and saves the settings.
 */
using BlockMania.Global;
using BlockMania.GeneralStates.Screen_03_Settings;
using BlockMania.Util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BlockMania
{
    public class FormBlockMania : Form
    {

        /// <summary>
        /// Created in CreatePanel during construction and handed to GlobalController.Init once the
        /// window is shown.
        /// </summary>
        private Panel panelCenter;
        /// <summary>
        /// Nothing in this class fills it, so it stays null and Dispose only passes on to the base
        /// class.
        /// </summary>
        private IContainer components = null;

        /*******/

        public FormBlockMania()
        {
            InitializeComponent();
            // InitGUI must come after InitializeComponent, because its ClientSize replaces the
            // 300x300 set by the designer code.
            InitGUI();
        }

        /*******/

        private void InitGUI()
        {
            SuspendLayout();
            InitWindow();
            Controls.Add(CreatePanel());
            // ResumeLayout(false) ends the batching begun by SuspendLayout without forcing an
            // immediate layout pass.
            ResumeLayout(false);
        }

        private void InitWindow()
        {
            Text = GlobalData.WINDOW_TITLE;
            BackColor = GlobalColors.WINDOW_COLOR;
            // The client area has to be at least 1015x800 so that 50-point text fits. MinimumSize,
            // that client size plus the borders, keeps the user from shrinking the window below that.
            ClientSize = new Size(GlobalData.WINDOW_WIDTH, GlobalData.WINDOW_HEIGHT); // This is the minimum size to use 50 points chars in textSize.
            MinimumSize = SizeFromClientSize(new Size(GlobalData.WINDOW_WIDTH, GlobalData.WINDOW_HEIGHT));
            // Turning off automatic scaling keeps the window and panel at the pixel sizes from
            // GlobalData, whatever the system font or DPI setting.
            AutoScaleMode = AutoScaleMode.None;
            FormClosing += new FormClosingEventHandler(FormBlockMania_FormClosing);
            Shown += new EventHandler(FormBlockMania_Shown);
            KeyUp += new KeyEventHandler(FormBlockMania_KeyUp);
        }

        private Panel CreatePanel()
        {
            panelCenter = new Panel();
            panelCenter.Name = "panelCenter";
            panelCenter.Size = new Size(GlobalData.PANEL_WIDTH, GlobalData.PANEL_HEIGHT); // Size borders of the window.
            // With no anchor, the panel is neither stretched nor pinned to an edge when the window
            // is resized.
            panelCenter.Anchor = AnchorStyles.None;
            panelCenter.BackColor = GlobalColors.PANEL_COLOR;
            panelCenter.Location = new Point(10, 10);
            panelCenter.Margin = new Padding(0);
            panelCenter.TabIndex = 0;
            return panelCenter;
        }

        /*******/

        private void FormBlockMania_Shown(object sender, EventArgs e)
        {
            // Shown is raised once, the first time the form is displayed; by then panelCenter has
            // been created and added.
            GlobalController.Init(panelCenter);
        }

        private static void FormBlockMania_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped before the settings are saved, so no further game ticks are
            // scheduled while the program shuts down.
            GameLoopTimer.Stop();
            SettingStorage.SaveSettings();
        }

        /// <summary>
        /// Runs before focused controls see the key, so arrows, Return, Space and Escape reach the
        /// game instead of being used for focus navigation. Returning true marks a key as used.
        /// keyData carries modifier flags, so Shift+A or Ctrl+Left match no case and go to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Controls for moving a tile.
                case Keys.Left:
                case Keys.A:
                    GlobalController.SetUserInput(UserInput.MOVE_LEFT);
                    return true;
                case Keys.Right:
                case Keys.D:
                    GlobalController.SetUserInput(UserInput.MOVE_RIGHT);
                    return true;
                case Keys.Up:
                case Keys.W:
                    GlobalController.SetUserInput(UserInput.ROTATE);
                    return true;
                case Keys.Down:
                case Keys.S:
                    GlobalController.SetUserInput(UserInput.MOVE_DOWN);
                    return true;
                case Keys.Return:
                case Keys.Space:
                    GlobalController.SetUserInput(UserInput.FLIP);
                    return true;
                case Keys.Escape:
                    GlobalController.SetUserInput(UserInput.ESCAPE); // Back to the home screen.
                    return true;

                // Switch between the screen centers.
                case Keys.F1:
                    GlobalController.SetUserInput(UserInput.SWITCH_TO_PLAY);
                    return true;
                case Keys.F2:
                    GlobalController.SetUserInput(UserInput.SWITCH_TO_HOME);
                    return true;
                case Keys.F3:
                    GlobalController.SetUserInput(UserInput.SWITCH_TO_SETTINGS);
                    return true;
                case Keys.F4:
                    GlobalController.SetUserInput(UserInput.SWITCH_TO_HELP);
                    return true;

                // Select next block.
                case Keys.T:
                    GlobalController.SetUserInput(UserInput.SELECT_BLOCK);
                    return true;

                // Toggle settings
                case Keys.F5:
                    GlobalController.SetUserInput(UserInput.F5);
                    return true;
                case Keys.F6:
                    GlobalController.SetUserInput(UserInput.F6);
                    return true;
                case Keys.F7:
                    GlobalController.SetUserInput(UserInput.F7);
                    return true;
                case Keys.F8:
                    GlobalController.SetUserInput(UserInput.F8);
                    return true;
                case Keys.F9:
                    GlobalController.SetUserInput(UserInput.F9);
                    return true;
            }
            // Any other key keeps its normal Windows Forms handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static void FormBlockMania_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key resets the input to NONE, so a value set on key-down lasts only
            // until a key is released.
            GlobalController.SetUserInput(UserInput.NONE);
        }

        #region Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlockMania));
            SuspendLayout();
            //
            // FormBlockMania
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(300, 300);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "FormBlockMania";
            SizeGripStyle = SizeGripStyle.Hide;
            ResumeLayout(false);
        }

        #endregion
    }
}
