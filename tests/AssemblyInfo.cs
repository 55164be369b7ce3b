using Xunit;

// WinForms, the programs' static settings and the local ports are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
