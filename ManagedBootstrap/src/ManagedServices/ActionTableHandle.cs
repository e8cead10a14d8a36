/*
 * Wraps a raw ManagedBootstrapActionTable pointer in a struct; Get returns the stored pointer
 * unchanged.
 */
namespace ManagedServices
{
    unsafe struct ActionTableHandle
    {
        private ManagedBootstrap.ManagedBootstrapActionTable* mPtr;
        public ActionTableHandle(ManagedBootstrap.ManagedBootstrapActionTable* ptr)
        {
            mPtr = ptr;
        }

        public ManagedBootstrap.ManagedBootstrapActionTable* Get()
        {
            return mPtr;
        }
    }
}
