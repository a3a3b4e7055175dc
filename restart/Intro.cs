/*
 * Builds the fixed-size dialog, kept out of the taskbar, that shows the logo image.
 */
namespace restart
{
    public partial class Intro : System.Windows.Forms.Form
    {
        public Intro()
        {
            InitializeComponent();
        }
    }
}
