namespace Cyrono.Enc.Client.v2.Views.Dialogs
{
    public partial class KompetenzenFoerderprognoseEditDialogView
    {
        public KompetenzenFoerderprognoseEditDialogView()
        {
            // Builds the controls declared in the XAML before anything uses them.
            InitializeComponent();
        }
    }
}
