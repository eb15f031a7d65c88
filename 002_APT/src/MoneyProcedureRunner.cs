/*
 * Runs the stored procedure spModified once, in the constructor, for a table, a modification date
 * and an id, and keeps its two money outputs for GetAmount and GetBalance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AldaTor;

public sealed class MoneyProcedureRunner
{
	// Methods
	public MoneyProcedureRunner(int Table, DateTime Changed, int Id)
	{
		SqlCommand command = new SqlCommand("spModified", WDatabaseOptions.sqlConAldaTor);
		command.CommandType = CommandType.StoredProcedure;
		command.Parameters.Add("@nAldaTorId", SqlDbType.Int).Value = Table;
		command.Parameters.Add("@dtModified", SqlDbType.DateTime).Value = Changed;
		command.Parameters.Add("@nId", SqlDbType.Int).Value = Id;
		command.Parameters.Add("@fValue", SqlDbType.Money);
		command.Parameters["@fValue"].Direction = ParameterDirection.Output;
		command.Parameters.Add("@fVolume", SqlDbType.Money);
		command.Parameters["@fVolume"].Direction = ParameterDirection.Output;
		// With ReturnValue direction this parameter receives the procedure's integer RETURN value,
		// whatever its name.
		command.Parameters.Add("@sReturnDescription", SqlDbType.Int);
		command.Parameters["@sReturnDescription"].Direction = ParameterDirection.ReturnValue;
		if (WDatabaseOptions.SqlConAldaTorOpen())
		{
			command.ExecuteNonQuery();
			// Only a return of 0 copies the outputs; otherwise, or when the connection does not
			// open, both getters return 0. A NULL output would make Convert.ToDecimal throw.
			if (Convert.ToInt32(command.Parameters["@sReturnDescription"].Value) == 0)
			{
				this.resultAmount = Convert.ToDecimal(command.Parameters["@fValue"].Value);
				this.resultBalance = Convert.ToDecimal(command.Parameters["@fVolume"].Value);
			}
		}
	}

	public decimal GetAmount()
	{
		return this.resultAmount;
	}

	public decimal GetBalance()
	{
		return this.resultBalance;
	}

	// Fields
	protected decimal resultAmount;
	protected decimal resultBalance;
}
