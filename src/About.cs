/*
 * Builds its labels and OK button in code, shows Application.ProductVersion, and closes with
 * DialogResult.OK when OK or Enter is pressed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZalbeTra.TunerHelper
{
    /// <summary>
    /// The Help > About dialog: the program's name and version and an OK button.
    /// </summary>
    public class About : Form
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        public About()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            lblVersion = new Label();
            btnOK = new Button();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblName.ForeColor = Color.MidnightBlue;
            lblName.Location = new Point(12, 16);
            lblName.Name = "lblName";
            lblName.Size = new Size(260, 24);
            lblName.Text = "Tuner Helper 3";
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            lblVersion.Location = new Point(12, 48);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(260, 20);
            lblVersion.Text = "Version " + Application.ProductVersion;
            lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(105, 84);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "OK";
            // 
            // About
            // 
            AcceptButton = btnOK;
            ClientSize = new Size(284, 121);
            Controls.Add(lblName);
            Controls.Add(lblVersion);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "About Tuner Helper";
            ResumeLayout(false);
        }
    }
}
