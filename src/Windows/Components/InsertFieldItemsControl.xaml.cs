using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;


namespace VALNEVIK.Huxley.RF.Forms.Windows.Components
{
    public partial class InsertFieldItemsControl : ItemsControl
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public InsertFieldItemsControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// apply filtering query to the item source
        /// this method should be only used if all the fields in the query contained by a
        /// view source
        /// </summary>
        /// <param name="filterQ"></param>
        public void FilterFieldList(Func<FormDataFieldInfo, bool> filterQ)
        {
            var view = ItemsSource as ICollectionView;
            if (view != null && view.CanFilter)
            {
                // The query is stored so FilterList can read it each time the view re-evaluates an
                // item.
                FilterQuery = filterQ;
                view.Filter = FilterList;
                // Refresh makes the view re-run the filter over existing items immediately.
                view.Refresh();

            }

        }

        /// <summary>
        /// Reset the filter
        /// </summary>
        public void RemoveFilter()
        {
            var view = ItemsSource as ICollectionView;
            if (view != null && view.CanFilter)
            {
                //remove filter
                view.Filter = null;
            }
  
        }

        private Func<FormDataFieldInfo, bool> FilterQuery
        {
            get;
            set;

        }

        private bool FilterList(object dataObject)
        {
            var fieldInfo = dataObject as FormDataFieldInfo;
            // Items that are not FormDataFieldInfo, and all items when no query is set, always
            // pass the filter.
            return fieldInfo == null || FilterQuery == null || FilterQuery(fieldInfo);
        }

        public IEnumerable<FormDataFieldInfo> SelectedFields
        {
            get
            {
                // Cast throws if any item is not a FormDataFieldInfo; the result is lazy and
                // reflects selection at the time it is enumerated.
                return Items != null ? 
                    Items.Cast<FormDataFieldInfo>().Where(f => f.IsSelected) : null;
            }
        }


    }


}
