using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;

using System.Windows;
using System.Collections.ObjectModel;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    /// <summary>
    /// Mirrors every added, replaced or removed form item into the owner's Children so the host
    /// panel draws it; a Clear takes the items out of the panel too. Move is ignored.
    /// </summary>
    public class FormControlCollection : ObservableCollection<IFormControl>
    {
        public FormControlCollection(SubFormView owner)
        {
            OwnerContainer = owner;
        }

        private SubFormView OwnerContainer { get; set; }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            // The base call first raises the event for other listeners. A replaced item leaves
            // the panel before its replacement joins it.
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (var child in e.OldItems.OfType<FrameworkElement>())
                {
                    OwnerContainer.Children.Remove(child);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach (var ele in e.NewItems)
                {
                    // Items that are not FrameworkElements stay in the collection but are never
                    // shown.
                    var child = ele as FrameworkElement;
                    if (child != null)
                    {
                        // Left/Top alignment lets the item's margin act as its position inside the
                        // panel.
                        child.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                        child.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        OwnerContainer.Children.Add(child);
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var ele in e.OldItems)
                {
                    var child = ele as FrameworkElement;
                    if (child != null)
                    {
                        OwnerContainer.Children.Remove(child);
                    }
                }
            }
        }

        protected override void ClearItems()
        {
            // Reset carries no old items, so they leave the panel before they leave the list.
            foreach (var child in this.OfType<FrameworkElement>())
            {
                OwnerContainer.Children.Remove(child);
            }

            base.ClearItems();
        }
    }
}
