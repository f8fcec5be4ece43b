// The programs keep their configuration in statics (Globals.Gl, Logger's settings), so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
