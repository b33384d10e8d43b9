// Mono's Windows Forms drives one X display for the whole process: tests that open dialogs run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
