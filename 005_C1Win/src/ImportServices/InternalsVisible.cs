// The other assemblies of the solution use this assembly's shared internals (licensing, localization).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("C1.Win.C1InputPanel")]
[assembly: InternalsVisibleTo("C1.Win.C1SplitContainer")]
[assembly: InternalsVisibleTo("GardeRel")]
[assembly: InternalsVisibleTo("Tests")]
