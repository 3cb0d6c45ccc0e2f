// Stand-in for Telerik UI for WPF, which no registry here serves: the combo box, button and command
// the client calls, built on WPF's own controls. A licensed copy replaces it by a reference change.
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GridView")]

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Drop-down list; WPF's ComboBox, a Selector.
    /// </summary>
    public class RadComboBox : ComboBox
    {
    }

    /// <summary>
    /// Button; WPF's Button.
    /// </summary>
    public class RadButton : Button
    {
    }

    /// <summary>
    /// Command that runs the given action with the command parameter and can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> _execute;

        public DelegateCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute(parameter);
    }
}
