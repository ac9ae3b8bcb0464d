using System.Runtime.CompilerServices;

// The tests reach the password hash (MD5Hash is internal).
[assembly: InternalsVisibleTo("BackEnd.Tests")]
