namespace Cyrono.Enc.Client.v2.Views.KlassenerfassungSubViewModels
{
    public partial class KopfnotenView
    {
        public KopfnotenView()
        {
            // Builds the controls declared in the XAML before anything uses them.
            InitializeComponent();
        }
    }
}
