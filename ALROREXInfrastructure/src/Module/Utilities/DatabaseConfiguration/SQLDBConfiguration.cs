/*
 * Describes a SQL Server connection as a server name, an IP, a catalog and a pluggable
 * authentication object whose CreateString supplies the credential part of the connection string.
 * The constructor installs SQL-login authentication with no user or password, so Authentication
 * starts non-null. TestConnection adds a raw TCP port check ahead of the inherited test, which
 * opens the SqlConnection returned by GetConnectionToTest. Windows and SQL-login authentication
 * are the two subclasses of the abstract authentication base.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration {
	[Serializable]
	public class SQLDBConfiguration: DBConfiguration {				
		public SQLDBConfiguration():base() {
			Authentication = new SQLAuthenticationSQLDBConfiguration ();
       	}		

		private	string serverName = null;
		[ApplySetting]
		public string ServerName{
			get{return serverName;}
			set {
				if(serverName != value) {
					serverName = value;
					OnPropertyChanged("ServerName");
				}
			}
		}
		
		private	string ip = null;
		[ApplySetting]
		public string IP {
			get { return ip; }
			set {
				if(ip != value) {
					ip = value;
					OnPropertyChanged("IP");
				}
			}
		}

		private string catalog = null;
		[ApplySetting]
        public string Catalog{
			get{return catalog;}
			set {
				if (catalog != value) {
				    catalog = value;
				    OnPropertyChanged("Catalog");
				}
			}
		}

	    private AuthenticationSQLDBConfiguration authentication = null;
        [ApplySetting]
        public AuthenticationSQLDBConfiguration Authentication {
			get{return authentication;}
			set {
				// This is a reference comparison, so assigning a new object with identical
				// credentials still raises the notification.
				if(authentication != value) {
					authentication = value;
					OnPropertyChanged("Authentication");
				}
			}
		}
		#region Method
		public override string CreateConnectionString(){		
			Debug.Assert(Authentication!=null);	
			
			// TimeOut is inherited. With SQL login sa/pw, server "srv" and catalog "Main", the
			// result is "Data Source=srv;Initial Catalog=Main;Persist Security Info=True;User
			// ID=sa;Password=pw;Connection Timeout=<TimeOut>;".
			return string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;{2};Connection Timeout={3};", 
			                     ServerName, 
			                     Catalog,
			                     Authentication.CreateString(),
			                     TimeOut);			                                                        
		}

        #region Test Connection
        public override bool TestConnection() {
            // The TCP probe runs first and short-circuits, so the base connection test runs only
            // once the server port answers or the probe leaves the server to it.
            return TestServerName() && base.TestConnection();
        }
		private bool TestServerName() {
			// Every failure lands in the catch and yields false: a null ServerName, a port that
			// int.Parse rejects, a name DNS cannot resolve, or a refused connection.
			try {
				// Probes the port given after a comma ("host,port"), else the default 1433. A named
				// instance without a port and the local names "." and "(local)" need not listen on a
				// known TCP port, so they are left to the connection test.
				string[] hostPort = ServerName.Split(',');
				// For srv\inst,1500 the split gives host "srv" and port 1500, so a named instance
				// that has an explicit port is still probed.
				string host = hostPort[0].Split('\\')[0].Trim();
				if ((hostPort.Length == 1 && hostPort[0].Contains("\\")) || host == "." || host.Equals("(local)", StringComparison.OrdinalIgnoreCase)) return true;
				int	PortNumber = hostPort.Length > 1 ? int.Parse(hostPort[1].Trim()) : 1433;
				String MyName = Dns.GetHostName();
				IPAddress MyIPAddress = Dns.GetHostAddresses(host)[0];           
				Socket MySock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

				//connect to SQLServer using the port
				MySock.Connect(host, PortNumber);            

				// The socket only shows that the port accepts a connection; it is closed straight
				// away and no data is sent.
				if(MySock.Connected) MySock.Close();

				return true;
			}
			catch {
				
			}
			return false;		
		}

        protected override DbConnection GetConnectionToTest(string connectionString) {
            return new SqlConnection(connectionString);
        } 
        #endregion
        #endregion
    }
   
	#region Premiere Configurator - Base class for Authentication Type
	[Serializable]
	public abstract class AuthenticationSQLDBConfiguration {
		public AuthenticationSQLDBConfiguration() {}
		public abstract string CreateString();		
	}
	#endregion
	#region Window Account - Class for Authentication type
	[Serializable]
	public class WindowAuthenticationSQLDBConfiguration : AuthenticationSQLDBConfiguration {
		public WindowAuthenticationSQLDBConfiguration():base() {}		

		public override string CreateString() {
			return "Integrated Security=SSPI;";
		}
	}
	#endregion
    #region SQLServer Account - Class for Authentication type
    [Serializable]
    public class SQLAuthenticationSQLDBConfiguration : AuthenticationSQLDBConfiguration {
	    private string userName = null;
		private string password = null;
		
		public SQLAuthenticationSQLDBConfiguration():base() {}
		public SQLAuthenticationSQLDBConfiguration(string userName, string password):this() {
			UserName = userName;
			Password = password;	
		}
		
		public string UserName {
			get {return userName;}
			set {userName = value;}
		}
		public string Password {
			get {return password; }
			set {password = value;}
		}
	
		public override string CreateString() {
			// There is no trailing semicolon here, because the format string in
			// CreateConnectionString adds one after this part.
			return string.Format("User ID={0};Password={1}", UserName, Password);
		}
	}
    #endregion
}
