using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Imaging;

using AldaTor;

public sealed partial class MainForm : WForm {
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.mainMenu = new System.Windows.Forms.MenuStrip();
		this.toolMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.userOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.displayOptionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.addHelpContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
		this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.toolMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.toolMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.helpLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
		this.workcentresMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.versionCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
		this.supportPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
		this.websiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toggleHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
		this.forumMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.documentationMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolMenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
		this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.ItemList = new AldaTor.WListView();
		this.mainListColumn1 = new System.Windows.Forms.ColumnHeader();
		this.mainListColumn2 = new System.Windows.Forms.ColumnHeader();
		this.mainListColumn3 = new System.Windows.Forms.ColumnHeader();
		this.contextMenuA = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.refreshItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.ViewItemMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.OpenItemMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator10 = new System.Windows.Forms.ToolStripSeparator();
		this.contextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.anyDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator11 = new System.Windows.Forms.ToolStripSeparator();
		this.onDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fromDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.untilDateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator12 = new System.Windows.Forms.ToolStripSeparator();
		this.contextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.itemBatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.itemBatchOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.itemBatchClosedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.itemBatchAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.itemDocumentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fileMenu = new System.Windows.Forms.MenuItem();
		this.editMenu = new System.Windows.Forms.MenuItem();
		this.viewMenu = new System.Windows.Forms.MenuItem();
		this.toolsMenu = new System.Windows.Forms.MenuItem();
		this.helpMenu = new System.Windows.Forms.MenuItem();
		this.exitMenuItem = new System.Windows.Forms.MenuItem();
		this.saveMenuItem = new System.Windows.Forms.MenuItem();
		this.printMenuItem = new System.Windows.Forms.MenuItem();
		this.refreshMenuItem = new System.Windows.Forms.MenuItem();
		this.mainListColumn4 = new System.Windows.Forms.ColumnHeader();
		this.contextMenuB = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.contextItem9 = new System.Windows.Forms.ToolStripMenuItem();
		this.DetailsMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.DeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.statusFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.coreStatusesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		this.statusOneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.statusTwoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.statusThreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.otherStatusesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.onlyStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.onlyStatusOneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.onlyStatusTwoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.onlyStatusThreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.onlyOtherStatusesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.CopyMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.showStatusThreeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.recordBatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.recordBatchOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.recordBatchClosedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator8 = new System.Windows.Forms.ToolStripSeparator();
		this.recordBatchAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator9 = new System.Windows.Forms.ToolStripSeparator();
		this.recordDocumentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.contextSeparator6 = new System.Windows.Forms.ToolStripSeparator();
		this.contextItem16 = new System.Windows.Forms.ToolStripMenuItem();
		this.LaborCostLabel = new System.Windows.Forms.Label();
		this.LaborCostTotalLabel = new System.Windows.Forms.Label();
		this.amountLabel = new System.Windows.Forms.Label();
		this.CompletedDateLabel = new System.Windows.Forms.Label();
		this.StartDateLabel = new System.Windows.Forms.Label();
		this.detailsGroup = new System.Windows.Forms.GroupBox();
		this.noteLabel1 = new System.Windows.Forms.Label();
		this.MaterialCostLabel = new System.Windows.Forms.Label();
		this.BudgetLabel = new System.Windows.Forms.Label();
		this.BudgetTotalLabel = new System.Windows.Forms.Label();
		this.detailLabel4 = new System.Windows.Forms.Label();
		this.detailLabel5 = new System.Windows.Forms.Label();
		this.MaterialCostTotalLabel = new System.Windows.Forms.Label();
		this.ProjectedCostLabel = new System.Windows.Forms.Label();
		this.ProjectedLaborLabel = new System.Windows.Forms.Label();
		this.detailLabel9 = new System.Windows.Forms.Label();
		this.detailLabel10 = new System.Windows.Forms.Label();
		this.detailLabel11 = new System.Windows.Forms.Label();
		this.detailLabel12 = new System.Windows.Forms.Label();
		this.contextMenuF = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.ShowEntryDetailsMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.EditEntryMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.RemoveEntryMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.detailLabel13 = new System.Windows.Forms.Label();
		this.searchTextBox = new System.Windows.Forms.TextBox();
		this.listColumn5 = new System.Windows.Forms.ColumnHeader();
		this.listColumn6 = new System.Windows.Forms.ColumnHeader();
		this.ResultColumn = new System.Windows.Forms.ColumnHeader();
		this.leftSplitter = new System.Windows.Forms.Splitter();
		this.footerLabel1 = new System.Windows.Forms.Label();
		this.footerLabel2 = new System.Windows.Forms.Label();
		this.gridColumn1 = new System.Windows.Forms.ColumnHeader();
		this.gridColumn2 = new System.Windows.Forms.ColumnHeader();
		this.loadCommand = new System.Data.SqlClient.SqlCommand();
		this.contextMenuC = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.AddDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.ExportDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.RemoveDetailMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuD = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.AddAuxMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.EditAuxMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.RemoveAuxMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuE = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.AddSecondaryMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.EditSecondaryMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.RemoveSecondaryMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.gridColumn3 = new System.Windows.Forms.ColumnHeader();
		this.loadWorker = new System.ComponentModel.BackgroundWorker();
		this.contentPanel = new System.Windows.Forms.Panel();
		this.filterStatusLabel = new System.Windows.Forms.Label();
		this.contentLabel = new System.Windows.Forms.Label();
		this.ShowAllRadio = new System.Windows.Forms.RadioButton();
		this.viewRadioTwo = new System.Windows.Forms.RadioButton();
		this.allFilterRadio = new System.Windows.Forms.RadioButton();
		this.secondaryListView = new System.Windows.Forms.ListView();
		this.secondaryColumn1 = new System.Windows.Forms.ColumnHeader();
		this.secondaryColumn2 = new System.Windows.Forms.ColumnHeader();
		this.secondaryColumn3 = new System.Windows.Forms.ColumnHeader();
		this.refreshTimer = new System.Windows.Forms.Timer(this.components);
		this.tablePanel = new AldaTor.WPanel();
		this.infoSidePanel = new System.Windows.Forms.Panel();
		this.helpText = new AldaTor.WHelpText();
		this.infoSplitter = new System.Windows.Forms.Splitter();
		this.infoPanel = new System.Windows.Forms.Panel();
		this.infoTextBox = new System.Windows.Forms.TextBox();
		this.rightSplitter = new System.Windows.Forms.Splitter();
		this.sidePanel = new System.Windows.Forms.Panel();
		this.statusTextPanel = new System.Windows.Forms.StatusBarPanel();
		this.statusTimePanel = new System.Windows.Forms.StatusBarPanel();
		this.statusBar = new System.Windows.Forms.StatusBar();
		this.statusDetailPanel = new System.Windows.Forms.StatusBarPanel();
		this.saveCommand = new System.Data.SqlClient.SqlCommand();
		this.legacyMenuItem1 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem2 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem3 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem4 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem5 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem6 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem7 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem8 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem9 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem10 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem11 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem12 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem13 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem14 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem15 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem16 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem17 = new System.Windows.Forms.MenuItem();
		this.legacyMenuItem18 = new System.Windows.Forms.MenuItem();
		this.saveWorker = new System.ComponentModel.BackgroundWorker();
		this.helpToolTip = new System.Windows.Forms.ToolTip(this.components);
		this.detailTextBox = new System.Windows.Forms.TextBox();
		this.searchBox = new System.Windows.Forms.TextBox();
		this.searchBoxLabel = new System.Windows.Forms.Label();
		this.searchLabel = new System.Windows.Forms.Label();
		this.MainList = new AldaTor.WListView();
		this.summaryColumn1 = new System.Windows.Forms.ColumnHeader();
		this.summaryColumn2 = new System.Windows.Forms.ColumnHeader();
		this.summaryColumn3 = new System.Windows.Forms.ColumnHeader();
		this.summaryColumn4 = new System.Windows.Forms.ColumnHeader();
		this.summaryColumn5 = new System.Windows.Forms.ColumnHeader();
		this.SummaryAmountColumn = new System.Windows.Forms.ColumnHeader();
		this.mainTabs = new System.Windows.Forms.TabControl();
		this.firstTab = new System.Windows.Forms.TabPage();
		this.firstHelpText = new AldaTor.WHelpText();
		this.DetailList = new AldaTor.WListView();
		this.firstColumn1 = new System.Windows.Forms.ColumnHeader();
		this.firstColumn2 = new System.Windows.Forms.ColumnHeader();
		this.FirstTotalColumn = new System.Windows.Forms.ColumnHeader();
		this.firstColumn3 = new System.Windows.Forms.ColumnHeader();
		this.secondTab = new System.Windows.Forms.TabPage();
		this.childListHelp = new AldaTor.WHelpText();
		this.AuxList = new AldaTor.WListView();
		this.secondColumn1 = new System.Windows.Forms.ColumnHeader();
		this.secondColumn2 = new System.Windows.Forms.ColumnHeader();
		this.secondColumn3 = new System.Windows.Forms.ColumnHeader();
		this.fifthColumn = new System.Windows.Forms.ColumnHeader();
		this.secondColumn4 = new System.Windows.Forms.ColumnHeader();
		this.secondActionButton1 = new System.Windows.Forms.Button();
		this.secondActionButton2 = new System.Windows.Forms.Button();
		this.secondActionButton3 = new System.Windows.Forms.Button();
		this.thirdTab = new System.Windows.Forms.TabPage();
		this.archiveListHelp = new AldaTor.WHelpText();
		this.SecondaryList = new AldaTor.WListView();
		this.thirdColumn1 = new System.Windows.Forms.ColumnHeader();
		this.thirdColumn2 = new System.Windows.Forms.ColumnHeader();
		this.thirdColumn3 = new System.Windows.Forms.ColumnHeader();
		this.detailTabs = new System.Windows.Forms.TabControl();
		this.detailsTab = new System.Windows.Forms.TabPage();
		this.nestedPanel3 = new System.Windows.Forms.Panel();
		this.nestedSplitter1 = new System.Windows.Forms.Splitter();
		this.nestedPanel1 = new System.Windows.Forms.Panel();
		this.nestedContentPanel = new AldaTor.WPanel();
		this.activityListHelp = new AldaTor.WHelpText();
		this.historyListView = new AldaTor.WListView();
		this.historyColumn1 = new System.Windows.Forms.ColumnHeader();
		this.historyColumn2 = new System.Windows.Forms.ColumnHeader();
		this.historyColumn3 = new System.Windows.Forms.ColumnHeader();
		this.historyColumn4 = new System.Windows.Forms.ColumnHeader();
		this.historyColumn5 = new System.Windows.Forms.ColumnHeader();
		this.historyColumn6 = new System.Windows.Forms.ColumnHeader();
		this.detailSplitter = new System.Windows.Forms.Splitter();
		this.filterBarPanel = new AldaTor.WPanel();
		this.nestedLabel1 = new System.Windows.Forms.Label();
		this.detailPanel = new AldaTor.WPanel();
		this.nestedTab2 = new System.Windows.Forms.TabPage();
		this.nestedHelpText = new AldaTor.WHelpText();
		this.EntryList = new AldaTor.WListView();
		this.nestedColumn1 = new System.Windows.Forms.ColumnHeader();
		this.nestedColumn2 = new System.Windows.Forms.ColumnHeader();
		this.nestedColumn3 = new System.Windows.Forms.ColumnHeader();
		this.nestedPanel4 = new System.Windows.Forms.Panel();
		this.nestedTextBox = new System.Windows.Forms.TextBox();
		this.nestedLabel3 = new System.Windows.Forms.Label();
		this.nestedLabel4 = new System.Windows.Forms.Label();
		this.attachmentsTab = new System.Windows.Forms.TabPage();
		this.AdjustmentList = new AldaTor.WListView();
		this.fourthColumn1 = new System.Windows.Forms.ColumnHeader();
		this.fourthColumn2 = new System.Windows.Forms.ColumnHeader();
		this.fourthColumn3 = new System.Windows.Forms.ColumnHeader();
		this.fourthColumn4 = new System.Windows.Forms.ColumnHeader();
		this.fourthColumn5 = new System.Windows.Forms.ColumnHeader();
		this.fourthColumn6 = new System.Windows.Forms.ColumnHeader();
		this.fourthColumn7 = new System.Windows.Forms.ColumnHeader();
		this.contextMenuG = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.attachMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.openActivityMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.showAttachmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.fourthPanel = new System.Windows.Forms.Panel();
		this.attachmentEntryBox = new System.Windows.Forms.TextBox();
		this.attachmentStatusLabel = new System.Windows.Forms.Label();
		this.fourthLabel2 = new System.Windows.Forms.Label();
		this.thirdPanel = new System.Windows.Forms.Panel();
		this.nestedPanel2 = new System.Windows.Forms.Panel();
		this.nestedLabel2 = new System.Windows.Forms.Label();
		this.mainMenu.SuspendLayout();
		this.contextMenuA.SuspendLayout();
		this.contextMenuB.SuspendLayout();
		this.detailsGroup.SuspendLayout();
		this.contextMenuF.SuspendLayout();
		this.contextMenuC.SuspendLayout();
		this.contextMenuD.SuspendLayout();
		this.contextMenuE.SuspendLayout();
		this.contentPanel.SuspendLayout();
		this.tablePanel.SuspendLayout();
		this.infoSidePanel.SuspendLayout();
		this.infoPanel.SuspendLayout();
		this.sidePanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.statusTextPanel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.statusTimePanel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.statusDetailPanel)).BeginInit();
		this.mainTabs.SuspendLayout();
		this.firstTab.SuspendLayout();
		this.secondTab.SuspendLayout();
		this.thirdTab.SuspendLayout();
		this.detailTabs.SuspendLayout();
		this.detailsTab.SuspendLayout();
		this.nestedPanel3.SuspendLayout();
		this.nestedPanel1.SuspendLayout();
		this.nestedContentPanel.SuspendLayout();
		this.filterBarPanel.SuspendLayout();
		this.detailPanel.SuspendLayout();
		this.nestedTab2.SuspendLayout();
		this.nestedPanel4.SuspendLayout();
		this.attachmentsTab.SuspendLayout();
		this.contextMenuG.SuspendLayout();
		this.fourthPanel.SuspendLayout();
		this.thirdPanel.SuspendLayout();
		this.nestedPanel2.SuspendLayout();
		base.SuspendLayout();
		this.mainMenu.BackColor = System.Drawing.SystemColors.Control;
		this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.toolMenuItem1,
			this.toolMenuItem19,
			this.toolsMenuItem,
			this.helpMenuItem
		});
		this.mainMenu.Location = new System.Drawing.Point(0, 0);
		this.mainMenu.Name = StringResolver.ResolveString(1740116914);
		this.mainMenu.Padding = new System.Windows.Forms.Padding(3, 2, 0, 2);
		this.mainMenu.Size = new System.Drawing.Size(1043, 24);
		this.mainMenu.Stretch = false;
		this.mainMenu.TabIndex = 0;
		this.mainMenu.Text = StringResolver.ResolveString(1740116864);
		this.toolMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.toolSeparator1,
			this.userOptionsMenuItem,
			this.toolSeparator2,
			this.addHelpContextMenuItem,
			this.toolMenuItem6
		});
		this.toolMenuItem1.Image = (System.Drawing.Image)ImageResources.aqm();
		this.toolMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolMenuItem1.Name = StringResolver.ResolveString(1740116883);
		this.toolMenuItem1.Size = new System.Drawing.Size(51, 20);
		this.toolMenuItem1.Text = StringResolver.ResolveString(1740116983);
		this.toolSeparator1.Name = StringResolver.ResolveString(1740116936);
		this.toolSeparator1.Size = new System.Drawing.Size(227, 6);
		this.toolSeparator1.Visible = false;
		this.userOptionsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.displayOptionMenuItem
		});
		this.userOptionsMenuItem.Image = (System.Drawing.Image)ImageResources.aqq();
		this.userOptionsMenuItem.Name = StringResolver.ResolveString(1740116946);
		this.userOptionsMenuItem.Size = new System.Drawing.Size(230, 22);
		this.userOptionsMenuItem.Text = StringResolver.ResolveString(1740116796);
		this.userOptionsMenuItem.Click += new System.EventHandler(this.OnUserOptionsMenuItemClick);
		this.displayOptionMenuItem.CheckOnClick = true;
		this.displayOptionMenuItem.Name = StringResolver.ResolveString(1740116785);
		this.displayOptionMenuItem.Size = new System.Drawing.Size(149, 22);
		this.displayOptionMenuItem.Text = StringResolver.ResolveString(1740116758);
		this.displayOptionMenuItem.Click += new System.EventHandler(this.OnSettingChanged);
		this.toolSeparator2.Name = StringResolver.ResolveString(1740116861);
		this.toolSeparator2.Size = new System.Drawing.Size(227, 6);
		this.addHelpContextMenuItem.Name = StringResolver.ResolveString(1740116807);
		this.addHelpContextMenuItem.Size = new System.Drawing.Size(230, 22);
		this.addHelpContextMenuItem.Text = StringResolver.ResolveString(1740116136);
		this.addHelpContextMenuItem.Click += new System.EventHandler(this.OnAddHelpContextClicked);
		this.toolMenuItem6.Name = StringResolver.ResolveString(1740116151);
		this.toolMenuItem6.Size = new System.Drawing.Size(230, 22);
		this.toolMenuItem6.Text = StringResolver.ResolveString(1740116102);
		this.toolMenuItem6.Click += new System.EventHandler(this.OnSpacerClicked);
		this.toolMenuItem19.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.optionsMenuItem,
			this.toolSeparator3,
			this.toolMenuItem21,
			this.toolSeparator4,
			this.toolMenuItem22
		});
		this.toolMenuItem19.Image = (System.Drawing.Image)ImageResources.aqx();
		this.toolMenuItem19.Name = StringResolver.ResolveString(1740116223);
		this.toolMenuItem19.Size = new System.Drawing.Size(73, 20);
		this.toolMenuItem19.Text = StringResolver.ResolveString(1740121934);
		this.optionsMenuItem.Name = StringResolver.ResolveString(1740116174);
		this.optionsMenuItem.Size = new System.Drawing.Size(258, 22);
		this.optionsMenuItem.Text = StringResolver.ResolveString(1740116187);
		this.optionsMenuItem.Click += new System.EventHandler(this.OnOptionsClick);
		this.toolSeparator3.Name = StringResolver.ResolveString(1740116030);
		this.toolSeparator3.Size = new System.Drawing.Size(255, 6);
		this.toolSeparator3.Visible = false;
		this.toolMenuItem21.Name = StringResolver.ResolveString(1740115971);
		this.toolMenuItem21.Size = new System.Drawing.Size(258, 22);
		this.toolMenuItem21.Text = StringResolver.ResolveString(1740116075);
		this.toolMenuItem21.Visible = false;
		this.toolSeparator4.Name = StringResolver.ResolveString(1740116061);
		this.toolSeparator4.Size = new System.Drawing.Size(255, 6);
		this.toolSeparator4.Visible = false;
		this.toolMenuItem22.Name = StringResolver.ResolveString(1740116390);
		this.toolMenuItem22.Size = new System.Drawing.Size(258, 22);
		this.toolMenuItem22.Text = StringResolver.ResolveString(1740116365);
		this.toolMenuItem22.Visible = false;
		this.toolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.helpLinkMenuItem,
			this.toolMenuItem9,
			this.restoreMenuItem,
			this.backupMenuItem,
			this.versionCheckMenuItem
		});
		this.toolsMenuItem.Image = (System.Drawing.Image)ImageResources.are();
		this.toolsMenuItem.Name = StringResolver.ResolveString(1740116377);
		this.toolsMenuItem.Size = new System.Drawing.Size(60, 20);
		this.toolsMenuItem.Text = StringResolver.ResolveString(1740116448);
		this.helpLinkMenuItem.Image = (System.Drawing.Image)ImageResources.aqi();
		this.helpLinkMenuItem.Name = StringResolver.ResolveString(1740116468);
		this.helpLinkMenuItem.Size = new System.Drawing.Size(156, 22);
		this.helpLinkMenuItem.Text = StringResolver.ResolveString(1740116416);
		this.helpLinkMenuItem.Click += new System.EventHandler(this.OnHelpLinkClick);
		this.toolMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.toolMenuItem12,
			this.workcentresMenuItem
		});
		this.toolMenuItem9.Image = (System.Drawing.Image)ImageResources.ara();
		this.toolMenuItem9.Name = StringResolver.ResolveString(1740116435);
		this.toolMenuItem9.Size = new System.Drawing.Size(156, 22);
		this.toolMenuItem9.Text = StringResolver.ResolveString(1740116236);
		this.toolMenuItem12.Image = (System.Drawing.Image)ImageResources.arf();
		this.toolMenuItem12.Name = StringResolver.ResolveString(1740116254);
		this.toolMenuItem12.Size = new System.Drawing.Size(100, 22);
		this.toolMenuItem12.Text = StringResolver.ResolveString(1740116330);
		this.toolMenuItem12.Visible = false;
		this.workcentresMenuItem.Image = (System.Drawing.Image)ImageResources.arb();
		this.workcentresMenuItem.Name = StringResolver.ResolveString(1740116350);
		this.workcentresMenuItem.Size = new System.Drawing.Size(100, 22);
		this.workcentresMenuItem.Text = StringResolver.ResolveString(1740116298);
		this.workcentresMenuItem.Click += new System.EventHandler(this.OnOpenWorkcentresClick);
		this.restoreMenuItem.Image = (System.Drawing.Image)ImageResources.aqj();
		this.restoreMenuItem.Name = StringResolver.ResolveString(1740116318);
		this.restoreMenuItem.Size = new System.Drawing.Size(156, 22);
		this.restoreMenuItem.Text = StringResolver.ResolveString(1740115622);
		this.restoreMenuItem.Click += new System.EventHandler(this.OnRestoreClicked);
		this.backupMenuItem.Name = StringResolver.ResolveString(1740115596);
		this.backupMenuItem.Size = new System.Drawing.Size(156, 22);
		this.backupMenuItem.Text = StringResolver.ResolveString(1740115605);
		this.backupMenuItem.Click += new System.EventHandler(this.OnBackupClicked);
		this.versionCheckMenuItem.Image = (System.Drawing.Image)ImageResources.aqz();
		this.versionCheckMenuItem.Name = StringResolver.ResolveString(1740115690);
		this.versionCheckMenuItem.Size = new System.Drawing.Size(156, 22);
		this.versionCheckMenuItem.Text = StringResolver.ResolveString(1740119102);
		this.versionCheckMenuItem.Click += new System.EventHandler(this.CheckVersionAndUpgrade);
		this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.toolMenuItem3,
			this.supportPageMenuItem,
			this.toolMenuItem33,
			this.websiteMenuItem,
			this.toggleHelpMenuItem,
			this.toolMenuItem29,
			this.toolMenuItem32,
			this.aboutMenuItem
		});
		this.helpMenuItem.Image = (System.Drawing.Image)ImageResources.aqn();
		this.helpMenuItem.Name = StringResolver.ResolveString(1740115699);
		this.helpMenuItem.Size = new System.Drawing.Size(56, 20);
		this.helpMenuItem.Text = StringResolver.ResolveString(1740115671);
		this.toolMenuItem3.Image = (System.Drawing.Image)ImageResources.aqp();
		this.toolMenuItem3.Name = StringResolver.ResolveString(1740115496);
		this.toolMenuItem3.Size = new System.Drawing.Size(180, 22);
		this.toolMenuItem3.Text = StringResolver.ResolveString(1740115511);
		this.toolMenuItem3.Click += new System.EventHandler(this.OnLicensingClicked);
		this.supportPageMenuItem.Image = (System.Drawing.Image)ImageResources.aqy();
		this.supportPageMenuItem.Name = StringResolver.ResolveString(1740115461);
		this.supportPageMenuItem.Size = new System.Drawing.Size(180, 22);
		this.supportPageMenuItem.Text = StringResolver.ResolveString(1740115472);
		this.supportPageMenuItem.Click += new System.EventHandler(this.OnOpenSupportPageClick);
		this.toolMenuItem33.Name = StringResolver.ResolveString(1740115558);
		this.toolMenuItem33.Size = new System.Drawing.Size(180, 22);
		this.toolMenuItem33.Text = StringResolver.ResolveString(1740115525);
		this.toolMenuItem33.Click += new System.EventHandler(this.OnSynchroniseClick);
		this.websiteMenuItem.Image = (System.Drawing.Image)ImageResources.aqo();
		this.websiteMenuItem.Name = StringResolver.ResolveString(1740115538);
		this.websiteMenuItem.Size = new System.Drawing.Size(180, 22);
		this.websiteMenuItem.Text = StringResolver.ResolveString(1740115901);
		this.websiteMenuItem.Click += new System.EventHandler(this.OnOpenWebsiteClick);
		this.toggleHelpMenuItem.Name = StringResolver.ResolveString(1740115847);
		this.toggleHelpMenuItem.Size = new System.Drawing.Size(180, 22);
		this.toggleHelpMenuItem.Text = StringResolver.ResolveString(1740115949);
		this.toggleHelpMenuItem.Click += new System.EventHandler(this.OnToggleHelpClick);
		this.toolMenuItem29.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.forumMenuItem,
			this.documentationMenuItem
		});
		this.toolMenuItem29.Name = StringResolver.ResolveString(1740115960);
		this.toolMenuItem29.Size = new System.Drawing.Size(180, 22);
		this.toolMenuItem29.Text = StringResolver.ResolveString(1740115933);
		this.forumMenuItem.Name = StringResolver.ResolveString(1740115753);
		this.forumMenuItem.Size = new System.Drawing.Size(180, 22);
		this.forumMenuItem.Text = StringResolver.ResolveString(1740115720);
		this.forumMenuItem.Click += new System.EventHandler(this.OnOpenForumClick);
		this.documentationMenuItem.Name = StringResolver.ResolveString(1740115728);
		this.documentationMenuItem.Size = new System.Drawing.Size(180, 22);
		this.documentationMenuItem.Text = StringResolver.ResolveString(1740115782);
		this.documentationMenuItem.Click += new System.EventHandler(this.OnOpenDocumentationClick);
		this.toolMenuItem32.Name = StringResolver.ResolveString(1740115109);
		this.toolMenuItem32.Size = new System.Drawing.Size(180, 22);
		this.toolMenuItem32.Text = StringResolver.ResolveString(1740115077);
		this.toolMenuItem32.Click += new System.EventHandler(this.OnLicensingClick);
		this.aboutMenuItem.Image = (System.Drawing.Image)ImageResources.bfs();
		this.aboutMenuItem.Name = StringResolver.ResolveString(1740115182);
		this.aboutMenuItem.Size = new System.Drawing.Size(180, 22);
		this.aboutMenuItem.Text = StringResolver.ResolveString(1740115195);
		this.aboutMenuItem.Click += new System.EventHandler(this.OnAboutClicked);
		this.ItemList.AllowColumnReorder = true;
		this.ItemList.AllowDrop = true;
		this.ItemList.AllowRowReorder = true;
		this.ItemList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.mainListColumn1,
			this.mainListColumn2,
			this.mainListColumn3
		});
		this.ItemList.ContextMenuStrip = this.contextMenuA;
		this.ItemList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ItemList.FullRowSelect = true;
		this.ItemList.HideSelection = false;
		this.ItemList.Location = new System.Drawing.Point(0, 0);
		this.ItemList.MinimumSize = new System.Drawing.Size(4, 20);
		this.ItemList.Name = StringResolver.ResolveString(1740115142);
		this.ItemList.Size = new System.Drawing.Size(260, 300);
		this.ItemList.TabIndex = 5;
		this.ItemList.Tag = "";
		this.helpToolTip.SetToolTip(this.ItemList, StringResolver.ResolveString(1740115152));
		this.ItemList.UseCompatibleStateImageBehavior = false;
		this.ItemList.View = System.Windows.Forms.View.Details;
		this.ItemList.WIDColumnForRememberingRow = 3;
		this.ItemList.WRememberColumnOrder = true;
		this.ItemList.WRememberColumnWidth = true;
		this.ItemList.WRememberSort = true;
		this.ItemList.WSortColumn = 0;
		this.ItemList.WSorting = System.Windows.Forms.SortOrder.None;
		this.ItemList.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.OnItemListColumnReordered);
		this.ItemList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnItemListColumnWidthChanged);
		this.ItemList.SelectedIndexChanged += new System.EventHandler(this.OnTopListSelectionChanged);
		this.ItemList.DoubleClick += new System.EventHandler(this.OnItemListDoubleClick);
		this.mainListColumn1.Text = StringResolver.ResolveString(1740124012);
		this.mainListColumn2.Text = StringResolver.ResolveString(1740114974);
		this.mainListColumn3.Text = StringResolver.ResolveString(1740128085);
		this.mainListColumn3.Width = 250;
		this.contextMenuA.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.refreshItemsMenuItem,
			this.ViewItemMenu,
			this.OpenItemMenu,
			this.contextSeparator10,
			this.contextSeparator1,
			this.anyDateMenuItem,
			this.contextSeparator11,
			this.onDateMenuItem,
			this.fromDateMenuItem,
			this.untilDateMenuItem,
			this.contextSeparator12,
			this.contextSeparator2,
			this.itemBatchMenuItem
		});
		this.contextMenuA.Name = StringResolver.ResolveString(1740115053);
		this.contextMenuA.ShowCheckMargin = true;
		this.contextMenuA.ShowImageMargin = false;
		this.contextMenuA.Size = new System.Drawing.Size(338, 210);
		this.refreshItemsMenuItem.Name = StringResolver.ResolveString(1740115067);
		this.refreshItemsMenuItem.Size = new System.Drawing.Size(337, 22);
		this.refreshItemsMenuItem.Text = StringResolver.ResolveString(1740115014);
		this.refreshItemsMenuItem.Click += new System.EventHandler(this.OnRefreshItemsMenuItemClick);
		this.ViewItemMenu.Enabled = false;
		this.ViewItemMenu.Name = StringResolver.ResolveString(1740115027);
		this.ViewItemMenu.Size = new System.Drawing.Size(337, 22);
		this.ViewItemMenu.Text = StringResolver.ResolveString(1740115384);
		this.ViewItemMenu.Click += new System.EventHandler(this.OnViewItemMenuClick);
		this.OpenItemMenu.Enabled = false;
		this.OpenItemMenu.Name = StringResolver.ResolveString(1740115332);
		this.OpenItemMenu.Size = new System.Drawing.Size(337, 22);
		this.OpenItemMenu.Text = StringResolver.ResolveString(1740115436);
		this.OpenItemMenu.Click += new System.EventHandler(this.OnOpenItemMenuClick);
		this.contextSeparator10.Name = StringResolver.ResolveString(1740115450);
		this.contextSeparator10.Size = new System.Drawing.Size(334, 6);
		this.contextSeparator1.Name = StringResolver.ResolveString(1740115420);
		this.contextSeparator1.Size = new System.Drawing.Size(334, 6);
		this.anyDateMenuItem.Checked = true;
		this.anyDateMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.anyDateMenuItem.Name = StringResolver.ResolveString(1740115238);
		this.anyDateMenuItem.Size = new System.Drawing.Size(337, 22);
		this.anyDateMenuItem.Text = StringResolver.ResolveString(1740115211);
		this.anyDateMenuItem.Click += new System.EventHandler(this.OnShowAllClick);
		this.contextSeparator11.Name = StringResolver.ResolveString(1740115224);
		this.contextSeparator11.Size = new System.Drawing.Size(334, 6);
		this.onDateMenuItem.Name = StringResolver.ResolveString(1740115325);
		this.onDateMenuItem.Size = new System.Drawing.Size(337, 22);
		this.onDateMenuItem.Text = StringResolver.ResolveString(1740115293);
		this.onDateMenuItem.DropDownOpened += new System.EventHandler(this.OnTodayClick);
		this.onDateMenuItem.Click += new System.EventHandler(this.OnSelectDayClick);
		this.fromDateMenuItem.Name = StringResolver.ResolveString(1740114617);
		this.fromDateMenuItem.Size = new System.Drawing.Size(337, 22);
		this.fromDateMenuItem.Text = StringResolver.ResolveString(1740114590);
		this.fromDateMenuItem.Click += new System.EventHandler(this.OnFilterFromClick);
		this.untilDateMenuItem.Name = StringResolver.ResolveString(1740114627);
		this.untilDateMenuItem.Size = new System.Drawing.Size(337, 22);
		this.untilDateMenuItem.Text = StringResolver.ResolveString(1740114468);
		this.untilDateMenuItem.Click += new System.EventHandler(this.OnFilterUntilClick);
		this.contextSeparator12.Name = StringResolver.ResolveString(1740114454);
		this.contextSeparator12.Size = new System.Drawing.Size(334, 6);
		this.contextSeparator2.Name = StringResolver.ResolveString(1740114555);
		this.contextSeparator2.Size = new System.Drawing.Size(334, 6);
		this.itemBatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.itemBatchOpenMenuItem,
			this.itemBatchClosedMenuItem,
			this.itemBatchAllMenuItem,
			this.contextSeparator3,
			this.itemDocumentMenuItem
		});
		this.itemBatchMenuItem.Name = StringResolver.ResolveString(1740114525);
		this.itemBatchMenuItem.Size = new System.Drawing.Size(337, 22);
		this.itemBatchMenuItem.Text = StringResolver.ResolveString(1740114862);
		this.itemBatchOpenMenuItem.Name = StringResolver.ResolveString(1740114878);
		this.itemBatchOpenMenuItem.Size = new System.Drawing.Size(204, 22);
		this.itemBatchOpenMenuItem.Text = StringResolver.ResolveString(1740114844);
		this.itemBatchOpenMenuItem.Click += new System.EventHandler(this.OnItemBatchOpenClicked);
		this.itemBatchClosedMenuItem.Name = StringResolver.ResolveString(1740114921);
		this.itemBatchClosedMenuItem.Size = new System.Drawing.Size(204, 22);
		this.itemBatchClosedMenuItem.Text = StringResolver.ResolveString(1740114891);
		this.itemBatchClosedMenuItem.Click += new System.EventHandler(this.OnItemBatchClosedClicked);
		this.itemBatchAllMenuItem.Name = StringResolver.ResolveString(1740114899);
		this.itemBatchAllMenuItem.Size = new System.Drawing.Size(204, 22);
		this.itemBatchAllMenuItem.Text = StringResolver.ResolveString(1740114743);
		this.itemBatchAllMenuItem.Click += new System.EventHandler(this.OnItemBatchAllClicked);
		this.contextSeparator3.Name = StringResolver.ResolveString(1740114694);
		this.contextSeparator3.Size = new System.Drawing.Size(201, 6);
		this.itemDocumentMenuItem.Name = StringResolver.ResolveString(1740114792);
		this.itemDocumentMenuItem.Size = new System.Drawing.Size(204, 22);
		this.itemDocumentMenuItem.Text = StringResolver.ResolveString(1740114802);
		this.itemDocumentMenuItem.Click += new System.EventHandler(this.OnShowItemDocumentClicked);
		this.fileMenu.Index = 2;
		this.fileMenu.Text = StringResolver.ResolveString(1740114093);
		this.fileMenu.Visible = false;
		this.editMenu.Index = 3;
		this.editMenu.Text = StringResolver.ResolveString(1740114108);
		this.editMenu.Visible = false;
		this.viewMenu.Index = -1;
		this.viewMenu.Text = StringResolver.ResolveString(1740114108);
		this.toolsMenu.Index = -1;
		this.toolsMenu.Text = StringResolver.ResolveString(1740114108);
		this.helpMenu.Index = -1;
		this.helpMenu.Text = StringResolver.ResolveString(1740114108);
		this.exitMenuItem.Index = 1;
		this.exitMenuItem.Text = StringResolver.ResolveString(1740114108);
		this.exitMenuItem.Visible = false;
		this.saveMenuItem.Index = 0;
		this.saveMenuItem.Text = StringResolver.ResolveString(1740114100);
		this.printMenuItem.Index = -1;
		this.printMenuItem.Text = StringResolver.ResolveString(1740114108);
		this.refreshMenuItem.Index = -1;
		this.refreshMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
		{
			this.saveMenuItem,
			this.exitMenuItem,
			this.fileMenu,
			this.editMenu
		});
		this.refreshMenuItem.Text = StringResolver.ResolveString(1740114062);
		this.mainListColumn4.Text = StringResolver.ResolveString(1740114077);
		this.mainListColumn4.Width = 50;
		this.contextMenuB.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.contextItem9,
			this.DetailsMenu,
			this.EditMenu,
			this.DeleteMenu,
			this.contextSeparator4,
			this.statusFilterMenuItem,
			this.onlyStatusMenuItem,
			this.contextSeparator5,
			this.CopyMenu,
			this.showStatusThreeMenuItem,
			this.recordBatchMenuItem,
			this.contextSeparator6,
			this.contextItem16
		});
		this.contextMenuB.Name = StringResolver.ResolveString(1740114069);
		this.contextMenuB.ShowImageMargin = false;
		this.contextMenuB.Size = new System.Drawing.Size(239, 242);
		this.contextItem9.Name = StringResolver.ResolveString(1740114148);
		this.contextItem9.Size = new System.Drawing.Size(238, 22);
		this.contextItem9.Text = StringResolver.ResolveString(1740114163);
		this.contextItem9.Visible = false;
		this.contextItem9.Click += new System.EventHandler(this.OnOpenLinkedDialog);
		this.DetailsMenu.Enabled = false;
		this.DetailsMenu.Name = StringResolver.ResolveString(1740114112);
		this.DetailsMenu.Size = new System.Drawing.Size(238, 22);
		this.DetailsMenu.Text = StringResolver.ResolveString(1740114128);
		this.DetailsMenu.Click += new System.EventHandler(this.AddLicensedItem);
		this.EditMenu.Enabled = false;
		this.EditMenu.Name = StringResolver.ResolveString(1740113958);
		this.EditMenu.Size = new System.Drawing.Size(238, 22);
		this.EditMenu.Text = StringResolver.ResolveString(1740113969);
		this.EditMenu.Click += new System.EventHandler(this.OpenSelectedRecord);
		this.DeleteMenu.Enabled = false;
		this.DeleteMenu.Name = StringResolver.ResolveString(1740113926);
		this.DeleteMenu.Size = new System.Drawing.Size(238, 22);
		this.DeleteMenu.Text = StringResolver.ResolveString(1740113939);
		this.DeleteMenu.Click += new System.EventHandler(this.DeleteRecord);
		this.contextSeparator4.Name = StringResolver.ResolveString(1740114018);
		this.contextSeparator4.Size = new System.Drawing.Size(235, 6);
		this.statusFilterMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.coreStatusesMenuItem,
			this.contextSeparator7,
			this.statusOneMenuItem,
			this.statusTwoMenuItem,
			this.statusThreeMenuItem,
			this.otherStatusesMenuItem
		});
		this.statusFilterMenuItem.Name = StringResolver.ResolveString(1740113988);
		this.statusFilterMenuItem.Size = new System.Drawing.Size(238, 22);
		this.statusFilterMenuItem.Text = StringResolver.ResolveString(1740114062);
		this.coreStatusesMenuItem.Name = StringResolver.ResolveString(1740114346);
		this.coreStatusesMenuItem.Size = new System.Drawing.Size(195, 22);
		this.coreStatusesMenuItem.Text = StringResolver.ResolveString(1740114359);
		this.coreStatusesMenuItem.Click += new System.EventHandler(this.OnSelectCoreFilters);
		this.contextSeparator7.Name = StringResolver.ResolveString(1740114321);
		this.contextSeparator7.Size = new System.Drawing.Size(192, 6);
		this.statusOneMenuItem.Checked = true;
		this.statusOneMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.statusOneMenuItem.Name = StringResolver.ResolveString(1740114426);
		this.statusOneMenuItem.Size = new System.Drawing.Size(195, 22);
		this.statusOneMenuItem.Text = StringResolver.ResolveString(1740114373);
		this.statusOneMenuItem.Click += new System.EventHandler(this.OnToggleFilterOne);
		this.statusTwoMenuItem.Checked = true;
		this.statusTwoMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.statusTwoMenuItem.Name = StringResolver.ResolveString(1740114398);
		this.statusTwoMenuItem.Size = new System.Drawing.Size(195, 22);
		this.statusTwoMenuItem.Text = StringResolver.ResolveString(1740114218);
		this.statusTwoMenuItem.Click += new System.EventHandler(this.OnToggleFilterTwo);
		this.statusThreeMenuItem.Checked = true;
		this.statusThreeMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
		this.statusThreeMenuItem.Name = StringResolver.ResolveString(1740114232);
		this.statusThreeMenuItem.Size = new System.Drawing.Size(195, 22);
		this.statusThreeMenuItem.Text = StringResolver.ResolveString(1740114204);
		this.statusThreeMenuItem.Click += new System.EventHandler(this.OnToggleFilterThree);
		this.otherStatusesMenuItem.Name = StringResolver.ResolveString(1740114276);
		this.otherStatusesMenuItem.Size = new System.Drawing.Size(195, 22);
		this.otherStatusesMenuItem.Text = StringResolver.ResolveString(1740114291);
		this.otherStatusesMenuItem.Click += new System.EventHandler(this.OnToggleFilterFour);
		this.onlyStatusMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.onlyStatusOneMenuItem,
			this.onlyStatusTwoMenuItem,
			this.onlyStatusThreeMenuItem,
			this.onlyOtherStatusesMenuItem
		});
		this.onlyStatusMenuItem.Name = StringResolver.ResolveString(1740114240);
		this.onlyStatusMenuItem.Size = new System.Drawing.Size(238, 22);
		this.onlyStatusMenuItem.Text = StringResolver.ResolveString(1740113568);
		this.onlyStatusOneMenuItem.Name = StringResolver.ResolveString(1740113548);
		this.onlyStatusOneMenuItem.Size = new System.Drawing.Size(160, 22);
		this.onlyStatusOneMenuItem.Text = StringResolver.ResolveString(1740114373);
		this.onlyStatusOneMenuItem.Click += new System.EventHandler(this.OnOnlyFilterOne);
		this.onlyStatusTwoMenuItem.Name = StringResolver.ResolveString(1740113563);
		this.onlyStatusTwoMenuItem.Size = new System.Drawing.Size(160, 22);
		this.onlyStatusTwoMenuItem.Text = StringResolver.ResolveString(1740114218);
		this.onlyStatusTwoMenuItem.Click += new System.EventHandler(this.OnOnlyFilterTwo);
		this.onlyStatusThreeMenuItem.Name = StringResolver.ResolveString(1740113635);
		this.onlyStatusThreeMenuItem.Size = new System.Drawing.Size(160, 22);
		this.onlyStatusThreeMenuItem.Text = StringResolver.ResolveString(1740114204);
		this.onlyStatusThreeMenuItem.Click += new System.EventHandler(this.OnOnlyFilterThree);
		this.onlyOtherStatusesMenuItem.Name = StringResolver.ResolveString(1740113603);
		this.onlyOtherStatusesMenuItem.Size = new System.Drawing.Size(160, 22);
		this.onlyOtherStatusesMenuItem.Text = StringResolver.ResolveString(1740114291);
		this.onlyOtherStatusesMenuItem.Click += new System.EventHandler(this.OnOnlyFilterFour);
		this.contextSeparator5.Name = StringResolver.ResolveString(1740113450);
		this.contextSeparator5.Size = new System.Drawing.Size(235, 6);
		this.CopyMenu.Name = StringResolver.ResolveString(1740113420);
		this.CopyMenu.Size = new System.Drawing.Size(238, 22);
		this.CopyMenu.Text = StringResolver.ResolveString(1740113508);
		this.CopyMenu.Click += new System.EventHandler(this.OnDeleteSelectedClick);
		this.showStatusThreeMenuItem.Name = StringResolver.ResolveString(1740113496);
		this.showStatusThreeMenuItem.Size = new System.Drawing.Size(238, 22);
		this.showStatusThreeMenuItem.Text = StringResolver.ResolveString(1740113842);
		this.showStatusThreeMenuItem.Click += new System.EventHandler(this.OnShowStatusThreeClick);
		this.recordBatchMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.recordBatchOpenMenuItem,
			this.recordBatchClosedMenuItem,
			this.contextSeparator8,
			this.recordBatchAllMenuItem,
			this.contextSeparator9,
			this.recordDocumentMenuItem
		});
		this.recordBatchMenuItem.Name = StringResolver.ResolveString(1740113891);
		this.recordBatchMenuItem.Size = new System.Drawing.Size(238, 22);
		this.recordBatchMenuItem.Text = StringResolver.ResolveString(1740113856);
		this.recordBatchOpenMenuItem.Name = StringResolver.ResolveString(1740113878);
		this.recordBatchOpenMenuItem.Size = new System.Drawing.Size(169, 22);
		this.recordBatchOpenMenuItem.Text = StringResolver.ResolveString(1740113722);
		this.recordBatchOpenMenuItem.Click += new System.EventHandler(this.OnRecordBatchOpenClicked);
		this.recordBatchClosedMenuItem.Name = StringResolver.ResolveString(1740113671);
		this.recordBatchClosedMenuItem.Size = new System.Drawing.Size(169, 22);
		this.recordBatchClosedMenuItem.Text = StringResolver.ResolveString(1740114891);
		this.recordBatchClosedMenuItem.Click += new System.EventHandler(this.OnRecordBatchClosedClicked);
		this.contextSeparator8.Name = StringResolver.ResolveString(1740113767);
		this.contextSeparator8.Size = new System.Drawing.Size(166, 6);
		this.recordBatchAllMenuItem.Name = StringResolver.ResolveString(1740113736);
		this.recordBatchAllMenuItem.Size = new System.Drawing.Size(169, 22);
		this.recordBatchAllMenuItem.Text = StringResolver.ResolveString(1740113746);
		this.recordBatchAllMenuItem.Click += new System.EventHandler(this.OnRecordBatchAllClicked);
		this.contextSeparator9.Name = StringResolver.ResolveString(1740113085);
		this.contextSeparator9.Size = new System.Drawing.Size(166, 6);
		this.recordDocumentMenuItem.Name = StringResolver.ResolveString(1740113030);
		this.recordDocumentMenuItem.Size = new System.Drawing.Size(169, 22);
		this.recordDocumentMenuItem.Text = StringResolver.ResolveString(1740113130);
		this.recordDocumentMenuItem.Click += new System.EventHandler(this.OnShowRecordDocumentClicked);
		this.contextSeparator6.Name = StringResolver.ResolveString(1740113100);
		this.contextSeparator6.Size = new System.Drawing.Size(235, 6);
		this.contextSeparator6.Visible = false;
		this.contextItem16.Enabled = false;
		this.contextItem16.Name = StringResolver.ResolveString(1740113110);
		this.contextItem16.Size = new System.Drawing.Size(238, 22);
		this.contextItem16.Text = StringResolver.ResolveString(1740112907);
		this.contextItem16.Visible = false;
		this.LaborCostLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.LaborCostLabel.Location = new System.Drawing.Point(168, 64);
		this.LaborCostLabel.Name = StringResolver.ResolveString(1740113007);
		this.LaborCostLabel.Size = new System.Drawing.Size(80, 16);
		this.LaborCostLabel.TabIndex = 21;
		this.LaborCostLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.LaborCostTotalLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.LaborCostTotalLabel.Location = new System.Drawing.Point(88, 64);
		this.LaborCostTotalLabel.Name = StringResolver.ResolveString(1740113023);
		this.LaborCostTotalLabel.Size = new System.Drawing.Size(72, 16);
		this.LaborCostTotalLabel.TabIndex = 20;
		this.LaborCostTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.amountLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.amountLabel.Location = new System.Drawing.Point(8, 64);
		this.amountLabel.Name = StringResolver.ResolveString(1740126204);
		this.amountLabel.Size = new System.Drawing.Size(72, 16);
		this.amountLabel.TabIndex = 19;
		this.amountLabel.Text = StringResolver.ResolveString(1740123702);
		this.amountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.CompletedDateLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.CompletedDateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.CompletedDateLabel.Location = new System.Drawing.Point(168, 105);
		this.CompletedDateLabel.Name = StringResolver.ResolveString(1740112971);
		this.CompletedDateLabel.Size = new System.Drawing.Size(80, 16);
		this.CompletedDateLabel.TabIndex = 18;
		this.CompletedDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.StartDateLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.StartDateLabel.Location = new System.Drawing.Point(86, 105);
		this.StartDateLabel.Name = StringResolver.ResolveString(1740112986);
		this.StartDateLabel.Size = new System.Drawing.Size(72, 16);
		this.StartDateLabel.TabIndex = 17;
		this.StartDateLabel.Text = StringResolver.ResolveString(1740113316);
		this.StartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.detailsGroup.Controls.Add(this.noteLabel1);
		this.detailsGroup.Controls.Add(this.LaborCostLabel);
		this.detailsGroup.Controls.Add(this.LaborCostTotalLabel);
		this.detailsGroup.Controls.Add(this.amountLabel);
		this.detailsGroup.Controls.Add(this.CompletedDateLabel);
		this.detailsGroup.Controls.Add(this.StartDateLabel);
		this.detailsGroup.Controls.Add(this.MaterialCostLabel);
		this.detailsGroup.Controls.Add(this.BudgetLabel);
		this.detailsGroup.Controls.Add(this.BudgetTotalLabel);
		this.detailsGroup.Controls.Add(this.detailLabel4);
		this.detailsGroup.Controls.Add(this.detailLabel5);
		this.detailsGroup.Controls.Add(this.MaterialCostTotalLabel);
		this.detailsGroup.Controls.Add(this.ProjectedCostLabel);
		this.detailsGroup.Controls.Add(this.ProjectedLaborLabel);
		this.detailsGroup.Controls.Add(this.detailLabel9);
		this.detailsGroup.Controls.Add(this.detailLabel10);
		this.detailsGroup.Controls.Add(this.detailLabel11);
		this.detailsGroup.Controls.Add(this.detailLabel12);
		this.detailsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
		this.detailsGroup.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.detailsGroup.Location = new System.Drawing.Point(0, 0);
		this.detailsGroup.Name = StringResolver.ResolveString(1740113343);
		this.detailsGroup.Size = new System.Drawing.Size(260, 125);
		this.detailsGroup.TabIndex = 15;
		this.detailsGroup.TabStop = false;
		this.helpToolTip.SetToolTip(this.detailsGroup, StringResolver.ResolveString(1740113288));
		this.noteLabel1.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.noteLabel1.Location = new System.Drawing.Point(8, 7);
		this.noteLabel1.Name = StringResolver.ResolveString(1740124163);
		this.noteLabel1.Size = new System.Drawing.Size(64, 16);
		this.noteLabel1.TabIndex = 22;
		this.noteLabel1.Text = StringResolver.ResolveString(1740113405);
		this.noteLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.MaterialCostLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.MaterialCostLabel.Location = new System.Drawing.Point(168, 80);
		this.MaterialCostLabel.Name = StringResolver.ResolveString(1740113357);
		this.MaterialCostLabel.Size = new System.Drawing.Size(80, 16);
		this.MaterialCostLabel.TabIndex = 16;
		this.MaterialCostLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.BudgetLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.BudgetLabel.Location = new System.Drawing.Point(168, 48);
		this.BudgetLabel.Name = StringResolver.ResolveString(1740113373);
		this.BudgetLabel.Size = new System.Drawing.Size(80, 16);
		this.BudgetLabel.TabIndex = 15;
		this.BudgetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.BudgetTotalLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.BudgetTotalLabel.Location = new System.Drawing.Point(168, 32);
		this.BudgetTotalLabel.Name = StringResolver.ResolveString(1740113360);
		this.BudgetTotalLabel.Size = new System.Drawing.Size(80, 16);
		this.BudgetTotalLabel.TabIndex = 14;
		this.BudgetTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.detailLabel4.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
		this.detailLabel4.Location = new System.Drawing.Point(168, 16);
		this.detailLabel4.Name = StringResolver.ResolveString(1740124358);
		this.detailLabel4.Size = new System.Drawing.Size(80, 16);
		this.detailLabel4.TabIndex = 13;
		this.detailLabel4.Text = StringResolver.ResolveString(1740113184);
		this.detailLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.detailLabel5.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.detailLabel5.Location = new System.Drawing.Point(8, 105);
		this.detailLabel5.Name = StringResolver.ResolveString(1740121036);
		this.detailLabel5.Size = new System.Drawing.Size(72, 16);
		this.detailLabel5.TabIndex = 12;
		this.detailLabel5.Text = StringResolver.ResolveString(1740113206);
		this.detailLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.MaterialCostTotalLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.MaterialCostTotalLabel.Location = new System.Drawing.Point(88, 80);
		this.MaterialCostTotalLabel.Name = StringResolver.ResolveString(1740113158);
		this.MaterialCostTotalLabel.Size = new System.Drawing.Size(72, 16);
		this.MaterialCostTotalLabel.TabIndex = 11;
		this.MaterialCostTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.ProjectedCostLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.ProjectedCostLabel.Location = new System.Drawing.Point(88, 48);
		this.ProjectedCostLabel.Name = StringResolver.ResolveString(1740113175);
		this.ProjectedCostLabel.Size = new System.Drawing.Size(72, 16);
		this.ProjectedCostLabel.TabIndex = 10;
		this.ProjectedCostLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.ProjectedLaborLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.ProjectedLaborLabel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.ProjectedLaborLabel.Location = new System.Drawing.Point(88, 32);
		this.ProjectedLaborLabel.Name = StringResolver.ResolveString(1740113259);
		this.ProjectedLaborLabel.Size = new System.Drawing.Size(72, 16);
		this.ProjectedLaborLabel.TabIndex = 9;
		this.ProjectedLaborLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.detailLabel9.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.detailLabel9.Location = new System.Drawing.Point(8, 48);
		this.detailLabel9.Name = StringResolver.ResolveString(1740122665);
		this.detailLabel9.Size = new System.Drawing.Size(72, 16);
		this.detailLabel9.TabIndex = 7;
		this.detailLabel9.Text = StringResolver.ResolveString(1740113272);
		this.detailLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.detailLabel10.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.detailLabel10.Location = new System.Drawing.Point(8, 80);
		this.detailLabel10.Name = StringResolver.ResolveString(1740122771);
		this.detailLabel10.Size = new System.Drawing.Size(72, 16);
		this.detailLabel10.TabIndex = 6;
		this.detailLabel10.Text = StringResolver.ResolveString(1740113221);
		this.detailLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.detailLabel11.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.detailLabel11.Location = new System.Drawing.Point(8, 32);
		this.detailLabel11.Name = StringResolver.ResolveString(1740123508);
		this.detailLabel11.Size = new System.Drawing.Size(64, 16);
		this.detailLabel11.TabIndex = 5;
		this.detailLabel11.Text = StringResolver.ResolveString(1740113240);
		this.detailLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.detailLabel12.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
		this.detailLabel12.Location = new System.Drawing.Point(88, 16);
		this.detailLabel12.Name = StringResolver.ResolveString(1740112559);
		this.detailLabel12.Size = new System.Drawing.Size(72, 16);
		this.detailLabel12.TabIndex = 3;
		this.detailLabel12.Text = StringResolver.ResolveString(1740112575);
		this.detailLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.contextMenuF.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.ShowEntryDetailsMenu,
			this.EditEntryMenu,
			this.RemoveEntryMenu
		});
		this.contextMenuF.Name = StringResolver.ResolveString(1740112527);
		this.contextMenuF.ShowImageMargin = false;
		this.contextMenuF.Size = new System.Drawing.Size(126, 70);
		this.ShowEntryDetailsMenu.Name = StringResolver.ResolveString(1740112535);
		this.ShowEntryDetailsMenu.Size = new System.Drawing.Size(125, 22);
		this.ShowEntryDetailsMenu.Text = StringResolver.ResolveString(1740112611);
		this.ShowEntryDetailsMenu.Click += new System.EventHandler(this.OnAddEntryClicked);
		this.EditEntryMenu.Name = StringResolver.ResolveString(1740112589);
		this.EditEntryMenu.Size = new System.Drawing.Size(125, 22);
		this.EditEntryMenu.Text = StringResolver.ResolveString(1740112600);
		this.EditEntryMenu.Click += new System.EventHandler(this.OnAttachmentOpenClicked);
		this.RemoveEntryMenu.Name = StringResolver.ResolveString(1740112421);
		this.RemoveEntryMenu.Size = new System.Drawing.Size(125, 22);
		this.RemoveEntryMenu.Text = StringResolver.ResolveString(1740112434);
		this.RemoveEntryMenu.Click += new System.EventHandler(this.OnDeleteAttachmentClicked);
		this.detailLabel13.Location = new System.Drawing.Point(89, 27);
		this.detailLabel13.Name = StringResolver.ResolveString(1740112409);
		this.detailLabel13.Size = new System.Drawing.Size(32, 16);
		this.detailLabel13.TabIndex = 23;
		this.detailLabel13.Text = StringResolver.ResolveString(1740112487);
		this.detailLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.helpToolTip.SetToolTip(this.detailLabel13, StringResolver.ResolveString(1740112507));
		this.detailLabel13.Click += new System.EventHandler(this.OnClearFieldTwoClicked);
		this.searchTextBox.Location = new System.Drawing.Point(129, 25);
		this.searchTextBox.Name = StringResolver.ResolveString(1740112478);
		this.searchTextBox.Size = new System.Drawing.Size(128, 20);
		this.searchTextBox.TabIndex = 1;
		this.helpToolTip.SetToolTip(this.searchTextBox, StringResolver.ResolveString(1740112805));
		this.searchTextBox.TextChanged += new System.EventHandler(this.OnSearchTextBoxTextChanged);
		this.listColumn5.Text = StringResolver.ResolveString(1740112776);
		this.listColumn5.Width = 50;
		this.listColumn6.Text = StringResolver.ResolveString(1740112799);
		this.listColumn6.Width = 75;
		this.ResultColumn.Text = StringResolver.ResolveString(1740128085);
		this.ResultColumn.Width = 1000;
		this.leftSplitter.BackColor = System.Drawing.SystemColors.ButtonShadow;
		this.leftSplitter.Location = new System.Drawing.Point(260, 24);
		this.leftSplitter.Name = StringResolver.ResolveString(1740112784);
		this.leftSplitter.Size = new System.Drawing.Size(3, 536);
		this.leftSplitter.TabIndex = 79;
		this.leftSplitter.TabStop = false;
		this.footerLabel1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.footerLabel1.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.footerLabel1.ForeColor = System.Drawing.Color.Navy;
		this.footerLabel1.Location = new System.Drawing.Point(19, 186);
		this.footerLabel1.Name = StringResolver.ResolveString(1740112892);
		this.footerLabel1.Size = new System.Drawing.Size(232, 32);
		this.footerLabel1.TabIndex = 69;
		this.footerLabel1.Text = StringResolver.ResolveString(1740112842);
		this.footerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.footerLabel1.Visible = false;
		this.footerLabel2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.footerLabel2.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.footerLabel2.ForeColor = System.Drawing.Color.Navy;
		this.footerLabel2.Location = new System.Drawing.Point(19, 162);
		this.footerLabel2.Name = StringResolver.ResolveString(1740112669);
		this.footerLabel2.Size = new System.Drawing.Size(232, 24);
		this.footerLabel2.TabIndex = 68;
		this.footerLabel2.Text = StringResolver.ResolveString(1740112747);
		this.footerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.footerLabel2.Visible = false;
		this.gridColumn1.Text = StringResolver.ResolveString(1740112729);
		this.gridColumn1.Width = 548;
		this.gridColumn2.Text = StringResolver.ResolveString(1740112043);
		this.gridColumn2.Width = 100;
		this.loadCommand.CommandText = StringResolver.ResolveString(1740112062);
		this.loadCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[]
		{
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740112086), System.Data.SqlDbType.Int, 16, StringResolver.ResolveString(1740111909))
		});
		this.contextMenuC.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.AddDetailMenu,
			this.ExportDetailMenu,
			this.RemoveDetailMenu
		});
		this.contextMenuC.Name = StringResolver.ResolveString(1740111929);
		this.contextMenuC.Size = new System.Drawing.Size(138, 70);
		this.AddDetailMenu.Name = StringResolver.ResolveString(1740111878);
		this.AddDetailMenu.Size = new System.Drawing.Size(137, 22);
		this.AddDetailMenu.Text = StringResolver.ResolveString(1740111980);
		this.AddDetailMenu.Click += new System.EventHandler(this.EditRecordDetails);
		this.ExportDetailMenu.Name = StringResolver.ResolveString(1740111999);
		this.ExportDetailMenu.Size = new System.Drawing.Size(137, 22);
		this.ExportDetailMenu.Text = StringResolver.ResolveString(1740111940);
		this.ExportDetailMenu.Click += new System.EventHandler(this.EditDetailClick);
		this.RemoveDetailMenu.Name = StringResolver.ResolveString(1740111958);
		this.RemoveDetailMenu.Size = new System.Drawing.Size(137, 22);
		this.RemoveDetailMenu.Text = StringResolver.ResolveString(1740112313);
		this.RemoveDetailMenu.Click += new System.EventHandler(this.DeleteDetailItem);
		this.contextMenuD.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.AddAuxMenu,
			this.EditAuxMenu,
			this.RemoveAuxMenu
		});
		this.contextMenuD.Name = StringResolver.ResolveString(1740112261);
		this.contextMenuD.ShowImageMargin = false;
		this.contextMenuD.Size = new System.Drawing.Size(104, 70);
		this.AddAuxMenu.Name = StringResolver.ResolveString(1740112279);
		this.AddAuxMenu.Size = new System.Drawing.Size(103, 22);
		this.AddAuxMenu.Text = StringResolver.ResolveString(1740112353);
		this.AddAuxMenu.Click += new System.EventHandler(this.AddEntryItem);
		this.EditAuxMenu.Name = StringResolver.ResolveString(1740112374);
		this.EditAuxMenu.Size = new System.Drawing.Size(103, 22);
		this.EditAuxMenu.Text = StringResolver.ResolveString(1740112323);
		this.EditAuxMenu.Click += new System.EventHandler(this.OnEditLineClicked);
		this.RemoveAuxMenu.Name = StringResolver.ResolveString(1740112339);
		this.RemoveAuxMenu.Size = new System.Drawing.Size(103, 22);
		this.RemoveAuxMenu.Text = StringResolver.ResolveString(1740112190);
		this.RemoveAuxMenu.Click += new System.EventHandler(this.DeleteAuxItem);
		this.contextMenuE.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.AddSecondaryMenu,
			this.EditSecondaryMenu,
			this.RemoveSecondaryMenu
		});
		this.contextMenuE.Name = StringResolver.ResolveString(1740112136);
		this.contextMenuE.ShowImageMargin = false;
		this.contextMenuE.Size = new System.Drawing.Size(112, 70);
		this.AddSecondaryMenu.Name = StringResolver.ResolveString(1740112149);
		this.AddSecondaryMenu.Size = new System.Drawing.Size(111, 22);
		this.AddSecondaryMenu.Text = StringResolver.ResolveString(1740112231);
		this.AddSecondaryMenu.Click += new System.EventHandler(this.OnEditRecordClicked);
		this.EditSecondaryMenu.Name = StringResolver.ResolveString(1740112247);
		this.EditSecondaryMenu.Size = new System.Drawing.Size(111, 22);
		this.EditSecondaryMenu.Text = StringResolver.ResolveString(1740112192);
		this.EditSecondaryMenu.Click += new System.EventHandler(this.OnAdjustmentEditClicked);
		this.RemoveSecondaryMenu.Name = StringResolver.ResolveString(1740112211);
		this.RemoveSecondaryMenu.Size = new System.Drawing.Size(111, 22);
		this.RemoveSecondaryMenu.Text = StringResolver.ResolveString(1740144318);
		this.RemoveSecondaryMenu.Click += new System.EventHandler(this.OnDeleteAdjustmentClicked);
		this.gridColumn3.Text = StringResolver.ResolveString(1740112799);
		this.gridColumn3.Width = 75;
		this.contentPanel.BackColor = System.Drawing.SystemColors.Control;
		this.contentPanel.Controls.Add(this.filterStatusLabel);
		this.contentPanel.Controls.Add(this.footerLabel1);
		this.contentPanel.Controls.Add(this.footerLabel2);
		this.contentPanel.Controls.Add(this.contentLabel);
		this.contentPanel.Controls.Add(this.detailLabel13);
		this.contentPanel.Controls.Add(this.ShowAllRadio);
		this.contentPanel.Controls.Add(this.viewRadioTwo);
		this.contentPanel.Controls.Add(this.allFilterRadio);
		this.contentPanel.Controls.Add(this.searchTextBox);
		this.contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.contentPanel.Location = new System.Drawing.Point(0, 0);
		this.contentPanel.MaximumSize = new System.Drawing.Size(0, 50);
		this.contentPanel.MinimumSize = new System.Drawing.Size(0, 50);
		this.contentPanel.Name = StringResolver.ResolveString(1740144267);
		this.contentPanel.Size = new System.Drawing.Size(260, 50);
		this.contentPanel.TabIndex = 72;
		this.contentPanel.Resize += new System.EventHandler(this.OnListResized);
		this.filterStatusLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.filterStatusLabel.ForeColor = System.Drawing.Color.Red;
		this.filterStatusLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.filterStatusLabel.Location = new System.Drawing.Point(152, 3);
		this.filterStatusLabel.Name = StringResolver.ResolveString(1740144365);
		this.filterStatusLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.filterStatusLabel.Size = new System.Drawing.Size(105, 16);
		this.filterStatusLabel.TabIndex = 67;
		this.filterStatusLabel.Tag = "";
		this.filterStatusLabel.Text = StringResolver.ResolveString(1740144374);
		this.filterStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.filterStatusLabel.Visible = false;
		this.filterStatusLabel.Click += new System.EventHandler(this.OnResetFilterClick);
		this.contentLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.contentLabel.Location = new System.Drawing.Point(3, 27);
		this.contentLabel.Name = StringResolver.ResolveString(1740144327);
		this.contentLabel.Size = new System.Drawing.Size(64, 16);
		this.contentLabel.TabIndex = 3;
		this.contentLabel.Text = StringResolver.ResolveString(1740144337);
		this.contentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.ShowAllRadio.Checked = true;
		this.ShowAllRadio.Location = new System.Drawing.Point(8, 3);
		this.ShowAllRadio.Name = StringResolver.ResolveString(1740144161);
		this.ShowAllRadio.Size = new System.Drawing.Size(48, 16);
		this.ShowAllRadio.TabIndex = 2;
		this.ShowAllRadio.TabStop = true;
		this.ShowAllRadio.Text = StringResolver.ResolveString(1740144181);
		this.helpToolTip.SetToolTip(this.ShowAllRadio, StringResolver.ResolveString(1740144142));
		this.ShowAllRadio.CheckedChanged += new System.EventHandler(this.OnSelectAllRowsClicked);
		this.viewRadioTwo.Location = new System.Drawing.Point(152, 3);
		this.viewRadioTwo.Name = StringResolver.ResolveString(1740144228);
		this.viewRadioTwo.Size = new System.Drawing.Size(96, 16);
		this.viewRadioTwo.TabIndex = 4;
		this.viewRadioTwo.Text = StringResolver.ResolveString(1740144241);
		this.viewRadioTwo.Visible = false;
		this.allFilterRadio.Location = new System.Drawing.Point(64, 3);
		this.allFilterRadio.Name = StringResolver.ResolveString(1740144194);
		this.allFilterRadio.Size = new System.Drawing.Size(96, 16);
		this.allFilterRadio.TabIndex = 3;
		this.allFilterRadio.Text = StringResolver.ResolveString(1740144559);
		this.helpToolTip.SetToolTip(this.allFilterRadio, StringResolver.ResolveString(1740144571));
		this.allFilterRadio.CheckedChanged += new System.EventHandler(this.OnResetTabsClick);
		this.allFilterRadio.Click += new System.EventHandler(this.OnPlaceholderClicked);
		this.secondaryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.secondaryColumn1,
			this.secondaryColumn2,
			this.secondaryColumn3
		});
		this.secondaryListView.FullRowSelect = true;
		this.secondaryListView.HideSelection = false;
		this.secondaryListView.Location = new System.Drawing.Point(40, 76);
		this.secondaryListView.MultiSelect = false;
		this.secondaryListView.Name = StringResolver.ResolveString(1740144535);
		this.secondaryListView.Size = new System.Drawing.Size(128, 64);
		this.secondaryListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
		this.secondaryListView.TabIndex = 56;
		this.secondaryListView.TabStop = false;
		this.secondaryListView.UseCompatibleStateImageBehavior = false;
		this.secondaryListView.View = System.Windows.Forms.View.Details;
		this.secondaryListView.Visible = false;
		this.secondaryColumn1.Text = StringResolver.ResolveString(1740124012);
		this.secondaryColumn2.Text = StringResolver.ResolveString(1740114974);
		this.secondaryColumn3.Text = StringResolver.ResolveString(1740128085);
		this.secondaryColumn3.Width = 250;
		this.refreshTimer.Tick += new System.EventHandler(this.OnRefreshTimerTick);
		this.tablePanel.Controls.Add(this.infoSidePanel);
		this.tablePanel.Controls.Add(this.infoSplitter);
		this.tablePanel.Controls.Add(this.infoPanel);
		this.tablePanel.Controls.Add(this.rightSplitter);
		this.tablePanel.Controls.Add(this.sidePanel);
		this.tablePanel.Controls.Add(this.contentPanel);
		this.tablePanel.Dock = System.Windows.Forms.DockStyle.Left;
		this.tablePanel.Location = new System.Drawing.Point(0, 24);
		this.tablePanel.MinimumSize = new System.Drawing.Size(260, 100);
		this.tablePanel.Name = StringResolver.ResolveString(1740144637);
		this.tablePanel.Size = new System.Drawing.Size(260, 536);
		this.tablePanel.TabIndex = 78;
		this.tablePanel.WRememberSize = false;
		this.infoSidePanel.Controls.Add(this.helpText);
		this.infoSidePanel.Controls.Add(this.ItemList);
		this.infoSidePanel.Controls.Add(this.secondaryListView);
		this.infoSidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.infoSidePanel.Location = new System.Drawing.Point(0, 50);
		this.infoSidePanel.Name = StringResolver.ResolveString(1740144627);
		this.infoSidePanel.Size = new System.Drawing.Size(260, 300);
		this.infoSidePanel.TabIndex = 78;
		this.helpText.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.helpText.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.helpText.Enabled = false;
		this.helpText.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f);
		this.helpText.ForeColor = System.Drawing.Color.Navy;
		this.helpText.Location = new System.Drawing.Point(12, 133);
		this.helpText.Multiline = true;
		this.helpText.Name = StringResolver.ResolveString(1740144601);
		this.helpText.Size = new System.Drawing.Size(232, 53);
		this.helpText.TabIndex = 73;
		this.helpText.Text = StringResolver.ResolveString(1740144421);
		this.helpText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.infoSplitter.BackColor = System.Drawing.SystemColors.ButtonShadow;
		this.infoSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.infoSplitter.Enabled = false;
		this.infoSplitter.Location = new System.Drawing.Point(0, 350);
		this.infoSplitter.Name = StringResolver.ResolveString(1740144456);
		this.infoSplitter.Size = new System.Drawing.Size(260, 3);
		this.infoSplitter.TabIndex = 77;
		this.infoSplitter.TabStop = false;
		this.infoSplitter.Visible = false;
		this.infoPanel.Controls.Add(this.infoTextBox);
		this.infoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.infoPanel.Location = new System.Drawing.Point(0, 353);
		this.infoPanel.Name = StringResolver.ResolveString(1740144464);
		this.infoPanel.Size = new System.Drawing.Size(260, 55);
		this.infoPanel.TabIndex = 76;
		this.infoPanel.Visible = false;
		this.infoTextBox.BackColor = System.Drawing.SystemColors.Control;
		this.infoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.infoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.infoTextBox.Location = new System.Drawing.Point(0, 0);
		this.infoTextBox.Multiline = true;
		this.infoTextBox.Name = StringResolver.ResolveString(1740143806);
		this.infoTextBox.ReadOnly = true;
		this.infoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.infoTextBox.Size = new System.Drawing.Size(260, 55);
		this.infoTextBox.TabIndex = 66;
		this.helpToolTip.SetToolTip(this.infoTextBox, StringResolver.ResolveString(1740143757));
		this.infoTextBox.Visible = false;
		this.infoTextBox.TextChanged += new System.EventHandler(this.UpdateSearchVisibility);
		this.rightSplitter.BackColor = System.Drawing.SystemColors.ButtonShadow;
		this.rightSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.rightSplitter.Enabled = false;
		this.rightSplitter.Location = new System.Drawing.Point(0, 408);
		this.rightSplitter.Name = StringResolver.ResolveString(1740143768);
		this.rightSplitter.Size = new System.Drawing.Size(260, 3);
		this.rightSplitter.TabIndex = 73;
		this.rightSplitter.TabStop = false;
		this.sidePanel.BackColor = System.Drawing.SystemColors.Control;
		this.sidePanel.Controls.Add(this.detailsGroup);
		this.sidePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.sidePanel.Location = new System.Drawing.Point(0, 411);
		this.sidePanel.MaximumSize = new System.Drawing.Size(0, 125);
		this.sidePanel.MinimumSize = new System.Drawing.Size(0, 10);
		this.sidePanel.Name = StringResolver.ResolveString(1740143842);
		this.sidePanel.Size = new System.Drawing.Size(260, 125);
		this.sidePanel.TabIndex = 74;
		this.sidePanel.Resize += new System.EventHandler(this.OnSearchBoxResized);
		this.statusTextPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
		this.statusTextPanel.Name = StringResolver.ResolveString(1740143821);
		this.statusTextPanel.Text = StringResolver.ResolveString(1740143829);
		this.statusTextPanel.Width = 250;
		this.statusTimePanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
		this.statusTimePanel.Name = StringResolver.ResolveString(1740143676);
		this.statusTimePanel.Text = StringResolver.ResolveString(1740143631);
		this.statusTimePanel.Width = 250;
		this.statusBar.Location = new System.Drawing.Point(0, 560);
		this.statusBar.Name = StringResolver.ResolveString(1740143619);
		this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[]
		{
			this.statusTimePanel,
			this.statusTextPanel,
			this.statusDetailPanel
		});
		this.statusBar.ShowPanels = true;
		this.statusBar.Size = new System.Drawing.Size(1043, 24);
		this.statusBar.TabIndex = 77;
		this.statusBar.Text = StringResolver.ResolveString(1740143635);
		this.statusBar.Click += new System.EventHandler(this.OnRefreshClicked);
		this.statusBar.Resize += new System.EventHandler(this.OnStatusBarResize);
		this.statusDetailPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
		this.statusDetailPanel.Name = StringResolver.ResolveString(1740143714);
		this.statusDetailPanel.Text = StringResolver.ResolveString(1740143730);
		this.saveCommand.CommandText = componentResourceManager.GetString(StringResolver.ResolveString(1740143680));
		this.saveCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[]
		{
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740144052), System.Data.SqlDbType.DateTime, 8, StringResolver.ResolveString(1740144004)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740144021), System.Data.SqlDbType.Real, 4, StringResolver.ResolveString(1740144097)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740144114), System.Data.SqlDbType.Money, 4, StringResolver.ResolveString(1740144089)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143909), System.Data.SqlDbType.Real, 4, StringResolver.ResolveString(1740143920)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143900), System.Data.SqlDbType.Money, 4, StringResolver.ResolveString(1740143969)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143947), System.Data.SqlDbType.Real, 4, StringResolver.ResolveString(1740143956)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143270), System.Data.SqlDbType.Money, 4, StringResolver.ResolveString(1740143282)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143263), System.Data.SqlDbType.Real, 4, StringResolver.ResolveString(1740143339)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143348), System.Data.SqlDbType.Money, 4, StringResolver.ResolveString(1740143326)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143137), System.Data.SqlDbType.Real, 4, StringResolver.ResolveString(1740143158)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143108), System.Data.SqlDbType.Money, 4, StringResolver.ResolveString(1740143123)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143231), System.Data.SqlDbType.VarChar, 2147483647, StringResolver.ResolveString(1740143180)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143170), System.Data.SqlDbType.VarChar, 2147483647, StringResolver.ResolveString(1740143534)),
			new System.Data.SqlClient.SqlParameter(StringResolver.ResolveString(1740143547), System.Data.SqlDbType.Int, 16, System.Data.ParameterDirection.Input, false, 0, 0, StringResolver.ResolveString(1740143492), System.Data.DataRowVersion.Original, null)
		});
		this.legacyMenuItem1.Index = 1;
		this.legacyMenuItem1.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem2.Index = -1;
		this.legacyMenuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
		{
			this.legacyMenuItem3
		});
		this.legacyMenuItem2.Text = StringResolver.ResolveString(1740113568);
		this.legacyMenuItem3.Index = 0;
		this.legacyMenuItem3.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem4.Index = -1;
		this.legacyMenuItem4.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem5.Index = -1;
		this.legacyMenuItem5.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
		{
			this.legacyMenuItem6,
			this.legacyMenuItem1
		});
		this.legacyMenuItem5.Text = StringResolver.ResolveString(1740114062);
		this.legacyMenuItem6.Index = 0;
		this.legacyMenuItem6.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem7.Index = -1;
		this.legacyMenuItem7.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem8.Index = -1;
		this.legacyMenuItem8.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem9.Index = -1;
		this.legacyMenuItem9.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem10.Enabled = false;
		this.legacyMenuItem10.Index = -1;
		this.legacyMenuItem10.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]
		{
			this.legacyMenuItem11,
			this.legacyMenuItem12,
			this.legacyMenuItem13,
			this.legacyMenuItem14
		});
		this.legacyMenuItem10.Text = StringResolver.ResolveString(1740143519);
		this.legacyMenuItem10.Visible = false;
		this.legacyMenuItem11.Enabled = false;
		this.legacyMenuItem11.Index = 0;
		this.legacyMenuItem11.Text = StringResolver.ResolveString(1740114844);
		this.legacyMenuItem12.Enabled = false;
		this.legacyMenuItem12.Index = 1;
		this.legacyMenuItem12.Text = StringResolver.ResolveString(1740114891);
		this.legacyMenuItem13.Index = 2;
		this.legacyMenuItem13.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem14.Enabled = false;
		this.legacyMenuItem14.Index = 3;
		this.legacyMenuItem14.Text = StringResolver.ResolveString(1740114743);
		this.legacyMenuItem15.Enabled = false;
		this.legacyMenuItem15.Index = -1;
		this.legacyMenuItem15.Text = StringResolver.ResolveString(1740112907);
		this.legacyMenuItem15.Visible = false;
		this.legacyMenuItem16.Index = -1;
		this.legacyMenuItem16.Text = StringResolver.ResolveString(1740114108);
		this.legacyMenuItem16.Visible = false;
		this.legacyMenuItem17.Index = -1;
		this.legacyMenuItem17.Text = StringResolver.ResolveString(1740143587);
		this.legacyMenuItem18.Index = -1;
		this.legacyMenuItem18.Text = StringResolver.ResolveString(1740114108);
		this.saveWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnBackgroundWork);
		this.helpToolTip.AutoPopDelay = 5000;
		this.helpToolTip.InitialDelay = 2000;
		this.helpToolTip.IsBalloon = true;
		this.helpToolTip.ReshowDelay = 2000;
		this.helpToolTip.ShowAlways = true;
		this.detailTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.detailTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.detailTextBox.Location = new System.Drawing.Point(0, 0);
		this.detailTextBox.Multiline = true;
		this.detailTextBox.Name = StringResolver.ResolveString(1740143607);
		this.detailTextBox.ReadOnly = true;
		this.detailTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
		this.detailTextBox.Size = new System.Drawing.Size(769, 50);
		this.detailTextBox.TabIndex = 12;
		this.detailTextBox.Text = StringResolver.ResolveString(1740143559);
		this.helpToolTip.SetToolTip(this.detailTextBox, StringResolver.ResolveString(1740143574));
		this.detailTextBox.TextChanged += new System.EventHandler(this.OnDetailTitleChanged);
		this.searchBox.Location = new System.Drawing.Point(605, 2);
		this.searchBox.Name = StringResolver.ResolveString(1740143398);
		this.searchBox.Size = new System.Drawing.Size(159, 20);
		this.searchBox.TabIndex = 6;
		this.helpToolTip.SetToolTip(this.searchBox, StringResolver.ResolveString(1740112805));
		this.searchBox.TextChanged += new System.EventHandler(this.OnRefreshRequested);
		this.searchBoxLabel.Location = new System.Drawing.Point(551, 5);
		this.searchBoxLabel.Name = StringResolver.ResolveString(1740143414);
		this.searchBoxLabel.Size = new System.Drawing.Size(32, 15);
		this.searchBoxLabel.TabIndex = 58;
		this.searchBoxLabel.Text = StringResolver.ResolveString(1740112487);
		this.searchBoxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.helpToolTip.SetToolTip(this.searchBoxLabel, StringResolver.ResolveString(1740112507));
		this.searchBoxLabel.Click += new System.EventHandler(this.OnClearFieldOneClicked);
		this.searchLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.searchLabel.ForeColor = System.Drawing.Color.Red;
		this.searchLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.searchLabel.Location = new System.Drawing.Point(414, 4);
		this.searchLabel.Name = StringResolver.ResolveString(1740143361);
		this.searchLabel.Size = new System.Drawing.Size(100, 16);
		this.searchLabel.TabIndex = 70;
		this.searchLabel.Tag = "";
		this.searchLabel.Text = StringResolver.ResolveString(1740143471);
		this.searchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.helpToolTip.SetToolTip(this.searchLabel, StringResolver.ResolveString(1740143477));
		this.searchLabel.Visible = false;
		this.searchLabel.Click += new System.EventHandler(this.OnFilterChangedClick);
		this.MainList.AllowColumnReorder = true;
		this.MainList.AllowDrop = true;
		this.MainList.AllowRowReorder = false;
		this.MainList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.summaryColumn1,
			this.summaryColumn2,
			this.summaryColumn3,
			this.summaryColumn4,
			this.summaryColumn5,
			this.SummaryAmountColumn
		});
		this.MainList.ContextMenuStrip = this.contextMenuB;
		this.MainList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.MainList.FullRowSelect = true;
		this.MainList.HideSelection = false;
		this.MainList.Location = new System.Drawing.Point(0, 0);
		this.MainList.Name = StringResolver.ResolveString(1740143441);
		this.MainList.Size = new System.Drawing.Size(769, 217);
		this.MainList.TabIndex = 7;
		this.helpToolTip.SetToolTip(this.MainList, StringResolver.ResolveString(1740142756));
		this.MainList.UseCompatibleStateImageBehavior = false;
		this.MainList.View = System.Windows.Forms.View.Details;
		this.MainList.WIDColumnForRememberingRow = -1;
		this.MainList.WRememberColumnOrder = true;
		this.MainList.WRememberColumnWidth = true;
		this.MainList.WRememberSort = true;
		this.MainList.WSortColumn = 0;
		this.MainList.WSorting = System.Windows.Forms.SortOrder.None;
		this.MainList.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.OnMainListColumnReordered);
		this.MainList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnMainListColumnWidthChanged);
		this.MainList.SelectedIndexChanged += new System.EventHandler(this.OnActivitySelectionChanged);
		this.MainList.DoubleClick += new System.EventHandler(this.EditSelectedRecord);
		this.summaryColumn1.Text = StringResolver.ResolveString(1740114077);
		this.summaryColumn1.Width = 50;
		this.summaryColumn2.Text = StringResolver.ResolveString(1740112776);
		this.summaryColumn2.Width = 88;
		this.summaryColumn3.Text = StringResolver.ResolveString(1740142743);
		this.summaryColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.summaryColumn3.Width = 20;
		this.summaryColumn4.Text = StringResolver.ResolveString(1740112799);
		this.summaryColumn4.Width = 80;
		this.summaryColumn5.Text = StringResolver.ResolveString(1740124088);
		this.SummaryAmountColumn.Text = StringResolver.ResolveString(1740128085);
		this.SummaryAmountColumn.Width = 478;
		this.mainTabs.ContextMenuStrip = this.contextMenuC;
		this.mainTabs.Controls.Add(this.firstTab);
		this.mainTabs.Controls.Add(this.secondTab);
		this.mainTabs.Controls.Add(this.thirdTab);
		this.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
		this.mainTabs.ItemSize = new System.Drawing.Size(67, 18);
		this.mainTabs.Location = new System.Drawing.Point(0, 0);
		this.mainTabs.MinimumSize = new System.Drawing.Size(0, 18);
		this.mainTabs.Name = StringResolver.ResolveString(1740142831);
		this.mainTabs.SelectedIndex = 0;
		this.mainTabs.Size = new System.Drawing.Size(769, 183);
		this.mainTabs.TabIndex = 11;
		this.helpToolTip.SetToolTip(this.mainTabs, StringResolver.ResolveString(1740142837));
		this.firstTab.Controls.Add(this.firstHelpText);
		this.firstTab.Controls.Add(this.DetailList);
		this.firstTab.Location = new System.Drawing.Point(4, 22);
		this.firstTab.Name = StringResolver.ResolveString(1740142628);
		this.firstTab.Size = new System.Drawing.Size(761, 157);
		this.firstTab.TabIndex = 0;
		this.firstTab.Text = StringResolver.ResolveString(1740142604);
		this.firstHelpText.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.firstHelpText.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.firstHelpText.Enabled = false;
		this.firstHelpText.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f);
		this.firstHelpText.ForeColor = System.Drawing.Color.Navy;
		this.firstHelpText.Location = new System.Drawing.Point(20, 64);
		this.firstHelpText.Multiline = true;
		this.firstHelpText.Name = StringResolver.ResolveString(1740142622);
		this.firstHelpText.Size = new System.Drawing.Size(561, 53);
		this.firstHelpText.TabIndex = 73;
		this.firstHelpText.Text = componentResourceManager.GetString(StringResolver.ResolveString(1740142692));
		this.firstHelpText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.DetailList.AllowColumnReorder = true;
		this.DetailList.AllowDrop = true;
		this.DetailList.AllowRowReorder = true;
		this.DetailList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.firstColumn1,
			this.firstColumn2,
			this.FirstTotalColumn,
			this.firstColumn3
		});
		this.DetailList.ContextMenuStrip = this.contextMenuC;
		this.DetailList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.DetailList.FullRowSelect = true;
		this.DetailList.HideSelection = false;
		this.DetailList.Location = new System.Drawing.Point(0, 0);
		this.DetailList.MultiSelect = false;
		this.DetailList.Name = StringResolver.ResolveString(1740142665);
		this.DetailList.Size = new System.Drawing.Size(761, 157);
		this.DetailList.TabIndex = 39;
		this.helpToolTip.SetToolTip(this.DetailList, StringResolver.ResolveString(1740142682));
		this.DetailList.UseCompatibleStateImageBehavior = false;
		this.DetailList.View = System.Windows.Forms.View.Details;
		this.DetailList.WIDColumnForRememberingRow = -1;
		this.DetailList.WRememberColumnOrder = true;
		this.DetailList.WRememberColumnWidth = true;
		this.DetailList.WRememberSort = true;
		this.DetailList.WSortColumn = 0;
		this.DetailList.WSorting = System.Windows.Forms.SortOrder.None;
		this.DetailList.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.OnDetailListColumnReordered);
		this.DetailList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnDetailListColumnWidthChanged);
		this.DetailList.SelectedIndexChanged += new System.EventHandler(this.OnDetailListSelectionChanged);
		this.DetailList.Click += new System.EventHandler(this.UpdateDetailMenus);
		this.DetailList.DoubleClick += new System.EventHandler(this.EditDetailFromMenu);
		this.firstColumn1.Text = StringResolver.ResolveString(1740112799);
		this.firstColumn1.Width = 75;
		this.firstColumn2.Text = StringResolver.ResolveString(1740142978);
		this.firstColumn2.Width = 75;
		this.FirstTotalColumn.Text = StringResolver.ResolveString(1740142999);
		this.FirstTotalColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.FirstTotalColumn.Width = 75;
		this.firstColumn3.Text = StringResolver.ResolveString(1740143180);
		this.firstColumn3.Width = 532;
		this.secondTab.Controls.Add(this.childListHelp);
		this.secondTab.Controls.Add(this.AuxList);
		this.secondTab.Controls.Add(this.secondActionButton1);
		this.secondTab.Controls.Add(this.secondActionButton2);
		this.secondTab.Controls.Add(this.secondActionButton3);
		this.secondTab.Location = new System.Drawing.Point(4, 22);
		this.secondTab.Name = StringResolver.ResolveString(1740143082);
		this.secondTab.Size = new System.Drawing.Size(761, 157);
		this.secondTab.TabIndex = 1;
		this.secondTab.Text = StringResolver.ResolveString(1740143095);
		this.childListHelp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.childListHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.childListHelp.Enabled = false;
		this.childListHelp.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f);
		this.childListHelp.ForeColor = System.Drawing.Color.Navy;
		this.childListHelp.Location = new System.Drawing.Point(20, 64);
		this.childListHelp.Multiline = true;
		this.childListHelp.Name = StringResolver.ResolveString(1740143051);
		this.childListHelp.Size = new System.Drawing.Size(561, 53);
		this.childListHelp.TabIndex = 81;
		this.childListHelp.Text = componentResourceManager.GetString(StringResolver.ResolveString(1740143066));
		this.childListHelp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.AuxList.AllowColumnReorder = true;
		this.AuxList.AllowDrop = true;
		this.AuxList.AllowRowReorder = true;
		this.AuxList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.secondColumn1,
			this.secondColumn2,
			this.secondColumn3,
			this.fifthColumn,
			this.secondColumn4
		});
		this.AuxList.ContextMenuStrip = this.contextMenuD;
		this.AuxList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.AuxList.FullRowSelect = true;
		this.AuxList.HideSelection = false;
		this.AuxList.Location = new System.Drawing.Point(0, 0);
		this.AuxList.MultiSelect = false;
		this.AuxList.Name = StringResolver.ResolveString(1740142880);
		this.AuxList.Size = new System.Drawing.Size(761, 157);
		this.AuxList.TabIndex = 40;
		this.helpToolTip.SetToolTip(this.AuxList, StringResolver.ResolveString(1740142902));
		this.AuxList.UseCompatibleStateImageBehavior = false;
		this.AuxList.View = System.Windows.Forms.View.Details;
		this.AuxList.WIDColumnForRememberingRow = -1;
		this.AuxList.WRememberColumnOrder = true;
		this.AuxList.WRememberColumnWidth = true;
		this.AuxList.WRememberSort = true;
		this.AuxList.WSortColumn = 0;
		this.AuxList.WSorting = System.Windows.Forms.SortOrder.None;
		this.AuxList.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.OnAuxListColumnReordered);
		this.AuxList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnAuxListColumnWidthChanged);
		this.AuxList.SelectedIndexChanged += new System.EventHandler(this.OnAuxListSelectionChanged);
		this.AuxList.Click += new System.EventHandler(this.UpdateAuxMenus);
		this.AuxList.DoubleClick += new System.EventHandler(this.OnEditLineActivated);
		this.secondColumn1.Text = StringResolver.ResolveString(1740142944);
		this.secondColumn1.Width = 75;
		this.secondColumn2.Text = StringResolver.ResolveString(1740114077);
		this.secondColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.secondColumn2.Width = 50;
		this.secondColumn3.Text = StringResolver.ResolveString(1740142965);
		this.secondColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.secondColumn3.Width = 75;
		this.fifthColumn.Text = StringResolver.ResolveString(1740112729);
		this.fifthColumn.Width = 475;
		this.secondColumn4.Text = StringResolver.ResolveString(1740142921);
		this.secondColumn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.secondColumn4.Width = 81;
		this.secondActionButton1.Location = new System.Drawing.Point(408, 176);
		this.secondActionButton1.Name = StringResolver.ResolveString(1740142914);
		this.secondActionButton1.Size = new System.Drawing.Size(64, 23);
		this.secondActionButton1.TabIndex = 10;
		this.secondActionButton1.Text = StringResolver.ResolveString(1740142928);
		this.secondActionButton2.Location = new System.Drawing.Point(496, 176);
		this.secondActionButton2.Name = StringResolver.ResolveString(1740142246);
		this.secondActionButton2.Size = new System.Drawing.Size(64, 23);
		this.secondActionButton2.TabIndex = 9;
		this.secondActionButton2.Text = StringResolver.ResolveString(1740142260);
		this.secondActionButton3.Location = new System.Drawing.Point(584, 176);
		this.secondActionButton3.Name = StringResolver.ResolveString(1740142218);
		this.secondActionButton3.Size = new System.Drawing.Size(64, 24);
		this.secondActionButton3.TabIndex = 8;
		this.secondActionButton3.Text = StringResolver.ResolveString(1740142232);
		this.thirdTab.Controls.Add(this.archiveListHelp);
		this.thirdTab.Controls.Add(this.SecondaryList);
		this.thirdTab.Location = new System.Drawing.Point(4, 22);
		this.thirdTab.Name = StringResolver.ResolveString(1740142317);
		this.thirdTab.Size = new System.Drawing.Size(761, 157);
		this.thirdTab.TabIndex = 2;
		this.thirdTab.Text = StringResolver.ResolveString(1740142329);
		this.archiveListHelp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.archiveListHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.archiveListHelp.Enabled = false;
		this.archiveListHelp.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f);
		this.archiveListHelp.ForeColor = System.Drawing.Color.Navy;
		this.archiveListHelp.Location = new System.Drawing.Point(20, 64);
		this.archiveListHelp.Multiline = true;
		this.archiveListHelp.Name = StringResolver.ResolveString(1740142284);
		this.archiveListHelp.Size = new System.Drawing.Size(561, 53);
		this.archiveListHelp.TabIndex = 82;
		this.archiveListHelp.Text = componentResourceManager.GetString(StringResolver.ResolveString(1740142302));
		this.archiveListHelp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.SecondaryList.AllowColumnReorder = true;
		this.SecondaryList.AllowDrop = true;
		this.SecondaryList.AllowRowReorder = true;
		this.SecondaryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.thirdColumn1,
			this.thirdColumn2,
			this.thirdColumn3
		});
		this.SecondaryList.ContextMenuStrip = this.contextMenuE;
		this.SecondaryList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.SecondaryList.FullRowSelect = true;
		this.SecondaryList.HideSelection = false;
		this.SecondaryList.Location = new System.Drawing.Point(0, 0);
		this.SecondaryList.MultiSelect = false;
		this.SecondaryList.Name = StringResolver.ResolveString(1740142119);
		this.SecondaryList.Size = new System.Drawing.Size(761, 157);
		this.SecondaryList.TabIndex = 40;
		this.helpToolTip.SetToolTip(this.SecondaryList, StringResolver.ResolveString(1740142132));
		this.SecondaryList.UseCompatibleStateImageBehavior = false;
		this.SecondaryList.View = System.Windows.Forms.View.Details;
		this.SecondaryList.WIDColumnForRememberingRow = -1;
		this.SecondaryList.WRememberColumnOrder = true;
		this.SecondaryList.WRememberColumnWidth = true;
		this.SecondaryList.WRememberSort = true;
		this.SecondaryList.WSortColumn = 0;
		this.SecondaryList.WSorting = System.Windows.Forms.SortOrder.None;
		this.SecondaryList.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.OnSecondaryListColumnReordered);
		this.SecondaryList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnSecondaryListColumnWidthChanged);
		this.SecondaryList.SelectedIndexChanged += new System.EventHandler(this.OnSecondaryListSelectionChanged);
		this.SecondaryList.Click += new System.EventHandler(this.UpdateSecondaryMenus);
		this.SecondaryList.DoubleClick += new System.EventHandler(this.OnAdjustmentActivated);
		this.thirdColumn1.Text = StringResolver.ResolveString(1740112799);
		this.thirdColumn1.Width = 75;
		this.thirdColumn2.Text = StringResolver.ResolveString(1740112043);
		this.thirdColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.thirdColumn2.Width = 100;
		this.thirdColumn3.Text = StringResolver.ResolveString(1740112729);
		this.thirdColumn3.Width = 583;
		this.detailTabs.Controls.Add(this.detailsTab);
		this.detailTabs.Controls.Add(this.nestedTab2);
		this.detailTabs.Controls.Add(this.attachmentsTab);
		this.detailTabs.Dock = System.Windows.Forms.DockStyle.Fill;
		this.detailTabs.Location = new System.Drawing.Point(0, 23);
		this.detailTabs.Name = StringResolver.ResolveString(1740142177);
		this.detailTabs.SelectedIndex = 0;
		this.detailTabs.Size = new System.Drawing.Size(783, 513);
		this.detailTabs.TabIndex = 74;
		this.helpToolTip.SetToolTip(this.detailTabs, StringResolver.ResolveString(1740142153));
		this.detailsTab.Controls.Add(this.nestedPanel3);
		this.detailsTab.Controls.Add(this.nestedSplitter1);
		this.detailsTab.Controls.Add(this.nestedPanel1);
		this.detailsTab.Location = new System.Drawing.Point(4, 22);
		this.detailsTab.Name = StringResolver.ResolveString(1740142524);
		this.detailsTab.Padding = new System.Windows.Forms.Padding(3);
		this.detailsTab.Size = new System.Drawing.Size(775, 487);
		this.detailsTab.TabIndex = 0;
		this.detailsTab.Text = StringResolver.ResolveString(1740142515);
		this.detailsTab.UseVisualStyleBackColor = true;
		this.nestedPanel3.Controls.Add(this.mainTabs);
		this.nestedPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
		this.nestedPanel3.Location = new System.Drawing.Point(3, 301);
		this.nestedPanel3.Name = StringResolver.ResolveString(1740142468);
		this.nestedPanel3.Size = new System.Drawing.Size(769, 183);
		this.nestedPanel3.TabIndex = 81;
		this.nestedSplitter1.BackColor = System.Drawing.SystemColors.ButtonShadow;
		this.nestedSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
		this.nestedSplitter1.Location = new System.Drawing.Point(3, 298);
		this.nestedSplitter1.Name = StringResolver.ResolveString(1740142573);
		this.nestedSplitter1.Size = new System.Drawing.Size(769, 3);
		this.nestedSplitter1.TabIndex = 80;
		this.nestedSplitter1.TabStop = false;
		this.nestedPanel1.Controls.Add(this.nestedContentPanel);
		this.nestedPanel1.Controls.Add(this.detailSplitter);
		this.nestedPanel1.Controls.Add(this.filterBarPanel);
		this.nestedPanel1.Controls.Add(this.detailPanel);
		this.nestedPanel1.Dock = System.Windows.Forms.DockStyle.Top;
		this.nestedPanel1.Location = new System.Drawing.Point(3, 3);
		this.nestedPanel1.Name = StringResolver.ResolveString(1740142582);
		this.nestedPanel1.Size = new System.Drawing.Size(769, 295);
		this.nestedPanel1.TabIndex = 79;
		this.nestedContentPanel.Controls.Add(this.activityListHelp);
		this.nestedContentPanel.Controls.Add(this.historyListView);
		this.nestedContentPanel.Controls.Add(this.MainList);
		this.nestedContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.nestedContentPanel.Location = new System.Drawing.Point(0, 25);
		this.nestedContentPanel.Name = StringResolver.ResolveString(1740142557);
		this.nestedContentPanel.Size = new System.Drawing.Size(769, 217);
		this.nestedContentPanel.TabIndex = 74;
		this.nestedContentPanel.WRememberSize = false;
		this.activityListHelp.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.activityListHelp.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.activityListHelp.Enabled = false;
		this.activityListHelp.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f);
		this.activityListHelp.ForeColor = System.Drawing.Color.Navy;
		this.activityListHelp.Location = new System.Drawing.Point(60, 63);
		this.activityListHelp.Multiline = true;
		this.activityListHelp.Name = StringResolver.ResolveString(1740142383);
		this.activityListHelp.Size = new System.Drawing.Size(347, 53);
		this.activityListHelp.TabIndex = 72;
		this.activityListHelp.Text = StringResolver.ResolveString(1740142399);
		this.activityListHelp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.historyListView.AllowColumnReorder = true;
		this.historyListView.AllowDrop = true;
		this.historyListView.AllowRowReorder = true;
		this.historyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.historyColumn1,
			this.historyColumn2,
			this.historyColumn3,
			this.historyColumn4,
			this.historyColumn5,
			this.historyColumn6
		});
		this.historyListView.FullRowSelect = true;
		this.historyListView.HideSelection = false;
		this.historyListView.Location = new System.Drawing.Point(293, 53);
		this.historyListView.MultiSelect = false;
		this.historyListView.Name = StringResolver.ResolveString(1740141759);
		this.historyListView.Size = new System.Drawing.Size(327, 75);
		this.historyListView.TabIndex = 55;
		this.historyListView.TabStop = false;
		this.historyListView.UseCompatibleStateImageBehavior = false;
		this.historyListView.View = System.Windows.Forms.View.Details;
		this.historyListView.Visible = false;
		this.historyListView.WIDColumnForRememberingRow = -1;
		this.historyListView.WRememberColumnOrder = false;
		this.historyListView.WRememberColumnWidth = false;
		this.historyListView.WRememberSort = false;
		this.historyListView.WSortColumn = 0;
		this.historyListView.WSorting = System.Windows.Forms.SortOrder.None;
		this.historyColumn1.Text = StringResolver.ResolveString(1740114077);
		this.historyColumn1.Width = 50;
		this.historyColumn2.Text = StringResolver.ResolveString(1740112776);
		this.historyColumn2.Width = 276;
		this.historyColumn3.Text = StringResolver.ResolveString(1740142743);
		this.historyColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.historyColumn3.Width = 29;
		this.historyColumn4.Text = StringResolver.ResolveString(1740112799);
		this.historyColumn4.Width = 75;
		this.historyColumn5.Width = 77;
		this.historyColumn6.Text = StringResolver.ResolveString(1740112729);
		this.detailSplitter.BackColor = System.Drawing.SystemColors.ButtonShadow;
		this.detailSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.detailSplitter.Location = new System.Drawing.Point(0, 242);
		this.detailSplitter.Name = StringResolver.ResolveString(1740141710);
		this.detailSplitter.Size = new System.Drawing.Size(769, 3);
		this.detailSplitter.TabIndex = 75;
		this.detailSplitter.TabStop = false;
		this.filterBarPanel.Controls.Add(this.searchBox);
		this.filterBarPanel.Controls.Add(this.searchBoxLabel);
		this.filterBarPanel.Controls.Add(this.searchLabel);
		this.filterBarPanel.Controls.Add(this.nestedLabel1);
		this.filterBarPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.filterBarPanel.Location = new System.Drawing.Point(0, 0);
		this.filterBarPanel.Name = StringResolver.ResolveString(1740141722);
		this.filterBarPanel.Size = new System.Drawing.Size(769, 25);
		this.filterBarPanel.TabIndex = 75;
		this.filterBarPanel.WRememberSize = true;
		this.filterBarPanel.Resize += new System.EventHandler(this.OnFilterBarResize);
		this.nestedLabel1.Location = new System.Drawing.Point(3, 2);
		this.nestedLabel1.Name = StringResolver.ResolveString(1740141794);
		this.nestedLabel1.Size = new System.Drawing.Size(405, 19);
		this.nestedLabel1.TabIndex = 60;
		this.nestedLabel1.Text = StringResolver.ResolveString(1740141774);
		this.nestedLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.detailPanel.Controls.Add(this.detailTextBox);
		this.detailPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.detailPanel.Location = new System.Drawing.Point(0, 245);
		this.detailPanel.MaximumSize = new System.Drawing.Size(0, 150);
		this.detailPanel.MinimumSize = new System.Drawing.Size(0, 50);
		this.detailPanel.Name = StringResolver.ResolveString(1740141780);
		this.detailPanel.Size = new System.Drawing.Size(769, 50);
		this.detailPanel.TabIndex = 71;
		this.detailPanel.WRememberSize = true;
		this.nestedTab2.Controls.Add(this.nestedHelpText);
		this.nestedTab2.Controls.Add(this.EntryList);
		this.nestedTab2.Controls.Add(this.nestedPanel4);
		this.nestedTab2.Location = new System.Drawing.Point(4, 22);
		this.nestedTab2.Name = StringResolver.ResolveString(1740141607);
		this.nestedTab2.Padding = new System.Windows.Forms.Padding(3);
		this.nestedTab2.Size = new System.Drawing.Size(775, 487);
		this.nestedTab2.TabIndex = 1;
		this.nestedTab2.Text = StringResolver.ResolveString(1740141622);
		this.nestedTab2.UseVisualStyleBackColor = true;
		this.nestedHelpText.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
		this.nestedHelpText.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.nestedHelpText.Enabled = false;
		this.nestedHelpText.Font = new System.Drawing.Font(StringResolver.ResolveString(1740124041), 8.25f);
		this.nestedHelpText.ForeColor = System.Drawing.Color.Navy;
		this.nestedHelpText.Location = new System.Drawing.Point(37, 88);
		this.nestedHelpText.Multiline = true;
		this.nestedHelpText.Name = StringResolver.ResolveString(1740141575);
		this.nestedHelpText.Size = new System.Drawing.Size(561, 53);
		this.nestedHelpText.TabIndex = 85;
		this.nestedHelpText.Text = componentResourceManager.GetString(StringResolver.ResolveString(1740141587));
		this.nestedHelpText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.EntryList.AllowDrop = true;
		this.EntryList.AllowRowReorder = false;
		this.EntryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.nestedColumn1,
			this.nestedColumn2,
			this.nestedColumn3
		});
		this.EntryList.ContextMenuStrip = this.contextMenuF;
		this.EntryList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.EntryList.FullRowSelect = true;
		this.EntryList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.EntryList.HideSelection = false;
		this.EntryList.Location = new System.Drawing.Point(3, 28);
		this.EntryList.MultiSelect = false;
		this.EntryList.Name = StringResolver.ResolveString(1740141690);
		this.EntryList.Size = new System.Drawing.Size(769, 456);
		this.EntryList.TabIndex = 84;
		this.helpToolTip.SetToolTip(this.EntryList, StringResolver.ResolveString(1740141637));
		this.EntryList.UseCompatibleStateImageBehavior = false;
		this.EntryList.View = System.Windows.Forms.View.Details;
		this.EntryList.WIDColumnForRememberingRow = -1;
		this.EntryList.WRememberColumnOrder = false;
		this.EntryList.WRememberColumnWidth = true;
		this.EntryList.WRememberSort = false;
		this.EntryList.WSortColumn = 0;
		this.EntryList.WSorting = System.Windows.Forms.SortOrder.None;
		this.EntryList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnNotesColumnResized);
		this.EntryList.SelectedIndexChanged += new System.EventHandler(this.OnEntryListSelectionChanged);
		this.EntryList.DoubleClick += new System.EventHandler(this.OnNotesItemDoubleClick);
		this.nestedColumn1.Text = StringResolver.ResolveString(1740112799);
		this.nestedColumn1.Width = 75;
		this.nestedColumn2.Text = StringResolver.ResolveString(1740112043);
		this.nestedColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.nestedColumn2.Width = 88;
		this.nestedColumn3.Text = StringResolver.ResolveString(1740142000);
		this.nestedColumn3.Width = 603;
		this.nestedPanel4.Controls.Add(this.nestedTextBox);
		this.nestedPanel4.Controls.Add(this.nestedLabel3);
		this.nestedPanel4.Controls.Add(this.nestedLabel4);
		this.nestedPanel4.Dock = System.Windows.Forms.DockStyle.Top;
		this.nestedPanel4.Location = new System.Drawing.Point(3, 3);
		this.nestedPanel4.Name = StringResolver.ResolveString(1740141954);
		this.nestedPanel4.Size = new System.Drawing.Size(769, 25);
		this.nestedPanel4.TabIndex = 83;
		this.nestedTextBox.Location = new System.Drawing.Point(605, 2);
		this.nestedTextBox.Name = StringResolver.ResolveString(1740142054);
		this.nestedTextBox.Size = new System.Drawing.Size(159, 20);
		this.nestedTextBox.TabIndex = 71;
		this.nestedTextBox.Visible = false;
		this.nestedTextBox.TextChanged += new System.EventHandler(this.OnNestedTextBoxTextChanged);
		this.nestedLabel3.Location = new System.Drawing.Point(551, 5);
		this.nestedLabel3.Name = StringResolver.ResolveString(1740142066);
		this.nestedLabel3.Size = new System.Drawing.Size(32, 15);
		this.nestedLabel3.TabIndex = 72;
		this.nestedLabel3.Text = StringResolver.ResolveString(1740112487);
		this.nestedLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.nestedLabel3.Visible = false;
		this.nestedLabel3.Click += new System.EventHandler(this.OnClearNoteClick);
		this.nestedLabel4.Location = new System.Drawing.Point(3, 2);
		this.nestedLabel4.Name = StringResolver.ResolveString(1740142040);
		this.nestedLabel4.Size = new System.Drawing.Size(433, 19);
		this.nestedLabel4.TabIndex = 73;
		this.nestedLabel4.Text = StringResolver.ResolveString(1740141774);
		this.nestedLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.attachmentsTab.Controls.Add(this.AdjustmentList);
		this.attachmentsTab.Controls.Add(this.fourthPanel);
		this.attachmentsTab.Location = new System.Drawing.Point(4, 22);
		this.attachmentsTab.Name = StringResolver.ResolveString(1740141863);
		this.attachmentsTab.Size = new System.Drawing.Size(775, 487);
		this.attachmentsTab.TabIndex = 2;
		this.attachmentsTab.Text = StringResolver.ResolveString(1740143730);
		this.attachmentsTab.UseVisualStyleBackColor = true;
		this.AdjustmentList.AllowDrop = true;
		this.AdjustmentList.AllowRowReorder = false;
		this.AdjustmentList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
		{
			this.fourthColumn1,
			this.fourthColumn2,
			this.fourthColumn3,
			this.fourthColumn4,
			this.fourthColumn5,
			this.fourthColumn6,
			this.fourthColumn7
		});
		this.AdjustmentList.ContextMenuStrip = this.contextMenuG;
		this.AdjustmentList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.AdjustmentList.FullRowSelect = true;
		this.AdjustmentList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.AdjustmentList.HideSelection = false;
		this.AdjustmentList.Location = new System.Drawing.Point(0, 25);
		this.AdjustmentList.MultiSelect = false;
		this.AdjustmentList.Name = StringResolver.ResolveString(1740141879);
		this.AdjustmentList.Size = new System.Drawing.Size(775, 462);
		this.AdjustmentList.TabIndex = 87;
		this.helpToolTip.SetToolTip(this.AdjustmentList, StringResolver.ResolveString(1740141831));
		this.AdjustmentList.UseCompatibleStateImageBehavior = false;
		this.AdjustmentList.View = System.Windows.Forms.View.Details;
		this.AdjustmentList.WIDColumnForRememberingRow = -1;
		this.AdjustmentList.WRememberColumnOrder = true;
		this.AdjustmentList.WRememberColumnWidth = true;
		this.AdjustmentList.WRememberSort = false;
		this.AdjustmentList.WSortColumn = 0;
		this.AdjustmentList.WSorting = System.Windows.Forms.SortOrder.None;
		this.AdjustmentList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.OnAttachmentColumnResized);
		this.AdjustmentList.Click += new System.EventHandler(this.OnAttachmentSelectionChanged);
		this.AdjustmentList.DoubleClick += new System.EventHandler(this.OnAttachmentDoubleClick);
		this.fourthColumn1.Text = StringResolver.ResolveString(1740112799);
		this.fourthColumn1.Width = 75;
		this.fourthColumn2.Text = StringResolver.ResolveString(1740141898);
		this.fourthColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.fourthColumn2.Width = 76;
		this.fourthColumn3.Text = StringResolver.ResolveString(1740141912);
		this.fourthColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.fourthColumn3.Width = 85;
		this.fourthColumn4.Text = StringResolver.ResolveString(1740141906);
		this.fourthColumn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.fourthColumn5.Text = StringResolver.ResolveString(1740141222);
		this.fourthColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.fourthColumn6.Text = StringResolver.ResolveString(1740143730);
		this.fourthColumn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.fourthColumn6.Width = 392;
		this.fourthColumn7.Text = "";
		this.contextMenuG.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.attachMenuItem,
			this.openActivityMenuItem,
			this.showAttachmentMenuItem
		});
		this.contextMenuG.Name = StringResolver.ResolveString(1740141237);
		this.contextMenuG.Size = new System.Drawing.Size(189, 70);
		this.attachMenuItem.Name = StringResolver.ResolveString(1740141185);
		this.attachMenuItem.Size = new System.Drawing.Size(188, 22);
		this.attachMenuItem.Text = StringResolver.ResolveString(1740141281);
		this.attachMenuItem.Visible = false;
		this.attachMenuItem.Click += new System.EventHandler(this.OnAttachmentItemDoubleClick);
		this.openActivityMenuItem.Name = StringResolver.ResolveString(1740141298);
		this.openActivityMenuItem.Size = new System.Drawing.Size(188, 22);
		this.openActivityMenuItem.Text = StringResolver.ResolveString(1740141270);
		this.openActivityMenuItem.Visible = false;
		this.openActivityMenuItem.Click += new System.EventHandler(this.OnOpenAttachedActivityClick);
		this.showAttachmentMenuItem.Name = StringResolver.ResolveString(1740141111);
		this.showAttachmentMenuItem.Size = new System.Drawing.Size(188, 22);
		this.showAttachmentMenuItem.Text = StringResolver.ResolveString(1740141074);
		this.showAttachmentMenuItem.Visible = false;
		this.showAttachmentMenuItem.Click += new System.EventHandler(this.OnShowAttachmentClick);
		this.fourthPanel.Controls.Add(this.attachmentEntryBox);
		this.fourthPanel.Controls.Add(this.attachmentStatusLabel);
		this.fourthPanel.Controls.Add(this.fourthLabel2);
		this.fourthPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.fourthPanel.Location = new System.Drawing.Point(0, 0);
		this.fourthPanel.Name = StringResolver.ResolveString(1740141172);
		this.fourthPanel.Size = new System.Drawing.Size(775, 25);
		this.fourthPanel.TabIndex = 86;
		this.attachmentEntryBox.Location = new System.Drawing.Point(605, 2);
		this.attachmentEntryBox.Name = StringResolver.ResolveString(1740141144);
		this.attachmentEntryBox.Size = new System.Drawing.Size(159, 20);
		this.attachmentEntryBox.TabIndex = 71;
		this.attachmentEntryBox.Visible = false;
		this.attachmentEntryBox.TextChanged += new System.EventHandler(this.OnAttachmentEntryBoxTextChanged);
		this.attachmentStatusLabel.Location = new System.Drawing.Point(551, 5);
		this.attachmentStatusLabel.Name = StringResolver.ResolveString(1740141479);
		this.attachmentStatusLabel.Size = new System.Drawing.Size(32, 15);
		this.attachmentStatusLabel.TabIndex = 72;
		this.attachmentStatusLabel.Text = StringResolver.ResolveString(1740112487);
		this.attachmentStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.attachmentStatusLabel.Visible = false;
		this.attachmentStatusLabel.Click += new System.EventHandler(this.OnClearAttachmentEntryClick);
		this.fourthLabel2.Location = new System.Drawing.Point(3, 2);
		this.fourthLabel2.Name = StringResolver.ResolveString(1740141490);
		this.fourthLabel2.Size = new System.Drawing.Size(433, 19);
		this.fourthLabel2.TabIndex = 73;
		this.fourthLabel2.Text = StringResolver.ResolveString(1740141774);
		this.fourthLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.thirdPanel.Controls.Add(this.detailTabs);
		this.thirdPanel.Controls.Add(this.nestedPanel2);
		this.thirdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.thirdPanel.Location = new System.Drawing.Point(260, 24);
		this.thirdPanel.MinimumSize = new System.Drawing.Size(100, 100);
		this.thirdPanel.Name = StringResolver.ResolveString(1740141465);
		this.thirdPanel.Size = new System.Drawing.Size(783, 536);
		this.thirdPanel.TabIndex = 80;
		this.nestedPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.nestedPanel2.BackColor = System.Drawing.SystemColors.Control;
		this.nestedPanel2.Controls.Add(this.nestedLabel2);
		this.nestedPanel2.Dock = System.Windows.Forms.DockStyle.Top;
		this.nestedPanel2.Location = new System.Drawing.Point(0, 0);
		this.nestedPanel2.MaximumSize = new System.Drawing.Size(0, 50);
		this.nestedPanel2.MinimumSize = new System.Drawing.Size(0, 23);
		this.nestedPanel2.Name = StringResolver.ResolveString(1740141550);
		this.nestedPanel2.Size = new System.Drawing.Size(783, 23);
		this.nestedPanel2.TabIndex = 70;
		this.nestedPanel2.Visible = false;
		this.nestedPanel2.Resize += new System.EventHandler(this.OnPanelResized);
		this.nestedLabel2.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		this.nestedLabel2.ForeColor = System.Drawing.Color.Red;
		this.nestedLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.nestedLabel2.Location = new System.Drawing.Point(10, 3);
		this.nestedLabel2.Name = StringResolver.ResolveString(1740141557);
		this.nestedLabel2.Size = new System.Drawing.Size(511, 17);
		this.nestedLabel2.TabIndex = 71;
		this.nestedLabel2.Tag = "";
		this.nestedLabel2.Text = StringResolver.ResolveString(1740141504);
		this.nestedLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.nestedLabel2.Visible = false;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1043, 584);
		base.Controls.Add(this.leftSplitter);
		base.Controls.Add(this.thirdPanel);
		base.Controls.Add(this.tablePanel);
		base.Controls.Add(this.statusBar);
		base.Controls.Add(this.mainMenu);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject(StringResolver.ResolveString(1740123742));
		base.MainMenuStrip = this.mainMenu;
		this.MinimumSize = new System.Drawing.Size(800, 428);
		base.Name = StringResolver.ResolveString(1740141321);
		this.Text = StringResolver.ResolveString(1740116625);
		base.WRememberSize = true;
		base.WRememberWindowState = true;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnMainFormClosing);
		this.Load += new System.EventHandler(this.OnMainFormLoad);
		this.Resize += new System.EventHandler(this.OnFormResized);
		this.mainMenu.ResumeLayout(false);
		this.mainMenu.PerformLayout();
		this.contextMenuA.ResumeLayout(false);
		this.contextMenuB.ResumeLayout(false);
		this.detailsGroup.ResumeLayout(false);
		this.contextMenuF.ResumeLayout(false);
		this.contextMenuC.ResumeLayout(false);
		this.contextMenuD.ResumeLayout(false);
		this.contextMenuE.ResumeLayout(false);
		this.contentPanel.ResumeLayout(false);
		this.contentPanel.PerformLayout();
		this.tablePanel.ResumeLayout(false);
		this.infoSidePanel.ResumeLayout(false);
		this.infoSidePanel.PerformLayout();
		this.infoPanel.ResumeLayout(false);
		this.infoPanel.PerformLayout();
		this.sidePanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.statusTextPanel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.statusTimePanel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.statusDetailPanel)).EndInit();
		this.mainTabs.ResumeLayout(false);
		this.firstTab.ResumeLayout(false);
		this.firstTab.PerformLayout();
		this.secondTab.ResumeLayout(false);
		this.secondTab.PerformLayout();
		this.thirdTab.ResumeLayout(false);
		this.thirdTab.PerformLayout();
		this.detailTabs.ResumeLayout(false);
		this.detailsTab.ResumeLayout(false);
		this.nestedPanel3.ResumeLayout(false);
		this.nestedPanel1.ResumeLayout(false);
		this.nestedContentPanel.ResumeLayout(false);
		this.nestedContentPanel.PerformLayout();
		this.filterBarPanel.ResumeLayout(false);
		this.filterBarPanel.PerformLayout();
		this.detailPanel.ResumeLayout(false);
		this.detailPanel.PerformLayout();
		this.nestedTab2.ResumeLayout(false);
		this.nestedTab2.PerformLayout();
		this.nestedPanel4.ResumeLayout(false);
		this.nestedPanel4.PerformLayout();
		this.attachmentsTab.ResumeLayout(false);
		this.contextMenuG.ResumeLayout(false);
		this.fourthPanel.ResumeLayout(false);
		this.fourthPanel.PerformLayout();
		this.thirdPanel.ResumeLayout(false);
		this.nestedPanel2.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
