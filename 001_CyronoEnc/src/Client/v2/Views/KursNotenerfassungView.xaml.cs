using Cyrono.Enc.Client.v2.ViewModels;

namespace Cyrono.Enc.Client.v2.Views
{
    public partial class KursNotenerfassungView
    {
        public KursNotenerfassungView()
        {
            InitializeComponent();
            // The column is no element of the tree, so it gets the dialog command from here.
            DataContextChanged += (s, e) => NotenColumn.MultiKursnotenEditCommand = (e.NewValue as KursNotenerfassungViewModel)?.MultinotenKursEditCommand;
        }
    }
}
