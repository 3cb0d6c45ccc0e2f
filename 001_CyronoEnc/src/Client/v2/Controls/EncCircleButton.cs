/*
 * Shows a FontAwesome icon as a round button and greys it out while it is disabled. Setting Kind
 * looks up the icon's path data string in a table built once per type and exposes it through the
 * read-only Data property. The template parts PART_Path and PART_Ellipse are fetched in
 * OnApplyTemplate. Only after that do IsEnabled changes recolour them, and the icon lookup is
 * repeated there as well.
 */
using Cyrono.Wpf.Framework.Icons;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Cyrono.Enc.Client.v2.Controls
{
    public class EncCircleButton : Button
    {
        Path _path;
        Ellipse _ellipse;
        /// <summary>
        /// Shared by all instances and filled once in the static constructor; maps each icon kind
        /// to its path data string.
        /// </summary>
        private static readonly IDictionary<PackIconFontAwesomeKind, string> _dataIndex;

        #region Kind

        /// <summary>
        /// Identifies the <see cref="Kind" /> dependency property
        /// </summary>
        public static readonly System.Windows.DependencyProperty KindProperty = System.Windows.DependencyProperty.Register(
            nameof(Kind),
            typeof(PackIconFontAwesomeKind),
            typeof(EncCircleButton),
            new PropertyMetadata(default(PackIconFontAwesomeKind), KindPropertyChangedCallback));

        /// <summary>
        /// Runs only when Kind actually changes, so a control that keeps the default kind gets its
        /// Data from the UpdateData call in OnApplyTemplate.
        /// </summary>
        private static void KindPropertyChangedCallback(
            System.Windows.DependencyObject d,
            System.Windows.DependencyPropertyChangedEventArgs e)
        {
            ((EncCircleButton)d).UpdateData();
        }

        #endregion

        /// <summary>
        /// Sets and gets the Kind property.
        /// </summary>
        public PackIconFontAwesomeKind Kind
        {
            get
            {
                return (PackIconFontAwesomeKind)GetValue(KindProperty);
            }

            set
            {
                SetValue(KindProperty, value);
            }
        }


        /// <summary>
        /// Identifies the <see cref="Data" /> dependency property key
        /// </summary>
        private static readonly DependencyPropertyKey DataPropertyKey =
            DependencyProperty.RegisterReadOnly(
                nameof(Data),
                typeof(string),
                typeof(EncCircleButton),
                new PropertyMetadata(""));

        /// <summary>
        /// The <see cref="Data" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty DataProperty = DataPropertyKey.DependencyProperty;

        /// <summary>
        /// Writable only through DataPropertyKey from inside the class, so outside code can read
        /// and bind to the path data but cannot set it.
        /// </summary>
        [TypeConverter(typeof(GeometryConverter))]
        public string Data
        {
            get { return (string)GetValue(DataProperty); }
            private set { SetValue(DataPropertyKey, value); }
        }

        /// <summary>
        /// Builds the icon table before any instance exists, and sets the default style key to this
        /// type so the style for EncCircleButton is used instead of the Button style.
        /// </summary>
        static EncCircleButton()
        {
            _dataIndex = PackIconFontAwesomeDataFactory.Create();
            DefaultStyleKeyProperty.OverrideMetadata(typeof(EncCircleButton), new FrameworkPropertyMetadata(typeof(EncCircleButton)));
        }

        public EncCircleButton()
        {
            IsEnabledChanged += OnIsEnabledChanged;
        }

        private void OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Until the template parts exist, a change of IsEnabled does not change any colours;
            // OnApplyTemplate applies a disabled state then.
            if (_ellipse is null || _path is null)
            {
                return;
            }

            // When disabled, the outline and glyph turn gray and the cursor shows that clicking is
            // not possible. When enabled, the colours are taken back from BorderBrush and
            // Foreground as they are at that moment.
            if ((bool)e.NewValue == false)
            {
                _ellipse.Stroke = Brushes.Gray;
                _path.Fill = Brushes.Gray;
                Cursor = Cursors.No;
            } else
            {
                _ellipse.Stroke = BorderBrush;
                _path.Fill = Foreground;
                Cursor = Cursors.Hand;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The as casts leave the fields null if the template lacks these parts or they have
            // another type, and the IsEnabled handler then does nothing.
            _path = GetTemplateChild("PART_Path") as Path;
            _ellipse = GetTemplateChild("PART_Ellipse") as Ellipse;

            // A button disabled before its template was applied gets the disabled colouring now.
            if (!IsEnabled)
            {
                // The synthesized event arguments carry old value true and new value false, so the
                // handler takes its disabled branch.
                OnIsEnabledChanged(this, new DependencyPropertyChangedEventArgs(IsEnabledProperty, true, false));
            }

            UpdateData();
        }

        private void UpdateData()
        {
            // For a kind without an entry, TryGetValue leaves result null, so Data becomes null
            // rather than keeping the previous icon.
            _dataIndex.TryGetValue(Kind, out string result);
            Data = result;
        }
    }
}
