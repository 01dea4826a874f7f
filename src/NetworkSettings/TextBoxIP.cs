using System.Windows.Forms;

namespace NetworkSettings
{
    /// <summary>
    /// A TextBox for an IPv4 address: only digits, '.' and editing keys can be typed.
    /// </summary>
    public class TextBoxIP : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
