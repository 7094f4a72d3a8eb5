/*
 * Provides a remote service under a fixed name and description, and its greeting names its service
 * agent.
 */
using HelloWorldContract;

namespace HelloWorld
{
    public class SayHello : Welranor.Framework.Service.RemoteServiceProvider, IHelloWorld
    {
        #region ServiceProvider

        public override string Name()
        {
            return "HelloSP";
        }
        public override string Description()
        {
            return "Hello Service Provider";
        }
        
        #endregion

        #region IHelloWorld Members

        public string Greeting()
        {
            // Uses ServiceAgent.Name, not the fixed name this provider returns from Name().
            return "Hello From " + ServiceAgent.Name;
        }

        #endregion
    }
}
