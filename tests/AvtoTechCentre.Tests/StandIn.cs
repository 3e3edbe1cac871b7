using AvtoTechCentre.Properties;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AvtoTechCentre.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in (stubs/SqlServer, built with the solution) on the port of the
	/// program's connection setting, with a fresh database made from src/Database/Schema.sql.
	/// </summary>
	public class StandIn : IDisposable
	{
		readonly Process process;

		public StandIn()
		{
			string output = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
			string configuration = Path.GetFileName(Path.GetDirectoryName(output));
			string root = output;
			while (!Directory.Exists(Path.Combine(root, "stubs")))
				root = Path.GetDirectoryName(root);
			string port = new SqlConnectionStringBuilder(Settings.Default.avtotehcentrConnectionString).DataSource.Split(',')[1];
			string server = Path.Combine(root, "stubs", "SqlServer", "bin", configuration, "net10.0", "SqlServer.dll");
			string schema = Path.Combine(root, "src", "Database", "Schema.sql");
			process = Process.Start(new ProcessStartInfo("dotnet", $"\"{server}\" \"{schema}\" {port}")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			string line = process.StandardOutput.ReadLine();
			if (line == null || !line.Contains("listening"))
				throw new InvalidOperationException("The SQL Server stand-in did not start (is port " + port + " taken?)");
		}

		public void Dispose()
		{
			// Killing the server discards its in-memory database.
			process.Kill();
			process.WaitForExit();
		}
	}

	[CollectionDefinition("Database")]
	public class DatabaseCollection : ICollectionFixture<StandIn>
	{
	}
}
