namespace Cyrono.Enc.Client.v2.Views.Dialogs
{
    public partial class KopfnotenEditDialogView
    {
        public KopfnotenEditDialogView()
        {
            // Builds the controls declared in the XAML before anything uses them.
            InitializeComponent();
        }
    }
}
