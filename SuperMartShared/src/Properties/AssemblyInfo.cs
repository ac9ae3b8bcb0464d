using System.Runtime.CompilerServices;

// The tests reach the caches' loaders and the pick-list rules.
[assembly: InternalsVisibleTo("BackEnd.Tests")]
