/*
 * Image slot control with a title label on top, a zoomed preview in the middle and a button at the
 * bottom that opens a file dialog. A chosen file is read into a new bitmap that is shown in the
 * preview, and the file's extension is kept in FileExt.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;

namespace CommonCtrls
{
    /// <summary>图片位：标题、预览、“选择”按钮（读入图片文件）</summary>
    public class picControl : BCUserControl
    {
        readonly BCLabel lblTitle = new BCLabel { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleCenter };
        readonly PictureBox picImage = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        readonly BCButton btnInput = new BCButton { Dock = DockStyle.Bottom, Text = "选择图片" };

        public picControl()
        {
            // The fill preview is added first, so the top label and bottom button added after it
            // are docked first and the preview takes the remaining space.
            Controls.Add(picImage);
            Controls.Add(lblTitle);
            Controls.Add(btnInput);
            Size = new Size(300, 220);
            btnInput.Click += delegate
            {
                // The dialog title reuses the button's text.
                using (OpenFileDialog dlg = new OpenFileDialog { Title = _InputButtonText, Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif|所有文件|*.*" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) LoadFile(dlg.FileName);
            };
        }

        public string TITLE_TEXT
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        public string _InputButtonText
        {
            get { return btnInput.Text; }
            set { btnInput.Text = value; }
        }

        public Image Image
        {
            get { return picImage.Image; }
            set { picImage.Image = value; }
        }

        /// <summary>所选文件的扩展名（如 .jpg）</summary>
        public string FileExt { get; set; }

        /// <summary>允许翻转图片（设计器设置）</summary>
        public bool AllowInvert { get; set; }

        public void LoadFile(string file)
        {
            // Copying into a new Bitmap lets the file stream close right away; an image from
            // Image.FromStream needs its stream to stay open.
            using (FileStream fs = File.OpenRead(file))
                Image = new Bitmap(Image.FromStream(fs));
            // The extension includes the leading dot, e.g. ".png".
            FileExt = Path.GetExtension(file);
        }

        public void SetBtnEnabled(bool enabled)
        {
            btnInput.Enabled = enabled;
        }
    }
}
