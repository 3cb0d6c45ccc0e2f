namespace Cyrono.Enc.Client.v2.Views
{
    public partial class EncMainView
    {
        public EncMainView()
        {
            // Builds the controls declared in the XAML before anything uses them.
            InitializeComponent();
        }
    }
}
