using System.Collections.Generic;
using System.ComponentModel;
using Cyrono.Wpf.Framework.ViewModel;
using Framework.Core.Messaging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyrono.Enc.Tests
{
    public class FrameworkTests
    {
        public class PingMessage { }

        public class PongMessage { }

        public class EmpfaengerViewModel : ViewModelBase
        {
            public EmpfaengerViewModel() : base(true)
            {
            }

            public List<object> Empfangen { get; } = new List<object>();

            public string Name
            {
                get { return Get<string>(); }
                set { Set(value); }
            }

            [DependsOnProperty(nameof(Name))]
            public string Anzeige => "Schüler " + Name;

            public void Registrieren() => RegisterMessengerHandlers();

            [MessageHandler]
            public void OnPing(PingMessage message)
            {
                Empfangen.Add(message);
                Messenger.Instance.Send(new PongMessage());
            }

            [MessageHandler]
            public void OnPong(PongMessage message)
            {
                Empfangen.Add(message);
            }
        }

        [Fact]
        public void Message_reaches_a_registered_view_model_once_even_when_its_handler_sends()
        {
            var viewModel = new EmpfaengerViewModel();
            viewModel.Registrieren();
            viewModel.Registrieren();

            Messenger.Instance.Send(new PingMessage());

            Assert.Collection(viewModel.Empfangen,
                m => Assert.IsType<PingMessage>(m),
                m => Assert.IsType<PongMessage>(m));
        }

        [Fact]
        public void Dependent_property_reports_a_change_when_its_source_changes()
        {
            var viewModel = new EmpfaengerViewModel();
            var gemeldet = new List<string>();
            ((INotifyPropertyChanged)viewModel).PropertyChanged += (s, e) => gemeldet.Add(e.PropertyName);

            viewModel.Name = "Anna";

            Assert.Contains(nameof(EmpfaengerViewModel.Anzeige), gemeldet);
            Assert.Equal("Schüler Anna", viewModel.Anzeige);
        }
    }
}
