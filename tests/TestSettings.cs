// Window tests share one display and one Windows Forms message loop under Mono: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
