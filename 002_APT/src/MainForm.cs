/*
 * Declares the main window as a sealed partial WinForms form derived from AldaTor.WForm. It holds
 * fields for menus, context menus, seven AldaTor list views, panels, splitters, a status bar, two
 * SQL commands with two background workers, and a refresh timer. It also keeps decimal totals and
 * limits, saved layout sizes, busy and closing flags, and licensing and registration objects.
 * Construction runs in a fixed order: field initializers create the date picker, registration,
 * licensing and splash objects; then the constructor hides the form, calls InitializeComponent and
 * attaches one ListViewSortManager to each list view. Dispose releases the components container
 * before the base form cleans up.
 */
using System;
using System.Drawing;

public sealed partial class MainForm : AldaTor.WForm
{
    /// <summary>
    /// Container released by Dispose. It has no initializer, so it can still be null when Dispose
    /// runs, which is why Dispose checks it first.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The form declares both a ToolStrip-based MenuStrip and classic System.Windows.Forms.MenuItem
    /// objects. These are separate WinForms families: a MenuItem goes only into a MainMenu or
    /// ContextMenu, and a ToolStripMenuItem goes only into a ToolStrip, so items cannot be moved
    /// between them.
    /// </summary>
    private System.Windows.Forms.MenuStrip mainMenu;
    /// <summary>
    /// First of the seven AldaTor.WListView fields that receive a sorter in the constructor. This
    /// one pairs with mainListSorter, so renaming or replacing it means updating that constructor
    /// call as well.
    /// </summary>
    private AldaTor.WListView ItemList;
    private System.Windows.Forms.ColumnHeader mainListColumn1;
    private System.Windows.Forms.ColumnHeader mainListColumn2;
    private System.Windows.Forms.ColumnHeader mainListColumn3;
    private System.Windows.Forms.MenuItem fileMenu;
    private System.Windows.Forms.MenuItem editMenu;
    private System.Windows.Forms.MenuItem viewMenu;
    private System.Windows.Forms.MenuItem toolsMenu;
    private System.Windows.Forms.MenuItem helpMenu;
    private System.Windows.Forms.MenuItem exitMenuItem;
    private System.Windows.Forms.MenuItem saveMenuItem;
    private System.Windows.Forms.MenuItem printMenuItem;
    private System.Windows.Forms.MenuItem refreshMenuItem;
    private System.Windows.Forms.ColumnHeader mainListColumn4;
    private System.Windows.Forms.Label LaborCostLabel;
    private System.Windows.Forms.Label LaborCostTotalLabel;
    private System.Windows.Forms.Label amountLabel;
    private System.Windows.Forms.Label CompletedDateLabel;
    private System.Windows.Forms.Label StartDateLabel;
    private System.Windows.Forms.GroupBox detailsGroup;
    private System.Windows.Forms.Label MaterialCostLabel;
    private System.Windows.Forms.Label BudgetLabel;
    private System.Windows.Forms.Label BudgetTotalLabel;
    private System.Windows.Forms.Label detailLabel4;
    private System.Windows.Forms.Label detailLabel5;
    private System.Windows.Forms.Label MaterialCostTotalLabel;
    private System.Windows.Forms.Label ProjectedCostLabel;
    private System.Windows.Forms.Label ProjectedLaborLabel;
    private System.Windows.Forms.Label detailLabel9;
    private System.Windows.Forms.Label detailLabel10;
    private System.Windows.Forms.Label detailLabel11;
    private System.Windows.Forms.Label detailLabel12;
    private System.Windows.Forms.Label detailLabel13;
    private System.Windows.Forms.TextBox searchTextBox;
    private System.Windows.Forms.ColumnHeader listColumn5;
    private System.Windows.Forms.ColumnHeader listColumn6;
    /// <summary>
    /// Public, unlike most column headers here, so code outside this form can read or change the
    /// column directly, for example its Text or Width.
    /// </summary>
    public System.Windows.Forms.ColumnHeader ResultColumn;
    private System.Windows.Forms.Splitter leftSplitter;
    private System.Windows.Forms.Label footerLabel1;
    private System.Windows.Forms.Label footerLabel2;
    private System.Windows.Forms.ColumnHeader gridColumn1;
    private System.Windows.Forms.ColumnHeader gridColumn2;
    /// <summary>
    /// ADO.NET command with no initializer here. Executing a SqlCommand requires its Connection
    /// property to be set and that connection to be open; otherwise the call throws
    /// InvalidOperationException.
    /// </summary>
    private System.Data.SqlClient.SqlCommand loadCommand;
    private System.Windows.Forms.ColumnHeader gridColumn3;
    /// <summary>
    /// A BackgroundWorker raises DoWork on a thread-pool thread, so that handler must not touch
    /// WinForms controls. ProgressChanged and RunWorkerCompleted return to the UI thread when the
    /// worker was started from it, and controls may be updated there.
    /// </summary>
    private System.ComponentModel.BackgroundWorker loadWorker;
    private System.Windows.Forms.Panel contentPanel;
    private System.Windows.Forms.Label contentLabel;
    private System.Windows.Forms.RadioButton ShowAllRadio;
    private System.Windows.Forms.RadioButton viewRadioTwo;
    private System.Windows.Forms.ListView secondaryListView;
    private System.Windows.Forms.ColumnHeader secondaryColumn1;
    private System.Windows.Forms.ColumnHeader secondaryColumn2;
    private System.Windows.Forms.ColumnHeader secondaryColumn3;
    private System.Windows.Forms.RadioButton allFilterRadio;
    /// <summary>
    /// A WinForms timer raises Tick on the UI thread. Its handler can therefore update controls
    /// directly, but the window stops responding for as long as the handler runs.
    /// </summary>
    private System.Windows.Forms.Timer refreshTimer;
    private AldaTor.WPanel tablePanel;
    private System.Windows.Forms.Splitter rightSplitter;
    private System.Windows.Forms.Panel sidePanel;
    /// <summary>
    /// Classic StatusBarPanel objects appear only in a StatusBar whose ShowPanels property is true;
    /// with it false, only the bar's own Text is shown.
    /// </summary>
    private System.Windows.Forms.StatusBarPanel statusTextPanel;
    private System.Windows.Forms.StatusBarPanel statusTimePanel;
    private System.Windows.Forms.StatusBar statusBar;
    /// <summary>
    /// Second SqlCommand, with the same connection requirement as loadCommand before it can
    /// execute.
    /// </summary>
    private System.Data.SqlClient.SqlCommand saveCommand;
    private System.Windows.Forms.MenuItem legacyMenuItem1;
    private System.Windows.Forms.MenuItem legacyMenuItem2;
    private System.Windows.Forms.MenuItem legacyMenuItem3;
    private System.Windows.Forms.MenuItem legacyMenuItem4;
    private System.Windows.Forms.MenuItem legacyMenuItem5;
    private System.Windows.Forms.MenuItem legacyMenuItem6;
    private System.Windows.Forms.MenuItem legacyMenuItem7;
    private System.Windows.Forms.MenuItem legacyMenuItem8;
    private System.Windows.Forms.MenuItem legacyMenuItem9;
    private System.Windows.Forms.MenuItem legacyMenuItem10;
    private System.Windows.Forms.MenuItem legacyMenuItem11;
    private System.Windows.Forms.MenuItem legacyMenuItem12;
    private System.Windows.Forms.MenuItem legacyMenuItem13;
    private System.Windows.Forms.MenuItem legacyMenuItem14;
    private System.Windows.Forms.MenuItem legacyMenuItem15;
    private System.Windows.Forms.MenuItem legacyMenuItem16;
    private System.Windows.Forms.MenuItem legacyMenuItem17;
    private System.Windows.Forms.MenuItem legacyMenuItem18;
    /// <summary>
    /// Follows the same UI-thread rule as loadWorker. Calling RunWorkerAsync while IsBusy is still
    /// true throws InvalidOperationException, so a second start must wait until RunWorkerCompleted
    /// has fired.
    /// </summary>
    private System.ComponentModel.BackgroundWorker saveWorker;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addHelpContextMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolSeparator2;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem6;
    private System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpLinkMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem9;
    private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
    private System.Windows.Forms.ToolStripMenuItem versionCheckMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem12;
    private System.Windows.Forms.ToolStripMenuItem workcentresMenuItem;
    /// <summary>
    /// First of the ContextMenuStrip fields, lettered A through G. Each strip shows only when it is
    /// assigned to a control's ContextMenuStrip property or opened with Show.
    /// </summary>
    private System.Windows.Forms.ContextMenuStrip contextMenuA;
    private System.Windows.Forms.ToolStripMenuItem refreshItemsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem ViewItemMenu;
    private System.Windows.Forms.ToolStripMenuItem OpenItemMenu;
    private System.Windows.Forms.ToolStripSeparator contextSeparator1;
    private System.Windows.Forms.ToolStripSeparator contextSeparator2;
    private System.Windows.Forms.ToolStripMenuItem itemBatchMenuItem;
    private System.Windows.Forms.ToolStripMenuItem itemBatchOpenMenuItem;
    private System.Windows.Forms.ToolStripMenuItem itemBatchClosedMenuItem;
    private System.Windows.Forms.ToolStripMenuItem itemBatchAllMenuItem;
    private System.Windows.Forms.ToolStripMenuItem itemDocumentMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator3;
    private System.Windows.Forms.ContextMenuStrip contextMenuB;
    private System.Windows.Forms.ToolStripMenuItem contextItem9;
    private System.Windows.Forms.ToolStripMenuItem DetailsMenu;
    private System.Windows.Forms.ToolStripMenuItem EditMenu;
    private System.Windows.Forms.ToolStripMenuItem DeleteMenu;
    private System.Windows.Forms.ToolStripSeparator contextSeparator4;
    private System.Windows.Forms.ToolStripMenuItem statusFilterMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onlyStatusMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator5;
    private System.Windows.Forms.ToolStripMenuItem recordBatchMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator6;
    private System.Windows.Forms.ToolStripMenuItem contextItem16;
    private System.Windows.Forms.ToolStripMenuItem coreStatusesMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator7;
    private System.Windows.Forms.ToolStripMenuItem statusOneMenuItem;
    private System.Windows.Forms.ToolStripMenuItem statusTwoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem statusThreeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem otherStatusesMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onlyStatusOneMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onlyStatusTwoMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onlyStatusThreeMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onlyOtherStatusesMenuItem;
    private System.Windows.Forms.ToolStripMenuItem recordBatchOpenMenuItem;
    private System.Windows.Forms.ToolStripMenuItem recordBatchClosedMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator8;
    private System.Windows.Forms.ToolStripMenuItem recordBatchAllMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator9;
    private System.Windows.Forms.ToolStripMenuItem recordDocumentMenuItem;
    private System.Windows.Forms.ContextMenuStrip contextMenuC;
    private System.Windows.Forms.ToolStripMenuItem AddDetailMenu;
    private System.Windows.Forms.ToolStripMenuItem ExportDetailMenu;
    private System.Windows.Forms.ToolStripMenuItem RemoveDetailMenu;
    private System.Windows.Forms.ContextMenuStrip contextMenuD;
    private System.Windows.Forms.ToolStripMenuItem AddAuxMenu;
    private System.Windows.Forms.ToolStripMenuItem EditAuxMenu;
    private System.Windows.Forms.ToolStripMenuItem RemoveAuxMenu;
    private System.Windows.Forms.ContextMenuStrip contextMenuE;
    private System.Windows.Forms.ToolStripMenuItem AddSecondaryMenu;
    private System.Windows.Forms.ToolStripMenuItem EditSecondaryMenu;
    private System.Windows.Forms.ToolStripMenuItem RemoveSecondaryMenu;
    private System.Windows.Forms.ContextMenuStrip contextMenuF;
    private System.Windows.Forms.ToolStripMenuItem ShowEntryDetailsMenu;
    private System.Windows.Forms.ToolStripMenuItem EditEntryMenu;
    private System.Windows.Forms.ToolStripMenuItem RemoveEntryMenu;
    private System.Windows.Forms.Label noteLabel1;
    private System.Windows.Forms.ToolStripMenuItem userOptionsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem displayOptionMenuItem;
    private System.Windows.Forms.ToolStripMenuItem supportPageMenuItem;
    private System.Windows.Forms.ToolStripMenuItem websiteMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toggleHelpMenuItem;
    private AldaTor.WHelpText helpText;
    /// <summary>
    /// A single ToolTip can serve many controls, because each control's text is registered
    /// separately through SetToolTip.
    /// </summary>
    private System.Windows.Forms.ToolTip helpToolTip;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem19;
    private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolSeparator3;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem21;
    private System.Windows.Forms.ToolStripSeparator toolSeparator4;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem22;
    private System.Windows.Forms.ToolStripMenuItem CopyMenu;
    private System.Windows.Forms.ToolStripMenuItem showStatusThreeMenuItem;
    private System.Windows.Forms.Label filterStatusLabel;
    private System.Windows.Forms.Panel infoPanel;
    private System.Windows.Forms.TextBox infoTextBox;
    private System.Windows.Forms.Splitter infoSplitter;
    private System.Windows.Forms.Panel infoSidePanel;
    private System.Windows.Forms.ToolStripMenuItem anyDateMenuItem;
    private System.Windows.Forms.ToolStripMenuItem onDateMenuItem;
    private System.Windows.Forms.ToolStripMenuItem fromDateMenuItem;
    private System.Windows.Forms.ToolStripMenuItem backupMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem29;
    private System.Windows.Forms.ToolStripMenuItem forumMenuItem;
    private System.Windows.Forms.ToolStripMenuItem documentationMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem32;
    private System.Windows.Forms.ToolStripMenuItem toolMenuItem33;
    private AldaTor.WPanel detailPanel;
    private System.Windows.Forms.TextBox detailTextBox;
    private AldaTor.WPanel filterBarPanel;
    private System.Windows.Forms.Label searchBoxLabel;
    private System.Windows.Forms.Label searchLabel;
    private System.Windows.Forms.TextBox searchBox;
    private AldaTor.WListView MainList;
    private System.Windows.Forms.ColumnHeader summaryColumn1;
    private System.Windows.Forms.ColumnHeader summaryColumn2;
    private System.Windows.Forms.ColumnHeader summaryColumn3;
    private System.Windows.Forms.ColumnHeader summaryColumn4;
    private System.Windows.Forms.ColumnHeader summaryColumn5;
    /// <summary>
    /// Public like ResultColumn, so code outside the form can reach this header.
    /// </summary>
    public System.Windows.Forms.ColumnHeader SummaryAmountColumn;
    private AldaTor.WListView historyListView;
    private System.Windows.Forms.ColumnHeader historyColumn1;
    private System.Windows.Forms.ColumnHeader historyColumn2;
    private System.Windows.Forms.ColumnHeader historyColumn3;
    private System.Windows.Forms.ColumnHeader historyColumn4;
    private System.Windows.Forms.ColumnHeader historyColumn5;
    private System.Windows.Forms.ColumnHeader historyColumn6;
    private AldaTor.WHelpText activityListHelp;
    private System.Windows.Forms.TabControl mainTabs;
    private System.Windows.Forms.TabPage firstTab;
    private AldaTor.WHelpText firstHelpText;
    private AldaTor.WListView DetailList;
    private System.Windows.Forms.ColumnHeader firstColumn1;
    private System.Windows.Forms.ColumnHeader firstColumn2;
    /// <summary>
    /// Public as well; the other columns of DetailList are private.
    /// </summary>
    public System.Windows.Forms.ColumnHeader FirstTotalColumn;
    private System.Windows.Forms.ColumnHeader firstColumn3;
    private System.Windows.Forms.TabPage secondTab;
    private AldaTor.WHelpText childListHelp;
    private AldaTor.WListView AuxList;
    private System.Windows.Forms.ColumnHeader secondColumn1;
    private System.Windows.Forms.ColumnHeader secondColumn2;
    private System.Windows.Forms.ColumnHeader secondColumn3;
    private System.Windows.Forms.ColumnHeader secondColumn4;
    private System.Windows.Forms.Button secondActionButton1;
    private System.Windows.Forms.Button secondActionButton2;
    private System.Windows.Forms.Button secondActionButton3;
    private System.Windows.Forms.TabPage thirdTab;
    private AldaTor.WHelpText archiveListHelp;
    private AldaTor.WListView SecondaryList;
    private System.Windows.Forms.ColumnHeader thirdColumn1;
    private System.Windows.Forms.ColumnHeader thirdColumn2;
    private System.Windows.Forms.ColumnHeader thirdColumn3;
    private System.Windows.Forms.Panel thirdPanel;
    private System.Windows.Forms.TabControl detailTabs;
    private System.Windows.Forms.TabPage detailsTab;
    private System.Windows.Forms.Splitter nestedSplitter1;
    private System.Windows.Forms.Panel nestedPanel1;
    private System.Windows.Forms.Splitter detailSplitter;
    private System.Windows.Forms.TabPage nestedTab2;
    private System.Windows.Forms.TabPage attachmentsTab;
    private System.Windows.Forms.Panel nestedPanel2;
    private System.Windows.Forms.Label nestedLabel1;
    private AldaTor.WHelpText nestedHelpText;
    private AldaTor.WListView EntryList;
    private System.Windows.Forms.ColumnHeader nestedColumn1;
    private System.Windows.Forms.ColumnHeader nestedColumn2;
    private System.Windows.Forms.ColumnHeader nestedColumn3;
    private AldaTor.WPanel nestedContentPanel;
    private System.Windows.Forms.Panel nestedPanel3;
    private System.Windows.Forms.Label nestedLabel2;
    private System.Windows.Forms.Panel nestedPanel4;
    private System.Windows.Forms.TextBox nestedTextBox;
    private System.Windows.Forms.Label nestedLabel3;
    private System.Windows.Forms.Label nestedLabel4;
    private AldaTor.WListView AdjustmentList;
    private System.Windows.Forms.ColumnHeader fourthColumn1;
    private System.Windows.Forms.ColumnHeader fourthColumn2;
    private System.Windows.Forms.ColumnHeader fourthColumn3;
    private System.Windows.Forms.ColumnHeader fourthColumn4;
    private System.Windows.Forms.ColumnHeader fourthColumn5;
    private System.Windows.Forms.ColumnHeader fourthColumn6;
    private System.Windows.Forms.Panel fourthPanel;
    private System.Windows.Forms.TextBox attachmentEntryBox;
    private System.Windows.Forms.Label attachmentStatusLabel;
    private System.Windows.Forms.Label fourthLabel2;
    private System.Windows.Forms.ColumnHeader fourthColumn7;
    private System.Windows.Forms.ContextMenuStrip contextMenuG;
    private System.Windows.Forms.ToolStripMenuItem attachMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openActivityMenuItem;
    private System.Windows.Forms.ToolStripMenuItem showAttachmentMenuItem;
    private System.Windows.Forms.ToolStripMenuItem untilDateMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextSeparator10;
    private System.Windows.Forms.ToolStripSeparator contextSeparator11;
    private System.Windows.Forms.ToolStripSeparator contextSeparator12;
    private System.Windows.Forms.ColumnHeader fifthColumn;
    private System.Windows.Forms.StatusBarPanel statusDetailPanel;
    /// <summary>
    /// These bool flags have no initializer and therefore start false.
    /// </summary>
    private bool isDraggingSplitter;
    private bool isSorting;
    private bool isClosing;
    /// <summary>
    /// Size is a struct, so each saved size starts as Size.Empty (0 by 0) until assigned. Code that
    /// restores a layout from these fields would otherwise apply a zero size.
    /// </summary>
    private System.Drawing.Size savedContentPanelSize;
    private System.Drawing.Size savedSidePanelSize;
    private System.Drawing.Size savedNestedPanel1Size;
    private System.Drawing.Size savedNestedPanel2Size;
    private System.Drawing.Size savedDetailPanelSize;
    private System.Drawing.Size savedNestedPanel3Size;
    private System.Drawing.Size savedFormSize;
    /// <summary>
    /// Starts as FormWindowState.Normal, the enum's zero value, until assigned.
    /// </summary>
    private System.Windows.Forms.FormWindowState savedWindowState;
    /// <summary>
    /// Decimal fields without initializers start at 0m. Dividing by a limit or budget that is still
    /// zero throws DivideByZeroException for decimal, unlike double, which would give infinity.
    /// </summary>
    private decimal LaborTotal;
    private decimal GrandTotal;
    private decimal LaborLimit;
    private decimal GrandLimit;
    private decimal ProjectedLabor;
    private decimal LaborBudget;
    private decimal ProjectedMaterial;
    private decimal MaterialBudget;
    /// <summary>
    /// Seven sorter fields, each assigned exactly once in the constructor and each bound to a
    /// different list view.
    /// </summary>
    private AldaTor.ListViewSortManager mainListSorter;
    private AldaTor.ListViewSortManager activityListSorter;
    private AldaTor.ListViewSortManager firstListSorter;
    private AldaTor.ListViewSortManager secondListSorter;
    private AldaTor.ListViewSortManager thirdListSorter;
    private AldaTor.ListViewSortManager nestedListSorter;
    private AldaTor.ListViewSortManager fourthListSorter;
    private string selectedKeyText;
    private AppTheme dueRecords;
    private bool IsLocked;
    /// <summary>
    /// A ToolStripControlHost wraps an ordinary Control so it can sit inside a ToolStrip. This
    /// field has no initializer, so it is null until assigned.
    /// </summary>
    private System.Windows.Forms.ToolStripControlHost datePickerHost;
    private bool isBusy;
    private bool isRefreshing;
    private AldaTor.WUserOption displayOption;
    private bool isLicensed;
    /// <summary>
    /// Starts true, unlike the other bool flags in this class, which default to false.
    /// </summary>
    private bool autoRefresh = true;
    private int defaultPageSize = 15;
    private int panelMargin = 3;
    private int startIndex = 1;
    private bool autoSizeEnabled = true;
    /// <summary>
    /// Each of these two initializers reads DateTime.Now on its own, in declaration order, so both
    /// hold local time and can differ by a few ticks. Code must not assume startDate equals endDate
    /// at construction.
    /// </summary>
    private System.DateTime startDate = System.DateTime.Now;
    private System.DateTime endDate = System.DateTime.Now;
    /// <summary>
    /// Both lists start empty rather than null, so they can be read or appended to before anything
    /// else assigns them.
    /// </summary>
    private System.Collections.Generic.List<decimal> monthlyAmounts = new System.Collections.Generic.List<decimal>();
    private System.Collections.Generic.List<decimal> yearlyAmounts = new System.Collections.Generic.List<decimal>();
    /// <summary>
    /// Field initializers in C# run before the base WForm constructor and before the constructor
    /// body. These four objects therefore exist before InitializeComponent is called, and an
    /// exception in any of them stops the form from being created at all.
    /// </summary>
    private AldaTor.WDatePickerWithToday datePicker = new AldaTor.WDatePickerWithToday();
    private ProductRegistration store = new ProductRegistration();
    /// <summary>
    /// Indexing position 0 requires ProductIDs to hold at least one entry; an empty collection
    /// makes this initializer throw, so the form cannot be constructed.
    /// </summary>
    private AldaTor.WCLicensing LicenseManager = new AldaTor.WCLicensing(AldaTor.WProduct.ProductIDs[0].ID);
    /// <summary>
    /// Creating a Form does not display it; this splash instance stays hidden until Show or
    /// ShowDialog is called on it.
    /// </summary>
    private LoadingSplashForm splashForm = new LoadingSplashForm();
    /// <summary>
    /// The steps are ordered: hide the form, call InitializeComponent, then build the sorters that
    /// take the list-view fields.
    /// </summary>
    public MainForm()
    {
        // Opacity 0 makes the form fully transparent from construction onward. It stays invisible,
        // though still present, until Opacity is raised above zero.
        base.Opacity = 0d;
        // The list-view fields passed to the sorters below have no initializer.
        // InitializeComponent is the only call in this constructor that can assign them, so the
        // sorters must be created after it or they would receive null.
        this.InitializeComponent();
        // Each call passes the list view, an ordered Type array of sort classes, and two colors.
        // Here the order is text, double, text. All seven sorters get the same SystemColors.Window
        // and Color.Beige pair, so a color change has to be made in every call.
        mainListSorter = new AldaTor.ListViewSortManager(ItemList, new Type[]
        {
            typeof(AldaTor.ListViewTextSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewTextSort)
        }, SystemColors.Window, Color.Beige);
        // MainList gets six entries: three ListViewDoubleSort, one ListViewDateSort, then two
        // ListViewTextSort. Reordering these entries changes which sort class sits at each
        // position.
        activityListSorter = new AldaTor.ListViewSortManager(MainList, new Type[]
        {
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewDateSort),
            typeof(AldaTor.ListViewTextSort),
            typeof(AldaTor.ListViewTextSort)
        }, SystemColors.Window, Color.Beige);
        // DetailList gets four entries: date, double, text, text.
        firstListSorter = new AldaTor.ListViewSortManager(DetailList, new Type[]
        {
            typeof(AldaTor.ListViewDateSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewTextSort),
            typeof(AldaTor.ListViewTextSort)
        }, SystemColors.Window, Color.Beige);
        // AuxList gets five entries: a text entry, a double entry, then three text entries.
        secondListSorter = new AldaTor.ListViewSortManager(AuxList, new Type[]
        {
            typeof(AldaTor.ListViewTextSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewTextSort),
            typeof(AldaTor.ListViewTextSort),
            typeof(AldaTor.ListViewTextSort)
        }, SystemColors.Window, Color.Beige);
        // SecondaryList gets three entries: a date entry followed by two text entries.
        thirdListSorter = new AldaTor.ListViewSortManager(SecondaryList, new Type[]
        {
            typeof(AldaTor.ListViewDateSort),
            typeof(AldaTor.ListViewTextSort),
            typeof(AldaTor.ListViewTextSort)
        }, SystemColors.Window, Color.Beige);
        // EntryList gets date, double and text entries, in that order.
        nestedListSorter = new AldaTor.ListViewSortManager(EntryList, new Type[]
        {
            typeof(AldaTor.ListViewDateSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewTextSort)
        }, SystemColors.Window, Color.Beige);
        // AdjustmentList gets six entries: date, double, date, then three doubles.
        fourthListSorter = new AldaTor.ListViewSortManager(AdjustmentList, new Type[]
        {
            typeof(AldaTor.ListViewDateSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewDateSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewDoubleSort),
            typeof(AldaTor.ListViewDoubleSort)
        }, SystemColors.Window, Color.Beige);
    }
    /// <summary>
    /// The standard dispose pattern: disposing is true when called through Dispose() and false from
    /// the finalizer. Managed objects such as the components container are released only in the
    /// first case, because during finalization they may already have been finalized.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Both conditions are needed: skipping the components container on the finalizer path, and
        // skipping it when it was never assigned, which avoids a NullReferenceException.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // Runs on both paths and after the container is released, so the base form can finish its
        // own cleanup, including its window handle.
        base.Dispose(disposing);
    }
}
