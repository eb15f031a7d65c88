// WinForms under Mono crashes when tests run in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
