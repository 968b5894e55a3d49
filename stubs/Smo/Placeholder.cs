namespace Microsoft.SqlServer.Management.Smo { }
