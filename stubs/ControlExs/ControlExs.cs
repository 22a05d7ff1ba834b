// 替身（stand-in）：ControlExs 皮肤控件库没有任何包源提供，这里只是普通的 Windows Forms 子类，
// 只带设计器文件里设置的成员，不做任何自绘。
using System.Drawing;
using System.Windows.Forms;

namespace ControlExs
{
    public class QQButton : Button
    {
    }

    public class QQTextBox : TextBox
    {
        public string EmptyTextTip { get; set; }
        public Color EmptyTextTipColor { get; set; }
    }

    public class QQNumericUpDown : NumericUpDown
    {
        public string EmptyTextTip { get; set; }
        public Color EmptyTextTipColor { get; set; }
    }

    public class FormEx : Form
    {
        public bool CanResize { get; set; }
        public Color TextForeColor { get; set; }
    }
}
