/*
 * Adds custom steps to the setup's install and commit phases. Install runs the base step, then
 * writes an information entry to the Windows event log. Commit runs the base commit, then creates
 * a ProductRegistration and starts the registration grace for the first entry of
 * WProduct.ProductIDs. Rollback and Uninstall add nothing to the base behaviour, and WLog trace
 * calls bracket each custom step.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;

using AldaTor;

/// <summary>
/// RunInstaller(true) makes installer tools pick up this class when they load the assembly.
/// </summary>
[RunInstaller(true)]
public sealed class ProductInstaller : System.Configuration.Install.Installer {
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private IContainer components = null;

	public ProductInstaller() {
		// This call is required by the Designer.
		InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing ) {
		if( disposing && components != null ) {
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		components = new Container();
	}
	#endregion

	public override void Install(IDictionary savedState) {
		WLog.Step("in installer Install");
		// The base step runs first, so the event log entry is written only if it returned without
		// throwing.
		base.Install( savedState );
		EventLog.WriteEntry("Work-Flow Setup", "Custom Install Section Completed Successfully", EventLogEntryType.Information, 1000);

		WLog.Step("out installer Install");

	}

	public override void Commit(IDictionary savedState) {
		WLog.Step("in installer Commit");
		base.Commit(savedState);
		// The new instance is not kept, so only its construction matters here.
		new ProductRegistration();
		WCLicensing wcLicensing = new WCLicensing(WProduct.ProductIDs[0].ID);
		wcLicensing.InstallRegistrationGrace();
		WLog.Step("out installer Commit");
	}

	public override void Rollback(IDictionary savedState) {
		base.Rollback(savedState);
	}

	public override void Uninstall(IDictionary savedState) {
		base.Uninstall(savedState);
	}
}
