/*
 * A form that, when built, points the program's shared AldaTor SQL connection at the connection
 * string it is given. It also records whether it was opened without an application id (SeekSingle
 * true) or for one application (SeekSingle false, with the id kept in applicationId). Its
 * remaining fields hold the controls it shows and a few text values fixed when an instance is
 * created.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using AldaTor;

public sealed partial class ConnectionForm : Form
{
	// Methods
	public ConnectionForm(string Connection)
	{
		this.InitializeComponent();
		// WDatabaseOptions.sqlConAldaTor is static and shared, so this redirects every later
		// command built on it, including those in AppTheme.LoadItems and MoneyProcedureRunner.
		// SqlConnection accepts a new connection string only while closed, so the form must not be
		// created while that connection is open.
		WDatabaseOptions.sqlConAldaTor.ConnectionString = Connection;
		this.SeekSingle = true;
	}

	/// <summary>
	/// Works like the one-argument constructor but ties the form to one application; applicationId
	/// is readonly, so it can be set only here.
	/// </summary>
	public ConnectionForm(string Connection, int AppId)
	{
		this.InitializeComponent();
		WDatabaseOptions.sqlConAldaTor.ConnectionString = Connection;
		this.SeekSingle = false;
		this.applicationId = AppId;
	}

	protected override void Dispose(bool disposing)
	{
		// The container is disposed only on an explicit Dispose, not from a finalizer, and is
		// skipped when none was created.
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	// Fields
	private readonly bool SeekSingle;
	private readonly int applicationId;
	/// <summary>
	/// Color is a struct, so this copies the default once per form; a later change to
	/// Defaults.HighlightColor does not reach a form that already exists.
	/// </summary>
	private readonly Color highlightColor = Defaults.HighlightColor;
	private WCancelButton _btnCancel;
	private Button _btnClear;
	private Button _btnSave;
	private CheckBox chkCompleted;
	private CheckBox chkInProgress;
	private CheckBox chkOnHold;
	private CheckBox chkSpecifiedBy;
	private CheckBox chkUnstarted;
	private CheckedListBox clbMilestones;
	private ComboBox cmbJobMonth;
	private ComboBox cmbType;
	private IContainer components;
	private DateTimePicker dtpSeekFrom;
	private GroupBox gbOptions;
	private GroupBox gbProgressIndicators;
	private GroupBox gbProgressStatus;
	private GroupBox gbType;
	private GroupBox gbWorkDates;
	private Label lbCompleted;
	private Label lbCompletedFirstSeveral;
	private Label lbCostQuantity;
	private Label lbDurationFrom;
	private Label lbEstimatedDuration;
	private Label lbInclude;
	private Label lbInProgress;
	private Label lbJobEqualsMonth;
	private Label lbJobSearch;
	private Label lbLostTimeGreaterOrEqualTo;
	private Label lbMilestones;
	private Label lbOnHold;
	private Label lbOutStanding;
	private Label lbPercentageCostComplete;
	private Label lbPercentageProgress;
	private Label lbPercentageQuantityComplete;
	private Label lbPercentageTimeComplete;
	private Label lbProgressBehind;
	private Label lbProgressNonZero;
	private Label lbRemainingDuration;
	private Label lbRemainingDurationBetween;
	private Label lbRemainingDurationSlips;
	private Label lbSeekFrom;
	private Label lbSpecifiedBy;
	private Label lbSpent;
	private Label lbStableState;
	private Label lbStatus;
	private Label lbTimeSpent;
	private Label lbType;
	private Label lbUnstarted;
	private MenuItem menuItem1;
	private MenuItem menuItemShowAll;
	private MenuItem menuItemShowNone;
	private ContextMenu milestonesContextMenu;
	private NumericUpDown nudCompleteFrom;
	private NumericUpDown nudCompleteTo;
	private NumericUpDown nudInclude;
	private NumericUpDown nudJobEqualsMonthFrom;
	private NumericUpDown nudJobEqualsMonthTo;
	private NumericUpDown nudLostTimeGreaterOrEqualTo;
	private NumericUpDown nudPercentageCostComplete;
	private NumericUpDown nudPercentageProgress;
	private NumericUpDown nudPercentageQuantityComplete;
	private NumericUpDown nudPercentageTimeComplete;
	private Panel pnlDisabler;
	private RadioButton rbActivity;
	private RadioButton rbCompleted;
	private string sInternalName;
	private TextBox txtDurationFrom;
	private TextBox txtJobSearch;
	private TextBox txtCompleteFrom;
	private TextBox txtCompleteTo;
	private TextBox txtCostQuantity;
	private TextBox txtEstimatedDuration;
	private TextBox txtLostTime;
	private TextBox txtOutStandingTo;
	private TextBox txtRemainingDuration;
	private TextBox txtRemainingDurationTo;
	private TextBox txtSpent;
	private TextBox txtSpentTo;
	private ToolTip toolTip;
	private string _spentQuantity = "S";
	/// <summary>
	/// Resolved once per instance, because field initialisers run before the constructor body.
	/// </summary>
	private string _remainingQuantity = StringResolver.ResolveString(1740127760);
	private string sComDuration = string.Empty;
	private string sComStartDate = string.Empty;
}
