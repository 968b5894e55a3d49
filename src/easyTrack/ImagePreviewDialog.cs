/*
 * Shows one image in a picture editor that fills the window. Set Picture before the form loads,
 * because the Load handler copies it once and later changes are not shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace easyTrack
{
    public partial class ImagePreviewDialog : DevExpress.XtraEditors.XtraForm
    {
        public ImagePreviewDialog()
        {
            InitializeComponent();
        }
        Image picture;

        public Image Picture
        {
            get { return picture; }
            set { picture = value; }
        }
        private void Image_Preview_Dialog_Load(object sender, EventArgs e)
        {
            pictureEdit1.Image = Picture;
        }
    }
}
