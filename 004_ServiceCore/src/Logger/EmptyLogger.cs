/*
 * Logger that discards every message, reachable only through a lazily created instance since its
 * constructor is private.
 */
namespace ServiceCore.Logger
{
    public sealed class EmptyLogger : ILogger
    {
        private static EmptyLogger _instance;

        private EmptyLogger()
        {
        }

        public void Write(object message)
        {
        }

        public void Write(params  object[] messageGroup)
        {
        }

        public static EmptyLogger Instance
        {
            get
            {
                // First read creates and stores the instance; later reads reuse it.
                return _instance == null ? _instance = new EmptyLogger() : _instance;
            }
        }

    }
}
