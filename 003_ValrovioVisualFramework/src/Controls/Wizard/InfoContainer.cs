/*
 * A simple welcome or finish page body. The constructor builds a picture docked to the left and a
 * bold title label. PageTitle and Image pass straight through to those two controls, so they can
 * be set at any time after construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Valrovio.VisualFramework.Controls.Wizard
{
    /// <summary>
    /// Welcome/finish page body: a banner image down the left and a page title at the top.
    /// </summary>
    public class InfoContainer : UserControl
    {
        private Label lblTitle;
        private PictureBox picture;

        public InfoContainer()
        {
            picture = new PictureBox { Dock = DockStyle.Left, Width = 164, SizeMode = PictureBoxSizeMode.StretchImage };
            // With x = 171, the title sits 7 pixels right of the 164-wide picture, and anchoring
            // it right as well stretches it when the container widens.
            lblTitle = new Label { Location = new Point(171, 12), Size = new Size(440, 36), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Font = new Font("Tahoma", 12F, FontStyle.Bold) };
            Controls.AddRange(new Control[] { picture, lblTitle });
        }

        public string PageTitle
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public Image Image
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }
    }
}
