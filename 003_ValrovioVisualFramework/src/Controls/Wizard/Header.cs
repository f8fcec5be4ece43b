using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls.Wizard
{
    /// <summary>
    /// Title, description and image across the top of an inner wizard page.
    /// </summary>
    public class Header : UserControl
    {
        private Label lblTitle;
        private Label lblDescription;
        private PictureBox picture;

        public Header()
        {
            picture = new PictureBox { Dock = DockStyle.Right, Width = 64, SizeMode = PictureBoxSizeMode.CenterImage };
            lblTitle = new Label { Location = new Point(12, 8), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            lblDescription = new Label { Location = new Point(24, 28), Size = new Size(500, 32), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Controls.AddRange(new Control[] { picture, lblTitle, lblDescription });
        }

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        public Image Image
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }
    }
}
