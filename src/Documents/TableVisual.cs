/*
 * Holds the layout and content of one table on a print page: position, size, border settings,
 * columns and the visuals of its items. FormPrintPage builds a bordered panel from these values.
 * DataObjects gathers the DataContext of each DataGridRow among ItemVisuals on first read and then
 * caches that list. Later changes to ItemVisuals are therefore not reflected in it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALNEVIK.Huxley.RF.API.FormTemplates.Documents;
using VALNEVIK.Huxley.RF.API.FormTemplates.Views;
using VALNEVIK.Huxley.RF.Forms.Controls;

namespace VALNEVIK.Huxley.RF.Forms.Documents
{
    public class TableVisual : IFormPageTable
    {
        /// <summary>
        /// Stays null until DataObjects is first read while ItemVisuals is set. After that it is
        /// reused on every read.
        /// </summary>
        private List<object> _dataObjects;
        public Thickness Margin { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public IEnumerable<FrameworkElement> ItemVisuals { get; set; }

        public Brush BorderBrush { get; set; }
        public double BorderThickness { get; set; }

        public IEnumerable<object> DataObjects
        {
            get
            {
                // When ItemVisuals is null the getter returns null and nothing is cached, so a
                // later read after ItemVisuals is set still builds the list.
                if (_dataObjects == null && ItemVisuals != null)
                {
                    _dataObjects = new List<object>();
                    // Only DataGridRow visuals contribute. Other element types in ItemVisuals are
                    // skipped.
                    foreach (var row in ItemVisuals.OfType<DataGridRow>())
                    {
                        if (row != null)
                        {
                            _dataObjects.Add(row.DataContext);
                        }
                    }
                }

                return _dataObjects;
            }
        }

        public IEnumerable<FormTableColumn> Columns { get; set; }

        public bool HasBorder { get; set; }

        /// <summary>
        /// FormPrintPage draws an outline only when this is Raw or RawAndHeader.
        /// </summary>
        public TableBorderType BorderType { get; set; }
    }
}
