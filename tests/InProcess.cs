// Test helper: tests that call the game's code in this process share its static state, so they run one at a time.
using Xunit;

namespace GameTests
{
    [CollectionDefinition("in-process", DisableParallelization = true)]
    public class InProcessCollection { }
}
