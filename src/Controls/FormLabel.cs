/*
 * A transparent, styled text label that can show localised text and hide itself when a named
 * sibling is restricted. Setting ResourceKey fills Text from the localisation lookup. Setting
 * RestrictionDependsOn to a sibling's Name makes SetRestrictionDependentOnBinding bind
 * IsRestricted one way to that sibling's IsRestricted, and a true value hides the label. The
 * sibling can only be found once the label sits in a Panel, so the binding is attempted on
 * property change, on template application and on Loaded.
 */
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.Forms.Controls.Styles;
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.Core.Presentation;
using System.Windows.Controls;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Resources.Utilities;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.Core.Presentation.Documents;
using VALNEVIK.Huxley.RF.Core.Presentation.Serialization;
using VALNEVIK.Huxley.RF.API.Core;
using System.Xml.XPath;
using System.Linq;
using VALNEVIK.Huxley.RF.Forms.Views.Base;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using VALNEVIK.Huxley.RF.Resources;
using System.Security;
using VALNEVIK.Huxley.RF.API.Core.Presentation;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class FormLabel : RFTextBox
    {
        private string _resourceKey = null;

        public FormLabel()
        {
            this.Background = Brushes.Transparent;
            this.Stroke = Brushes.Transparent;
            this.Style = FormControlsStyleFactory.GetStyle("FormLabel.Style");
            // Loaded gives the binding another try once the label has a parent, which it may lack
            // when the property is first set.
            this.Loaded += OnFormLabelLoaded;
        }

        private void OnFormLabelLoaded(object sender, RoutedEventArgs e)
        {
            this.SetRestrictionDependentOnBinding();
        }

        protected override bool SupressDashBorderAtDesignTime
        {
            get
            {
                return true;
            }
        }

        public string ResourceKey
        {
            get
            {
                return _resourceKey;
            }
            set
            {
                _resourceKey = value;
                // A null or empty key, or a key with no localised text, leaves the current Text
                // unchanged, so text set earlier survives; the key itself is stored either way.
                if (!string.IsNullOrEmpty(_resourceKey))
                {
                   string localisedText = RFLocalisationUtil.GetRFLocalisedText(_resourceKey);
                   if (!string.IsNullOrEmpty(localisedText))
                   {
                       this.Text = localisedText;   
                   }
                }

            }
        }

        /// <summary>
        /// Holds the Name of a sibling in the same parent Panel, not a binding path; the default
        /// null means the label has no restriction source.
        /// </summary>
        public static readonly DependencyProperty RestrictionDependsOnProperty =
          DependencyProperty.Register("RestrictionDependsOn", typeof(string), typeof(FormLabel), new UIPropertyMetadata(null, OnRestrictionDependsOnPropertyChanged));

        public string RestrictionDependsOn
        {
            get
            {
                return (string)this.GetValue(RestrictionDependsOnProperty);
            }
            set
            {
                this.SetValue(RestrictionDependsOnProperty, value);
            }

        }

        private static void OnRestrictionDependsOnPropertyChanged(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var source = dependencyObject as FormLabel;
            if(source == null) return;

            source.SetRestrictionDependentOnBinding();
         }

        /// <summary>
        /// Filled by the one-way binding that SetRestrictionDependentOnBinding creates, though it
        /// can also be set directly.
        /// </summary>
        public static readonly DependencyProperty IsRestrictedProperty =
         DependencyProperty.Register("IsRestricted", typeof(bool), typeof(FormLabel), new UIPropertyMetadata(false, OnIsRestrictedPropertyChanged));

        public bool IsRestricted
        {
            get
            {
                return (bool)this.GetValue(IsRestrictedProperty);
            }
            set
            {
                this.SetValue(IsRestrictedProperty, value);
            }
        }

        private static void OnIsRestrictedPropertyChanged(
           DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
        {
            var source = dependencyObject as FormLabel;
            if (source == null) return;

            
            // Only a true value changes Visibility; Hidden, unlike Collapsed, keeps the label's
            // layout slot so other positions on the form do not shift.
            if (source.IsRestricted)
            {
                source.Visibility = Visibility.Hidden;
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.SetRestrictionDependentOnBinding();
        }

        private void SetRestrictionDependentOnBinding()
        {
            // Returns quietly when there is nothing to bind yet; the later calls from Loaded or
            // OnApplyTemplate retry.
            if (string.IsNullOrEmpty(this.RestrictionDependsOn))
                return;

            var parentPanel = this.Parent as Panel;
            if (parentPanel == null)
                return;

            // Only direct children of the parent Panel are searched, and the first with a matching
            // Name wins, so a source nested deeper or outside the panel is never found.
            FrameworkElement restrictionSource =
                parentPanel.Children.OfType<FrameworkElement>().FirstOrDefault(c => c.Name == this.RestrictionDependsOn);
            
            if (restrictionSource != null)
            {
                // The path is resolved on the sibling at run time, so any element exposing an
                // IsRestricted property can drive the label; OneWay keeps the label from writing
                // back.
                var binding = new Binding("IsRestricted");
                binding.Source = restrictionSource;
                binding.Mode = BindingMode.OneWay;

                this.SetBinding(FormLabel.IsRestrictedProperty, binding);
            }
        }
    }
}
