/*
 * Grid that rebuilds itself whenever Source changes. It walks Source's properties by reflection
 * and places each visible detail as a cell, filling two columns row by row. Text cells for the
 * SCOP and Nsc properties are kept so callers can reach them. Each combo-box cell reports a
 * selection change by storing the property name and value in ComboboxType and SelectValue, then
 * raising SelectionChanged, so handlers must read those two properties inside the event.
 */
using AirCooledProductSelectSystem.Models.Project;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AirCooledProductSelectSystem.CustomControls.DetailControl
{
    /// <summary>
    /// 详情表格：把数据对象（如 MachineHeatPerformance）的各详情项排成两列，
    /// BaseDetail 属性为文本单元（DetailItem），BaseDetailCollection 属性为下拉单元（DetailComboboxItem）；
    /// 下拉选择改变时记下是哪个下拉（属性名）和所选值，并引发 SelectionChanged
    /// </summary>
    public class DetailGirdByCustomCell : Grid
    {
        /// <summary>
        /// 数据对象
        /// </summary>
        public object Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// The change callback rebuilds the whole grid, so setting a new data object replaces every
        /// cell.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(object), typeof(DetailGirdByCustomCell), new PropertyMetadata(null, (s, e) => ((DetailGirdByCustomCell)s).Build()));

        /// <summary>
        /// 选择改变的下拉（数据对象的属性名）
        /// </summary>
        public string ComboboxType { get; private set; }

        /// <summary>
        /// 下拉所选的值
        /// </summary>
        public string SelectValue { get; private set; }

        /// <summary>
        /// 除霜修正系数（SCOP）单元
        /// </summary>
        public DetailItem SCOP { get; private set; }

        /// <summary>
        /// 部分负荷能效（Nsc）单元
        /// </summary>
        public DetailItem Nsc { get; private set; }

        /// <summary>
        /// 下拉选择改变
        /// </summary>
        public event EventHandler SelectionChanged;

        private void Build()
        {
            // Old cells, rows and columns are removed first; otherwise a rebuild would stack new
            // cells over the old ones.
            Children.Clear();
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            ColumnDefinitions.Add(new ColumnDefinition());
            ColumnDefinitions.Add(new ColumnDefinition());
            // Reset so that a Source without SCOP or Nsc properties leaves no stale cells
            // reachable.
            SCOP = null;
            Nsc = null;
            if (Source == null)
            {
                return;
            }
            int index = 0;
            // Indexers are skipped because GetValue on them needs index arguments. Properties are
            // taken in the order reflection returns them.
            foreach (var property in Source.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                UIElement cell = null;
                // Hidden details (IsVisibility false) get no cell and take no grid position.
                if (property.GetValue(Source) is BaseDetail detail && detail.IsVisibility)
                {
                    var item = new DetailItem { Source = detail, MinHeight = 26 };
                    // Matched by name suffix; if several properties end in SCOP or Nsc, the last
                    // one placed wins.
                    if (property.Name.EndsWith("SCOP")) SCOP = item;
                    if (property.Name.EndsWith("Nsc")) Nsc = item;
                    cell = item;
                }
                else if (property.GetValue(Source) is BaseDetailCollection collection && collection.IsVisibility)
                {
                    var item = new DetailComboboxItem { Head = collection.Head, DefaultValue = collection.DefualtValue, Source = collection.Items, MinHeight = 26 };
                    // A default value missing from Items gives IndexOf -1, so the first item is
                    // selected instead.
                    item.SelectIndex(Math.Max(0, collection.Items.IndexOf(collection.DefualtValue)));
                    // The property name is captured per cell, so each combo box reports its own
                    // property.
                    string name = property.Name;
                    item.SelectCheaged = value =>
                    {
                        ComboboxType = name;
                        SelectValue = value;
                        SelectionChanged?.Invoke(this, EventArgs.Empty);
                    };
                    cell = item;
                }
                if (cell == null)
                {
                    continue;
                }
                // Example of the layout: index 0 adds row 0 and goes to column 0, index 1 goes to
                // row 0 column 1, and index 2 adds row 1 and goes to column 0.
                if (index % 2 == 0)
                {
                    RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }
                SetRow(cell, index / 2);
                SetColumn(cell, index % 2);
                Children.Add(cell);
                // Only placed cells advance the index, so skipped properties leave no gaps.
                index++;
            }
        }
    }
}
