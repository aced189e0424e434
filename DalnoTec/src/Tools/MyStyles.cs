/*
 * Extension methods that give forms, user controls, grouping grids, DataGridViews, pivot grids,
 * pivot charts and numeric edit boxes a shared look and behaviour taken from
 * MyInformation.SettingsStyling and MyInformation.SettingsOptions. Settings are read once per
 * call, so a later settings change shows only on controls styled again. Both grid methods also
 * rename column headers from MyInformation.Translations by UI culture. They append two
 * context-menu items: one exports to Excel, the other adds any missing column key to the
 * translations table. Columns must already exist when a grid method runs, because only those
 * present are configured.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DalnoTec.Data;
using DalnoTec.Properties;
using Syncfusion.GridHelperClasses;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.PivotAnalysis;
using Syncfusion.Windows.Forms.PivotChart;
using Syncfusion.Windows.Forms.Tools;

namespace DalnoTec.Tools
{
    public static class MyStyles
    {
        // this to display the form in specific width & height
        public static void ScreenSize(this Form form, int widthPercentage = 70, int heightPercentage = 80)
        {
            // The state is forced to Normal so that the size computed below is the size shown.
            form.WindowState = FormWindowState.Normal;
            var screenBounds = Screen.PrimaryScreen.Bounds;
            // Multiplying before dividing keeps integer precision. With the defaults on a
            // 1920x1080 primary screen, 70 * 1920 / 100 = 1344 and 80 * 1080 / 100 = 864.
            // Fractions are cut off, so 70 * 1366 / 100 gives 956. Only the primary screen is
            // measured.
            form.Width = (widthPercentage * screenBounds.Width) / 100;
            form.Height = (heightPercentage * screenBounds.Height) / 100;
            // StartPosition takes effect when the form is shown, so this call has to come before
            // Show or ShowDialog.
            form.StartPosition = FormStartPosition.CenterScreen;
        }

        #region GridGroupingControl

        // this to adjust the grid background
        public static void GridGroupingControlStyle(this GridGroupingControl gridGroupingControl)
        {
            // The filter is attached to this grid by WireGrid below, and the built-in filter bar
            // is then hidden, which leaves the Excel-style drop-downs as the only filter UI.
            var gridExcelFilter = new GridExcelFilter
            {
                EnableNumberFilter = true,
                EnableDateFilter = true,
                AllowResize = true,
                AllowSearch = true
            };
            gridExcelFilter.WireGrid(gridGroupingControl);
            // This is set on the type rather than on this instance, so it applies to every
            // GridExcelFilter in the process.
            GridExcelFilter.EnableFilteredColumnIcon = false;

            gridGroupingControl.TopLevelGroupOptions.ShowFilterBar = false;

            // Only columns already in the descriptor are made filterable; columns added after this
            // call keep their default.
            foreach (var gridColumnDescriptor in gridGroupingControl.TableDescriptor.Columns)
            {
                gridColumnDescriptor.AllowFilter = true;
            }

            gridGroupingControl.TableOptions.AllowSelection = GridSelectionFlags.Cell | GridSelectionFlags.Row |
                                                              GridSelectionFlags.AlphaBlend;
            gridGroupingControl.TableModel.Options.AlphaBlendSelectionColor = Color.Red;
            gridGroupingControl.TableModel.Options.ExcelLikeSelectionFrame = true;
            gridGroupingControl.TableModel.Options.ExcelLikeCurrentCell = true;


            gridGroupingControl.ShowNavigationBar = true;
            gridGroupingControl.ShowNavigationBarToolTips = true;
            gridGroupingControl.ShowGroupDropArea = true;
            gridGroupingControl.RecordNavigationBar.BackColor = Color.Green;
            gridGroupingControl.RecordNavigationBar.ForeColor = Color.White;
            gridGroupingControl.GridVisualStyles = GridVisualStyles.Office2013;
            gridGroupingControl.GridOfficeScrollBars = OfficeScrollBars.Metro;
            gridGroupingControl.Splitter.BackColor = Color.Green;
            gridGroupingControl.HierarchicalGroupDropArea = true;
            gridGroupingControl.AllowProportionalColumnSizing =
                MyInformation.SettingsOptions.ProportionalColumns;
            gridGroupingControl.TopLevelGroupOptions.ShowCaption = true;
            // Editing, adding and removing are all off, and clicking a cell does not activate its
            // editor, so the grid is read-only.
            gridGroupingControl.TableDescriptor.AllowEdit = false;
            gridGroupingControl.TableDescriptor.AllowNew = false;
            gridGroupingControl.TableDescriptor.AllowRemove = false;
            gridGroupingControl.ActivateCurrentCellBehavior = GridCellActivateAction.None;
            gridGroupingControl.MarkRowHeader = true;
            gridGroupingControl.MarkColHeader = true;
            gridGroupingControl.EnableTouchMode = MyInformation.SettingsStyling.TouchMode;
            gridGroupingControl.Appearance.AnyCell.VerticalAlignment = GridVerticalAlignment.Middle;
            gridGroupingControl.Appearance.AlternateRecordFieldCell.BackColor = Color.AliceBlue;
            gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.BackColor = Color.AliceBlue;
            gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.Font.Bold = true;
            gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.HorizontalAlignment =
                GridHorizontalAlignment.Right;
            gridGroupingControl.TopLevelGroupOptions.ShowSummaries = true;
            gridGroupingControl.TableDescriptor.Appearance.AnyRecordFieldCell.CurrencyEdit.CurrencyDecimalDigits =
                MyInformation.SettingsOptions.CurrencyDecimalDigit;
            // Record cells show no currency symbol. The negative pattern follows the positive
            // style: CurrencyStyle 2 gives 12, and any other value gives 8.
            gridGroupingControl.TableDescriptor.Appearance.AnyRecordFieldCell.CurrencyEdit.CurrencySymbol = "";
            gridGroupingControl.TableDescriptor.Appearance.AnyRecordFieldCell.CurrencyEdit.CurrencyPositivePattern =
                MyInformation.SettingsOptions.CurrencyStyle;
            gridGroupingControl.TableDescriptor.Appearance.AnyRecordFieldCell.CurrencyEdit.CurrencyNegativePattern =
                MyInformation.SettingsOptions.CurrencyStyle == 2 ? 12 : 8;

            // Summary cells are formatted only when summary rows already exist; with none, this
            // block is skipped even though ShowSummaries is on.
            if (gridGroupingControl.TableDescriptor.SummaryRows.Count > 0)
            {
                gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.CurrencyEdit.CurrencyDecimalDigits =
                MyInformation.SettingsOptions.CurrencyDecimalDigit;
                gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.CurrencyEdit.CurrencySymbol = "";
                gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.CurrencyEdit.CurrencyPositivePattern =
                    MyInformation.SettingsOptions.CurrencyStyle;
                gridGroupingControl.TableDescriptor.Appearance.AnySummaryCell.CurrencyEdit.CurrencyNegativePattern =
                    MyInformation.SettingsOptions.CurrencyStyle == 2 ? 12 : 8;

                // Only the first summary row gets currency cells and a title such as "Total "
                // followed by MyInformation.LcCurrencyName; any further summary rows keep their
                // own settings.
                foreach (var item in gridGroupingControl.TableDescriptor.SummaryRows[0].SummaryColumns)
                    item.Appearance.AnySummaryCell.CellType = GridCellTypeName.Currency;

                gridGroupingControl.TableDescriptor.SummaryRows[0].Title = "Total " + MyInformation.LcCurrencyName;
            }

            // Each header is looked up by exact, case-sensitive MappingName. With CultureUI "en"
            // the English text is used, otherwise Other; an empty text or a missing entry keeps
            // the current header. For example, a column "qty" with English "Quantity" and an empty
            // Other shows "Quantity" in English and stays "qty" in any other culture.
            foreach (var column in gridGroupingControl.TableDescriptor.Columns)
            {
                var tColumn = MyInformation.Translations.FirstOrDefault(s => s.Key == column.MappingName);
                column.HeaderText = tColumn != null
                    ? DalnoTec.Properties.Settings.Default.CultureUI == "en"
                        ? string.IsNullOrEmpty(tColumn.English) ? column.HeaderText : tColumn.English
                        : string.IsNullOrEmpty(tColumn.Other)
                            ? column.HeaderText
                            : tColumn.Other
                    : column.HeaderText;
            }

            gridGroupingControl.TableDescriptor.Appearance.AnyHeaderCell.Font.Bold = true;

            // With BigData on, the load-time settings below are added on top of everything set
            // above.
            if (MyInformation.SettingsOptions.BigData)
                gridGroupingControl.OptimizeGridSettings();

            // Both menu handlers capture this grid, so each item acts on the grid it was created
            // for.
            var itemExcel = new ToolStripMenuItem { Image = Resources.img_Excel, Text = "Export to Excel" };
            itemExcel.Click += (d, e) => { MyFunctions.ExportGridToExcel(gridGroupingControl); };

            var itemTranslate = new ToolStripMenuItem { Image = Resources.img_Language, Text = "Translation" };
            itemTranslate.Click += (d, e) =>
            {
                try
                {
                    // A new context is opened on every click and disposed after saving, so nothing
                    // is kept between clicks.
                    using (var db = new Entities())
                    {
                        // All rows are loaded once and compared in memory without regard to case,
                        // so a key that differs only in case counts as already present.
                        var all = db.translations.ToList();
                        foreach (var column in gridGroupingControl.TableDescriptor.Columns)
                        {
                            if (all.Any(s => s.Key.ToLower().Equals(column.MappingName.ToLower())))
                                continue;
                            // New keys start with English equal to the column name and an empty
                            // Other, so under a non-English UI the header keeps its current text
                            // until Other is filled in.
                            var tColumn = new translation
                            {
                                Key = column.MappingName,
                                English = column.MappingName,
                                Other = ""
                            };

                            db.translations.Add(tColumn);
                            // Adding the row to the in-memory list as well stops two columns with
                            // the same mapping name from being inserted twice in one save.
                            all.Add(tColumn);
                        }

                        // All new rows are written in one SaveChanges; if it throws, the catch
                        // below shows and logs the error instead of the OK message.
                        // MyInformation.Translations is not reloaded here, so headers change only
                        // once the grid is styled again.
                        db.SaveChanges();
                    }

                    MyInformation.Msg.ShowOkMessage();
                }
                catch (Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                }
            };

            // A new menu is created when the grid has none, and an existing menu gets a separator
            // first. Nothing checks for earlier items, so every call appends another Translation
            // and Export pair.
            if (gridGroupingControl.ContextMenuStrip == null)
            {
                var ctm = new ContextMenuStrip();
                gridGroupingControl.ContextMenuStrip = ctm;
            }
            else
                gridGroupingControl.ContextMenuStrip.Items.Add(new ToolStripSeparator());


            gridGroupingControl.ContextMenuStrip.Items.Add(itemTranslate);
            gridGroupingControl.ContextMenuStrip.Items.Add(itemExcel);
        }

        // this to achieve performance on big data (millions of records performance)
        private static void OptimizeGridSettings(this GridGroupingControl grid)
        {
            // This runs only from GridGroupingControlStyle when BigData is set. It turns off table
            // threading and switches list-change, sort-position and counter handling to the modes
            // chosen for large record sets; nothing here restores the previous values.
            grid.AllowedOptimizations = EngineOptimizations.RecordsAsDisplayElements;
            grid.AllowOptimizeLoadTime = true;
            grid.CounterLogic = EngineCounters.Recalc;
            grid.UseDefaultsForFasterDrawing = true;
            grid.InvalidateAllWhenListChanged = true;
            grid.Table.AllowThreading = false;
            grid.UpdateDisplayFrequency = 0;
            grid.InsertRemoveBehavior = GridListChangedInsertRemoveBehavior.Optimized;
            grid.SortPositionChangedBehavior = GridListChangedInsertRemoveBehavior.Optimized;
            grid.UseOldListChangedHandler = false;
            grid.RaiseSourceListChangedEventsOnEngineOnly = true;
            grid.BindToCurrencyManager = true;
        }

        #endregion

        #region PivotChart

        public static void PivotChartStyle(this PivotChart pivotChart)
        {
            // All four field sections stay visible for arranging fields, while the legend and the
            // separate field list are hidden.
            pivotChart.AxisFieldSection.Visible = true;
            pivotChart.LegendFieldSection.Visible = true;
            pivotChart.ValueFieldSection.Visible = true;
            pivotChart.FilterFieldSection.Visible = true;
            pivotChart.ShowLegend = false;
            pivotChart.ShowPivotTableFieldList = false;

            // Only the axis section gets custom colours; the other sections keep the theme's
            // colours.
            pivotChart.AxisFieldSection.ItemBackColor = Color.Yellow;
            pivotChart.AxisFieldSection.ItemForeColor = Color.Black;
            pivotChart.AxisFieldSection.BackInterior = Color.SkyBlue;
        }

        #endregion

        #region PivotGridControl

        public static void PivotStyle(this PivotGridControl pivotGridControl)
        {
            pivotGridControl.ShowPivotTableFieldList = false;
            pivotGridControl.ShowGroupBar = true;
            pivotGridControl.AllowFiltering = true;
            pivotGridControl.AllowSorting = true;
            pivotGridControl.TableControl.AllowRowPivotFiltering = true;
            pivotGridControl.TableControl.AllowSelection = true;
            // Unlike the grouping grid, the pivot grid allows column, multiple and range selection
            // with an Excel-like frame, and its headers stay frozen while scrolling.
            pivotGridControl.TableModel.Options.AllowSelection = GridSelectionFlags.Cell | GridSelectionFlags.Row |
                                                                 GridSelectionFlags.AlphaBlend |
                                                                 GridSelectionFlags.Column | GridSelectionFlags.Multiple |
                                                                 GridSelectionFlags.Any;
            pivotGridControl.TableModel.Options.ExcelLikeSelectionFrame = true;
            pivotGridControl.TableModel.Options.ExcelLikeCurrentCell = true;
            pivotGridControl.TableModel.Options.SelectionFrameOption = SelectionFrameOption.Range;
            pivotGridControl.TableControl.FreezeHeaders = true;
            pivotGridControl.GridVisualStyles = GridVisualStyles.Office2019White;
        }

        #endregion

        #region DataGridView

        // this to adjust the grid background
        public static void DataGridViewStyle(this DataGridView gridView, bool editMode = false)
        {
            gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridView.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
            gridView.BackgroundColor = Color.White;
            // Without editMode the grid's existing EditMode is left as it was rather than reset.
            if (editMode)
            {
                gridView.EditMode = DataGridViewEditMode.EditOnEnter;
            }

            // Headers are translated by the same rules as the grouping grid, but keyed on
            // DataPropertyName instead of a mapping name.
            foreach (DataGridViewColumn column in gridView.Columns)
            {
                var tColumn = MyInformation.Translations.FirstOrDefault(s => s.Key == column.DataPropertyName);
                column.HeaderText = tColumn != null
                    ? DalnoTec.Properties.Settings.Default.CultureUI == "en"
                        ? string.IsNullOrEmpty(tColumn.English) ? column.HeaderText : tColumn.English
                        : string.IsNullOrEmpty(tColumn.Other)
                            ? column.HeaderText
                            : tColumn.Other
                    : column.HeaderText;
            }

            var itemExcel =
                new ToolStripMenuItem { Image = Resources.img_Import, Text = "Export to Excel" };
            // Export here goes through CodeTecLib's OpenInExcel, while the grouping grid uses
            // MyFunctions.ExportGridToExcel.
            itemExcel.Click += (d, e) => { CodeTecLib.CodeTecFunctions.OpenInExcel(gridView); };

            var itemTranslate =
                new ToolStripMenuItem { Image = Resources.img_Language, Text = "Translation" };
            itemTranslate.Click += (d, e) =>
            {
                try
                {
                    using (var db = new Entities())
                    {
                        var all = db.translations.ToList();
                        // Seeding works as in the grouping-grid handler: keys missing without
                        // regard to case are added with English set to the data property name and
                        // an empty Other.
                        foreach (DataGridViewColumn column in gridView.Columns)
                        {
                            if (all.Any(s => s.Key.ToLower().Equals(column.DataPropertyName.ToLower())))
                                continue;
                            var tColumn = new translation
                            {
                                Key = column.DataPropertyName,
                                English = column.DataPropertyName,
                                Other = ""
                            };

                            db.translations.Add(tColumn);
                            all.Add(tColumn);
                        }

                        db.SaveChanges();
                    }

                    MyInformation.Msg.ShowOkMessage();
                }
                catch (Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex, true);
                }
            };

            // As with the grouping grid, every call appends the two items again, after a separator
            // when a menu already exists.
            if (gridView.ContextMenuStrip == null)
            {
                var ctm = new ContextMenuStrip();
                gridView.ContextMenuStrip = ctm;
            }
            else
                gridView.ContextMenuStrip.Items.Add(new ToolStripSeparator());


            gridView.ContextMenuStrip.Items.Add(itemTranslate);
            gridView.ContextMenuStrip.Items.Add(itemExcel);
        }

        #endregion

        #region Form Style

        public static void UserControlStyle(this System.Windows.Forms.UserControl userControl)
        {
            // Only font, reading direction and colours are applied here; colours are stored as
            // strings and converted by MyFunctions.ColorFromString.
            userControl.Font = MyInformation.SettingsStyling.FormFont;
            userControl.RightToLeft = MyInformation.SettingsStyling.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
            userControl.ForeColor = MyFunctions.ColorFromString(MyInformation.SettingsStyling.FormForeColor);
            userControl.BackColor = MyFunctions.ColorFromString(MyInformation.SettingsStyling.FormBackColor);
        }

        public static void Office2010FormStyle(this Office2010Form office2010Form, bool maximizedState = false,
            bool showHelp = false, bool additional = true)
        {
            office2010Form.DropShadow = MyInformation.SettingsStyling.DropShadow;
            office2010Form.ShowIcon = MyInformation.SettingsStyling.ShowIcon;
            // Touch mode and font are applied only when additional is true; with false, the form
            // keeps its designed font.
            if (additional)
            {
                office2010Form.EnableTouchMode = MyInformation.SettingsStyling.TouchMode;
                office2010Form.Font = MyInformation.SettingsStyling.FormFont;
            }

            office2010Form.RightToLeft = MyInformation.SettingsStyling.RightToLeft ? RightToLeft.Yes : RightToLeft.No;
            office2010Form.ForeColor = MyFunctions.ColorFromString(MyInformation.SettingsStyling.FormForeColor);
            office2010Form.BackColor = MyFunctions.ColorFromString(MyInformation.SettingsStyling.FormBackColor);
            office2010Form.UseOffice2010SchemeBackColor = MyInformation.SettingsStyling.AffectBackgroundColor;
            // CaptionAlign and ColorScheme are stored as integers. Enum.ToObject does not check
            // them, so an undefined number is assigned as it is.
            office2010Form.CaptionAlign =
                (HorizontalAlignment)Enum.ToObject(typeof(HorizontalAlignment),
                    MyInformation.SettingsStyling.CaptionAlign);
            office2010Form.CaptionFont = MyInformation.SettingsStyling.CaptionFont;
            office2010Form.CaptionForeColor = MyFunctions.ColorFromString(MyInformation.SettingsStyling.CaptionForeColor);
            office2010Form.ColorScheme =
                (Office2010Theme)Enum.ToObject(typeof(Office2010Theme), MyInformation.SettingsStyling.FormColor);
            office2010Form.ApplyAeroTheme = false;
            office2010Form.HelpButton = showHelp;
            // When maximizedState is false the window state is left untouched.
            if (maximizedState)
                office2010Form.WindowState = FormWindowState.Maximized;

            office2010Form.StartPosition = FormStartPosition.CenterScreen;
            // KeyPreview lets the form receive key presses before the focused control does.
            office2010Form.KeyPreview = true;
        }

        #endregion

        #region Controls

        public static void ControlDecimalStyle(this Control control, string currency)
        {
            // Only direct children are visited, so controls nested inside panels or group boxes
            // are not reached.
            foreach (Control control2 in control.Controls)
            {
                // The type tests run in this order and stop at the first match, so each control
                // gets at most one of the three formattings.
                var tBox3 = control2 as DoubleTextBox;
                if (tBox3 != null)
                {
                    tBox3.NumberDecimalDigits = MyInformation.SettingsOptions.NumberDecimalDigit;
                    continue;
                }

                var price = control2 as CurrencyEdit;
                if (price != null)
                {
                    price.TextBox.CurrencyDecimalDigits = MyInformation.SettingsOptions.CurrencyDecimalDigit;
                    // Unlike grid cells, edit boxes show the currency symbol the caller passes in,
                    // with the same negative-pattern rule: CurrencyStyle 2 gives 12, any other
                    // value gives 8.
                    price.TextBox.CurrencySymbol = currency;
                    price.TextBox.CurrencyPositivePattern = MyInformation.SettingsOptions.CurrencyStyle;
                    price.TextBox.CurrencyNegativePattern = MyInformation.SettingsOptions.CurrencyStyle == 2 ? 12 : 8;
                    price.ButtonStyle = ButtonAppearance.Metro;
                    continue;
                }

                var tBox2 = control2 as CurrencyTextBox;
                if (tBox2 != null)
                {
                    // Plain currency text boxes get the same digits, symbol and patterns as
                    // CurrencyEdit, but no button style.
                    tBox2.CurrencyDecimalDigits = MyInformation.SettingsOptions.CurrencyDecimalDigit;
                    tBox2.CurrencySymbol = currency;
                    tBox2.CurrencyPositivePattern = MyInformation.SettingsOptions.CurrencyStyle;
                    tBox2.CurrencyNegativePattern = MyInformation.SettingsOptions.CurrencyStyle == 2 ? 12 : 8;
                }
            }
        }

        #endregion
    }
}
