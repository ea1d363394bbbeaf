using Xunit;

// The tests share the working folder, Xvfb and the virtual serial port, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
