using CANvas.Base;

namespace CANvas
{
    /// <summary>
    /// The start window: one button per screen of the program.
    /// </summary>
    public partial class FormIntro : CANvasForm
    {
        public FormIntro() : base(null)
        {
            InitializeComponent();
        }
    }
}
