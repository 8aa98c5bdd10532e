using System;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConverter
{
    public class BetterDialog : Form
    {
        private BetterDialog(String str_title, String str_text)
        {
            Label lblText = new Label();
            lblText.Text = str_text;
            lblText.Location = new Point(12, 12);
            lblText.Size = new Size(360, 80);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(297, 100);

            Text = str_title;
            ClientSize = new Size(384, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            AcceptButton = btnOK;
            Controls.Add(lblText);
            Controls.Add(btnOK);
        }

        public static DialogResult ShowDialog(String str_title, String str_text)
        {
            using (BetterDialog dlg = new BetterDialog(str_title, str_text))
            {
                return dlg.ShowDialog();
            }
        }
    }
}
