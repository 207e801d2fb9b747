// Every test drives windows on the one screen, so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
