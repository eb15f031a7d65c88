/*
 * On load, this form runs one of two queries for a numeric record id, writes the binary column of
 * each returned row to a file, and shows the row's date in its label. The constructor points the
 * shared WDatabaseOptions connection at the given connection string and stores the id and query
 * choice for the Load handler. The file is deleted before export and again when the form is
 * disposed. The SizeChanged handler keeps the label centred near the bottom edge.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using AldaTor;

public sealed class BlobExportForm : System.Windows.Forms.Form
{
	#region Members

	/// <summary>
	/// All borders start at zero, and only RightBorder and BottomBorder are read, in the
	/// SizeChanged handler.
	/// </summary>
	private int LeftBorder=0;
	private int TopBorder=0;
	private int RightBorder=0;
	private int BottomBorder=0;


	private string recordId;
	private Int32 queryNumber;


	private System.Windows.Forms.Label FLabel;
	private System.ComponentModel.Container components;

	#endregion

	#region constructors
	public BlobExportForm(string ConString,string recordIdText, Int32 queryNumberValue)
	{
		InitializeComponent();

		// This sets the connection string on the shared static connection, so it also changes it
		// for any other code that uses WDatabaseOptions.sqlConAldaTor.
		AldaTor.WDatabaseOptions.sqlConAldaTor.ConnectionString=ConString ;
		recordId=recordIdText;
		queryNumber=queryNumberValue;
	}
	#endregion



	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// This runs whenever the form is disposed, whatever the value of disposing.
		if (File.Exists(StringResolver.ResolveString(1740132625)))
		{
			File.Delete(StringResolver.ResolveString(1740132625));
		}
		if( disposing )
		{
			if( components != null )
				components.Dispose();
		}
		base.Dispose( disposing );
	}


	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlobExportForm));
		this.FLabel = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// FLabel
		// 
		this.FLabel.Font = new System.Drawing.Font(StringResolver.ResolveString(1740122990), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FLabel.Location = new System.Drawing.Point(272, 576);
		this.FLabel.Name = StringResolver.ResolveString(1740132322);
		this.FLabel.Size = new System.Drawing.Size(312, 24);
		this.FLabel.TabIndex = 2;
		this.FLabel.Text = StringResolver.ResolveString(1740132298);
		this.FLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// BlobExportForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(832, 605);
		this.Controls.Add(this.FLabel);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(((string)(StringResolver.ResolveString(1740123742))))));
		this.Name = StringResolver.ResolveString(1740132304);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringResolver.ResolveString(1740132153);
		this.Load += new System.EventHandler(this.BlobExportForm_Load);
		this.SizeChanged += new System.EventHandler(this.BlobExportForm_SizeChanged);
		this.ResumeLayout(false);


	}
	#endregion

	#region BlobExportForm_Load
	private void BlobExportForm_Load(object sender, System.EventArgs e)
	{
		if (File.Exists(StringResolver.ResolveString(1740132625)))
		{
			File.Delete(StringResolver.ResolveString(1740132625));
		}
		SqlCommand command = new SqlCommand();
		command.Connection = AldaTor.WDatabaseOptions.sqlConAldaTor ;

		// queryNumber picks the command text, and the record id is bound as its single int
		// parameter.
		switch (queryNumber)
		{
			case 1:
				command.CommandText = StringResolver.ResolveString(1740132710);
				break;

			case 2:
				command.CommandText = StringResolver.ResolveString(1740131999);
				break;
		}


		// Convert.ToInt32 throws on non-numeric text, and this line sits outside the try block
		// below.
		int id = Convert.ToInt32(recordId);
		command.Parameters.Add(StringResolver.ResolveString(1740134150),  SqlDbType.Int,16).Value=id;


		int bufferSize = 100;                // Size of the BLOB buffer.
		byte[] outbyte = new byte[bufferSize]; // The BLOB byte[] buffer to be filled by GetBytes.
		long retval; 						 // The bytes returned from GetBytes.
		long startIndex = 0;

		try {
			WDatabaseOptions.SqlConAldaTorOpen();
			// With SequentialAccess, columns must be read in order: the date in column 0 before
			// the bytes in column 1.
			SqlDataReader reader = command.ExecuteReader(CommandBehavior.SequentialAccess);


			while (reader.Read())
			{
				FLabel.Text=StringResolver.ResolveString(1740132107)+ reader.GetDateTime(0).ToString();

				FileStream stream = new FileStream(StringResolver.ResolveString(1740132625),FileMode.OpenOrCreate,FileAccess.Write);
				BinaryWriter w = new BinaryWriter(stream);
				try
				{
					startIndex = 0;

					// For a 250-byte value, GetBytes returns 100 at offset 0, 100 at offset 100,
					// then 50 at offset 200, which ends the loop.
					retval = reader.GetBytes(1, startIndex, outbyte, 0, bufferSize);
					while (retval == bufferSize)
					{
						w.Write(outbyte);
						w.Flush();
						startIndex += bufferSize;
						// Reposition to start of next buffer.
						retval = reader.GetBytes(1, startIndex, outbyte, 0, bufferSize);
					}
					// This writes the last short chunk, which holds 0 bytes when the length is an
					// exact multiple of 100.
					w.Write(outbyte, 0, (int)retval);
					w.Flush();
				}
				catch (Exception ex)
				{
					WError.Show(Environment.StackTrace, ex, 1000);
					this.Cursor = Cursors.Default ;
				}
				finally
				{
					w.Close();
					stream.Close();
				}


			}
			reader.Close();

		}

		catch (Exception ex)
		{
			WError.Show(Environment.StackTrace, ex, 1000);
			this.Cursor = Cursors.Default;
		}

		finally
		{
			AldaTor.WDatabaseOptions.SqlConAldaTorClose();
		}

	}
	#endregion


	#region BlobExportForm_SizeChanged

	private void BlobExportForm_SizeChanged(object sender, System.EventArgs e)
	{
		// For an 832-wide form with no borders, x is 416 − 156 = 260, and y is the client height
		// minus 24.
		FLabel.Location =new Point(this.Width/2 - RightBorder - (FLabel.Width/2) , this.ClientSize.Height-FLabel.Height-BottomBorder);


	}

	#endregion
}
