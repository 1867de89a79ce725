using System.Runtime.CompilerServices;

// The updater keeps its configuration and update log in the console's own data folder.
[assembly: InternalsVisibleTo("CEUpdater")]
[assembly: InternalsVisibleTo("CorrectEnglish.Tests")]
