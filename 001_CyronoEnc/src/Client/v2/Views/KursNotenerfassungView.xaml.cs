using Cyrono.Enc.Client.v2.ViewModels;

namespace Cyrono.Enc.Client.v2.Views
{
    public partial class KursNotenerfassungView
    {
        public KursNotenerfassungView()
        {
            InitializeComponent();
            // ToolTip is no dependency property, so XAML cannot give it a binding.
            FehlerColumn.ToolTip = new System.Windows.Data.Binding("NotenErrorText");
            // The column is no element of the tree, so it gets the dialog command from here.
            DataContextChanged += (s, e) => NotenColumn.MultiKursnotenEditCommand = (e.NewValue as KursNotenerfassungViewModel)?.MultinotenKursEditCommand;
        }
    }
}
