/*
 * A text control that changes its own dependency properties when a bound boolean matches a
 * configured value. Setting FormDataContext calls Adjust, which reads the DataField member of the
 * context through DataBinder.Eval and compares it with AdjustWhen parsed as a boolean. On a match,
 * Adjust applies each name and value pair listed in AdjustData to this control.
 */
using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using System;
using System.ComponentModel;
using System.Windows;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class FormSelfAdjustingLabel : Core.Presentation.Controls.RFTextBox, IFormDataFieldControl
    {
        #region Fields

        public static DependencyProperty DataFieldProperty
            = DependencyProperty.Register("DataField", typeof(string),
            typeof(FormSelfAdjustingLabel), new UIPropertyMetadata(string.Empty, OnDataFieldChanged));

        public static readonly DependencyProperty FormDataContextProperty =
            DependencyProperty.Register("FormDataContext", typeof(object), typeof(FormSelfAdjustingLabel), new UIPropertyMetadata(null, OnFormDataContextChanged));

        /// <summary>
        /// This text is parsed with bool.TryParse, so it must read true or false in any letter
        /// case. Any other text, including the empty default, turns adjusting off.
        /// </summary>
        public static DependencyProperty AdjustWhenProperty 
            = DependencyProperty.Register("AdjustWhen", typeof(string),
            typeof(FormSelfAdjustingLabel), new UIPropertyMetadata(string.Empty, OnAdjustWhenPropertyChanged));

        /// <summary>
        /// Pairs are written as Name:Value and separated by semicolons, for example
        /// FontWeight:Bold;IsEnabled:False.
        /// </summary>
        public static DependencyProperty AdjustDataProperty
            = DependencyProperty.Register("AdjustData", typeof(string),
            typeof(FormSelfAdjustingLabel), new UIPropertyMetadata(string.Empty, OnAdjustDataChanged));


        #endregion

        #region Public Properties

        public string DataField
        {
            get => GetValue(DataFieldProperty) as string;
            set => SetValue(DataFieldProperty, value);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object FormDataContext
        {
            get => GetValue(FormDataContextProperty);
            set => SetValue(FormDataContextProperty, value);
        }

        public string DataFormatString { get; set; }

        public Type DataModelType { get; set; }

        public string AdjustWhen
        {
            get => GetValue(AdjustWhenProperty) as string;
            set => SetValue(AdjustWhenProperty, value);
        }

        public string AdjustData
        {
            get => GetValue(AdjustDataProperty) as string;
            set => SetValue(AdjustDataProperty, value);
        }

        #endregion

        #region Private Methods

        private static void OnAdjustDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        private static void OnAdjustWhenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        private static void OnDataFieldChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        private static void OnFormDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FormSelfAdjustingLabel)?.Adjust();
        }

        /// <summary>
        /// Work happens only in the Editing, Designing and Previewing modes, and only when the
        /// bound value is a bool equal to AdjustWhen. Otherwise no property is touched, so values
        /// set by an earlier match stay in place.
        /// </summary>
        protected virtual void Adjust()
        {
            if (Mode == ViewMode.Editing
                || Mode == ViewMode.Designing
                || Mode == ViewMode.Previewing)
            {
                var value = DataBinder.Eval(FormDataContext, DataField);

                if (value is bool dataValue)
                {
                    if (bool.TryParse(AdjustWhen, out var adjustValue))
                    {
                        if (dataValue == adjustValue)
                        {
                            //run adjustment
                            var values = AdjustData.Split(';');
                            foreach (var v in values)
                            {
                                // A piece with no colon, or with more than one colon, does not
                                // split into exactly two parts and is skipped, as is the empty
                                // piece left by a trailing semicolon. For FontWeight:Bold;Margin,
                                // FontWeight is applied and Margin is ignored.
                                var propertyDetails = v.Split(':');
                                if (propertyDetails.Length == 2)
                                {
                                    var propertyName = propertyDetails[0];
                                    var propertyValue = propertyDetails[1];
                                    // The name is looked up against this class's type, and a name
                                    // that yields no property is skipped. The text value is
                                    // converted to the property's type before SetValue.
                                    var property = typeof(FormSelfAdjustingLabel).GetDependencyProperty(propertyName);
                                    if (property != null)
                                    {
                                        SetValue(property, property.PropertyType.GetStronglyTypedValue(propertyValue));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
