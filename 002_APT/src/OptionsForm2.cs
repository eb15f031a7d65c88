/*
 * An options form holding a tab control. Both constructors build it in the same order:
 * InitialiseComponent, then InitialiseControls, then databaseManagement.Initialise, and only then
 * the form mode. The parameterless constructor fixes the mode to Checker, while the other takes it
 * from the caller. Disposing the form also disposes its component container.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using AldaTor;

public sealed partial class OptionsForm2 : Form
{
	// Methods
	public OptionsForm2()
	{
		this.InitialiseComponent();
		this.InitialiseControls();
		// databaseManagement has no initializer and is not assigned in this constructor, so one of
		// the two preceding calls must set it, or this call throws NullReferenceException.
		this.databaseManagement.Initialise();
		// The field initializer already holds Checker, so this only restates the default.
		this.formOperation = OptionsForm2.FormMode.Checker;
	}

	public OptionsForm2(OptionsForm2.FormMode mode)
	{
		this.InitialiseComponent();
		this.InitialiseControls();
		this.databaseManagement.Initialise();
		// Assigned after the initialisation calls, so any code they run still sees the
		// initializer's Checker, not the mode passed in.
		this.formOperation = mode;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (this.components != null))
		{
			// Disposed only on an explicit Dispose, not from a finalizer, and skipped when no
			// container was created.
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	// Fields
	private OptionsForm2.FormMode formOperation = OptionsForm2.FormMode.Checker;
	private Button button1;
	private OpenFileDialog openFileDialog1;
	private OpenFileDialog openFileDialog2;
	private Label label1;
	private TextBox textBox1;
	private CheckBox checkBox1;
	private Label label2;
	private TextBox textBox2;
	private Button button2;
	private Label label3;
	private TextBox textBox3;
	private CheckBox checkBox2;
	private TextBox textBox4;
	private Label label4;
	private TextBox textBox5;
	private Label label5;
	private Label label6;
	private TextBox textBox6;
	private TabPage tabPage1;
	private Label label7;
	private NumericUpDown numericUpDown1;
	private RadioButton radioButton1;
	private NumericUpDown numericUpDown2;
	private RadioButton radioButton2;
	private ComboBox comboBox1;
	private Label label8;
	private ComboBox comboBox2;
	private Label label9;
	private TabPage tabPage2;
	private TextBox textBox7;
	private TextBox textBox8;
	private TextBox textBox9;
	private TextBox textBox10;
	private TextBox textBox11;
	private TextBox textBox12;
	private TextBox textBox13;
	private Label label10;
	private Label label11;
	private Label label12;
	private Label label13;
	private Label label14;
	private Label label15;
	private Label label16;
	private Button button3;
	private Button button4;
	private Label label17;
	private GroupBox groupBox1;
	private Label label18;
	private TextBox textBox14;
	private CheckBox checkBox3;
	private Label label19;
	private TextBox textBox15;
	private Button button5;
	private Label label20;
	private TextBox textBox16;
	private CheckBox checkBox4;
	private TextBox textBox17;
	private Label label21;
	private TextBox textBox18;
	private Label label22;
	private Label label23;
	private TextBox textBox19;
	private TabPage tabPage3;
	private CheckBox checkBox5;
	private CheckBox checkBox6;
	private Label label24;
	private TextBox textBox20;
	private TextBox textBox21;
	private NumericUpDown numericUpDown3;
	private Label label25;
	private Label label26;
	private TabPage tabPage4;
	private TextBox textBox22;
	private TextBox textBox23;
	private WPictureBox pictureBox1;
	private GroupBox groupBox2;
	private Label label27;
	private Label label28;
	private Label label29;
	private TextBox textBox24;
	private NumericUpDown numericUpDown4;
	private NumericUpDown numericUpDown5;
	private NumericUpDown numericUpDown6;
	private NumericUpDown numericUpDown7;
	private NumericUpDown numericUpDown8;
	private Label label30;
	private Label label31;
	private Label label32;
	private Button button6;
	private Label label33;
	private TabPage tabPage5;
	private WDatabaseManagement databaseManagement;
	private TabControl tbcOptions;
	private Button button7;
	private TextBox textBox25;
	private Label label34;
	private Label label35;
	private CheckBox checkBox7;
	private Label label36;
	private MaskedTextBox maskedTextBox1;
	private CheckBox checkBox8;
	private TableLayoutPanel tableLayoutPanel1;
	private GroupBox groupBox3;
	private RadioButton radioButton3;
	private RadioButton radioButton4;
	private NumericUpDown numericUpDown9;
	private NumericUpDown numericUpDown10;
	private Panel panel1;
	private TextBox textBox26;
	private GroupBox groupBox4;
	private Panel panel2;
	private Label label37;
	private CheckBox checkBox9;
	private Button button8;
	private NumericUpDown numericUpDown11;
	private Label label38;
	private Label label39;
	private Button button9;
	private WPictureBox pictureBox2;
	private NumericUpDown numericUpDown12;
	private NumericUpDown numericUpDown13;
	private NumericUpDown numericUpDown14;
	private NumericUpDown numericUpDown15;
	private TextBox textBox27;
	private IContainer components;
	private double widthScale = 1.0;
	private double heightScale = 1.0;
	private RadioButton radioButton5;
	private ContextMenuStrip contextMenuStrip1;
	private ToolStripMenuItem toolStripMenuItem1;
	private ToolStripMenuItem toolStripMenuItem2;
	private GroupBox groupBox5;
	private RadioButton radioButton6;
	private RadioButton radioButton7;
	private Panel panel3;
	private Button button10;
	private double fontScale = 1.0;
}
