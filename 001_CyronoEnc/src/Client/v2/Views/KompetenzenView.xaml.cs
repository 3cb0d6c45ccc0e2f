namespace Cyrono.Enc.Client.v2.Views
{
    public partial class KompetenzenView
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in this view's XAML file.
        /// </summary>
        public KompetenzenView()
        {
            // The view has no code of its own; the XAML defines its content.
            InitializeComponent();
        }
    }
}
