using HelloWorldContract;
using Xunit;

namespace Welranor.Tests
{
    public class HelloWorldTests
    {
        [Fact]
        public void GreetingComesFromTheProviderThroughTheConsumerContainer()
        {
            var agent = Agents.Start("Agent42");
            var hello = Agents.Service<IHelloWorld>(agent, "HelloWorldServiceId", "HelloWorldSCContainer");
            Assert.Equal("Hello From Agent42", hello.Greeting());
        }
    }
}
