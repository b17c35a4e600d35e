using System.Drawing;
using System.Windows.Forms;

namespace IXVEVO.OCF.StateData.Resources.Controls
{
    /// <summary>
    /// Asks the user to agree to sending the state data of the application; Accept closes it
    /// with OK, Decline with Cancel.
    /// </summary>
    public class frmMain : Form
    {
        public frmMain(string applicationName)
        {
            Text = applicationName;
            ClientSize = new Size(420, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;

            var message = new Label
            {
                Text = Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Agreement_Message"),
                Location = new Point(12, 12),
                Size = new Size(396, 80),
            };
            var accept = new Button { Text = Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Agreement_Accept"), DialogResult = DialogResult.OK, Location = new Point(222, 104), Size = new Size(90, 26) };
            var decline = new Button { Text = Utils.Localization.Instance.GetTranslationFromKey("OCF_SD_Agreement_Decline"), DialogResult = DialogResult.Cancel, Location = new Point(318, 104), Size = new Size(90, 26) };

            Controls.Add(message);
            Controls.Add(accept);
            Controls.Add(decline);
            AcceptButton = accept;
            CancelButton = decline;
        }
    }
}
