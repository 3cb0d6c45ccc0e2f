namespace Cyrono.Enc.Client.v2.Views
{
    public partial class ZentraleAbschlussarbeitenView
    {
        /// <summary>
        /// InitializeComponent builds the controls declared in this view's XAML file.
        /// </summary>
        public ZentraleAbschlussarbeitenView()
        {
            // The view has no code of its own; the XAML defines its content.
            InitializeComponent();
        }
    }
}
