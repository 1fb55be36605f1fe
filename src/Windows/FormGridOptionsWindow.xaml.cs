/*
 * Shows and edits the grid settings of a FormView: grid size, grid line visibility and snapping to
 * the grid. The constructor fills the size combo with six fixed centimetre sizes. When a view is
 * given, it also mirrors the view's current settings into the controls. OK writes the controls
 * back to the view and asks it to redraw and refresh its snapping, while Cancel closes without
 * touching the view. FormGridSizeDef is the item type behind each combo entry, and its value-based
 * Equals is what lets the view's current size be matched to a list entry.
 */
using System;
using System.Linq;
using System.Windows;
using VALNEVIK.Huxley.RF.API.Core.Services;
using VALNEVIK.Huxley.RF.Core.Presentation.Controls.RibbonComponents.Base;
using VALNEVIK.Huxley.RF.Forms.Views.Base;

namespace VALNEVIK.Huxley.RF.Forms.Windows
{
    /// <summary>
    /// Interaction logic for FormGridOptionsWindow.xaml
    /// </summary>
    public partial class FormGridOptionsWindow : RFRibbonDialogWindow
    {
        #region Constructors

        public FormGridOptionsWindow()
            : this(null, null)
        { }

        public FormGridOptionsWindow(FormView view, IRFCommandService cmdService) 
            : base(cmdService)
        {
            InitializeComponent();

            View = view;

            CreateGridSizes();
        }

        void CreateGridSizes()
        {
            // Sizes run 0.1, 0.25, 0.5, 0.75, 1 and 5 cm and appear in the combo in this order,
            // labelled through ToString.
            var mmGridSize = new FormGridSizeDef {Size = 0.1, Unit = FormGridSizeUnit.cm};
            var quarterCmGridSize = new FormGridSizeDef { Size = 0.25, Unit = FormGridSizeUnit.cm };
            var halfCmGridSize = new FormGridSizeDef {Size = 0.5, Unit = FormGridSizeUnit.cm};
            var threeQuartersCmGridSize = new FormGridSizeDef { Size = 0.75, Unit = FormGridSizeUnit.cm };
            var oneCmGridSize = new FormGridSizeDef {Size = 1, Unit = FormGridSizeUnit.cm};
            var thickGuides = new FormGridSizeDef {Size = 5, Unit = FormGridSizeUnit.cm};

            cmbGridSizes.Items.Add(mmGridSize);
            cmbGridSizes.Items.Add(quarterCmGridSize);
            cmbGridSizes.Items.Add(halfCmGridSize);
            cmbGridSizes.Items.Add(threeQuartersCmGridSize);
            cmbGridSizes.Items.Add(oneCmGridSize);
            cmbGridSizes.Items.Add(thickGuides);

            // Without a view, both checkboxes keep their default state and no size is preselected.
            if (View != null)
            {
                chkShowGridLines.IsChecked = View.ShowGridLines;
                chkSnapToGrid.IsChecked = View.SnapControlsToGrid;
                // Matching uses FormGridSizeDef.Equals, so a view size of 0.5 cm selects the
                // half-centimetre entry even though it is a different object. The entries are all
                // distinct, so at most one can match, and a size not in the list leaves nothing
                // selected.
                var curGridSize = cmbGridSizes.GetItems<FormGridSizeDef>().SingleOrDefault(ci =>
                {
                    return ci.Equals(View.FormGridSize);
                });
                if (curGridSize != null)
                    cmbGridSizes.SelectedItem = curGridSize;
            }
        }

        #endregion Constructors

        #region Properties

        FormView View { get; set; }

        #endregion Properties

        #region Event Handlers

        void OnOkClicked(object sender, RoutedEventArgs e)
        {
            if (View != null)
            {
                // With no size selected, the view keeps its current grid size.
                var gridSize = cmbGridSizes.GetSelectedItem<FormGridSizeDef>();
                if (gridSize != null)
                    View.FormGridSize = gridSize;
                // An indeterminate checkbox, with IsChecked null, counts as unchecked.
                View.ShowGridLines = chkShowGridLines.IsChecked.HasValue && chkShowGridLines.IsChecked.Value;
                View.SnapControlsToGrid = chkSnapToGrid.IsChecked.HasValue && chkSnapToGrid.IsChecked.Value;

                // The redraw shows the new grid lines, then the view updates its snapping to match
                // the new settings.
                View.InvalidateVisual();
                View.UpdateSnapToGridState();
            }
            this.Close();
        }

        void OnCancelClicked(object sender, RoutedEventArgs e)
        {
            // Close the window
            this.Close();
        }

        #endregion Event Handlers
    }

    #region FormGridSizeDef Class

    /// <summary>
    /// Defaults to 1 cm. ToString uses the current culture, so Size 0.25 with Unit cm gives "0.25
    /// cm", or "0,25 cm" where the comma is the decimal separator.
    /// </summary>
    public class FormGridSizeDef
    {
        public FormGridSizeDef()
        {
            Size = 1;
            Unit = FormGridSizeUnit.cm;
        }

        public double Size { get; set; }

        public FormGridSizeUnit Unit { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1}", Size, Unit);
        }

        #region Overrides of Object

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            // Equal only when both Size, compared exactly as a double, and Unit match; null or any
            // other type gives false.
            var other = obj as FormGridSizeDef;
            return other != null && other.Size == Size && other.Unit == Unit;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }

    #endregion FormGridSizeDef Class
}
