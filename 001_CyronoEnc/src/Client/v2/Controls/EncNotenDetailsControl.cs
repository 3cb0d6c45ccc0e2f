/*
 * Lists one EncNoteControl per subject grade of the student in Schueler, ordered by subject name,
 * inside the template's StackPanel. The list is rebuilt from scratch whenever Schueler changes. It
 * is built once more when the template is applied, because a change that arrives before the
 * template exists finds no panel and is skipped.
 */
using Cyrono.Enc.Client.v2.ViewModels.Entities;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Cyrono.Enc.Client.v2.Controls
{
    [TemplatePart(Name = PARTNAME_LayoutRoot, Type = typeof(StackPanel))]
    public class EncNotenDetailsControl : Control
    {
        const string PARTNAME_LayoutRoot = "PART_LayoutRoot";

        StackPanel _partLayoutRoot;

        static EncNotenDetailsControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EncNotenDetailsControl),
            new FrameworkPropertyMetadata(typeof(EncNotenDetailsControl)));
        }

        /// <summary>
        /// Binds two-way by default, so a binding to Schueler without an explicit mode can also
        /// write back.
        /// </summary>
        public static readonly DependencyProperty SchuelerProperty
            = DependencyProperty.Register(nameof(Schueler),
                typeof(SchuelerViewModel),
                typeof(EncNotenDetailsControl),
                new FrameworkPropertyMetadata(null,
                    FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSchuelerPropertyChanged));

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _partLayoutRoot = GetTemplateChild (PARTNAME_LayoutRoot) as StackPanel;

            // Builds the rows for a student that was set before the panel existed.
            CreateUiForSchueler(Schueler);
        }

        private static void OnSchuelerPropertyChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if (d is EncNotenDetailsControl control)
            {
                control.OnSchuelerChanged(e.NewValue as SchuelerViewModel, e.OldValue as SchuelerViewModel);
            }
        }

        public SchuelerViewModel Schueler
        {
            get
            {
                return (SchuelerViewModel)GetValue(SchuelerProperty);
            }
            set
            {
                SetValue(SchuelerProperty, value);
            }
        }

        private void OnSchuelerChanged(
            SchuelerViewModel newValue,
            SchuelerViewModel oldValue)
        {
            CreateUiForSchueler(newValue);
        }


        /// <summary>
        /// Clearing first means every call replaces all previous rows, and with a null student the
        /// panel ends up empty. Sorting uses the default string comparer, so for the subjects
        /// Mathe, Deutsch and Englisch the rows appear as Deutsch, Englisch, Mathe.
        /// </summary>
        private void CreateUiForSchueler(SchuelerViewModel schueler)
        {
            if (_partLayoutRoot is null)
                return;
            _partLayoutRoot.Children.Clear();

            if (schueler is not null)
            {
                var fachNoten = schueler.FachNoten.OrderBy(a => a.FachBezeichnung);
                foreach (var fach in fachNoten)
                {
                    _partLayoutRoot.Children.Add(new EncNoteControl()
                    {
                        Fach = fach
                    });
                }
            }
        }
    }
}
