/*
 * Exercises the view-model framework through small nested view models: messenger delivery to
 * attribute-marked handlers, change notification for a property declared dependent on another,
 * hooks around a command's method, a generic command given a null parameter, and a delayed action
 * that is cancelled and invoked again. Parallel test execution is switched off for the whole
 * assembly because these tests and the other classes share static instances such as
 * Messenger.Instance, DialogCoordinator.Instance and EncDataAccess.Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Input;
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

        /// <summary>
        /// Records every message its handlers receive, and OnPing answers with a PongMessage
        /// through the same messenger, so one send tests a handler that sends while delivery is
        /// still running.
        /// </summary>
        public class EmpfaengerViewModel : ViewModelBase
        {
            public EmpfaengerViewModel() : base(true)
            {
            }

            public List<object> Empfangen { get; } = new List<object>();

            /// <summary>
            /// Name goes through the base class Get and Set so that setting it raises
            /// PropertyChanged, while Anzeige has no setter and can only be reported through its
            /// DependsOnProperty link.
            /// </summary>
            public string Name
            {
                get { return Get<string>(); }
                set { Set(value); }
            }

            [DependsOnProperty(nameof(Name))]
            public string Anzeige => "Schüler " + Name;

            /// <summary>
            /// Wraps RegisterMessengerHandlers so the test can call it from outside, and call it
            /// twice.
            /// </summary>
            public void Registrieren() => RegisterMessengerHandlers();

            [MessageHandler]
            public void OnPing(PingMessage message)
            {
                Empfangen.Add(message);
                // The Ping is already recorded when this send runs, so the Pong lands after it in
                // Empfangen.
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
            // The second registration must not lead to double delivery, and the Collection assert
            // below fails if either message arrives twice.
            viewModel.Registrieren();

            Messenger.Instance.Send(new PingMessage());

            // Exactly two entries in this order: Ping first, then the Pong sent from inside
            // OnPing.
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

            // Only Name is set here, so Anzeige can only appear among the reported names through
            // its DependsOnProperty attribute.
            viewModel.Name = "Anna";

            Assert.Contains(nameof(EmpfaengerViewModel.Anzeige), gemeldet);
            Assert.Equal("Schüler Anna", viewModel.Anzeige);
        }

        /// <summary>
        /// The test expects Speichern to come from the base class as a command bound to
        /// EXEC_Speichern, with the hook attributes naming methods of this class that log into
        /// Ablauf.
        /// </summary>
        public class BefehlViewModel : ViewModelBase
        {
            public BefehlViewModel() : base(true)
            {
            }

            public List<string> Ablauf { get; } = new List<string>();

            public DelegateCommand<object> Speichern => Get<DelegateCommand<object>>();

            public bool Vorher() { Ablauf.Add("vorher"); return true; }

            public void Nachher() { Ablauf.Add("nachher"); }

            /// <summary>
            /// Returns true, which the test treats as handling the exception, so Execute returns
            /// normally.
            /// </summary>
            public bool Fehler(string methodName, Exception exception) { Ablauf.Add("fehler " + methodName); return true; }

            [MethodBeforeExecuteProperty(nameof(Vorher))]
            [MethodAfterExecuteProperty(nameof(Nachher))]
            [MethodRunIntoExceptionExecuteProperty(nameof(Fehler))]
            public void EXEC_Speichern(object parameter)
            {
                Ablauf.Add("speichern");
                // Throwing after the log entry sends control to the exception hook, and the after
                // hook still runs afterwards.
                throw new InvalidOperationException();
            }
        }

        [Fact]
        public void Command_runs_the_hooks_of_its_method_and_a_handled_exception_stays_handled()
        {
            var viewModel = new BefehlViewModel();

            viewModel.Speichern.Execute(null);

            // Expected order: before hook, body, exception hook with the method name, and the
            // after hook last.
            Assert.Equal(new[] { "vorher", "speichern", "fehler EXEC_Speichern", "nachher" }, viewModel.Ablauf);
        }

        [Fact]
        public void Command_with_a_value_type_parameter_executes_with_default_when_no_parameter_is_bound()
        {
            var erhalten = -1;
            // With int as the parameter type, the null of an unbound parameter must neither block
            // nor throw: CanExecute is true and the action gets default(int), 0, which replaces
            // the starting -1.
            ICommand command = new DelegateCommand<int>(x => erhalten = x);

            Assert.True(command.CanExecute(null));
            command.Execute(null);

            Assert.Equal(0, erhalten);
        }

        // The action goes back through the synchronization context that xunit sets for the test.
        [Fact]
        public void Delayed_action_skips_an_invoke_cancelled_during_its_delay_and_runs_a_later_one()
        {
            var erhalten = new List<int>();
            var gelaufen = new ManualResetEventSlim();
            // A 200 ms delay, and the action sets the event so the test can wait for it instead of
            // sleeping.
            var action = new DelayedAction<int>(x => { erhalten.Add(x); gelaufen.Set(); }, 200);

            action.Invoke(1);
            action.Cancel();
            // Invoke 1, cancelled within its delay, and then a new invoke with 2.
            action.Invoke(2);

            Assert.True(gelaufen.Wait(2000));
            // Only 2 may appear, so the cancelled invoke of 1 must never run.
            Assert.Equal(new[] { 2 }, erhalten);
        }
    }
}
