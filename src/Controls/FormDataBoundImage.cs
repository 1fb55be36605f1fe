/*
 * An image control that shows picture bytes taken from a form's data object. Setting
 * FormDataContext fires OnFormDataContextChanged, which calls Populate. Populate reads the
 * DataField member of that context through DataBinder.Eval. When the result is a byte array,
 * Populate decodes it into a BitmapImage and uses that as the image's Source.
 */
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    public class FormDataBoundImage : Core.Presentation.Controls.RFImage, IFormDataFieldControl
    {
        #region Fields

        /// <summary>
        /// The name of the member to read from FormDataContext, which defaults to an empty string.
        /// </summary>
        public static DependencyProperty DataFieldProperty
            = DependencyProperty.Register("DataField", typeof(string),
            typeof(FormDataBoundImage), new UIPropertyMetadata(string.Empty, OnDataFieldChanged));

        public static readonly DependencyProperty FormDataContextProperty =
            DependencyProperty.Register("FormDataContext", typeof(object), typeof(FormDataBoundImage), new UIPropertyMetadata(null, OnFormDataContextChanged));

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

        #endregion

        #region Private Methods

        private static void OnDataFieldChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// The static callback receives the owning object as d, and the as-cast with ?. makes a
        /// callback on any other type do nothing.
        /// </summary>
        private static void OnFormDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as FormDataBoundImage)?.Populate();
        }

        /// <summary>
        /// Decoding happens only in the Editing, Designing and Previewing modes. In any other mode,
        /// or when the bound value is null or is not a byte array, the current Source is left as it
        /// was.
        /// </summary>
        protected virtual void Populate()
        {
            if (Mode == API.Core.Views.ViewMode.Editing
                || Mode == API.Core.Views.ViewMode.Designing
                || Mode == API.Core.Views.ViewMode.Previewing)
            {
                var bytes = DataBinder.Eval(FormDataContext, DataField) as byte[];

                if (bytes == null) return;

                using (var stream = new MemoryStream(bytes))
                {
                    var image = new BitmapImage();

                    image.BeginInit();
                    //this mode loads the whole image at once, so the stream can be disposed afterwards
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();

                    Source = image;
                }
            }
        }


        #endregion
    }
}
