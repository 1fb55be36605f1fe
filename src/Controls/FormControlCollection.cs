using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using VALNEVIK.Huxley.RF.API.Core.Presentation.Components;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls;

using System.Windows;
using System.Collections.ObjectModel;

namespace VALNEVIK.Huxley.RF.Forms.Controls
{
    /// <summary>
    /// Mirrors every added form item into the owner's Children so the host panel draws it. Replace,
    /// Move and Reset are ignored, so a Clear leaves the old items in the panel.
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
            // Only Add and Remove are mirrored; the base call first raises the event for other
            // listeners.
            if (e.Action == NotifyCollectionChangedAction.Add)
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
    }
}
