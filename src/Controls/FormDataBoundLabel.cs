using VALNEVIK.Huxley.RF.API.Core.Views;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    /// <summary>
    /// Label that shows the value of one data field of the form's data model, formatted by
    /// DataFormatString and passed through BindingValueConverter when one is set.
    /// </summary>
    public class FormDataBoundLabel : FormLabel, IFormDataFieldControl
    {
        #region Fields

        public static DependencyProperty DataFieldProperty
            = DependencyProperty.Register("DataField", typeof(string),
            typeof(FormDataBoundLabel), new UIPropertyMetadata(string.Empty, OnDataFieldChanged));

        public static readonly DependencyProperty FormDataContextProperty =
            DependencyProperty.Register("FormDataContext", typeof(object), typeof(FormDataBoundLabel), new UIPropertyMetadata(null));

        #endregion

        #region Public Properties

        public string DataField
        {
            get => GetValue(DataFieldProperty) as string;
            set => SetValue(DataFieldProperty, value);
        }

        /// <summary>
        /// The field is read each time the data context is given, even the same model again, as
        /// print gives it on each page with that page's data.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object FormDataContext
        {
            get => GetValue(FormDataContextProperty);
            set
            {
                SetValue(FormDataContextProperty, value);
                Populate();
            }
        }

        public string DataFormatString { get; set; }

        public Type DataModelType { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IValueConverter BindingValueConverter { get; set; }

        #endregion

        #region Private Methods

        private static void OnDataFieldChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FormDataBoundLabel)?.Populate();
        }

        /// <summary>
        /// Like the other data-bound controls, the text follows the data only in editing,
        /// designing or previewing mode, and only once there is a data context.
        /// </summary>
        protected virtual void Populate()
        {
            if (FormDataContext == null || string.IsNullOrEmpty(DataField))
                return;

            if (Mode == ViewMode.Editing
                || Mode == ViewMode.Designing
                || Mode == ViewMode.Previewing)
            {
                var value = DataBinder.Eval(FormDataContext, DataField);

                if (BindingValueConverter != null)
                {
                    value = BindingValueConverter.Convert(value, typeof(string), null, CultureInfo.CurrentCulture);
                }

                Text = string.IsNullOrEmpty(DataFormatString)
                    ? Convert.ToString(value, CultureInfo.CurrentCulture)
                    : string.Format(CultureInfo.CurrentCulture, DataFormatString, value);
            }
        }

        #endregion
    }
}
