using System.Runtime.CompilerServices;

// The tests and the network server's login reach the password hash (MD5Hash is internal).
[assembly: InternalsVisibleTo("BackEnd.Tests")]
[assembly: InternalsVisibleTo("SuperMarkNetworkServer")]
