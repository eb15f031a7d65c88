using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AldaTor
{
	/// <summary>
	/// Summary description for WDatabaseBackupRestore.
	/// </summary>
	public class WDatabaseBackupRestore
	{
		#region "Declarations"

		private string m_strSqlConnectionString;
		
		private WDatabaseBackupRestoreOperation.Operation
		m_BackupRestoreMode;
		
		private string m_strFileName;
		private bool m_bToLocalPC;
		
		#endregion		
	
		/// <summary>
		/// Constructor for this class.
		/// </summary>
		public WDatabaseBackupRestore(string parSqlConnectionString, string FileName, bool toLocalPC, WDatabaseBackupRestoreOperation.Operation parDBOperation )
		{
			m_strFileName = FileName;
			m_BackupRestoreMode = parDBOperation;
			m_strSqlConnectionString = parSqlConnectionString;
			m_bToLocalPC = toLocalPC;
		}

		public enum BackupRestoreResult
		{
			Success=0,
			Error=1,
			OK=Success
		}

		#region UDF
		
		public BackupRestoreResult BackupRestoreDatabase()
		{
			return BackupRestoreDatabase(true);
		}

		public BackupRestoreResult BackupRestoreDatabase(bool DisplayResult)
		{
			WLog.Step("Database backup/restore start");

			// Set up local variables
			BackupRestoreResult operationResult = BackupRestoreResult.Error;


			//Connection to Database
			SqlConnection insSqlConnection = new SqlConnection(m_strSqlConnectionString);
			
			if(Path.GetExtension(this.m_strFileName) != ".bak")
			{
				this.m_strFileName += ".bak";
			}

			//Define SQL Command object
			SqlCommand insSqlCommand;
			// Both operations run the stored procedure: parFlag 1 backs up, 2 restores
			{
				insSqlCommand = new SqlCommand("stpBackupOrRestoreTheDatabase", insSqlConnection);
				insSqlCommand.CommandType = CommandType.StoredProcedure;
				insSqlCommand.CommandTimeout = 300;

				insSqlCommand.Parameters.Add("parFileToBackupOrRestore",SqlDbType.VarChar).Value = (m_bToLocalPC==true ? string.Empty : m_strFileName) ;
				insSqlCommand.Parameters.Add("parFlag",SqlDbType.Int).Value = (m_BackupRestoreMode == WDatabaseBackupRestoreOperation.Operation.Backup ? 1 : 2);
				insSqlCommand.Parameters.Add("parReturnValue",SqlDbType.Int);
				insSqlCommand.Parameters["parReturnValue"].Direction = ParameterDirection.ReturnValue;		

			}			
			
				try	
					{							
						WLog.Step("opening database");
						//Open connection if Closed
						if(insSqlConnection.State == ConnectionState.Closed)
						{							
							insSqlConnection.Open();						
						}

						//CommandBehavior.SequentialAccess > lets us fetch only in 
						//bytes and not as a whole....so spare the memory!
						SqlDataReader dataReader = insSqlCommand.ExecuteReader
						(CommandBehavior.SequentialAccess);	

						if(dataReader.HasRows)
						{
							//Only in case the file is to be stored on the client PC
							//otherwise the file resides on the SQL server and 
							//the client just executes off a back up (or restore)
							if(this.m_bToLocalPC == true)
							{							
							//Stream out the BLOb into a physical file.
							using (FileStream backupFile = new FileStream(
								this.m_strFileName,
								FileMode.Create, FileAccess.Write))
							using (BinaryWriter writer = new BinaryWriter(backupFile))
							{
							long startIndex = 0;

							int bufferSize = 3;
							byte[] outByte = new byte[bufferSize];
							
								while (dataReader.Read()) 
								{
									//1st time startIndex is at the zero index..next time 
									//it is set to another value...and this value should be
									//there on as after the last index that got read...
									//we will see next time.
									long bytesReceived = dataReader.GetBytes(0, startIndex, outByte, 0, bufferSize);
									while(bytesReceived != 0)
									{
										//Next time the start index is set to this..so, dont
										//vanish Mr. variable!!!
										startIndex += bytesReceived;
										writer.Write(outByte, 0, (int)bytesReceived);
										writer.Flush();
										bytesReceived = dataReader.GetBytes(0, startIndex, outByte,0, bufferSize);
									}
								}
							}
						} 
						}

						//Read the Return Value (set only once the reader is closed) -->> if Flag is not 0 (Zero) ERROR!
						dataReader.Close();
						if (Convert.ToInt32(insSqlCommand.Parameters["parReturnValue"].Value) != 0)
						{
							throw new DataException("stpBackupOrRestoreTheDatabase returned " + insSqlCommand.Parameters["parReturnValue"].Value);
						}
				
						//Close connection...look it could give some errors...but blocking
						//is worse...so dont play around...for yourself...
						if(insSqlConnection.State == ConnectionState.Open)
						{
							insSqlConnection.Close();				
						}

						operationResult = BackupRestoreResult.Success;

						// Message box shouldn't be displayed if this function is being called from an automatic back up function
						if (DisplayResult == true)
						{
							TopMostMessageBox.Show("Backup or Restore operation has been done successfully!", "Operation Result",MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
					}
					catch(Exception exc)
					{						
						WLog.Step("An error occurred: " + exc.ToString());
						if(insSqlConnection.State == ConnectionState.Open)
						{
							insSqlConnection.Close();				
						}
						WError.Show(System.Environment.StackTrace, exc, 1000);
					}
					finally
					{
						WLog.Step("Finally part of code");						
						//Closer the connection..don't come back to me!
						if(insSqlConnection.State == ConnectionState.Open)
						{						
							insSqlConnection.Close();				
						}
					}			
							WLog.Step("back up/restore result =" + operationResult.ToString());
							return operationResult;
						}		
		#endregion
	}
}
