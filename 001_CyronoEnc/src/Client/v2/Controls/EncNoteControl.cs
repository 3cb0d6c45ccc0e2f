/*
 * Displays a subject's course grades as a templated WPF control. Assigning Fach runs a change
 * callback that copies the subject's grades into KursNoten and sets IsMultiKursFach, so the
 * template can bind to those two properties rather than to the subject itself. IsExpanded is a
 * bindable flag that no code here reads or sets. After the template is applied, the control looks
 * up an optional combo box part by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Cyrono.Enc.Client.v2.ViewModels.Entities;

namespace Cyrono.Enc.Client.v2.Controls {
    [TemplatePart(Name = "PART_NotenComboBox", Type = typeof(ComboBox))]
    public class EncNoteControl : Control {
        private const string PARTNAME_NotenComboBox = "PART_NotenComboBox";

        private ComboBox _partNotenComboBox;

        static EncNoteControl() {
            // Fach, KursNoten and IsExpanded bind two-way by default, so a binding writes changes
            // back to its source without setting Mode.
            FachProperty = DependencyProperty.Register(
                "Fach",
                typeof(FachViewModel),
                typeof(EncNoteControl),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnFachPropertyChanged));

            IsMultiKursFachProperty = DependencyProperty.Register(
                "IsMultiKursFach",
                typeof(bool),
                typeof(EncNoteControl),
                new PropertyMetadata(false));

            KursNotenProperty = DependencyProperty.Register(
                "KursNoten",
                typeof(List<KursNoteViewModel>),
                typeof(EncNoteControl),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            IsExpandedProperty = DependencyProperty.Register(
                "IsExpanded",
                typeof(bool),
                typeof(EncNoteControl),
                new FrameworkPropertyMetadata(
                    false,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

            // Without this override, WPF would not find the default style keyed by this type, and
            // the control would have no template.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(EncNoteControl),
                new FrameworkPropertyMetadata(typeof(EncNoteControl)));
        }

        public static readonly DependencyProperty FachProperty;

        private static void OnFachPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var control = d as EncNoteControl;
            // When Fach becomes null, nothing runs here, so KursNoten and IsMultiKursFach keep the
            // values from the previous subject.
            if (e.NewValue is FachViewModel fach && control != null) {
                // Three grades give true; one or zero give false.
                control.IsMultiKursFach = fach.KursNoten.Count() > 1;
                // ToList makes a new list, so later changes to the subject's sequence appear only
                // after Fach is set again.
                control.KursNoten = fach.KursNoten.ToList();
            }
        }
        
        public FachViewModel Fach {
            get => (FachViewModel) GetValue(FachProperty);
            set => SetValue(FachProperty, value);
        }

        public static readonly DependencyProperty IsMultiKursFachProperty;
            
        public bool IsMultiKursFach {
            get => (bool) GetValue(IsMultiKursFachProperty);
            set => SetValue(IsMultiKursFachProperty, value);
        }

        public static readonly DependencyProperty KursNotenProperty;

        public List<KursNoteViewModel> KursNoten {
            get => (List<KursNoteViewModel>) GetValue(KursNotenProperty);
            set => SetValue(KursNotenProperty, value);
        }

        
        public static readonly DependencyProperty IsExpandedProperty;

        public bool IsExpanded {
            get => (bool) GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();

            // The field is null if the template has no part with this name or the part is not a
            // ComboBox.
            _partNotenComboBox = GetTemplateChild(PARTNAME_NotenComboBox) as ComboBox;
        }
    }
}
